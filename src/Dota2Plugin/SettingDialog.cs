/*
 * Loads the add-on's shared options into the form, lets the user change them, and writes them back
 * only after a successful OK. The constructor fills the controls from the Dota2Config instance.
 * The three browse buttons copy a chosen folder into disabled text boxes, so a folder can only be
 * entered through the browser. OK runs ApplySetting, which checks the folders, writes every value
 * back to the same instance and then closes. Cancel closes with DialogResult.Abort and writes
 * nothing. The designer attaches the press, hover and leave image handlers to all five buttons,
 * and each button acts on MouseUp rather than Click.
 */
using System;
using System.Windows.Forms;
using App.Interop;
using Dota2Plugin.Options;
using Dota2Plugin.Settings2;

namespace Dota2Plugin
{
    public partial class SettingDialog : Form
    {
        public SettingDialog()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because it writes into the controls created there.
            InitSetting();
        }

        #region UIEvents
        private void ButtonOKPressed(object sender, MouseEventArgs e)
        {
            // If the check fails, the dialog stays open and the user's entries are kept.
            if (!ApplySetting())
            {
                return;
            }

            Close();
        }

        private void ButtonOKMouseDown(object sender, MouseEventArgs e)
        {
            // The cast holds because the designer attaches this handler only to buttons; the image
            // changes on whichever button raised the event.
            Button button = (Button)sender;
            button.BackgroundImage = Properties.Resources.SettingBro_Click;
        }

        private void ButtonOKMouseUp(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            button.BackgroundImage = Properties.Resources.SettingBro_Default;
        }

        private void ButtonOKMouseEnter(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            button.BackgroundImage = Properties.Resources.SettingBro_Over;
        }

        private void ButtonOpenFolderDialogPressed(object sender, MouseEventArgs e)
        {
            string SelectedPath;

            // If the browser is cancelled, the text box keeps its current value.
            if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            SelectedPath = folderBrowserDialog.SelectedPath;

            textBoxDota2Folder.Text = SelectedPath;
        }

        private void ButtonOpenPwDota2DialogPressed(object sender, MouseEventArgs e)
        {
            string SelectedPath;

            if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            SelectedPath = folderBrowserDialog.SelectedPath;

            textBoxPwDota2Folder.Text = SelectedPath;
        }

        private void ButtonOpenSteamDialogPressed(object sender, MouseEventArgs e)
        {
            string SelectedPath;

            if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            SelectedPath = folderBrowserDialog.SelectedPath;

            textBoxSteamFolder.Text = SelectedPath;
        }

        private void ButtonCancelPressed(object sender, MouseEventArgs e)
        {
            // Abort lets the caller tell a cancel apart from a successful OK.
            DialogResult = DialogResult.Abort;

            Close();
        }
        #endregion UIEvents


        #region Settings
        private void InitSetting()
        {
            IPluginOptions options = Dota2Config.GetInstance();

            int exitAction = options.GetExitAction();
            // Any stored value other than 1 or 2 leaves both radio buttons unchecked.
            if (exitAction == 1)
            {
                radioButtonMinimize.Checked = true;
            }
            else if (exitAction == 2)
            {
                radioButtonExit.Checked = true;
            }

            textBoxDota2Folder.Text   = options.GetDota2Folder();
            textBoxPwDota2Folder.Text = options.GetPwDota2Folder();
            textBoxSteamFolder.Text   = options.GetSteamFolder();

            checkBoxStartup.Checked  = options.IsStartupEnabled();
            checkBoxHighView.Checked = options.IsHighViewEnabled();
        }

        private bool ApplySetting()
        {
            String pathSteam   = textBoxSteamFolder.Text;
            String pathDota2   = textBoxDota2Folder.Text;
            String pathPwDota2 = textBoxPwDota2Folder.Text;

            IPluginOptions options = Dota2Config.GetInstance();

            // Passes if the PW folder is set, or if both the Steam and Dota2 folders are set. For
            // example, with PW empty, Steam set and Dota2 empty, the message is shown and false is
            // returned.
            if (string.IsNullOrEmpty(pathPwDota2) && (string.IsNullOrEmpty(pathSteam) || string.IsNullOrEmpty(pathDota2)))
            {
                MessageBox.Show(ResourceLoader.DecodeResourceString(39984));
                return false;
            }

            DialogResult = DialogResult.OK;

            // If neither button is checked, the stored value is left unchanged.
            if (radioButtonExit.Checked)
            {
                options.SetExitAction(2);
            }
            else if (radioButtonMinimize.Checked)
            {
                options.SetExitAction(1);
            }

            options.SetStartup(checkBoxStartup.Checked);
            options.SetHighView(checkBoxHighView.Checked);
            options.SetSteamFolder(pathSteam);
            options.SetDota2Folder(pathDota2);
            options.SetPwDota2Folder(pathPwDota2);

            // Reads the stored values back after the setters. When both are non-empty, the second
            // call runs last, so DOTA2_PW is what remains.
            if (options.GetDota2Folder().Length > 0)
            {
                options.SetDota2Version(Dota2Plugin.DOTA2_STEAM);
            }

            if (options.GetPwDota2Folder().Length > 0)
            {
                options.SetDota2Version(Dota2Plugin.DOTA2_PW);
            }

            // Runs on every successful apply, even if no value changed.
            options.Save();

            return true;
        }
        #endregion Settings
    }
}
