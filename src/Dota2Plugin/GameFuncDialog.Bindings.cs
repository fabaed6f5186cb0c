/*
 * Fills a settings form from stored game settings and a shared options object, then writes changes
 * back as the user clicks checkboxes or presses keys in binding fields. LoadSettingsToForm reads
 * every value once. The key handlers turn a pressed key into a name through keyBindings and reject
 * keys missing from that map as well as the two bracket keys. An accepted key is stored either as
 * a function binding in gameSetting or as the global key in KeyboardHookManager.PressedKey.
 * activeTextBox is state shared between handlers: OnValueBoxClick sets it on a click and
 * OnBindingKeyDown sets it to the field that gets the key, clicked or reached by keyboard, and
 * writes into it.
 */
using System;
using System.Windows.Forms;
using App.Interop;
using Dota2Plugin.interfaces;
using Dota2Plugin.Options;
using Hints;
using KeyboardHook;

namespace Dota2Plugin
{
    public partial class GameFuncDialog : Form
    {
        private void LoadSettingsToForm()
        {
            IPluginOptions options = (IPluginOptions)LoadOptions();

            closeTextBox.Text = (string)LoadGameCommand(gameSetting, ResourceLoader.DecodeResourceString(6414));
            autoStartTextBox.Text = (string)LoadGameCommand(gameSetting, ResourceLoader.DecodeResourceString(6452));
            hotkeyTextBox.Text = (string)LoadGameCommand(gameSetting, ResourceLoader.DecodeResourceString(6518));
            autoAcceptCheckBox.Checked = IsAutoAcceptEnabled(LoadOptions());
            lwinCheckBox.Checked = IsLwinEnabled(LoadOptions());

            // When lwinCheckBox is ticked, lwinTransferKeyBox is disabled and PressedKey cleared.
            // Otherwise the key from GetLwinTransferKey is shown only if keyBindings knows it, so an
            // unknown key leaves lwinTransferKeyBox and PressedKey unchanged.
            if (lwinCheckBox.Checked)
            {
                lwinTransferKeyBox.Enabled = false;
                KeyboardHookManager.PressedKey = Keys.None;
            }
            else
            {
                Keys transferKey = (Keys)GetLwinTransferKey(LoadOptions());
                if (keyBindings.ContainsKey(transferKey))
                {
                    lwinTransferKeyBox.Text = keyBindings[transferKey];
                    KeyboardHookManager.PressedKey = transferKey;
                }
            }

            heroStrategyCheckBox.Checked = IsHeroStrategyEnabled(LoadOptions());

            string enabledValue = (string)LoadGameCommand(gameSetting, ResourceLoader.DecodeResourceString(6574));
            enabledCheck.Checked = enabledValue == ResourceLoader.DecodeResourceString(6630);
            speedTextBox.Text = (string)LoadGameCommand(gameSetting, ResourceLoader.DecodeResourceString(6636));

            string firstMode = (string)LoadGameCommand(gameSetting, ResourceLoader.DecodeResourceString(6684));
            string secondMode = (string)LoadGameCommand(gameSetting, ResourceLoader.DecodeResourceString(6758));
            // Each radio button needs both mode strings to match its own pair. If neither string
            // pair matches, all three buttons end up unchecked.
            modeRadioButton3.Checked = firstMode == ResourceLoader.DecodeResourceString(6816) && secondMode == ResourceLoader.DecodeResourceString(6822);
            modeRadioButton2.Checked = firstMode == ResourceLoader.DecodeResourceString(6828) && secondMode == ResourceLoader.DecodeResourceString(6834);
            fastRadioButton.Checked = firstMode == ResourceLoader.DecodeResourceString(6840) && secondMode == ResourceLoader.DecodeResourceString(6846);

            displayHeroStrategyCheckBox.Checked = IsDisplayHeroStrategyEnabled(options);
            fastPurchaseCheckBox.Checked = IsFastPurchaseEnabled(options);
            videoUpdateCheckBox.Checked = IsVideoUpdateEnabled(options);
            consoleCheckBox.Checked = IsConsoleEnabled(options);
            folderCheckBox.Checked = IsFolderCheckEnabled(options);

            string selectedMode = (string)GetGameMode(options);
            // The loop never breaks, so when several items share the same text the last one wins.
            // With no match, the current selection is kept.
            foreach (TextPair item in gameModeComboBox.Items)
            {
                if (item.ToString() == selectedMode)
                {
                    gameModeComboBox.SelectedItem = item;
                }
            }

            // Each box is looked up by its Name, so control names act as the keys of the stored
            // bindings.
            foreach (TextBox box in textBoxList)
            {
                box.Text = (string)ResolveKeyFromValue(gameSetting, box.Name);
            }

            string labelKey = labelBox.Text;
            // A known label name passes every key that maps to it to SetConsoleHotKey, and the
            // last one is applied last. An unknown name falls back to Keys.Decimal and puts a
            // fixed resource text back into labelBox.
            if (keyBindings.ContainsValue(labelKey))
            {
                foreach (Keys key in keyBindings.Keys)
                {
                    if (keyBindings[key] == labelKey)
                    {
                        SetConsoleHotKey(gameSetting, key);
                    }
                }
            }
            else
            {
                SetConsoleHotKey(gameSetting, Keys.Decimal);
                labelBox.Text = ResourceLoader.DecodeResourceString(6852);
            }

            commandBox.Text = (string)GetLaunchOption(options, ResourceLoader.DecodeResourceString(6868));
            aliasBox.Text = (string)GetLaunchOption(options, ResourceLoader.DecodeResourceString(6880));
            delayTextBox.Text = (string)GetLaunchOption(options, ResourceLoader.DecodeResourceString(6892));
        }

