/*
 * Shows a small fixed tool-window dialog with two radio buttons, a save check box and one image
 * button, and returns the choice through DialogResult. The constructor loads the icon and the
 * options object before building the controls. Releasing the mouse on the button reads the radios:
 * close gives OK, otherwise Abort, and with the check box ticked it first stores 2 or 1 through
 * SetExitAction.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Interop;
using Dota2Plugin.Options;
using Dota2Plugin.Properties;
using Dota2Plugin.Settings2;

namespace Dota2Plugin
{
    public class CloseDialog : Form
    {
        private IContainer components;

        private Icon CloseDialogIcon;

        private Label label;

        private RadioButton CloseRadio;

        private RadioButton MiniRadio;

        private CheckBox SaveCheckBox;

        private Button okButton;

        private IPluginOptions setting;

        public CloseDialog()
        {
            this.CloseDialogIcon = Resources.rndota2;
            // Kept so the click handler can write the choice.
            this.setting = Dota2Config.GetInstance();
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label = new Label();
            this.CloseRadio = new RadioButton();
            this.MiniRadio = new RadioButton();
            this.SaveCheckBox = new CheckBox();
            this.okButton = new Button();
            base.SuspendLayout();
            int tabIndex = 0;
            label.AutoSize = true;
            label.Location = new Point(25, 9);
            label.Name = ResourceLoader.DecodeResourceString(0);
            label.Size = new Size(79, 13);
            label.TabIndex = tabIndex;
            label.Text = ResourceLoader.DecodeResourceString(16);
            tabIndex = tabIndex + 1;
            CloseRadio.AutoSize = true;
            CloseRadio.Font = new Font(ResourceLoader.DecodeResourceString(32), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            CloseRadio.Location = new Point(53, 39);
            CloseRadio.Name = ResourceLoader.DecodeResourceString(76);
            CloseRadio.Size = new Size(181, 17);
            CloseRadio.TabIndex = tabIndex;
            CloseRadio.TabStop = true;
            CloseRadio.Text = ResourceLoader.DecodeResourceString(106);
            CloseRadio.UseVisualStyleBackColor = true;
            tabIndex = tabIndex + 1;
            MiniRadio.AutoSize = true;
            MiniRadio.Font = new Font(ResourceLoader.DecodeResourceString(134), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            MiniRadio.Location = new Point(53, 63);
            MiniRadio.Name = ResourceLoader.DecodeResourceString(178);
            MiniRadio.Size = new Size(77, 17);
            MiniRadio.TabIndex = tabIndex;
            MiniRadio.TabStop = true;
            MiniRadio.Text = ResourceLoader.DecodeResourceString(208);
            MiniRadio.UseVisualStyleBackColor = true;
            tabIndex = tabIndex + 1;
            SaveCheckBox.AutoSize = true;
            SaveCheckBox.Location = new Point(28, 102);
            SaveCheckBox.Name = ResourceLoader.DecodeResourceString(220);
            SaveCheckBox.Size = new Size(86, 17);
            SaveCheckBox.TabIndex = tabIndex;
            SaveCheckBox.Text = ResourceLoader.DecodeResourceString(260);
            SaveCheckBox.UseVisualStyleBackColor = true;
            tabIndex = tabIndex + 1;
            okButton.BackColor = Color.Transparent;
            okButton.BackgroundImage = Resources.SettingBro_Default;
            okButton.BackgroundImageLayout = ImageLayout.None;
            okButton.FlatAppearance.BorderSize = 0;
            okButton.FlatAppearance.MouseDownBackColor = Color.Transparent;
            okButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            okButton.FlatStyle = FlatStyle.Flat;
            okButton.ForeColor = Color.Black;
            okButton.Location = new Point(233, 102);
            okButton.Name = ResourceLoader.DecodeResourceString(274);
            okButton.Size = new Size(77, 22);
            okButton.TabIndex = tabIndex;
            okButton.TabStop = false;
            okButton.Text = ResourceLoader.DecodeResourceString(298);
            okButton.UseVisualStyleBackColor = false;
            okButton.MouseDown += new MouseEventHandler(this.Button_MouseDown);
            okButton.MouseLeave += new EventHandler(this.Button_MouseLeave);
            okButton.MouseHover += new EventHandler(this.Button_MouseHover);
            okButton.MouseUp += new MouseEventHandler(this.Button_MouseUp);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(49, 53, 62);
            this.ClientSize = new Size(344, 132);
            this.Controls.Add(okButton);
            this.Controls.Add(SaveCheckBox);
            this.Controls.Add(this.MiniRadio);
            this.Controls.Add(this.CloseRadio);
            this.Controls.Add(this.label);
            this.ForeColor = SystemColors.ControlLight;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = (Icon)new ComponentResourceManager(typeof(CloseDialog)).GetObject(ResourceLoader.DecodeResourceString(306));
            this.Name = ResourceLoader.DecodeResourceString(330);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = ResourceLoader.DecodeResourceString(356);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Button_MouseUp(object sender, MouseEventArgs e)
        {
            bool saveChoice = this.SaveCheckBox.Checked;
            bool closeChosen = this.CloseRadio.Checked;
            // Neither radio starts checked, so if the user picks neither, the else branch runs and
            // the result is Abort.
            if (closeChosen)
            {
                if (saveChoice)
                {
                    this.setting.SetExitAction(2);
                }
                base.DialogResult = DialogResult.OK;
            }
            else
            {
                if (saveChoice)
                {
                    this.setting.SetExitAction(1);
                }
                base.DialogResult = DialogResult.Abort;
            }
            // Runs on both paths, whether or not the choice was saved.
            this.setting.Save();
            base.Close();
        }

        private void Button_MouseHover(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            button.BackgroundImage = global::Dota2Plugin.Properties.Resources.SettingBro_Over;
        }

        private void Button_MouseDown(object sender, MouseEventArgs e)
        {
            Button button = (Button)sender;
            button.BackgroundImage = global::Dota2Plugin.Properties.Resources.SettingBro_Click;
        }

        /// <summary>
        /// Restores the image set in InitializeComponent, undoing the hover and press images.
        /// </summary>
        private void Button_MouseLeave(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            button.BackgroundImage = global::Dota2Plugin.Properties.Resources.SettingBro_Default;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes owned components only on an explicit dispose, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
