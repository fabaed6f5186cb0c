/*
 * Covers the methods the main window offers its embedded page: downloading a page, saving and
 * loading notes, reading and replacing item builds, setting auto mode, opening videos and storing
 * the quick-buy list. Each test builds a window over StandIn settings and calls these methods
 * directly. Serve answers over HTTP on this machine, so downloads can be checked by the paths
 * requested.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using Dota2Plugin.Settings2;
using Xunit;

namespace Dota2Plugin.Tests
{
    public class PageTests
    {
        /// <summary>
        /// Answers every request on this machine with the given text until closed, and records
        /// the paths asked for. Any request the program's own start makes gets the same answer.
        /// </summary>
        internal static HttpListener Serve(string prefix, string text, List<string> asked)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            byte[] body = System.Text.Encoding.ASCII.GetBytes(text);
            // A background thread lets GetContext block without holding the test, and it ends with
            // the process.
            Thread thread = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext context = listener.GetContext();
                        // Locked because requests are recorded on this thread while the list
                        // belongs to the test thread.
                        lock (asked)
                        {
                            asked.Add(context.Request.Url.AbsolutePath);
                        }
                        // Sends the same bytes for every path and ends the response; true makes
                        // the call wait until the body is sent.
                        context.Response.Close(body, true);
                    }
                }
                catch (Exception)
                {
                    // Closing the listener ends the loop.
                }
            });
            thread.IsBackground = true;
            thread.Start();
            return listener;
        }

        [Fact]
        public void AppgetDownloadsThePageBeforeHandingItToThePage()
        {
            Harness.StandIn();
            Dota2Plugin window = new Dota2Plugin();
            List<string> asked = new List<string>();
            HttpListener server = Serve("http://127.0.0.1:18090/", "page", asked);
            // Mono's browser has no document to hand the text to.
            Assert.ThrowsAny<Exception>(() => window.appget("http://127.0.0.1:18090/news"));
            server.Close();
            // Exactly one request, for /news, shows the download happened before the hand-off
            // failed.
            Assert.Equal(new[] { "/news" }, asked);
            window.Dispose();
        }

        [Fact]
        public void NotesAreKeptAcrossStartsAndOnlyNoteValuesAreRead()
        {
            Harness.StandIn();
            Dota2Plugin window = new Dota2Plugin();
            window.appsave("followed", "one");
            // SaveSettings writes the notes to saveobject.bin, which the next window loads; a key
            // never saved reads as an empty string.
            Harness.Call(window, "SaveSettings");
            Dota2Plugin next = new Dota2Plugin();
            Assert.Equal("one", next.appload("followed"));
            Assert.Equal("", next.appload("missing"));

            using (FileStream file = File.Create(Path.Combine(Application.StartupPath, "saveobject.bin")))
            {
                // A file holding a List<int> instead of notes makes LoadStorage throw
                // SerializationException.
                new BinaryFormatter().Serialize(file, new List<int> { 1 });
            }
            Assert.Throws<SerializationException>(() => Harness.Call(next, "LoadStorage"));
            window.Dispose();
            next.Dispose();
        }

        [Fact]
        public void ItemBuildsAreReadAndReplacedInsideTheItemFolder()
        {
            Harness.StandIn();
            Dota2Plugin window = new Dota2Plugin();
            string build = Path.Combine(Harness.Game, "dota", "itembuilds", "default.txt");
            string original = File.ReadAllText(build);
            // Names that climb out of the item folder read as empty and answer error when written,
            // while an empty value for a valid name answers no_found.
            Assert.NotEqual("", window.getItem("default"));
            Assert.Equal("", window.getItem("../default"));
            Assert.Equal("error", window.addItem("../../default", "x"));
            Assert.Equal("no_found", window.addItem("default", ""));

            // A write sets the build's ConfigName to the given name; a blank value then restores
            // the copy kept before the first write, so the file ends as it began.
            Assert.Equal("success", window.addItem("default", "x"));
            Assert.Contains("\"ConfigName\": \"default\",", File.ReadAllText(build));
            // An empty value puts the kept copy back.
            Assert.Equal("success", window.addItem("default", " "));
            Assert.Equal(original, File.ReadAllText(build));
            window.Dispose();
        }

        [Fact]
        public void AppautoStoresTheAutoModeAndWritesTheGameFiles()
        {
            Harness.StandIn();
            Dota2Plugin window = new Dota2Plugin();
            File.Delete(Harness.StartupScript);
            // The value true turns auto restart on and rewrites the startup script deleted above;
            // any other text, such as no, turns it off.
            window.appauto("true");
            Assert.True(Dota2Config.GetInstance().IsAutoRestartEnabled());
            Assert.True(File.Exists(Harness.StartupScript));
            window.appauto("no");
            Assert.False(Dota2Config.GetInstance().IsAutoRestartEnabled());
            window.Dispose();
        }

        [Fact]
        public void VideoPlayerShowsTheVideoDialog()
        {
            Harness.StandIn();
            Dota2Plugin window = new Dota2Plugin();
            window.Show();
            window.VideoPlayer("about:blank");
            // The dialog is found among the open forms by its type and its title, which
            // VideoDialog sets to the address.
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is VideoDialog && f.Text == "about:blank");
            window.Dispose();
        }

        [Fact]
        public void QuickBuyListIsStoredAndReachesTheBotScript()
        {
            Harness.StandIn();
            Dota2Plugin window = new Dota2Plugin();
            FastPurchase fastPurchase = Harness.Get<FastPurchase>(window, "fastPurchase");
            // The first slot of the second and third groups holds a hero whose items are known.
            Harness.Get<Dictionary<string, string>>(fastPurchase, "hero")["368"] = "item_a-item_b";
            // Twenty-one slots, eighteen holding - and three empty, joined by commas; index 6 and
            // index 12 start the second and third groups of six.
            string[] slots = Enumerable.Repeat("-", 18).Concat(new[] { "", "", "" }).ToArray();
            slots[6] = slots[12] = "368";
            string list = string.Join(",", slots);
            // loadDefault is expected to return the list exactly as saved.
            fastPurchase.saveFastPurchase(list);
            Assert.Equal(list, fastPurchase.loadDefault());
            SettingsStore.SettingsManager.GetInstance().Save();
            string bot = File.ReadAllText(Path.Combine(Application.StartupPath, "cfg", "pudgebot.cfg"));
            // The bot file, written by SettingsManager.Save, is expected to hold both items for
            // each of the two filled groups.
            Assert.Contains("267030143248", bot);
            Assert.Contains("32543506item_a3544item_b359235983832", bot);
            Assert.Contains("38384090item_a4128item_b417641824416", bot);
            window.Dispose();
        }
    }
}
