using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Dota2Plugin.Tests
{
    public class UpdateTests
    {
        [Fact]
        public void OnlyAnotherVersionWritesAndStartsTheUpdateProgramAndEndsTheProgram()
        {
            Harness.StandIn();
            Dota2Plugin window = new Dota2Plugin();
            // Nothing listens yet: the start's own check finds the address unreachable.
            Thread.Sleep(500);
            string update = Path.Combine(Application.StartupPath, "Update.exe");
            File.Delete(update);
            Harness.Call(window, "DownloadAndApplyUpdate");
            Assert.False(File.Exists(update));

            List<string> asked = new List<string>();
            HttpListener server = PageTests.Serve("http://127.0.0.1:18089/", "100", asked);
            Harness.Call(window, "DownloadAndApplyUpdate");
            server.Close();
            Assert.NotEmpty(asked);
            Assert.False(File.Exists(update));
            window.Dispose();

            // Another version ends the process, so the program itself is started, at the update
            // address of its own App.config: with settings, with none (the no-edition message is
            // open) and with unreadable ones (the message, then the settings dialog).
            server = PageTests.Serve("http://127.0.0.1:8089/", "101", asked);
            foreach (Action settings in new Action[] { Harness.StandIn, () => Harness.Settings(), () => Harness.Settings("DOTA2_FOLDER=/nowhere", "DOTA2_VERSION=1") })
            {
                settings();
                ProcessStartInfo start = new ProcessStartInfo(Process.GetCurrentProcess().MainModule.FileName, "\"" + typeof(Dota2Plugin).Assembly.Location + "\"");
                start.UseShellExecute = false;
                Process program = Process.Start(start);
                bool ended = program.WaitForExit(12000);
                if (!ended)
                {
                    program.Kill();
                }
                Assert.True(ended);
                Assert.Equal(Properties.Resources.Update, File.ReadAllBytes(update));
                File.Delete(update);
            }
            server.Close();
        }
    }
}
