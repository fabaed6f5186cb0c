using App.Interop;

namespace Dota2Plugin
{
    partial class SettingDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingDialog));
            this.labelGeneral = new System.Windows.Forms.Label();
            this.pictureBoxLine1 = new System.Windows.Forms.PictureBox();
            this.checkBoxStartup = new System.Windows.Forms.CheckBox();
            this.labelDota2Folder = new System.Windows.Forms.Label();
            this.pictureBoxLine3 = new System.Windows.Forms.PictureBox();
            this.labelDota2FolderHint = new System.Windows.Forms.Label();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.textBoxDota2Folder = new System.Windows.Forms.TextBox();
            this.buttonDota2Folder = new System.Windows.Forms.Button();
            this.labelOther = new System.Windows.Forms.Label();
            this.pictureBoxLine5 = new System.Windows.Forms.PictureBox();
            this.checkBoxHighView = new System.Windows.Forms.CheckBox();
            this.labelMode = new System.Windows.Forms.Label();
            this.radioButtonExit = new System.Windows.Forms.RadioButton();
            this.radioButtonMinimize = new System.Windows.Forms.RadioButton();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonPwDota2Folder = new System.Windows.Forms.Button();
            this.textBoxPwDota2Folder = new System.Windows.Forms.TextBox();
            this.labelPwDota2FolderHint = new System.Windows.Forms.Label();
            this.pictureBoxLine4 = new System.Windows.Forms.PictureBox();
            this.labelPwDota2Folder = new System.Windows.Forms.Label();
            this.buttonSteamFolder = new System.Windows.Forms.Button();
            this.textBoxSteamFolder = new System.Windows.Forms.TextBox();
            this.labelSteamFolderHint = new System.Windows.Forms.Label();
            this.pictureBoxLine2 = new System.Windows.Forms.PictureBox();
            this.labelSteamFolder = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLine1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLine3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLine5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLine4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLine2)).BeginInit();
            this.SuspendLayout();
            // 
            // labelGeneral
            // 
            this.labelGeneral.AutoSize = true;
            this.labelGeneral.Location = new System.Drawing.Point(34, 25);
            this.labelGeneral.Name = ResourceLoader.DecodeResourceString(40012);
            this.labelGeneral.Size = new System.Drawing.Size(79, 13);
            this.labelGeneral.TabIndex = 0;
            this.labelGeneral.Text = ResourceLoader.DecodeResourceString(40040);
            // 
            // pictureBoxLine1
            // 
            this.pictureBoxLine1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxLine1.BackgroundImage = global::Dota2Plugin.Properties.Resources.SettingLine1;
            this.pictureBoxLine1.Location = new System.Drawing.Point(140, 32);
            this.pictureBoxLine1.Name = ResourceLoader.DecodeResourceString(40056);
            this.pictureBoxLine1.Size = new System.Drawing.Size(400, 1);
            this.pictureBoxLine1.TabIndex = 1;
            this.pictureBoxLine1.TabStop = false;
            // 
            // checkBoxStartup
            // 
            this.checkBoxStartup.AutoSize = true;
            this.checkBoxStartup.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxStartup.Location = new System.Drawing.Point(60, 50);
            this.checkBoxStartup.Name = ResourceLoader.DecodeResourceString(40082);
            this.checkBoxStartup.Size = new System.Drawing.Size(122, 17);
            this.checkBoxStartup.TabIndex = 2;
            this.checkBoxStartup.Text = ResourceLoader.DecodeResourceString(40106);
            this.checkBoxStartup.UseVisualStyleBackColor = false;
            // 
            // labelDota2Folder
            // 
            this.labelDota2Folder.AutoSize = true;
            this.labelDota2Folder.Location = new System.Drawing.Point(34, 198);
            this.labelDota2Folder.Name = ResourceLoader.DecodeResourceString(40126);
            this.labelDota2Folder.Size = new System.Drawing.Size(96, 13);
            this.labelDota2Folder.TabIndex = 3;
            this.labelDota2Folder.Text = ResourceLoader.DecodeResourceString(40148);
            // 
            // pictureBoxLine3
            // 
            this.pictureBoxLine3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxLine3.BackgroundImage = global::Dota2Plugin.Properties.Resources.SettingLine1;
            this.pictureBoxLine3.Location = new System.Drawing.Point(140, 206);
            this.pictureBoxLine3.Name = ResourceLoader.DecodeResourceString(40180);
            this.pictureBoxLine3.Size = new System.Drawing.Size(400, 1);
            this.pictureBoxLine3.TabIndex = 4;
            this.pictureBoxLine3.TabStop = false;
            // 
            // labelDota2FolderHint
            // 
            this.labelDota2FolderHint.AutoSize = true;
            this.labelDota2FolderHint.BackColor = System.Drawing.Color.Transparent;
            this.labelDota2FolderHint.Location = new System.Drawing.Point(60, 223);
            this.labelDota2FolderHint.Name = ResourceLoader.DecodeResourceString(40206);
            this.labelDota2FolderHint.Size = new System.Drawing.Size(205, 13);
            this.labelDota2FolderHint.TabIndex = 5;
            this.labelDota2FolderHint.Text = ResourceLoader.DecodeResourceString(40238);
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.ShowNewFolderButton = false;
            // 
            // textBoxDota2Folder
            // 
            this.textBoxDota2Folder.Enabled = false;
            this.textBoxDota2Folder.Location = new System.Drawing.Point(60, 249);
            this.textBoxDota2Folder.Name = ResourceLoader.DecodeResourceString(40292);
            this.textBoxDota2Folder.Size = new System.Drawing.Size(313, 20);
            this.textBoxDota2Folder.TabIndex = 6;
            // 
            // buttonDota2Folder
            // 
            this.buttonDota2Folder.BackColor = System.Drawing.Color.Transparent;
            this.buttonDota2Folder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(ResourceLoader.DecodeResourceString(40322))));
            this.buttonDota2Folder.FlatAppearance.BorderSize = 0;
            this.buttonDota2Folder.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonDota2Folder.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonDota2Folder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDota2Folder.ForeColor = System.Drawing.Color.Black;
            this.buttonDota2Folder.Location = new System.Drawing.Point(376, 248);
            this.buttonDota2Folder.Name = ResourceLoader.DecodeResourceString(40392);
            this.buttonDota2Folder.Size = new System.Drawing.Size(77, 22);
            this.buttonDota2Folder.TabIndex = 7;
            this.buttonDota2Folder.Text = ResourceLoader.DecodeResourceString(40430);
            this.buttonDota2Folder.UseVisualStyleBackColor = false;
            this.buttonDota2Folder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ButtonOKMouseDown);
            this.buttonDota2Folder.MouseLeave += new System.EventHandler(this.ButtonOKMouseUp);
            this.buttonDota2Folder.MouseHover += new System.EventHandler(this.ButtonOKMouseEnter);
            this.buttonDota2Folder.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ButtonOpenFolderDialogPressed);
            // 
            // labelOther
            // 
            this.labelOther.AutoSize = true;
            this.labelOther.Location = new System.Drawing.Point(37, 363);
            this.labelOther.Name = ResourceLoader.DecodeResourceString(40438);
            this.labelOther.Size = new System.Drawing.Size(79, 13);
            this.labelOther.TabIndex = 8;
            this.labelOther.Text = ResourceLoader.DecodeResourceString(40468);
            // 
            // pictureBoxLine5
            // 
            this.pictureBoxLine5.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxLine5.BackgroundImage = global::Dota2Plugin.Properties.Resources.SettingLine1;
            this.pictureBoxLine5.Location = new System.Drawing.Point(140, 370);
            this.pictureBoxLine5.Name = ResourceLoader.DecodeResourceString(40484);
            this.pictureBoxLine5.Size = new System.Drawing.Size(400, 1);
            this.pictureBoxLine5.TabIndex = 9;
            this.pictureBoxLine5.TabStop = false;
            // 
            // checkBoxHighView
            // 
            this.checkBoxHighView.AutoSize = true;
            this.checkBoxHighView.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxHighView.Location = new System.Drawing.Point(60, 387);
            this.checkBoxHighView.Name = ResourceLoader.DecodeResourceString(40510);
            this.checkBoxHighView.Size = new System.Drawing.Size(122, 17);
            this.checkBoxHighView.TabIndex = 10;
            this.checkBoxHighView.Text = ResourceLoader.DecodeResourceString(40542);
            this.checkBoxHighView.UseVisualStyleBackColor = false;
            // 
            // labelMode
            // 
            this.labelMode.AutoSize = true;
            this.labelMode.BackColor = System.Drawing.Color.Transparent;
            this.labelMode.Location = new System.Drawing.Point(57, 77);
            this.labelMode.Name = ResourceLoader.DecodeResourceString(40562);
            this.labelMode.Size = new System.Drawing.Size(79, 13);
            this.labelMode.TabIndex = 11;
            this.labelMode.Text = ResourceLoader.DecodeResourceString(40598);
            // 
            // radioButtonExit
            // 
            this.radioButtonExit.AutoSize = true;
            this.radioButtonExit.Location = new System.Drawing.Point(60, 102);
            this.radioButtonExit.Name = ResourceLoader.DecodeResourceString(40614);
            this.radioButtonExit.Size = new System.Drawing.Size(169, 17);
            this.radioButtonExit.TabIndex = 12;
            this.radioButtonExit.TabStop = true;
            this.radioButtonExit.Text = ResourceLoader.DecodeResourceString(40644);
            this.radioButtonExit.UseVisualStyleBackColor = true;
            // 
            // radioButtonMinimize
            // 
            this.radioButtonMinimize.AutoSize = true;
            this.radioButtonMinimize.Location = new System.Drawing.Point(273, 102);
            this.radioButtonMinimize.Name = ResourceLoader.DecodeResourceString(40672);
            this.radioButtonMinimize.Size = new System.Drawing.Size(73, 17);
            this.radioButtonMinimize.TabIndex = 13;
            this.radioButtonMinimize.TabStop = true;
            this.radioButtonMinimize.Text = ResourceLoader.DecodeResourceString(40702);
            this.radioButtonMinimize.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(ResourceLoader.DecodeResourceString(40714))));
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.ForeColor = System.Drawing.Color.Black;
            this.buttonCancel.Location = new System.Drawing.Point(376, 419);
            this.buttonCancel.Name = ResourceLoader.DecodeResourceString(40768);
            this.buttonCancel.Size = new System.Drawing.Size(77, 22);
            this.buttonCancel.TabIndex = 14;
            this.buttonCancel.Text = ResourceLoader.DecodeResourceString(40790);
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ButtonOKMouseDown);
            this.buttonCancel.MouseLeave += new System.EventHandler(this.ButtonOKMouseUp);
            this.buttonCancel.MouseHover += new System.EventHandler(this.ButtonOKMouseEnter);
            this.buttonCancel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ButtonCancelPressed);
            // 
            // buttonOK
            // 
            this.buttonOK.BackColor = System.Drawing.Color.Transparent;
            this.buttonOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(ResourceLoader.DecodeResourceString(40798))));
            this.buttonOK.FlatAppearance.BorderSize = 0;
            this.buttonOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOK.ForeColor = System.Drawing.Color.Black;
            this.buttonOK.Location = new System.Drawing.Point(470, 419);
            this.buttonOK.Name = ResourceLoader.DecodeResourceString(40854);
            this.buttonOK.Size = new System.Drawing.Size(77, 22);
            this.buttonOK.TabIndex = 15;
            this.buttonOK.Text = ResourceLoader.DecodeResourceString(40878);
            this.buttonOK.UseVisualStyleBackColor = false;
            this.buttonOK.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ButtonOKMouseDown);
            this.buttonOK.MouseLeave += new System.EventHandler(this.ButtonOKMouseUp);
            this.buttonOK.MouseHover += new System.EventHandler(this.ButtonOKMouseEnter);
            this.buttonOK.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ButtonOKPressed);
            // 
            // buttonPwDota2Folder
            // 
            this.buttonPwDota2Folder.BackColor = System.Drawing.Color.Transparent;
            this.buttonPwDota2Folder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(ResourceLoader.DecodeResourceString(40886))));
            this.buttonPwDota2Folder.FlatAppearance.BorderSize = 0;
            this.buttonPwDota2Folder.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonPwDota2Folder.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonPwDota2Folder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPwDota2Folder.ForeColor = System.Drawing.Color.Black;
            this.buttonPwDota2Folder.Location = new System.Drawing.Point(378, 325);
            this.buttonPwDota2Folder.Name = ResourceLoader.DecodeResourceString(40950);
            this.buttonPwDota2Folder.Size = new System.Drawing.Size(77, 22);
            this.buttonPwDota2Folder.TabIndex = 20;
            this.buttonPwDota2Folder.Text = ResourceLoader.DecodeResourceString(40982);
            this.buttonPwDota2Folder.UseVisualStyleBackColor = false;
            this.buttonPwDota2Folder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ButtonOKMouseDown);
            this.buttonPwDota2Folder.MouseLeave += new System.EventHandler(this.ButtonOKMouseUp);
            this.buttonPwDota2Folder.MouseHover += new System.EventHandler(this.ButtonOKMouseEnter);
            this.buttonPwDota2Folder.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ButtonOpenPwDota2DialogPressed);
            // 
            // textBoxPwDota2Folder
            // 
            this.textBoxPwDota2Folder.Enabled = false;
            this.textBoxPwDota2Folder.Location = new System.Drawing.Point(62, 326);
            this.textBoxPwDota2Folder.Name = ResourceLoader.DecodeResourceString(40990);
            this.textBoxPwDota2Folder.Size = new System.Drawing.Size(313, 20);
            this.textBoxPwDota2Folder.TabIndex = 19;
            // 
            // labelPwDota2FolderHint
            // 
            this.labelPwDota2FolderHint.AutoSize = true;
            this.labelPwDota2FolderHint.BackColor = System.Drawing.Color.Transparent;
            this.labelPwDota2FolderHint.Location = new System.Drawing.Point(62, 300);
            this.labelPwDota2FolderHint.Name = ResourceLoader.DecodeResourceString(41024);
            this.labelPwDota2FolderHint.Size = new System.Drawing.Size(203, 13);
            this.labelPwDota2FolderHint.TabIndex = 18;
            this.labelPwDota2FolderHint.Text = ResourceLoader.DecodeResourceString(41040);
            // 
            // pictureBoxLine4
            // 
            this.pictureBoxLine4.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxLine4.BackgroundImage = global::Dota2Plugin.Properties.Resources.SettingLine1;
            this.pictureBoxLine4.Location = new System.Drawing.Point(142, 283);
            this.pictureBoxLine4.Name = ResourceLoader.DecodeResourceString(41094);
            this.pictureBoxLine4.Size = new System.Drawing.Size(400, 1);
            this.pictureBoxLine4.TabIndex = 17;
            this.pictureBoxLine4.TabStop = false;
            // 
            // labelPwDota2Folder
            // 
            this.labelPwDota2Folder.AutoSize = true;
            this.labelPwDota2Folder.Location = new System.Drawing.Point(36, 275);
            this.labelPwDota2Folder.Name = ResourceLoader.DecodeResourceString(41120);
            this.labelPwDota2Folder.Size = new System.Drawing.Size(90, 13);
            this.labelPwDota2Folder.TabIndex = 16;
            this.labelPwDota2Folder.Text = ResourceLoader.DecodeResourceString(41136);
            // 
            // buttonSteamFolder
            // 
            this.buttonSteamFolder.BackColor = System.Drawing.Color.Transparent;
            this.buttonSteamFolder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(ResourceLoader.DecodeResourceString(41162))));
            this.buttonSteamFolder.FlatAppearance.BorderSize = 0;
            this.buttonSteamFolder.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonSteamFolder.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonSteamFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSteamFolder.ForeColor = System.Drawing.Color.Black;
            this.buttonSteamFolder.Location = new System.Drawing.Point(377, 172);
            this.buttonSteamFolder.Name = ResourceLoader.DecodeResourceString(41224);
            this.buttonSteamFolder.Size = new System.Drawing.Size(77, 22);
            this.buttonSteamFolder.TabIndex = 25;
            this.buttonSteamFolder.Text = ResourceLoader.DecodeResourceString(41254);
            this.buttonSteamFolder.UseVisualStyleBackColor = false;
            this.buttonSteamFolder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ButtonOKMouseDown);
            this.buttonSteamFolder.MouseLeave += new System.EventHandler(this.ButtonOKMouseUp);
            this.buttonSteamFolder.MouseHover += new System.EventHandler(this.ButtonOKMouseEnter);
            this.buttonSteamFolder.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ButtonOpenSteamDialogPressed);
            // 
            // textBoxSteamFolder
            // 
            this.textBoxSteamFolder.Enabled = false;
            this.textBoxSteamFolder.Location = new System.Drawing.Point(61, 173);
            this.textBoxSteamFolder.Name = ResourceLoader.DecodeResourceString(41262);
            this.textBoxSteamFolder.Size = new System.Drawing.Size(313, 20);
            this.textBoxSteamFolder.TabIndex = 24;
            // 
            // labelSteamFolderHint
            // 
            this.labelSteamFolderHint.AutoSize = true;
            this.labelSteamFolderHint.BackColor = System.Drawing.Color.Transparent;
            this.labelSteamFolderHint.Location = new System.Drawing.Point(61, 153);
            this.labelSteamFolderHint.Name = ResourceLoader.DecodeResourceString(41292);
            this.labelSteamFolderHint.Size = new System.Drawing.Size(213, 13);
            this.labelSteamFolderHint.TabIndex = 23;
            this.labelSteamFolderHint.Text = ResourceLoader.DecodeResourceString(41308);
            // 
            // pictureBoxLine2
            // 
            this.pictureBoxLine2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxLine2.BackgroundImage = global::Dota2Plugin.Properties.Resources.SettingLine1;
            this.pictureBoxLine2.Location = new System.Drawing.Point(142, 136);
            this.pictureBoxLine2.Name = ResourceLoader.DecodeResourceString(41364);
            this.pictureBoxLine2.Size = new System.Drawing.Size(400, 1);
            this.pictureBoxLine2.TabIndex = 22;
            this.pictureBoxLine2.TabStop = false;
            // 
            // labelSteamFolder
            // 
            this.labelSteamFolder.AutoSize = true;
            this.labelSteamFolder.Location = new System.Drawing.Point(36, 128);
            this.labelSteamFolder.Name = ResourceLoader.DecodeResourceString(41390);
            this.labelSteamFolder.Size = new System.Drawing.Size(61, 13);
            this.labelSteamFolder.TabIndex = 21;
            this.labelSteamFolder.Text = ResourceLoader.DecodeResourceString(41406);
            // 
            // SettingDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(49, 53, 62);
            this.ClientSize = new System.Drawing.Size(584, 464);
            this.Controls.Add(this.buttonSteamFolder);
            this.Controls.Add(this.textBoxSteamFolder);
            this.Controls.Add(this.labelSteamFolderHint);
            this.Controls.Add(this.pictureBoxLine2);
            this.Controls.Add(this.labelSteamFolder);
            this.Controls.Add(this.buttonPwDota2Folder);
            this.Controls.Add(this.textBoxPwDota2Folder);
            this.Controls.Add(this.labelPwDota2FolderHint);
            this.Controls.Add(this.pictureBoxLine4);
            this.Controls.Add(this.labelPwDota2Folder);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.radioButtonMinimize);
            this.Controls.Add(this.radioButtonExit);
            this.Controls.Add(this.labelMode);
            this.Controls.Add(this.checkBoxHighView);
            this.Controls.Add(this.pictureBoxLine5);
            this.Controls.Add(this.labelOther);
            this.Controls.Add(this.buttonDota2Folder);
            this.Controls.Add(this.textBoxDota2Folder);
            this.Controls.Add(this.labelDota2FolderHint);
            this.Controls.Add(this.pictureBoxLine3);
            this.Controls.Add(this.labelDota2Folder);
            this.Controls.Add(this.checkBoxStartup);
            this.Controls.Add(this.pictureBoxLine1);
            this.Controls.Add(this.labelGeneral);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(ResourceLoader.DecodeResourceString(41424))));
            this.Name = ResourceLoader.DecodeResourceString(41448);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = ResourceLoader.DecodeResourceString(41478);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLine1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLine3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLine5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLine4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLine2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelGeneral;
        private System.Windows.Forms.PictureBox pictureBoxLine1;
        private System.Windows.Forms.CheckBox checkBoxStartup;
        private System.Windows.Forms.Label labelDota2Folder;
        private System.Windows.Forms.PictureBox pictureBoxLine3;
        private System.Windows.Forms.Label labelDota2FolderHint;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.TextBox textBoxDota2Folder;
        private System.Windows.Forms.Button buttonDota2Folder;
        private System.Windows.Forms.Label labelOther;
        private System.Windows.Forms.PictureBox pictureBoxLine5;
        private System.Windows.Forms.CheckBox checkBoxHighView;
        private System.Windows.Forms.Label labelMode;
        private System.Windows.Forms.RadioButton radioButtonExit;
        private System.Windows.Forms.RadioButton radioButtonMinimize;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonPwDota2Folder;
        private System.Windows.Forms.TextBox textBoxPwDota2Folder;
        private System.Windows.Forms.Label labelPwDota2FolderHint;
        private System.Windows.Forms.PictureBox pictureBoxLine4;
        private System.Windows.Forms.Label labelPwDota2Folder;
        private System.Windows.Forms.Button buttonSteamFolder;
        private System.Windows.Forms.TextBox textBoxSteamFolder;
        private System.Windows.Forms.Label labelSteamFolderHint;
        private System.Windows.Forms.PictureBox pictureBoxLine2;
        private System.Windows.Forms.Label labelSteamFolder;
    }
}
