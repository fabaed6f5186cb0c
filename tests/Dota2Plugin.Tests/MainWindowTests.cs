/*
 * Builds the main window over different settings files and checks which controls come out enabled,
 * how many modal boxes open, and what the option boxes and close button write or do.
 * Harness.Settings and StandIn reset the shared settings objects before each build.
 * Harness.Answering closes and counts the boxes that the constructor or a handler opens. That
 * count tells a lone message apart from a message followed by the settings dialog.
 */
using System.IO;
using System.Windows.Forms;
using Dota2Plugin.Settings2;
using Xunit;

namespace Dota2Plugin.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartWithGameFolderChecksEditionAndEnablesOptions()
        {
            Harness.StandIn();
            Dota2Plugin window = new Dota2Plugin();
            // With StandIn's settings the Steam button comes out checked, the options are enabled,
            // and both gameSetting and gameFuncDialog are created.
            Assert.True(Harness.Get<RadioButton>(window, "steamRadio").Checked);
            Assert.True(Harness.Get<CheckBox>(window, "saveCheckBox").Enabled);
            Assert.NotNull(Harness.Get<object>(window, "gameSetting"));
            Assert.NotNull(Harness.Get<object>(window, "gameFuncDialog"));
            window.Dispose();
        }

        [Fact]
        public void StartWithoutEditionShowsMessageAndDisablesControls()
        {
            // With no settings file at all, one message opens, controls stay disabled and
            // gameSetting stays null.
            Harness.Settings();
            Dota2Plugin window = null;
            int answered = Harness.Answering(DialogResult.OK, () => window = new Dota2Plugin());
            Assert.Equal(1, answered);
            Assert.False(Harness.Get<CheckBox>(window, "saveCheckBox").Enabled);
            Assert.Null(Harness.Get<object>(window, "gameSetting"));
            window.Dispose();
        }

        [Fact]
        public void StartWithUnreadableGameSettingsOpensSettingDialogAndRetries()
        {
            // The folder checks pass but the defaults file is missing, so loading gameSetting fails.
            string defaults = Path.Combine(Harness.Game, "dota", "bots", "fast_buy.dat");
            // Moved aside rather than deleted, so finally can put it back; the game folder in the
            // build output is shared by every test.
            File.Move(defaults, defaults + ".away");
            try
            {
                Harness.StandIn();
                Dota2Plugin window = null;
                // The message, then SettingDialog cancelled: controls stay disabled.
                int answered = Harness.Answering(DialogResult.Abort, () => window = new Dota2Plugin());
                // Two boxes answered with Abort: the message and SettingDialog.
                Assert.Equal(2, answered);
                Assert.False(Harness.Get<CheckBox>(window, "saveCheckBox").Enabled);
                window.Dispose();

                // OK retries; a second failure shows another message and stops as a cancel does.
                Harness.StandIn();
                // Three boxes answered with OK: the message, SettingDialog, then the message for
                // the second failure.
                answered = Harness.Answering(DialogResult.OK, () => window = new Dota2Plugin());
                Assert.Equal(3, answered);
                Assert.False(Harness.Get<CheckBox>(window, "saveCheckBox").Enabled);
                window.Dispose();
            }
            finally
            {
                File.Move(defaults + ".away", defaults);
            }

            // Options that cannot be read at first (a folder stands in their place until the
            // message shows): the dialogs are built from a second reading, and OK recovers.
            Harness.StandIn();
            // A folder takes the settings file's name so the first read fails; the 50 ms timer
            // restores the file during the message's modal loop, before Answering's 200 ms tick
            // closes it.
            File.Move(Harness.SettingsFile, Harness.SettingsFile + ".away");
            Directory.CreateDirectory(Harness.SettingsFile);
            Timer restore = new Timer();
            restore.Interval = 50;
            restore.Tick += delegate
            {
                restore.Stop();
                Directory.Delete(Harness.SettingsFile);
                File.Move(Harness.SettingsFile + ".away", Harness.SettingsFile);
            };
            restore.Start();
            Dota2Plugin recovered = null;
            // Two boxes are answered with OK, and the window ends up enabled with gameSetting
            // loaded.
            Assert.Equal(2, Harness.Answering(DialogResult.OK, () => recovered = new Dota2Plugin()));
            Assert.True(Harness.Get<CheckBox>(recovered, "saveCheckBox").Enabled);
            Assert.NotNull(Harness.Get<object>(recovered, "gameSetting"));
            recovered.Dispose();
        }

        [Fact]
        public void OptionBoxesReachStartupScriptAndOptionsAtExit()
        {
            Harness.StandIn();
            Dota2Plugin window = new Dota2Plugin();
            CheckBox save = Harness.Get<CheckBox>(window, "saveCheckBox");
            // Checked is set directly and the mouse handlers are then called by hand, because
            // setting the property raises no mouse events.
            save.Checked = true;
            Harness.Call(window, "OnCheckBoxMouseUp", save, Harness.Click);
            Harness.Call(window, "OnCheckBoxMouseDown", save, Harness.Click);
            Harness.Get<CheckBox>(window, "autoSpectateCheckBox").Checked = true;
            // A remembered choice of 2 exits at once.
            Dota2Config.GetInstance().SetExitAction(2);
            // Called with a null sender; the exit writes the startup script and the options file
            // that the asserts read.
            Harness.Call(window, "OnCloseMouseUp", null, Harness.Click);

            string script = File.ReadAllText(Harness.StartupScript);
            Assert.Contains("24580 24642", script);
            Assert.Contains("24834 24872", script);
            // The auto-spectate box checked above is expected in the options file as True.
            Assert.Contains("AUTO_SPECTATE21038True", File.ReadAllText(Harness.SettingsFile));
        }

        [Fact]
        public void CloseChoicesHideOrAskCloseDialog()
        {
            Harness.StandIn();
            Dota2Plugin window = new Dota2Plugin();
            window.Show();
            // Exit action 1 hides the window; action 0 opens the close dialog, and answering it
            // with Abort also leaves the window hidden.
            Dota2Config.GetInstance().SetExitAction(1);
            Harness.Call(window, "OnCloseMouseUp", null, Harness.Click);
            Assert.False(window.Visible);

            window.Show();
            Dota2Config.GetInstance().SetExitAction(0);
            int answered = Harness.Answering(DialogResult.Abort, () => Harness.Call(window, "OnCloseMouseUp", null, Harness.Click));
            Assert.Equal(1, answered);
            Assert.False(window.Visible);

            // Double-clicking the tray icon shows the window again.
            Harness.Call(window, "OnTrayIconDoubleClick", null, Harness.Click);
            Assert.True(window.Visible);
            window.Dispose();
        }

        [Fact]
        public void SettingsButtonEnablesControlsAfterOk()
        {
            Harness.Settings();
            Dota2Plugin window = null;
            // The no-edition message is answered so construction finishes, with the controls
            // disabled.
            Harness.Answering(DialogResult.OK, () => window = new Dota2Plugin());
            // Each option box shows its own stored option.
            Dota2Config.GetInstance().SetHighView(true);
            // Built after SetHighView, so the high-view box is expected checked and the startup
            // box, whose option was never set, unchecked.
            SettingDialog dialog = new SettingDialog();
            Assert.True(Harness.Get<CheckBox>(dialog, "checkBoxHighView").Checked);
            Assert.False(Harness.Get<CheckBox>(dialog, "checkBoxStartup").Checked);
            dialog.Dispose();
            // OK in the dialog opened by the settings button enables the controls that stayed
            // disabled at start.
            Harness.Answering(DialogResult.OK, () => Harness.Call(window, "OnSettingMouseUp", null, Harness.Click));
            Assert.True(Harness.Get<CheckBox>(window, "saveCheckBox").Enabled);
            window.Dispose();
        }
    }
}
