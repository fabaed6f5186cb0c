/*
 * Runs a settings dialog whose handlers swap skin images, switch which option panel is shown, and
 * save or restore settings. Buttons in buttonList map by position to panels in optionPanels, so
 * showing a panel depends on the two lists staying aligned. Confirming runs SaveSettings, which
 * writes form values into gameSetting as command pairs and into the shared plugin options; the
 * config files are then copied and message 1028 is posted to windowHandle before the form closes
 * with OK. Restoring resets gameSetting to defaults and reloads the form from it.
 */
using System;
using System.Windows.Forms;
using App.Interop;
using Dota2Plugin.interfaces;
using Dota2Plugin.Options;
using KeyboardHook;

namespace Dota2Plugin
{
    public partial class GameFuncDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Puts back the default image and closes the form without saving anything and without
        /// setting a DialogResult, unlike ConfirmSettings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HandleButtonClick(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Button button = (System.Windows.Forms.Button)sender;
            SetBackgroundImage(button, GetSettingBroDefaultImage());
            CloseForm(this);
        }

        /// <summary>
        /// Gives every button in buttonList the default image, then gives the sender the click
        /// image. The order matters: the sender is also in the list, so setting its image first
        /// would be overwritten by the loop.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ResetOtherButtons(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Windows.Forms.Button button = (System.Windows.Forms.Button)sender;
            foreach (System.Windows.Forms.Button other in this.buttonList)
            {
                SetBackgroundImage(other, GetFuncButtonDefaultImage());
            }
            SetBackgroundImage(button, GetFuncButtonClickImage());
        }

        /// <summary>
        /// Hides every panel, then shows the one at the sender's position in buttonList.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SelectPanelForButton(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Windows.Forms.Button button = (System.Windows.Forms.Button)sender;
            foreach (System.Windows.Forms.Panel panel in this.optionPanels)
            {
                SetControlVisible(panel, false);
            }
            // Relies on the sender being in buttonList at the same index as its panel in
            // optionPanels; a button missing from buttonList gives -1 here.
            int index = this.buttonList.IndexOf(button);
            SetControlVisible(this.optionPanels[index], true);
        }

        /// <summary>
        /// Swaps in the Close2 image on click; OnPictureMouseUp and OnHelpPictureClick set Close3
        /// and Close1 the same way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnPictureClick(object sender, System.EventArgs e)
        {
            System.Windows.Forms.PictureBox pictureBox = (System.Windows.Forms.PictureBox)sender;
            SetBackgroundImage(pictureBox, GetClose2Image());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnPictureMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Windows.Forms.PictureBox pictureBox = (System.Windows.Forms.PictureBox)sender;
            SetBackgroundImage(pictureBox, GetClose3Image());
        }

        /// <summary>
        /// Closes straight away, with the same result as HandleButtonClick minus the image reset.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnCloseMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            CloseForm(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnHelpPictureClick(object sender, System.EventArgs e)
        {
            System.Windows.Forms.PictureBox pictureBox = (System.Windows.Forms.PictureBox)sender;
            SetBackgroundImage(pictureBox, GetClose1Image());
        }

        /// <summary>
        /// Each of these three handlers only changes the sender's image. OnResetButtonClick does
        /// not reset any settings, because that happens in ApplyButtonClick.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSecondaryButtonClick(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Button button = (System.Windows.Forms.Button)sender;
            SetBackgroundImage(button, GetSettingBroOverImage());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnButtonMouseLeave(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Windows.Forms.Button button = (System.Windows.Forms.Button)sender;
            SetBackgroundImage(button, GetSettingBroClickImage());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnResetButtonClick(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Button button = (System.Windows.Forms.Button)sender;
            SetBackgroundImage(button, GetSettingBroDefaultImage());
        }

        /// <summary>
        /// Saves first and then copies, so CopyConfigFiles works from the values SaveSettings has
        /// just placed in gameSetting. The main window is told only after the copy, and the form
        /// closes last with DialogResult.OK.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ConfirmSettings(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Windows.Forms.Button button = (System.Windows.Forms.Button)sender;
            SetBackgroundImage(button, GetSettingBroDefaultImage());
            SaveSettings();
            SleepThread(1000);
            CopyConfigFiles(this.gameSetting);
            PostMessage(this.windowHandle, 1028, 0, 0);
            SetDialogResult(this, DialogResult.OK);
            CloseForm(this);
        }

        /// <summary>
        /// Resets gameSetting to defaults and then reloads the form from it. If the reset throws,
        /// the reload is skipped; either failure is shown as a message and the dialog stays open.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ApplyButtonClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Windows.Forms.Button button = (System.Windows.Forms.Button)sender;
            SetBackgroundImage(button, GetSettingBroDefaultImage());
            try
            {
                ResetSettingsToDefault(this.gameSetting);
                LoadSettingsToForm();
            }
            catch (Exception ex)
            {
                ShowMessage(GetExceptionMessage(ex));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SaveSettings()
        {
            IPluginOptions options = (IPluginOptions)LoadOptions();

            // The null check comes before trimming so that a null text is never trimmed.
            // Whitespace-only text also counts as empty and is replaced by a default label.
            if (GetControlText(labelBox) == null || GetStringLength(TrimString(GetControlText(labelBox))) == 0)
            {
                SetControlText(labelBox, ResourceLoader.DecodeResourceString(5586));
            }

            SetGameCommand(this.gameSetting, ResourceLoader.DecodeResourceString(5602), GetControlText(closeTextBox));
            SetGameCommand(this.gameSetting, ResourceLoader.DecodeResourceString(5640), GetControlText(autoStartTextBox));
            SetGameCommand(this.gameSetting, ResourceLoader.DecodeResourceString(5706), GetControlText(hotkeyTextBox));

            SetAutoAccept(options, IsCheckBoxChecked(autoAcceptCheckBox));
            SetLwinEnabled(options, IsCheckBoxChecked(lwinCheckBox));
            // Stores the key currently held in the static KeyboardHookManager.PressedKey, read at
            // save time and cut down to a byte.
            SetLwinTransferKey(options, (byte)KeyboardHookManager.PressedKey);
            SetHeroStrategy(options, IsCheckBoxChecked(heroStrategyCheckBox));

            SetGameCommand(this.gameSetting, ResourceLoader.DecodeResourceString(5762), GetControlText(speedTextBox));

            // Exactly one of two command pairs is written, depending on enabledCheck.
            if (IsCheckBoxChecked(enabledCheck))
            {
                SetGameCommand(this.gameSetting, ResourceLoader.DecodeResourceString(5810), ResourceLoader.DecodeResourceString(5866));
            }
            else
            {
                SetGameCommand(this.gameSetting, ResourceLoader.DecodeResourceString(5872), ResourceLoader.DecodeResourceString(5928));
            }

            // Only the first checked radio button, tested in this order, writes its two commands.
            // If none is checked, no mode commands are written and gameSetting keeps whatever it
            // already held for them.
            if (IsRadioButtonChecked(modeRadioButton3))
            {
                SetGameCommand(this.gameSetting, ResourceLoader.DecodeResourceString(5934), ResourceLoader.DecodeResourceString(6008));
                SetGameCommand(this.gameSetting, ResourceLoader.DecodeResourceString(6014), ResourceLoader.DecodeResourceString(6072));
            }
            else if (IsRadioButtonChecked(fastRadioButton))
            {
                SetGameCommand(this.gameSetting, ResourceLoader.DecodeResourceString(6078), ResourceLoader.DecodeResourceString(6152));
                SetGameCommand(this.gameSetting, ResourceLoader.DecodeResourceString(6158), ResourceLoader.DecodeResourceString(6216));
            }
            else if (IsRadioButtonChecked(modeRadioButton2))
            {
                SetGameCommand(this.gameSetting, ResourceLoader.DecodeResourceString(6222), ResourceLoader.DecodeResourceString(6296));
                SetGameCommand(this.gameSetting, ResourceLoader.DecodeResourceString(6302), ResourceLoader.DecodeResourceString(6360));
            }

            // Free-text fields are stored as they are, with no trimming or validation, unlike
            // labelBox above.
            SetLaunchOption(options, ResourceLoader.DecodeResourceString(6366), GetControlText(delayTextBox));
            SetLaunchOption(options, ResourceLoader.DecodeResourceString(6378), GetControlText(commandBox));
            SetLaunchOption(options, ResourceLoader.DecodeResourceString(6390), GetControlText(aliasBox));
            SetLaunchOption(options, ResourceLoader.DecodeResourceString(6402), GetKeypadImage6());

            SetDisplayHeroStrategy(options, IsCheckBoxChecked(displayHeroStrategyCheckBox));
            SetConsoleEnabled(options, IsCheckBoxChecked(consoleCheckBox));
            SetFolderCheckEnabled(options, IsCheckBoxChecked(folderCheckBox));
            SetVideoUpdateEnabled(options, IsCheckBoxChecked(videoUpdateCheckBox));
            SetFastPurchaseEnabled(options, IsCheckBoxChecked(fastPurchaseCheckBox));
            SetGameMode(options, GetSelectedComboItem(gameModeComboBox).ToString());

            // Refreshing the view comes before saving gameSetting, so gameSetting is written last,
            // after every command above has been set.
            SaveOptions(LoadOptions());
            SaveSettings(this.gameSetting);
        }
    }
}
