// Stand-in for LorvoNia, the program that WelmeTra installs: a window titled LorvoNia that shows
// the folder it was started in.
using System;
using System.Windows.Forms;

namespace LorvoNia
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            var form = new Form { Text = "LorvoNia", Width = 480, Height = 160 };
            form.Controls.Add(new Label { Text = Environment.CurrentDirectory, Dock = DockStyle.Fill });
            Application.Run(form);
        }
    }
}
