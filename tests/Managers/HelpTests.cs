/*
 * Runs the help manager after logging in to the shared server fixture. The first test writes a
 * help address template into a temporary working directory and places a script named xdg-open
 * first on PATH. That script records the address it is given, which the test then compares with
 * the expected one. The second test checks that the settings check records missing local help and
 * turns web help on.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.Managers.Assemblies;
using Elvizo.IXNEDEX.Managers.Authentication.Forms;
using Elvizo.IXNEDEX.Managers.Help;
using Xunit;

namespace Elvizo.IXNEDEX.Tests.Managers
{
    [Collection("Server")]
    public class HelpTests
    {
        private readonly ServerFixture server;

        public HelpTests(ServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void HelpOpensTheAddressBuiltFromTheControlsTopicAndTheServerVersion()
        {
            server.Login();
            // The address goes to the desktop's opener; here a recording xdg-open comes first on the path.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The three placeholders receive the help topic, the server version and the culture;
            // the expected address uses the ConnectionPanel topic and culture none.
            File.WriteAllText(Path.Combine(folder, "HelpUrlSetting.txt"), "http://localhost:" + server.Port + "/help/{0}?version={1}&culture={2}\n\n");
            string opener = Path.Combine(folder, "xdg-open"), opened = Path.Combine(folder, "opened");
            // The script writes to a temporary name and then renames it, so the polling below
            // never reads a half-written file.
            File.WriteAllText(opener, "#!/bin/sh\necho \"$1\" > \"$0.tmp\" && mv \"$0.tmp\" " + opened + "\n");
            // The script must be executable to be found on PATH.
            Process.Start("chmod", "+x " + opener).WaitForExit();

            string previous = Environment.CurrentDirectory, path = Environment.GetEnvironmentVariable("PATH");
            // The working directory and PATH are changed only for the ShowHelp call and restored
            // in finally.
            Environment.CurrentDirectory = folder;
            Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
            try
            {
                Assert.True(new HelpManager(new AssemblyCache()).ShowHelp(new ConnectionPanel()));
            }
            finally
            {
                Environment.CurrentDirectory = previous;
                Environment.SetEnvironmentVariable("PATH", path);
            }
            // The opener runs as a separate process, so the file is polled for up to 100 × 50 ms,
            // or 5 seconds.
            for (int i = 0; i < 100 && !File.Exists(opened); i++)
                Thread.Sleep(50);
            Assert.Equal("http://localhost:" + server.Port + "/help/Connecting_to_a_Server.html?version=12.0.1&culture=none", File.ReadAllText(opened).Trim());
            Directory.Delete(folder, true);
        }

        [Fact]
        public void MissingLocalHelpTurnsWebHelpBackOn()
        {
            server.Login();
            // WEB_HELP is set false first so the check has to switch it back on.
            Settings.SaveSetting("WEB_HELP", false);
            new HelpManager(new AssemblyCache()).CheckHelpSettings();
            Assert.False(Settings.LoadBoolSetting("HasLocalHelp", true));
            Assert.True(Settings.LoadBoolSetting("WEB_HELP", false));
        }
    }
}
