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
    // 011.7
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
            // Process.Start opens the address; here the address is a program that leaves a mark when it runs.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "HelpUrlSetting.txt"), folder + "/help-{0}-{1}-{2}\n\n");
            string program = Path.Combine(folder, "help-Connecting_to_a_Server.html-12.0.1-none");
            File.WriteAllText(program, "#!/bin/sh\ntouch \"$0.opened\"\n");
            Process.Start("chmod", "+x " + program).WaitForExit();

            string previous = Environment.CurrentDirectory;
            Environment.CurrentDirectory = folder;
            try
            {
                Assert.True(new HelpManager(new AssemblyCache()).ShowHelp(new ConnectionPanel()));
            }
            finally
            {
                Environment.CurrentDirectory = previous;
            }
            for (int i = 0; i < 100 && !File.Exists(program + ".opened"); i++)
                Thread.Sleep(50);
            Assert.True(File.Exists(program + ".opened"));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void MissingLocalHelpTurnsWebHelpBackOn()
        {
            server.Login();
            Settings.SaveSetting("WEB_HELP", false);
            new HelpManager(new AssemblyCache()).CheckHelpSettings();
            Assert.False(Settings.LoadBoolSetting("HasLocalHelp", true));
            Assert.True(Settings.LoadBoolSetting("WEB_HELP", false));
        }
    }
}