        private void OnValueBoxClick(object sender, MouseEventArgs e)
        {
            TextBox sendBox = (TextBox)sender;
            this.activeTextBox = sendBox;
            this.activeTextBox.SelectAll();
        }

        private void OnBindingKeyDown(object sender, KeyEventArgs e)
        {
            // Both flags stop the key from being typed into the field, so its text comes only from
            // keyBindings below.
            e.Handled = true;
            e.SuppressKeyPress = true;
            Keys keyCode = e.KeyCode;

            if (keyCode == Keys.Escape)
            {
                this.hotkeyPanel.Focus();
                return;
            }

            // The map check runs before the bracket check, so a bracket key missing from
            // keyBindings shows the first message, not the second.
            if (!keyBindings.ContainsKey(keyCode))
            {
                MessageBox.Show(ResourceLoader.DecodeResourceString(6904));
                return;
            }

            if (keyCode == Keys.OemCloseBrackets || keyCode == Keys.OemOpenBrackets)
            {
                MessageBox.Show(ResourceLoader.DecodeResourceString(6930));
                return;
            }

            string keyName = keyBindings[keyCode];
            // If this key name is already bound to another field, that field is cleared first.
            // This way one name appears in at most one box, and rebinding the same field clears it
            // and then refills it.
            string boundName = (string)ResolveKeyBind(gameSetting, keyName);
            if (boundName != null)
            {
                foreach (TextBox box in textBoxList)
                {
                    if (box.Name == boundName)
                    {
                        box.Text = null;
                    }
                }
            }

            // The new name is shown in the field that got the key and stored under that box's
            // Name.
            activeTextBox = (TextBox)sender;
            activeTextBox.Text = keyName;
            ApplyKeyBind(gameSetting, keyName, activeTextBox.Name);
            this.hotkeyPanel.Focus();
        }

        /// <summary>
        /// Filters keys the same way as OnBindingKeyDown, but on key up. It keeps the raw key in
        /// KeyboardHookManager.PressedKey instead of storing a binding in gameSetting.
        /// </summary>
        private void OnFieldKeyUp(object sender, KeyEventArgs e)
        {
            e.Handled = true;
            e.SuppressKeyPress = true;
            Keys keyCode = e.KeyCode;

            if (keyCode == Keys.Escape)
            {
                this.hotkeyPanel.Focus();
                return;
            }

            if (!keyBindings.ContainsKey(keyCode))
            {
                MessageBox.Show(ResourceLoader.DecodeResourceString(6964));
                return;
            }

            if (keyCode == Keys.OemCloseBrackets || keyCode == Keys.OemOpenBrackets)
            {
                MessageBox.Show(ResourceLoader.DecodeResourceString(6990));
                return;
            }

            string code = keyBindings[keyCode];
            lwinTransferKeyBox.Text = code;
            KeyboardHookManager.PressedKey = e.KeyCode;
            this.hotkeyPanel.Focus();
        }

        private void OnCheckBoxClick(object sender, MouseEventArgs e)
        {
            CheckBox sendBox = (CheckBox)sender;
            if (sendBox.Checked)
            {
                SetGameCommand(gameSetting, ResourceLoader.DecodeResourceString(7024), ResourceLoader.DecodeResourceString(7080));
            }
            else
            {
                SetGameCommand(gameSetting, ResourceLoader.DecodeResourceString(7086), ResourceLoader.DecodeResourceString(7142));
            }
        }

        private void OnBindingClear(object sender, MouseEventArgs e)
        {
            CheckBox sendBox = (CheckBox)sender;
            // Ticking clears and disables lwinTransferKeyBox with PressedKey set to Keys.None, the
            // same state LoadSettingsToForm sets when lwinCheckBox is on. Unticking re-enables the
            // box with Keys.LWin as the pressed key until another key is entered.
            if (sendBox.Checked)
            {
                lwinTransferKeyBox.Text = "";
                lwinTransferKeyBox.Enabled = false;
                KeyboardHookManager.PressedKey = Keys.None;
            }
            else
            {
                lwinTransferKeyBox.Enabled = true;
                KeyboardHookManager.PressedKey = Keys.LWin;
            }
        }

        private void OnCheckBoxChanged(object sender, MouseEventArgs e)
        {
            CheckBox sendBox = (CheckBox)sender;
            // Only the box's Checked value is passed to SetConfigHeroStrategy.
            SetConfigHeroStrategy(LoadOptions(), sendBox.Checked);
        }

        protected override void Dispose(bool disposing)
        {
            // Form components are released only on an explicit Dispose, not when disposing is
            // false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
