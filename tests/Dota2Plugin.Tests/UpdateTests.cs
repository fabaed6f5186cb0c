using System.Collections.Generic;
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
        public void OnlyAnotherVersionWritesAndStartsTheUpdateProgram()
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

            server = PageTests.Serve("http://127.0.0.1:18089/", "101", asked);
            Harness.Call(window, "DownloadAndApplyUpdate");
            server.Close();
            Assert.Equal(Properties.Resources.Update, File.ReadAllBytes(update));
            window.Dispose();
        }
    }
}
