/*
 * Calls the main window's keyboard hook procedure and its window procedure directly, with no real
 * hook installed and no message posted. Press builds an unmanaged keyboard record and passes it as
 * a key-down; the first test reads the return values and the hook's private toggle fields. The
 * second fills the daemon's user list, then sends two window messages that fill and show the
 * scoreboard and then hide it.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Dota2Plugin.implementations;
using KeyboardHook;
using Xunit;

namespace Dota2Plugin.Tests
{
    public class HookTests
    {
        private static int Press(KeyboardHookManager hook, Keys key)
        {
            // The hook takes a pointer, so the record is placed in unmanaged memory and only
            // VkCode is set; 0x100 is WM_KEYDOWN, and the int returned is the hook's answer.
            IntPtr record = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(KeyboardHookManager.KeyboardHookStruct)));
            try
            {
                Marshal.StructureToPtr(new KeyboardHookManager.KeyboardHookStruct { VkCode = (int)key }, record, false);
                return (int)Harness.Call(hook, "KeyboardHookProc", 0, 0x100, record);
            }
            finally
            {
                // Freed in finally, so the block is released even when the hook call throws.
                Marshal.FreeHGlobal(record);
            }
        }

        [Fact]
        public void LeftWindowsFiresOrIsSwallowedAndEndAndHomeAlternate()
        {
            Harness.StandIn();
            Dota2Plugin window = new Dota2Plugin();
            KeyboardHookManager hook = Harness.Get<KeyboardHookManager>(window, "hotkeyListener");
            // PressedKey is static and shared with the dialog tests, so it is set explicitly
            // before each press.
            KeyboardHookManager.PressedKey = Keys.None;
            // The left Windows key returns 1 both with no stored key and with Q stored, while an
            // ordinary key such as A returns 0.
            Assert.Equal(1, Press(hook, Keys.LWin));
            KeyboardHookManager.PressedKey = Keys.Q;
            Assert.Equal(1, Press(hook, Keys.LWin));
            Assert.Equal(0, Press(hook, Keys.A));

            // End returns 0 and flips endToggled on each press; Home flips homeToggled the same
            // way, so two presses leave either flag as it was.
            Assert.Equal(0, Press(hook, Keys.End));
            Assert.True(Harness.Get<bool>(hook, "endToggled"));
            Press(hook, Keys.End);
            Assert.False(Harness.Get<bool>(hook, "endToggled"));
            Press(hook, Keys.Home);
            Assert.True(Harness.Get<bool>(hook, "homeToggled"));
            Press(hook, Keys.Home);
            Assert.False(Harness.Get<bool>(hook, "homeToggled"));
            window.Dispose();
        }

        private static void Post(Dota2Plugin window, int msg)
        {
            // Reading window.Handle creates the handle if needed, and WndProc runs synchronously,
            // so the panel is updated before the asserts.
            object[] args = { Message.Create(window.Handle, msg, IntPtr.Zero, IntPtr.Zero) };
            Harness.Call(window, "WndProc", args);
        }

        [Fact]
        public void EndMessagesFillShowAndHideTheScoreboard()
        {
            Harness.StandIn();
            Dota2Plugin window = new Dota2Plugin();
            DaemonThreads daemon = Harness.Get<DaemonThreads>(window, "daemonThreads");
            // One Radiant user, six Dire users, four more Radiant users and one with team 0: each
            // half has five rows, so dire5 finds none.
            daemon.getUserIds().Add(new UserInfo { team = 2, gameId = "radiant" });
            for (int i = 0; i < 6; i++)
            {
                daemon.getUserIds().Add(new UserInfo { team = 3, gameId = "dire" + i, heroName = "hero" + i });
            }
            // With both halves full, an unassigned user finds no row and is left out.
            for (int i = 1; i < 5; i++)
            {
                daemon.getUserIds().Add(new UserInfo { team = 2, gameId = "radiant" + i });
            }
            daemon.getUserIds().Add(new UserInfo { team = 0, gameId = "unassigned" });
            // Message 1056 fills and shows the panel, and 1058 hides it.
            Post(window, 1056);
            ScoresPanel panel = Harness.Get<ScoresPanel>(window, "scoresPanel");
            Assert.True(panel.Visible);
            // Controls are found by name; the first Radiant user and the first Dire user fill the
            // first rows of their halves, in the order they were added.
            Assert.Equal("radiant", panel.Controls["324740"].Text);
            Assert.Equal("dire0", panel.Controls["324745"].Text);
            Assert.Equal("hero4", panel.Controls["324909"].Text);
            Assert.DoesNotContain(panel.Controls.Cast<Control>(), c => c.Text == "dire5" || c.Text == "unassigned");
            Post(window, 1058);
            Assert.False(panel.Visible);
            window.Dispose();
        }
    }
}
