using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace WelmeTra.Tests
{
    public class JobTests : PatcherTest
    {
        [Fact]
        public void OpeningShowsTheWindowWithTheServedVersion()
        {
            Installed(Version);

            var form = Open();

            Assert.Equal(new Size(552, 400), form.Size);
            Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
            Assert.Equal("LorvoNia versiyon - " + Version, Field<Label>(form, "versionLabel").Text);
        }
    }
}
