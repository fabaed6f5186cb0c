/*
 * Sets up and drives the main form. InitializeControls starts a background update thread, reads
 * the current options into pluginOptions, checks the matching edition radio and loads
 * gameSetting, then copies saved values into the option checkboxes. The checkbox mouse handlers
 * write game commands into gameSetting. Before writing, they need a non-empty settings value (and,
 * for the Steam edition, a current entry), and they open settingDialog to collect it when it is
 * missing. EnableControls and DisableControls switch the same set of controls together, and the
 * link handlers point the embedded browser at help pages.
 */
using App.Interop;
using Dota2Plugin.interfaces;
using Dota2Plugin.Options;
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace Dota2Plugin
{
    public partial class Dota2Plugin : Form
    {
        /// <summary>
        /// Runs the startup sequence. The order matters because pluginOptions and gameSetting,
        /// set here, are read later by the checkbox handlers and by EnableControls. An early return
        /// after DisableControls leaves the option checkboxes unset and the hotkey handler
        /// unattached.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeControls()
        {
            // The update runs on its own thread, so it proceeds alongside everything below and is
            // not waited on here.
            Thread updateThread = new Thread(DownloadAndApplyUpdate);
            StartThread(updateThread);
            SetContextMenu(trayIcon, trayMenu);
            SetFormIcon(this, appIcon);

            // The order of these adds fixes each picture box's position in pictureBoxes.
            pictureBoxes.Add(statusPictureBox);
            pictureBoxes.Add(steamPictureBox);
            pictureBoxes.Add(passwordPictureBox);
            pictureBoxes.Add(accountPictureBox);
            pictureBoxes.Add(gamePictureBox);
            pictureBoxes.Add(helpPictureBox);

            try
            {
                // Everything to the end of this try depends on the settings being readable. Any
                // exception jumps to the recovery path, which asks the user to fill in
                // settingDialog.
                pluginOptions = (IPluginOptions)GetCurrentSettings();
                closeDialog = new CloseDialog();
                settingDialog = new SettingDialog();

                //游戏类型
                var game_type = GetDota2Version(pluginOptions);
                // The value from GetDota2Version picks the edition: DOTA2_PW checks the PW
                // radio, DOTA2_STEAM checks the Steam radio, and DOTA2_NONE stops setup with all
                // controls disabled. Any other value checks no radio, and setup continues.
                if (game_type == DOTA2_PW)
                {
                    GetPwDota2Folder(pluginOptions);
                    SetRadioChecked(pwRadio, true);
                }
                else if (game_type == DOTA2_STEAM)
                {
                    GetDota2Folder(pluginOptions);
                    SetRadioChecked(steamRadio, true);
                }
                else if (game_type == DOTA2_NONE)
                {
                    ShowMessage(ResourceLoader.DecodeResourceString(24114));

                    DisableControls();
                    return;
                }

                //游戏是否开启
                if (!HasBothEditions(pluginOptions))
                {
                    // When HasBothEditions is false, the edition radios keep their checked state
                    // but cannot be changed.
                    SetControlEnabled(pwRadio, false);
                    SetControlEnabled(steamRadio, false);
                }

                gameFuncDialog = new GameFuncDialog(this);
                fastPurchase = new FastPurchase(this);
                gameSetting = (GameSetting)LoadSettings();
            }
            catch (Exception)
            {
                // Recovery path: a message is shown and settingDialog opens modally on this form.
                // Only an OK result leads to a second attempt.
                ShowMessage(ResourceLoader.DecodeResourceString(24150));
                // When the settings could not be read at all, the dialogs were never built, so they
                // are built here from a second reading.
                if (settingDialog == null)
                {
                    pluginOptions = (IPluginOptions)GetCurrentSettings();
                    closeDialog = new CloseDialog();
                    settingDialog = new SettingDialog();
                }
                DialogResult ok = ShowDialogOn(settingDialog, this);
                if (ok == DialogResult.OK)
                {
                    try
                    {
                        // The retry recreates only gameFuncDialog and gameSetting. If it fails
                        // again, controls are disabled and setup stops, as after a cancel.
                        gameFuncDialog = new GameFuncDialog(this);
                        gameSetting = (GameSetting)LoadSettings();
                    }
                    catch (Exception)
                    {
                        ShowMessage(ResourceLoader.DecodeResourceString(24188));
                        DisableControls();
                        return;
                    }
                }
                else
                {
                    DisableControls();

                    return;
                }
            }

            // Each of the first three boxes is checked only when the command stored in gameSetting
            // under its key equals an expected string. The last three reflect flags read straight
            // from pluginOptions.
            SetCheckBoxChecked(saveCheckBox, AreStringsEqual(LoadGameCommand(gameSetting, ResourceLoader.DecodeResourceString(24242)), ResourceLoader.DecodeResourceString(24296)));
            SetCheckBoxChecked(autoStartCheckBox, AreStringsEqual(LoadGameCommand(gameSetting, ResourceLoader.DecodeResourceString(24302)), ResourceLoader.DecodeResourceString(24364)));
            SetCheckBoxChecked(topMostCheckBox, AreStringsEqual(LoadGameCommand(gameSetting, ResourceLoader.DecodeResourceString(24370)), ResourceLoader.DecodeResourceString(24408)));
            SetCheckBoxChecked(autoSpectateCheckBox, IsAutoSpectateEnabled(pluginOptions));
            SetCheckBoxChecked(runePositionCheckBox, IsRunePositionEnabled(pluginOptions));
            SetCheckBoxChecked(roshanNoticeCheckBox, IsRoshanNoticeEnabled(pluginOptions));
            LoadStorage();
            // Hotkey handling is attached last, and only when setup did not return early.
            AddKeyDownHandler(hotkeyListener, new KeyEventHandler(OnHotkeyKeyDown));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCheckBoxMouseUp(object sender, MouseEventArgs e)
        {
            // No command is written until a non-empty settings value exists. For the Steam edition
            // a non-empty current entry is also needed, so an empty entry brings up the prompt
            // even when the settings value is filled.
            CheckBox checkBox = (CheckBox)sender;
            IPluginOptions options = (IPluginOptions)GetCurrentSettings();
            string settingsValue = (string)ResolveDotaFolder();
            int gameType = GetDota2Version(options);

            if (settingsValue == null
                || GetStringLength(settingsValue) == 0
                || (gameType == DOTA2_STEAM && GetStringLength(GetSteamFolder(options)) == 0))
            {
                ShowMessage(ResourceLoader.DecodeResourceString(24414));
                // Cancelling the dialog, or closing it with the settings value still empty,
                // unchecks the box and writes nothing.
                if (ShowFormDialog(settingDialog) != DialogResult.OK)
                {
                    SetCheckBoxChecked(checkBox, false);
                    return;
                }

                if (ResolveDotaFolder() == null || GetStringLength(ResolveDotaFolder()) <= 0)
                {
                    SetCheckBoxChecked(checkBox, false);
                    return;
                }

                // After a successful dialog, the command is written from the box's current checked
                // state. The handler then returns, so the normal write below is skipped.
                if (IsCheckBoxChecked(checkBox))
                {
                    SetGameCommand(gameSetting, ResourceLoader.DecodeResourceString(24444), ResourceLoader.DecodeResourceString(24506));
                }
                else
                {
                    SetGameCommand(gameSetting, ResourceLoader.DecodeResourceString(24512), ResourceLoader.DecodeResourceString(24574));
                }

                return;
            }

            // Normal case: one command pair is written when the box is checked and another when it
            // is unchecked, based on its state at mouse-up.
            if (IsCheckBoxChecked(checkBox))
            {
                SetGameCommand(gameSetting, ResourceLoader.DecodeResourceString(24580), ResourceLoader.DecodeResourceString(24642));
            }
            else
            {
                SetGameCommand(gameSetting, ResourceLoader.DecodeResourceString(24648), ResourceLoader.DecodeResourceString(24710));
            }
        }

        /// <summary>
        /// Uses the same checks and dialog flow as OnCheckBoxMouseUp but writes its own command
        /// pairs, so a single click can update gameSetting from both handlers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCheckBoxMouseDown(object sender, MouseEventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            IPluginOptions options = (IPluginOptions)GetCurrentSettings();
            string settingsValue = (string)ResolveDotaFolder();
            int gameType = GetDota2Version(options);

            if (settingsValue == null
                || GetStringLength(settingsValue) == 0
                || (gameType == DOTA2_STEAM && GetStringLength(GetSteamFolder(options)) == 0))
            {
                ShowMessage(ResourceLoader.DecodeResourceString(24716));
                if (ShowFormDialog(settingDialog) != DialogResult.OK)
                {
                    SetCheckBoxChecked(checkBox, false);
                    return;
                }

                if (ResolveDotaFolder() == null || GetStringLength(ResolveDotaFolder()) <= 0)
                {
                    SetCheckBoxChecked(checkBox, false);
                    return;
                }

                if (IsCheckBoxChecked(checkBox))
                {
                    SetGameCommand(gameSetting, ResourceLoader.DecodeResourceString(24746), ResourceLoader.DecodeResourceString(24784));
                }
                else
                {
                    SetGameCommand(gameSetting, ResourceLoader.DecodeResourceString(24790), ResourceLoader.DecodeResourceString(24828));
                }

                return;
            }

            if (IsCheckBoxChecked(checkBox))
            {
                SetGameCommand(gameSetting, ResourceLoader.DecodeResourceString(24834), ResourceLoader.DecodeResourceString(24872));
            }
            else
            {
                SetGameCommand(gameSetting, ResourceLoader.DecodeResourceString(24878), ResourceLoader.DecodeResourceString(24916));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRegisterLinkClicked(object sender, EventArgs e)
        {
            // Each link handler navigates the embedded browser to a page whose address comes from
            // a decoded resource string.
            NavigateBrowser(browser, ResourceLoader.DecodeResourceString(24922));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnForumLinkClicked(object sender, EventArgs e)
        {
            NavigateBrowser(browser, ResourceLoader.DecodeResourceString(25016));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSupportLinkClicked(object sender, EventArgs e)
        {
            NavigateBrowser(browser, ResourceLoader.DecodeResourceString(25112));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnWikiLinkClicked(object sender, EventArgs e)
        {
            NavigateBrowser(browser, ResourceLoader.DecodeResourceString(25204));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDownloadLinkClicked(object sender, EventArgs e)
        {
            NavigateBrowser(browser, ResourceLoader.DecodeResourceString(25292));
        }

        /// <summary>
        /// Reverses DisableControls, except that the edition radios are re-enabled only when
        /// HasBothEditions is true, matching the rule in InitializeControls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EnableControls()
        {
            SetControlEnabled(actionButton, true);
            SetControlEnabled(logoPictureBox, true);
            SetControlEnabled(topMostCheckBox, true);
            SetControlEnabled(autoStartCheckBox, true);
            SetControlEnabled(saveCheckBox, true);
            SetControlEnabled(autoSpectateCheckBox, true);
            SetControlEnabled(runePositionCheckBox, true);
            SetControlEnabled(roshanNoticeCheckBox, true);

            // The radio choice is restored from pluginOptions. A value matching neither constant
            // checks no radio.
            if (GetDota2Version(pluginOptions) == DOTA2_PW)
            {
                SetRadioChecked(pwRadio, true);
            }
            else if (GetDota2Version(pluginOptions) == DOTA2_STEAM)
            {
                SetRadioChecked(steamRadio, true);
            }

            if (HasBothEditions(pluginOptions))
            {
                SetControlEnabled(pwRadio, true);
                SetControlEnabled(steamRadio, true);
            }

            // If gameSetting was never loaded, one more load is tried. A failure is ignored and
            // gameSetting stays null, so the checkbox handlers then write to a null gameSetting.
            if (gameSetting == null)
            {
                try
                {
                    gameSetting = (GameSetting)LoadSettings();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Unlike EnableControls, this disables both radios unconditionally and leaves gameSetting
        /// untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DisableControls()
        {
            SetControlEnabled(actionButton, false);
            SetControlEnabled(logoPictureBox, false);
            SetControlEnabled(topMostCheckBox, false);
            SetControlEnabled(autoStartCheckBox, false);
            SetControlEnabled(saveCheckBox, false);
            SetControlEnabled(autoSpectateCheckBox, false);
            SetControlEnabled(runePositionCheckBox, false);
            SetControlEnabled(roshanNoticeCheckBox, false);
            SetControlEnabled(pwRadio, false);
            SetControlEnabled(steamRadio, false);
        }
    }
}
