/*
 * Checks ServerControl.GetApiRecord against the served config: 0 and 7 give the version, 1 the zip
 * name, and a 404 address null.
 */
using Xunit;

namespace WelmeTra.Tests
{
    public class ServerControlTests : PatcherTest
    {
        [Fact]
        public void GetApiRecordPicksTheFieldOfTheServedConfig()
        {
            var server = new ServerControl();

            Assert.Equal(Version, server.GetApiRecord(0));
            Assert.Equal(Zip, server.GetApiRecord(1));
            Assert.Equal(Version, server.GetApiRecord(7));

            server.apiUrl += "-missing";
            Assert.Null(server.GetApiRecord(0));
        }
    }
}
