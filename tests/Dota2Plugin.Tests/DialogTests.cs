/*
 * Drives the key-binding dialog that a freshly built main window already holds, reaching it
 * through reflection. Open resets the settings and loads them into the fields. Bind then feeds the
 * dialog a click and a key press the way its own handlers receive them. The first test binds keys,
 * confirms twice, and checks the startup script, its backup, the bot file and a reload in a new
 * dialog. The second checks that each refused key opens exactly one message and leaves the binding
 * as it was.
 */
using System.IO;
using System.Windows.Forms;
using KeyboardHook;
using Xunit;

namespace Dota2Plugin.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// StandIn runs before the window is built, so the window and its dialog start from fresh
        /// settings objects; the dialog is the window's own, so OK writes through the same window.
        /// </summary>
        private static GameFuncDialog Open(out Dota2Plugin window)
        {
            Harness.StandIn();
            window = new Dota2Plugin();
            GameFuncDialog dialog = Harness.Get<GameFuncDialog>(window, "gameFuncDialog");
            Harness.Call(dialog, "LoadSettingsToForm");
            return dialog;
        }

        /// <summary>
        /// Mimics the user: OnValueBoxClick with the box as sender, then OnBindingKeyDown with the
        /// same box, so the key lands in the clicked field.
        /// </summary>
        private static void Bind(GameFuncDialog dialog, string field, Keys key)
        {
            TextBox box = Harness.Get<TextBox>(dialog, field);
            Harness.Call(dialog, "OnValueBoxClick", box, Harness.Click);
            Harness.Call(dialog, "OnBindingKeyDown", box, new KeyEventArgs(key));
        }

        [Fact]
        public void BindingsAndOptionsAreSavedToTheGameFilesOnOk()
        {
            Dota2Plugin window;
            GameFuncDialog dialog = Open(out window);
            Bind(dialog, "keyTextBox", Keys.Q);
            // The same key on another field moves the binding there.
            Bind(dialog, "altKeyTextBox", Keys.Q);
            Bind(dialog, "ctrlKeyTextBox", Keys.W);
            // Q was moved to altKeyTextBox, so the first field is left empty.
            Assert.True(string.IsNullOrEmpty(Harness.Get<TextBox>(dialog, "keyTextBox").Text));
            // A field reached by keyboard, not clicked, gets the key itself.
            Harness.Call(dialog, "OnBindingKeyDown", Harness.Get<TextBox>(dialog, "shiftKeyTextBox"), new KeyEventArgs(Keys.E));
            // While binding, the fields show keys in lower case; after the reload below the moved
            // Q reads back as upper case.
            Assert.Equal("e", Harness.Get<TextBox>(dialog, "shiftKeyTextBox").Text);
            Assert.Equal("w", Harness.Get<TextBox>(dialog, "ctrlKeyTextBox").Text);
            // A key released in the transfer box is published through the static
            // KeyboardHookManager.PressedKey, the same value HookTests sets by hand.
            Harness.Call(dialog, "OnFieldKeyUp", Harness.Get<TextBox>(dialog, "lwinTransferKeyBox"), new KeyEventArgs(Keys.F));
            Assert.Equal(Keys.F, KeyboardHookManager.PressedKey);
            Harness.Get<ComboBox>(dialog, "gameModeComboBox").SelectedIndex = 2;

            Button ok = Harness.Get<Button>(dialog, "okButton");
            Harness.Call(dialog, "ConfirmSettings", ok, Harness.Click);
            // A second OK copies over the backups made by the first.
            Harness.Call(dialog, "ConfirmSettings", ok, Harness.Click);

            string script = File.ReadAllText(Harness.StartupScript);
            // Each bound key appears in the script next to its command, and no
            // dota_purchase_quickbuy line is left.
            Assert.Contains("18786Q18802dota_purchase_stickybuy18812", script);
            Assert.Contains("18786W18802dota_learn_stats18812", script);
            Assert.DoesNotContain("dota_purchase_quickbuy", script);
            // Equality holds because the second confirm backed up the script that the first
            // confirm wrote.
            Assert.Equal(script, File.ReadAllText(Path.Combine(Harness.Game, "dota", "backup", "autoexec.cfg")));
            Assert.True(File.Exists(Path.Combine(Application.StartupPath, "cfg", "pudgebot.cfg")));

            GameFuncDialog again = new GameFuncDialog(window);
            Harness.Call(again, "LoadSettingsToForm");
            Assert.Equal("Q", Harness.Get<TextBox>(again, "altKeyTextBox").Text);
            window.Dispose();
        }

        [Fact]
        public void UnknownAndBracketKeysAreRefusedWithAMessage()
        {
            Dota2Plugin window;
            GameFuncDialog dialog = Open(out window);
            Bind(dialog, "keyTextBox", Keys.E);
            foreach (Keys refused in new[] { Keys.Home, Keys.OemOpenBrackets })
            {
                // Answering counts the modal boxes: one message per refused key, with the field
                // still showing e afterwards.
                int answered = Harness.Answering(DialogResult.OK, () => Bind(dialog, "keyTextBox", refused));
                Assert.Equal(1, answered);
                Assert.Equal("e", Harness.Get<TextBox>(dialog, "keyTextBox").Text);
            }
            window.Dispose();
        }
    }
}
