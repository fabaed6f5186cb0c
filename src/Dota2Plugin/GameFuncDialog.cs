/*
 * Declares the state of the key-binding dialog and the controls it lays out. Three lists group its
 * buttons, option panels and text boxes so they can be handled together, and a map ties keys to
 * strings. A game setting object and a value store are the data the dialog works with. One
 * reference tracks the active text box, and a window handle gives the target for messages. A Win32
 * import of PostMessage lets the form queue messages to that window by handle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Dota2Plugin {
	public partial class GameFuncDialog : Form {
		#region [声明]

		/// <summary>
		/// These three lists group controls so they can be looped over as sets rather than one
		/// field at a time; each stays null until it is created.
		/// </summary>
		List<Button> buttonList;
		List<Panel> optionPanels;
		List<TextBox> textBoxList;
		/// <summary>
		/// Each Keys value maps to at most one string. Keys is a flags enum, so a combination such
		/// as Keys.Control | Keys.A is a separate entry from Keys.A alone.
		/// </summary>
		Dictionary<Keys, string> keyBindings;
		interfaces.GameSetting gameSetting;
		global::Dota2Plugin.Profiles.IValueStore settingsStore;
		/// <summary>
		/// Only one text box can be held here at a time, and it is null until one is assigned.
		/// </summary>
		private TextBox activeTextBox;
		/// <summary>
		/// Starts as IntPtr.Zero until it is set. PostMessage with a zero handle posts to the
		/// calling thread's own queue rather than to a window.
		/// </summary>
		private IntPtr windowHandle;

		private IContainer components;
		private Button okButton;
		private Button cancelButton;
		private Button applyButton;
		private Panel leftPanel;
		private Panel rightPanel;
		private Button addHotkeyButton;
		private Button removeHotkeyButton;
		private Button resetKeysButton;
		private Button browseButton;
		private Label titleLabel;
		private Button helpButton;
		private Panel hotkeyPanel;
		private Panel gamePanel;
		private Panel optionsPanel;
		private Panel filterPanel;
		private Panel itemPanel;
		private Panel heroPanel;
		private Panel buttonPanel;
		private ComboBox gameModeComboBox;
		private Label presetLabel;
		private CheckBox displayHeroStrategyCheckBox;
		private CheckBox fastPurchaseCheckBox;
		private CheckBox videoUpdateCheckBox;
		private CheckBox consoleCheckBox;
		private CheckBox folderCheckBox;
		private Label gameTimeLabel;
		private Label goldLabel;
		private Label xpLabel;
		private Label itemLabel;
		private Label manaLabel;
		private Label healthLabel;
		private Label cooldownLabel;
		private Label levelLabel;
		private Label statusLabel;
		private Label hintLabel;
		private Label errorLabel;
		private Label versionLabel;
		private TextBox delayTextBox;
		private TextBox aliasBox;
		private TextBox commandBox;
		private TextBox durationTextBox;
		private TextBox rangeTextBox;
		private TextBox thresholdTextBox;
		private Label thresholdLabel;
		private Label rangeLabel;
		private Label durationLabel;
		private Label intervalLabel;
		private Label repeatLabel;
		private Label delayLabel;
		private Label priorityLabel;
		private Label targetLabel;
		private Label modeLabel;
		private Label sourceLabel;
		private Label destinationLabel;
		private TextBox priorityTextBox;
		private TextBox targetTextBox;
		private TextBox modeTextBox;
		private TextBox sourceTextBox;
		private TextBox destinationTextBox;
		private TextBox keyTextBox;
		private TextBox altKeyTextBox;
		private TextBox ctrlKeyTextBox;
		private TextBox shiftKeyTextBox;
		private TextBox noteTextBox;
		private Label keyLabel;
		private Label altKeyLabel;
		private Label ctrlKeyLabel;
		private TextBox commandTextBox;
		private Label commandLabel;
		private Label shiftKeyLabel;
		private Label noteLabel;
		private Label nameLabel;
		private Label valueLabel;
		private Label minLabel;
		private Label maxLabel;
		private Label unitLabel;
		private Label stepLabel;
		private TextBox nameTextBox;
		private TextBox valueTextBox;
		private TextBox minTextBox;
		private TextBox maxTextBox;
		private TextBox unitTextBox;
		private TextBox stepTextBox;
		private TextBox scaleTextBox;
		private TextBox offsetTextBox;
		private TextBox limitTextBox;
		private TextBox weightTextBox;
		private Label scaleLabel;
		private Label offsetLabel;
		private Label limitLabel;
		private Label weightLabel;
		private Label gridLabel;
		private Label sliderLabel;
		private Label tooltipLabel;
		private TextBox searchTextBox;
		private TextBox filterTextBox;
		private TextBox sortTextBox;
		private TextBox labelBox;
		private TextBox countTextBox;
		private TextBox totalTextBox;
		private TextBox outputTextBox;
		private TextBox logTextBox;
		private Label logLabel;
		private CheckBox heroStrategyCheckBox;
		private Label hostLabel;
		private RadioButton fastRadioButton;
		private RadioButton modeRadioButton2;
		private RadioButton modeRadioButton3;
		private Label speedLabel;
		private TextBox speedTextBox;
		private CheckBox enabledCheck;
		private Label pauseLabel;
		private Label autoStartLabel;
		private TextBox autoStartTextBox;
		private Label hotkeyLabel;
		private TextBox hotkeyTextBox;
		private Label exitLabel;
		private CheckBox autoAcceptCheckBox;
		private Label closeLabel;
		private TextBox closeTextBox;
		private Label aboutLabel;
		private Label creditLabel;
		private Label footerLabel;
		private Label copyrightLabel;
		private Label websiteLabel;
		private PictureBox logoPictureBox;
		private CheckBox lwinCheckBox;
		private Label debugLabel;
		private TextBox lwinTransferKeyBox;
		private Label resultLabel;
		private PictureBox iconPictureBox;
		private PictureBox bannerPictureBox;
		private PictureBox previewPictureBox;
		/// <summary>
		/// A ToolTip is a component, not a control, so it is not part of the form's Controls
		/// collection.
		/// </summary>
		private ToolTip toolTip;

		/// <summary>
		/// PostMessage queues the message on the target window's thread and returns at once,
		/// without waiting for it to be handled. A nonzero return means it was queued, and zero
		/// means it failed. With the default ANSI character set, the runtime binds this name to the
		/// PostMessageA export.
		/// </summary>
		[DllImport("User32.dll", EntryPoint = "PostMessage")]
		public static extern int PostMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

		#endregion
	}
}
