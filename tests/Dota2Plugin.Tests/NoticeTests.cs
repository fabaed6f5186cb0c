/*
 * Exercises the notice form, which lists captions as link labels. A list given to SetNewVideoList
 * appears on the next show, and clicking a non-http link or waiting ten seconds closes the form.
 * The main window's video poll changes its timer interval and its note snapshot. The notice forms
 * and the note dictionary are reached through the window's private fields, and modal shows are
 * closed with Harness.Answering.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dota2Plugin.Settings2;
using Xunit;

namespace Dota2Plugin.Tests
{
    public class NoticeTests
    {
        private static LinkLabel[] Links(MatchNoteForm notice)
        {
            // Only LinkLabel children of flowLayoutPanel3 are counted, in control order.
            return Harness.Get<Panel>(notice, "flowLayoutPanel3").Controls.OfType<LinkLabel>().ToArray();
        }

        [Fact]
        public void NoticeListsOneLinkPerCaptionEachTimeItShows()
        {
            Harness.StandIn();
            Dota2Plugin window = new Dota2Plugin();
            MatchNoteForm notice = Harness.Get<MatchNoteForm>(window, "matchNoteForm");
            notice.SetNewVideoList(new Dictionary<string, string> { { "first", "http://127.0.0.1/a" }, { "second", "ftp://127.0.0.1/b" } });
            Harness.Answering(DialogResult.Cancel, () => notice.ShowDialog());
            // Two captions give two links in dictionary order, 25 pixels apart, at tops 45 and 70.
            Assert.Equal(new[] { "first", "second" }, Links(notice).Select(l => l.Text));
            Assert.Equal(new[] { 45, 70 }, Links(notice).Select(l => l.Top));

            notice.SetNewVideoList(new Dictionary<string, string> { { "third", "ftp://127.0.0.1/c" } });
            Harness.Answering(DialogResult.Cancel, () => notice.ShowDialog());
            // The next show replaces the old links instead of adding to them.
            Assert.Equal(new[] { "third" }, Links(notice).Select(l => l.Text));
            window.Dispose();
        }

        [Fact]
        public void ClickingALinkThatIsNotHttpOrWaitingTenSecondsClosesTheNotice()
        {
            Harness.StandIn();
            Dota2Plugin window = new Dota2Plugin();
            MatchNoteForm notice = Harness.Get<MatchNoteForm>(window, "videoNoteForm");
            notice.SetNewVideoList(new Dictionary<string, string> { { "other", "ftp://127.0.0.1/b" } });
            notice.Show();
            LinkLabel link = Links(notice)[0];
            // An ftp address is not http, so the click closes the notice.
            Harness.Call(notice, "label_LinkClicked", link, new LinkLabelLinkClickedEventArgs(link.Links[0]));
            Assert.False(notice.Visible);

            // Shown again, it closes by itself after ten seconds.
            MatchNoteForm again = Harness.Get<MatchNoteForm>(window, "matchNoteForm");
            again.SetNewVideoList(new Dictionary<string, string> { { "later", "ftp://127.0.0.1/c" } });
            again.Show();
            // Closing from another thread than the form's own is refused, as under a debugger.
            Control.CheckForIllegalCrossThreadCalls = true;
            DateTime end = DateTime.Now.AddSeconds(15);
            // Waits up to fifteen seconds, pumping messages so the close can reach the form's
            // thread; the static flag is cleared afterwards so later tests are not affected.
            while (again.Visible && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
            Control.CheckForIllegalCrossThreadCalls = false;
            Assert.False(again.Visible);
            window.Dispose();
        }

        [Fact]
        public void VideoPollRepeatsHalfHourlyAndStopsWithoutNoteOrWithTheOptionOn()
        {
            Harness.StandIn();
            Dota2Plugin window = new Dota2Plugin();
            System.Timers.Timer pollTimer = Harness.Get<System.Timers.Timer>(window, "pollTimer");
            // The poll starts at one minute, and after its first run it repeats every thirty
            // minutes.
            Assert.Equal(60000d, pollTimer.Interval);
            // No note is stored yet, so this run only changes the timer and returns.
            window.videoNote_OnProcess(null, null);
            Assert.Equal(1800000d, pollTimer.Interval);
            Assert.True(pollTimer.AutoReset);

            Dictionary<string, string> noteValues = Harness.Get<Dictionary<string, string>>(window, "noteValues");
            noteValues["28844"] = "followed";
            Dota2Config.GetInstance().SetAutoRestart(true);
            // The note is now present but auto restart is on, which is the second early return.
            window.videoNote_OnProcess(null, null);
            Dota2Config.GetInstance().SetAutoRestart(false);
            // Past the two early returns the poll reads the note under another id.
            Assert.Throws<KeyNotFoundException>(() => window.videoNote_OnProcess(null, null));

            // Changed note text with no new marker part still becomes the snapshot.
            noteValues["28874"] = noteValues["29112"] = "changed";
            // After this run the snapshot key holds the changed text rather than the older value.
            noteValues["28980"] = "older";
            window.videoNote_OnProcess(null, null);
            Assert.Equal("changed", noteValues["29074"]);
            window.Dispose();
        }
    }
}
