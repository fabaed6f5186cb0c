/*
 * Builds the main form: the tray icon and its menu, the embedded page with the form as its
 * scripting object, the option check boxes, the edition radios, the links and the pictures that
 * open the dialogs. It then starts the keyboard hook, the scoreboard daemon, the log and the shared
 * poll timer, and runs InitializeControls. Closing goes through the close choice, and exiting
 * saves everything before the application ends.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Timers;
using System.Windows.Forms;
using Dota2Plugin.implementations;
using Dota2Plugin.interfaces;
using Dota2Plugin.Options;
using KeyboardHook;

namespace Dota2Plugin
{
    [ComVisible(true), PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public partial class Dota2Plugin : Form
    {
        /// <summary>
        /// Declared without initializers, so each int starts at 0 and each string at null until
        /// some code assigns them.
        /// </summary>
        internal static int DOTA2_PW;
        internal static int DOTA2_STEAM;
        internal static int DOTA2_NONE;
        internal static string VALVE_CLASS_NAME;
        internal static string DOTA2_WINDOW_NAME;

        /// <summary>
        /// Owns the tray icon and its menu, which are created with it, so disposing it releases
        /// both; Dispose only does that when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private NotifyIcon trayIcon;
        private ContextMenuStrip trayMenu;
        private ToolStripMenuItem showMenuItem;
        private ToolStripMenuItem exitMenuItem;
        private Icon appIcon;
        private WebBrowser browser;
        private PictureBox titlePictureBox;
        private PictureBox settingPictureBox;
        private PictureBox minPictureBox;
        private PictureBox closePictureBox;
        private PictureBox funcSettingPictureBox;
        private PictureBox fastPurchasePictureBox;
        private PictureBox logoPictureBox;
        private PictureBox statusPictureBox;
        private PictureBox steamPictureBox;
        private PictureBox passwordPictureBox;
        private PictureBox accountPictureBox;
        private PictureBox gamePictureBox;
        private PictureBox helpPictureBox;
        private Button actionButton;
        private CheckBox saveCheckBox;
        private CheckBox autoStartCheckBox;
        private CheckBox topMostCheckBox;
        private CheckBox autoSpectateCheckBox;
        private CheckBox runePositionCheckBox;
        private CheckBox roshanNoticeCheckBox;
        private RadioButton pwRadio;
        private RadioButton steamRadio;
        private LinkLabel registerLink;
        private LinkLabel forumLink;
        private LinkLabel supportLink;
        private LinkLabel wikiLink;
        private LinkLabel downloadLink;

        private List<PictureBox> pictureBoxes = new List<PictureBox>();
        private IPluginOptions pluginOptions;
        private GameSetting gameSetting;
        private CloseDialog closeDialog;
        private SettingDialog settingDialog;
        private GameFuncDialog gameFuncDialog;
        private FastPurchase fastPurchase;
        private KeyboardHookManager hotkeyListener;
        private ScoresPanel scoresPanel;
        private DaemonThreads daemonThreads;
        private Dictionary<string, string> noteValues = new Dictionary<string, string>();
        /// <summary>
        /// One timer drives both note polls, which run one after the other on each tick.
        /// </summary>
        private System.Timers.Timer pollTimer;
        /// <summary>
        /// Both note forms are created with this form as their argument, one for each poll handler.
        /// </summary>
        private MatchNoteForm matchNoteForm;
        private MatchNoteForm videoNoteForm;
        /// <summary>
        /// Holds the home address from the app settings, so the completed-document handler can pass
        /// it on to the page.
        /// </summary>
        private string pendingUrl;

        public Dota2Plugin()
        {
            InitializeComponent();
            // The log file sits beside the executable and is opened before the daemon, hook and
            // controls are set up.
            RNBallLog.OpenLog(Application.StartupPath + @"\rnball.log");
            // Must exist before WndProc can call UpdateScoreboard, which reads its user list.
            daemonThreads = new DaemonThreads();
            // The hook posts Home and End to this window, so the handle is read here.
            hotkeyListener = new KeyboardHookManager(GetControlHandle(this));
            // Runs after InitializeComponent, because it works on the controls created there.
            InitializeControls();
            matchNoteForm = new MatchNoteForm(this);
            videoNoteForm = new MatchNoteForm(this);
            // Both polls run on the timer's thread and show their forms from there.
            SetCheckForIllegalCrossThreadCalls(false);
            // Handlers added to one Elapsed event run in the order they were added, so the video
            // poll runs before the match poll.
            pollTimer = new System.Timers.Timer();
            AddTimerElapsed(pollTimer, new ElapsedEventHandler(videoNote_OnProcess));
            AddTimerElapsed(pollTimer, new ElapsedEventHandler(matchNote_OnProcess));
            // The interval is in milliseconds, so 60000 is one minute.
            SetTimerInterval(pollTimer, 60000d);
            // With AutoReset off, the timer fires once, a minute after it is enabled, and fires
            // again only if something enables it again.
            SetTimerAutoReset(pollTimer, false);
            SetTimerEnabled(pollTimer, true);
        }

        /// <summary>
        /// Every control is created first and set up afterwards; layout stays suspended until
        /// ResumeControlLayout near the end, so the form lays itself out once.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            trayIcon = new NotifyIcon(components);
            trayMenu = new ContextMenuStrip(components);
            showMenuItem = new ToolStripMenuItem();
            exitMenuItem = new ToolStripMenuItem();
            appIcon = (Icon)GetRndota2Image();
            browser = new WebBrowser();
            titlePictureBox = new PictureBox();
            settingPictureBox = new PictureBox();
            minPictureBox = new PictureBox();
            closePictureBox = new PictureBox();
            funcSettingPictureBox = new PictureBox();
            fastPurchasePictureBox = new PictureBox();
            logoPictureBox = new PictureBox();
            statusPictureBox = new PictureBox();
            steamPictureBox = new PictureBox();
            passwordPictureBox = new PictureBox();
            accountPictureBox = new PictureBox();
            gamePictureBox = new PictureBox();
            helpPictureBox = new PictureBox();
            actionButton = new Button();
            saveCheckBox = new CheckBox();
            autoStartCheckBox = new CheckBox();
            topMostCheckBox = new CheckBox();
            autoSpectateCheckBox = new CheckBox();
            runePositionCheckBox = new CheckBox();
            roshanNoticeCheckBox = new CheckBox();
            pwRadio = new RadioButton();
            steamRadio = new RadioButton();
            registerLink = new LinkLabel();
            forumLink = new LinkLabel();
            supportLink = new LinkLabel();
            wikiLink = new LinkLabel();
            downloadLink = new LinkLabel();
            SuspendLayout();

            SetToolStripItemName(showMenuItem, "showMenuItem");
            SetToolStripItemText(showMenuItem, "显示主窗口");
            AddToolStripItemMouseUpHandler(showMenuItem, new MouseEventHandler(OnTrayShowMouseUp));
            SetToolStripItemName(exitMenuItem, "exitMenuItem");
            SetToolStripItemText(exitMenuItem, "退出");
            AddToolStripItemMouseUpHandler(exitMenuItem, new MouseEventHandler(OnTrayExitMouseUp));
            AddToolStripItemCollectionRange(GetToolStripItems(trayMenu), new ToolStripItem[] { showMenuItem, exitMenuItem });
            SetToolStripDropDownMenuShowImageMargin(trayMenu, false);
            SetTrayIcon(trayIcon, appIcon);
            SetNotifyIconText(trayIcon, "Dota2Plugin");
            AddNotifyIconMouseDoubleClickHandler(trayIcon, new MouseEventHandler(OnTrayIconDoubleClick));
            SetTrayIconVisible(trayIcon, true);

            LayoutPicture(titlePictureBox, "titlePictureBox", GetTitleImage(), 0, 0, 640, 40);
            LayoutPicture(settingPictureBox, "settingPictureBox", GetSetImage1(), 790, 8, 30, 19);
            AddPictureImages(settingPictureBox, GetSetImage1(), GetSetImage2(), GetSetImage3());
            settingPictureBox.MouseUp += OnSettingMouseUp;
            LayoutPicture(minPictureBox, "minPictureBox", GetMinImage1(), 822, 8, 30, 19);
            AddPictureImages(minPictureBox, GetMinImage1(), GetMinImage2(), GetMinImage3());
            minPictureBox.MouseUp += OnMinMouseUp;
            LayoutPicture(closePictureBox, "closePictureBox", GetCloseImage1(), 854, 8, 30, 19);
            AddPictureImages(closePictureBox, GetCloseImage1(), GetCloseImage2(), GetCloseImage3());
            closePictureBox.MouseUp += OnCloseMouseUp;

            // The six picture boxes InitializeControls lists, in its order.
            PictureBox[] tabs = new PictureBox[] { statusPictureBox, steamPictureBox, passwordPictureBox, accountPictureBox, gamePictureBox, helpPictureBox };
            string[] tabNames = new string[] { "statusPictureBox", "steamPictureBox", "passwordPictureBox", "accountPictureBox", "gamePictureBox", "helpPictureBox" };
            object[] tabImages = new object[] { GetNewsClickImage(), GetForumDefaultImage(), GetExchangeDefaultImage(), GetReplaysDefaultImage(), GetVideoDefaultImage(), GetHeroItemDefaultImage() };
            for (int i = 0; i < tabs.Length; i++)
            {
                LayoutPicture(tabs[i], tabNames[i], tabImages[i], 10 + 100 * i, 44, 96, 30);
            }

            SetWebBrowserScriptErrorsSuppressed(browser, true);
            SetWebBrowserContextMenuEnabled(browser, false);
            SetControlMinimumSize(browser, new Size(20, 20));
            SetControlName(browser, "browser");
            browser.Location = new Point(10, 80);
            browser.Size = new Size(874, 400);
            SetScriptingObject(browser, this);

            LayoutPicture(logoPictureBox, "logoPictureBox", GetFuncButtonImage(), 10, 490, 96, 60);
            LayoutPicture(funcSettingPictureBox, "funcSettingPictureBox", GetFuncSettingImage(), 116, 490, 96, 60);
            AddPictureImages(funcSettingPictureBox, GetFuncSettingImage(), GetFuncSettingLightImage(), GetFuncSettingLightImage());
            funcSettingPictureBox.MouseUp += OnFuncSettingMouseUp;
            LayoutPicture(fastPurchasePictureBox, "fastPurchasePictureBox", GetFastPurchaseImage(), 222, 490, 96, 60);
            fastPurchasePictureBox.MouseUp += OnFastPurchaseMouseUp;

            LayoutOption(saveCheckBox, "saveCheckBox", "保存设置", 330, 490);
            LayoutOption(autoStartCheckBox, "autoStartCheckBox", "自动开始", 330, 512);
            LayoutOption(topMostCheckBox, "topMostCheckBox", "窗口置顶", 330, 534);
            // Each command box writes through both handlers, one pair on press and one on release.
            foreach (CheckBox box in new CheckBox[] { saveCheckBox, autoStartCheckBox, topMostCheckBox })
            {
                AddControlMouseDownHandler(box, new MouseEventHandler(OnCheckBoxMouseDown));
                box.MouseUp += OnCheckBoxMouseUp;
            }
            LayoutOption(autoSpectateCheckBox, "autoSpectateCheckBox", "自动观战", 450, 490);
            LayoutOption(runePositionCheckBox, "runePositionCheckBox", "符文位置", 450, 512);
            LayoutOption(roshanNoticeCheckBox, "roshanNoticeCheckBox", "肉山提示", 450, 534);
            LayoutOption(pwRadio, "pwRadio", "完美版", 570, 490);
            LayoutOption(steamRadio, "steamRadio", "Steam版", 570, 512);
            SetRadioButtonTabStop(pwRadio, true);

            SetControlName(actionButton, "actionButton");
            SetBackgroundImage(actionButton, GetStartGameDefaultImage());
            SetFlatAppearanceBorderSize(GetFlatAppearance(actionButton), 0);
            SetButtonFlatStyle(actionButton, FlatStyle.Flat);
            actionButton.Location = new Point(690, 490);
            actionButton.Size = new Size(190, 60);
            Controls.Add(actionButton);

            LayoutLink(registerLink, "registerLink", "注册", 0, new EventHandler(OnRegisterLinkClicked));
            LayoutLink(forumLink, "forumLink", "论坛", 1, new EventHandler(OnForumLinkClicked));
            LayoutLink(supportLink, "supportLink", "客服", 2, new EventHandler(OnSupportLinkClicked));
            LayoutLink(wikiLink, "wikiLink", "百科", 3, new EventHandler(OnWikiLinkClicked));
            LayoutLink(downloadLink, "downloadLink", "下载", 4, new EventHandler(OnDownloadLinkClicked));

            SetContainerControlAutoScaleMode(this, AutoScaleMode.None);
            BackColor = Color.FromArgb(49, 53, 62);
            ForeColor = Color.White;
            SetFormClientSize(this, new Size(894, 580));
            SetFormBorderStyle(this, FormBorderStyle.None);
            SetControlName(this, "Dota2Plugin");
            SetFormStartPosition(this, FormStartPosition.CenterScreen);
            Text = "Dota2Plugin";
            Controls.Add(browser);
            ResumeControlLayout(this, false);
            PerformControlLayout(this);

            // The page hears of pendingUrl once its first document has loaded.
            pendingUrl = ConfigurationManager.AppSettings["HomeUrl"];
            browser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(OnDocumentCompleted);
            NavigateBrowser(browser, pendingUrl);
        }

        /// <summary>
        /// Places a picture at fixed coordinates on the form, with its image stretched to fill the
        /// given size.
        /// </summary>
        private void LayoutPicture(PictureBox box, string name, object image, int x, int y, int width, int height)
        {
            SetControlName(box, name);
            SetBackgroundImage(box, image);
            SetControlBackgroundImageLayout(box, ImageLayout.Stretch);
            box.Location = new Point(x, y);
            box.Size = new Size(width, height);
            Controls.Add(box);
        }

        /// <summary>
        /// The picture shows hover on entering, press on mouse down and its normal image on
        /// leaving.
        /// </summary>
        private void AddPictureImages(PictureBox box, object normal, object hover, object pressed)
        {
            // Each call's delegates capture their own box and images, so every picture switches
            // only among its own three images.
            box.MouseEnter += delegate { SetBackgroundImage(box, hover); };
            box.MouseLeave += delegate { SetBackgroundImage(box, normal); };
            // Nothing restores the normal image on mouse up, so the pressed image stays until the
            // pointer leaves.
            AddControlMouseDownHandler(box, new MouseEventHandler(delegate { SetBackgroundImage(box, pressed); }));
        }

        private void LayoutOption(ButtonBase option, string name, string text, int x, int y)
        {
            SetControlName(option, name);
            option.Text = text;
            option.Location = new Point(x, y);
            // Every option is 110 wide, and the columns at x 330, 450 and 570 are 120 apart, which
            // leaves a 10 pixel gap.
            option.Size = new Size(110, 20);
            Controls.Add(option);
        }

        private void LayoutLink(LinkLabel link, string name, string text, int index, EventHandler handler)
        {
            SetControlName(link, name);
            link.Text = text;
            link.LinkColor = Color.FromArgb(117, 126, 147);
            // Links are 50 apart from x 10, so index 4 lands at 210; each is 46 wide, which leaves
            // a 4 pixel gap.
            link.Location = new Point(10 + 50 * index, 558);
            link.Size = new Size(46, 18);
            AddControlClickHandler(link, handler);
            Controls.Add(link);
        }

        /// <summary>
        /// The hook raises no KeyDown; a handler has to be attached for the hook to act on keys.
        /// </summary>
        private void OnHotkeyKeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// End's first message fills and shows the scoreboard and the second hides it.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 1056)
            {
                // UpdateScoreboard creates the panel when it is null, so the show branch needs no
                // check; the hide branch checks because it can arrive before any show.
                UpdateScoreboard();
                SetControlVisible(scoresPanel, true);
            }
            else if (m.Msg == 1058 && scoresPanel != null)
            {
                SetControlVisible(scoresPanel, false);
            }
            // Both branches fall through to here, so every message still gets the form's default
            // handling.
            base.WndProc(ref m);
        }

        private void OnSettingMouseUp(object sender, MouseEventArgs e)
        {
            // Controls are enabled again only when the dialog returns OK; any other result leaves
            // them as they are.
            if (ShowDialogOn(settingDialog, this) == DialogResult.OK)
            {
                EnableControls();
            }
        }

        private void OnFuncSettingMouseUp(object sender, MouseEventArgs e)
        {
            // Until gameFuncDialog has been created, clicking this picture does nothing; the same
            // holds for fastPurchase below.
            if (gameFuncDialog != null)
            {
                ShowDialogOn(gameFuncDialog, this);
            }
        }

        private void OnFastPurchaseMouseUp(object sender, MouseEventArgs e)
        {
            if (fastPurchase != null)
            {
                ShowDialogOn(fastPurchase, this);
            }
        }

        private void OnMinMouseUp(object sender, MouseEventArgs e)
        {
            SetWindowState(this, FormWindowState.Minimized);
        }

        /// <summary>
        /// A stored choice of 2 exits and 1 hides to the tray; otherwise CloseDialog asks, and OK
        /// exits while Abort hides.
        /// </summary>
        private void OnCloseMouseUp(object sender, MouseEventArgs e)
        {
            // Any stored choice other than 1 or 2 brings up the dialog.
            int choice = GetExitAction(pluginOptions);
            if (choice == 2)
            {
                ExitProgram();
            }
            else if (choice == 1)
            {
                Hide();
            }
            else
            {
                // A result other than OK or Abort, such as Cancel, leaves the window open.
                DialogResult result = ShowDialogOn(closeDialog, this);
                if (result == DialogResult.OK)
                {
                    ExitProgram();
                }
                else if (result == DialogResult.Abort)
                {
                    Hide();
                }
            }
        }

        private void OnTrayIconDoubleClick(object sender, MouseEventArgs e)
        {
            // Show is needed because the close path may have hidden the form; the form is then
            // restored from minimized and brought to the front.
            Show();
            if (GetWindowState(this) == FormWindowState.Minimized)
            {
                SetWindowState(this, FormWindowState.Normal);
            }
            ActivateForm(this);
        }

        private void OnTrayShowMouseUp(object sender, MouseEventArgs e)
        {
            // The menu's Show item does the same as double-clicking the tray icon.
            OnTrayIconDoubleClick(sender, e);
        }

        private void OnTrayExitMouseUp(object sender, MouseEventArgs e)
        {
            ExitProgram();
        }

        /// <summary>
        /// Saves the notes and options, writes the game's files from gameSetting, stops the daemon,
        /// the hook and the log, and ends the application.
        /// </summary>
        private void ExitProgram()
        {
            // The notes and options are saved first, while the daemon and hook are still running.
            SaveSettings();
            if (gameSetting != null)
            {
                SaveSettings(gameSetting);
                CopyConfigFiles(gameSetting);
            }
            DestroyDaemonThreads(daemonThreads);
            hotkeyListener.UninstallHook();
            CloseLog();
            // The tray icon is hidden before the application ends, so it leaves the notification
            // area.
            SetTrayIconVisible(trayIcon, false);
            ExitApplication();
        }

        /// <summary>
        /// Asks the update address for the newest version; only when it differs from VersionCode
        /// is the update program written beside this one and started, and this one ends through
        /// ExitProgram on the window's own thread, then ends its process, which also closes any
        /// dialog the constructor has open before the message loop runs. An address that cannot be
        /// reached leaves the program running.
        /// </summary>
        private void DownloadAndApplyUpdate()
        {
            // Any failure in the request, the file write or the start is caught, and the program
            // keeps running.
            try
            {
                object response = GetWebResponse(CreateWebRequest(ConfigurationManager.AppSettings["UpdateUrl"]));
                StreamReader reader = new StreamReader((Stream)GetResponseStream(response));
                // Only the first line of the response is read, and it is null when the response is
                // empty, which ends the check.
                string newest = (string)ReadLine(reader);
                CloseReader(reader);
                // Spaces and line endings around the reply are trimmed first, so a reply with a
                // trailing newline still matches an equal VersionCode.
                if (newest == null || AreStringsEqual(TrimString(newest), GetVersionCode()))
                {
                    return;
                }
                string updateFile = Application.StartupPath + @"\Update.exe";
                DeleteFile(updateFile);
                // The updater's bytes come from the embedded resources and are written to the file
                // deleted on the line above.
                File.WriteAllBytes(updateFile, Properties.Resources.Update);
                Process process = new Process();
                object startInfo = GetStartInfo(process);
                SetProcessFileName(startInfo, updateFile);
                // With UseShellExecute off, the file is started directly as a process.
                SetUseShellExecute(startInfo, false);
                StartProcess(process);
                // Invoke waits until ExitProgram has finished on the window's thread before the
                // next line ends the process.
                Invoke(new MethodInvoker(ExitProgram));
                // Ends the process with code 0 right away, even if windows or a message loop are
                // still running.
                Environment.Exit(0);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The game's item-build folder; getItem and addItem refuse names that leave it.
        /// </summary>
        private string ItemPath
        {
            // The path is built again on every read, so it always follows the folder
            // ResolveDotaFolder returns at that moment.
            get { return (string)ResolveDotaFolder() + @"\itembuilds"; }
        }
    }
}
