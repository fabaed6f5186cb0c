/*
 * Builds the key-binding dialog: three tab buttons over three panels, the key fields whose Names
 * are the commands they bind, the global key field, the game and option fields, and the OK,
 * restore and cancel buttons. The constructor takes the settings objects and the owner's handle,
 * and the form is filled from the settings each time it opens.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dota2Plugin.interfaces;
using Hints;

namespace Dota2Plugin
{
    public partial class GameFuncDialog : Form
    {
        /// <summary>
        /// Turns each supported key into the lower-case name it is written as: letters and F-keys
        /// use their enum names, digits use bare numbers, and five extra keys are named by hand.
        /// Keys outside these ranges get no entry in keyBindings.
        /// </summary>
        public GameFuncDialog(Form owner)
        {
            RunStartup();
            InitializeComponent();
            this.gameSetting = (GameSetting)LoadGameSetting();
            this.settingsStore = (global::Dota2Plugin.Profiles.IValueStore)LoadValueStore();
            this.windowHandle = GetControlHandle(owner);
            this.keyBindings = new Dictionary<Keys, string>();
            for (Keys key = Keys.A; key <= Keys.Z; key++)
            {
                this.keyBindings[key] = key.ToString().ToLower();
            }
            // The top-row digit keys' enum names are "D0" to "D9", so the offset from Keys.D0 is
            // used instead. For example, Keys.D7 maps to "7".
            for (Keys key = Keys.D0; key <= Keys.D9; key++)
            {
                this.keyBindings[key] = ((int)(key - Keys.D0)).ToString();
            }
            for (Keys key = Keys.F1; key <= Keys.F12; key++)
            {
                // Keys.F1 to Keys.F12 are consecutive enum values, so Keys.F5 maps to "f5".
                this.keyBindings[key] = key.ToString().ToLower();
            }
            this.keyBindings[Keys.Space] = "space";
            this.keyBindings[Keys.Tab] = "tab";
            this.keyBindings[Keys.Decimal] = "kp_del";
            this.keyBindings[Keys.OemOpenBrackets] = "[";
            this.keyBindings[Keys.OemCloseBrackets] = "]";
            this.Load += new EventHandler(OnDialogLoad);
        }

        private void OnDialogLoad(object sender, EventArgs e)
        {
            LoadSettingsToForm();
        }

        /// <summary>
        /// Tab buttons and panels are paired by index. Tab i sits at x = 10 + 90·i (10, 100, 190),
        /// and only the first tab starts with the clicked image and a visible panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.addHotkeyButton = new Button();
            this.browseButton = new Button();
            this.helpButton = new Button();
            this.hotkeyPanel = new Panel();
            this.gamePanel = new Panel();
            this.optionsPanel = new Panel();
            this.keyTextBox = new TextBox();
            this.altKeyTextBox = new TextBox();
            this.ctrlKeyTextBox = new TextBox();
            this.shiftKeyTextBox = new TextBox();
            this.lwinTransferKeyBox = new TextBox();
            this.lwinCheckBox = new CheckBox();
            this.labelBox = new TextBox();
            this.closeTextBox = new TextBox();
            this.autoStartTextBox = new TextBox();
            this.hotkeyTextBox = new TextBox();
            this.speedTextBox = new TextBox();
            this.enabledCheck = new CheckBox();
            this.modeRadioButton2 = new RadioButton();
            this.modeRadioButton3 = new RadioButton();
            this.fastRadioButton = new RadioButton();
            this.gameModeComboBox = new ComboBox();
            this.autoAcceptCheckBox = new CheckBox();
            this.heroStrategyCheckBox = new CheckBox();
            this.displayHeroStrategyCheckBox = new CheckBox();
            this.fastPurchaseCheckBox = new CheckBox();
            this.videoUpdateCheckBox = new CheckBox();
            this.consoleCheckBox = new CheckBox();
            this.folderCheckBox = new CheckBox();
            this.commandBox = new TextBox();
            this.aliasBox = new TextBox();
            this.delayTextBox = new TextBox();
            this.okButton = new Button();
            this.applyButton = new Button();
            this.cancelButton = new Button();
            this.iconPictureBox = new PictureBox();
            SuspendControlLayout(this);

            this.buttonList = new List<Button> { this.addHotkeyButton, this.browseButton, this.helpButton };
            this.optionPanels = new List<Panel> { this.hotkeyPanel, this.gamePanel, this.optionsPanel };
            string[] tabNames = new string[] { "addHotkeyButton", "browseButton", "helpButton" };
            string[] tabTexts = new string[] { "按键", "游戏", "其他" };
            string[] panelNames = new string[] { "hotkeyPanel", "gamePanel", "optionsPanel" };
            for (int i = 0; i < this.buttonList.Count; i++)
            {
                Button tab = this.buttonList[i];
                LayoutButton(tab, tabNames[i], tabTexts[i], new Point(10 + 90 * i, 32), i == 0 ? GetFuncButtonClickImage() : GetFuncButtonDefaultImage());
                AddControlMouseDown(tab, new MouseEventHandler(ResetOtherButtons));
                AddControlMouseDown(tab, new MouseEventHandler(SelectPanelForButton));
                Panel panel = this.optionPanels[i];
                SetControlName(panel, panelNames[i]);
                SetControlLocation(panel, new Point(10, 64));
                SetControlSize(panel, new Size(500, 260));
                SetControlVisible(panel, i == 0);
                this.Controls.Add(panel);
            }

            // Key fields: each Name is the command its key binds.
            this.textBoxList = new List<TextBox> { this.keyTextBox, this.altKeyTextBox, this.ctrlKeyTextBox, this.shiftKeyTextBox };
            string[] commands = new string[] { "dota_purchase_quickbuy", "dota_purchase_stickybuy", "dota_learn_stats", "dota_courier_deliver" };
            for (int i = 0; i < this.textBoxList.Count; i++)
            {
                TextBox box = this.textBoxList[i];
                LayoutField(this.hotkeyPanel, box, commands[i], new Point(10, 10 + 30 * i));
                box.ReadOnly = true;
                AddTextBoxMouseClick(box, new MouseEventHandler(OnValueBoxClick));
                box.KeyDown += new KeyEventHandler(OnBindingKeyDown);
            }
            LayoutField(this.hotkeyPanel, this.lwinTransferKeyBox, "lwinTransferKeyBox", new Point(10, 140));
            this.lwinTransferKeyBox.ReadOnly = true;
            AddControlKeyUp(this.lwinTransferKeyBox, new KeyEventHandler(OnFieldKeyUp));
            LayoutCheck(this.hotkeyPanel, this.lwinCheckBox, "lwinCheckBox", "禁用左Win键", new Point(170, 140));
            AddControlMouseClick(this.lwinCheckBox, new MouseEventHandler(OnBindingClear));
            LayoutField(this.hotkeyPanel, this.labelBox, "labelBox", new Point(10, 170));

            LayoutField(this.gamePanel, this.closeTextBox, "closeTextBox", new Point(10, 10));
            LayoutField(this.gamePanel, this.autoStartTextBox, "autoStartTextBox", new Point(10, 40));
            LayoutField(this.gamePanel, this.hotkeyTextBox, "hotkeyTextBox", new Point(10, 70));
            LayoutField(this.gamePanel, this.speedTextBox, "speedTextBox", new Point(10, 100));
            LayoutCheck(this.gamePanel, this.enabledCheck, "enabledCheck", "启用", new Point(170, 100));
            AddControlMouseClick(this.enabledCheck, new MouseEventHandler(OnCheckBoxClick));
            LayoutCheck(this.gamePanel, this.modeRadioButton3, "modeRadioButton3", "模式一", new Point(10, 130));
            LayoutCheck(this.gamePanel, this.modeRadioButton2, "modeRadioButton2", "模式二", new Point(160, 130));
            LayoutCheck(this.gamePanel, this.fastRadioButton, "fastRadioButton", "快速", new Point(310, 130));
            SetControlName(this.gameModeComboBox, "gameModeComboBox");
            SetControlLocation(this.gameModeComboBox, new Point(10, 160));
            this.gameModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.gameModeComboBox.DisplayMember = "Text";
            object items = GetComboItems(this.gameModeComboBox);
            AddComboItem(items, new TextPair("全英雄选择", "1"));
            AddComboItem(items, new TextPair("队长模式", "2"));
            AddComboItem(items, new TextPair("随机征召", "3"));
            SetSelectedIndex(this.gameModeComboBox, 0);
            this.gamePanel.Controls.Add(this.gameModeComboBox);

            LayoutCheck(this.optionsPanel, this.autoAcceptCheckBox, "autoAcceptCheckBox", "自动接受", new Point(10, 10));
            LayoutCheck(this.optionsPanel, this.heroStrategyCheckBox, "heroStrategyCheckBox", "英雄攻略", new Point(170, 10));
            AddControlMouseClick(this.heroStrategyCheckBox, new MouseEventHandler(OnCheckBoxChanged));
            LayoutCheck(this.optionsPanel, this.displayHeroStrategyCheckBox, "displayHeroStrategyCheckBox", "显示英雄攻略", new Point(10, 40));
            LayoutCheck(this.optionsPanel, this.fastPurchaseCheckBox, "fastPurchaseCheckBox", "快速购买", new Point(170, 40));
            LayoutCheck(this.optionsPanel, this.videoUpdateCheckBox, "videoUpdateCheckBox", "视频更新", new Point(10, 70));
            LayoutCheck(this.optionsPanel, this.consoleCheckBox, "consoleCheckBox", "控制台", new Point(170, 70));
            LayoutCheck(this.optionsPanel, this.folderCheckBox, "folderCheckBox", "检查目录", new Point(10, 100));
            LayoutField(this.optionsPanel, this.commandBox, "commandBox", new Point(10, 130));
            LayoutField(this.optionsPanel, this.aliasBox, "aliasBox", new Point(10, 160));
            LayoutField(this.optionsPanel, this.delayTextBox, "delayTextBox", new Point(10, 190));

            LayoutButton(this.okButton, "okButton", "确定", new Point(250, 335), GetSettingBroDefaultImage());
            this.okButton.MouseUp += new MouseEventHandler(ConfirmSettings);
            LayoutButton(this.applyButton, "applyButton", "恢复默认", new Point(340, 335), GetSettingBroDefaultImage());
            this.applyButton.MouseUp += new MouseEventHandler(ApplyButtonClick);
            LayoutButton(this.cancelButton, "cancelButton", "取消", new Point(430, 335), GetSettingBroDefaultImage());
            AddControlClick(this.cancelButton, new EventHandler(HandleButtonClick));
            foreach (Button button in new Button[] { this.okButton, this.applyButton, this.cancelButton })
            {
                AddControlMouseHover(button, new EventHandler(OnSecondaryButtonClick));
                AddControlMouseDown(button, new MouseEventHandler(OnButtonMouseLeave));
                AddControlMouseLeave(button, new EventHandler(OnResetButtonClick));
            }

            SetControlName(this.iconPictureBox, "iconPictureBox");
            SetBackgroundImage(this.iconPictureBox, GetClose1Image());
            SetControlLocation(this.iconPictureBox, new Point(485, 4));
            SetControlSize(this.iconPictureBox, new Size(30, 19));
            AddControlMouseHover(this.iconPictureBox, new EventHandler(OnPictureClick));
            AddControlMouseDown(this.iconPictureBox, new MouseEventHandler(OnPictureMouseUp));
            AddControlMouseLeave(this.iconPictureBox, new EventHandler(OnHelpPictureClick));
            AddControlMouseClick(this.iconPictureBox, new MouseEventHandler(OnCloseMouseClick));
            this.Controls.Add(this.iconPictureBox);

            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(49, 53, 62);
            this.ForeColor = Color.White;
            this.ClientSize = new Size(520, 370);
            this.FormBorderStyle = FormBorderStyle.None;
            SetControlName(this, "GameFuncDialog");
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Buttons are flat, borderless 80×24 controls, transparent when hovered or pressed, so
        /// only the background image shows. They are added to the form itself, not to a panel.
        /// </summary>
        private void LayoutButton(Button button, string name, string text, Point location, object image)
        {
            SetControlName(button, name);
            SetControlText(button, text);
            SetControlLocation(button, location);
            SetControlSize(button, new Size(80, 24));
            SetBackgroundImage(button, image);
            object appearance = GetFlatAppearance(button);
            SetBorderSize(appearance, 0);
            SetMouseDownBackColor(appearance, GetTransparentColor());
            SetMouseOverBackColor(appearance, GetTransparentColor());
            SetFlatStyle(button, FlatStyle.Flat);
            SetForeColor(button, GetBlackColor());
            SetUseVisualStyleBackColor(button, false);
            this.Controls.Add(button);
        }

        /// <summary>
        /// Fields are 150×20 with centred text, added to the panel given.
        /// </summary>
        private static void LayoutField(Panel panel, TextBox box, string name, Point location)
        {
            SetControlName(box, name);
            SetControlLocation(box, location);
            SetControlSize(box, new Size(150, 20));
            SetTextAlign(box, HorizontalAlignment.Center);
            panel.Controls.Add(box);
        }

        /// <summary>
        /// Takes ButtonBase so that check boxes and radio buttons share one 140×20 layout.
        /// </summary>
        private static void LayoutCheck(Panel panel, ButtonBase option, string name, string text, Point location)
        {
            SetControlName(option, name);
            SetControlText(option, text);
            SetControlLocation(option, location);
            SetControlSize(option, new Size(140, 20));
            panel.Controls.Add(option);
        }
    }
}
