/*
 * Gathers static helpers for the main tray form. Each one takes untyped object arguments, casts
 * them to a framework or plugin type and makes one call, so callers can hold everything as object.
 * A wrong argument type fails with InvalidCastException at the cast. Null fails once a member is
 * used on it, except where the value goes straight to a call that accepts null. The helpers come
 * in groups that are used together: resource images fed to SetBackgroundImage, timer setup,
 * process start-info setup followed by start and input writing, a web request chain ending in a
 * line reader, and pass-throughs to the options interface.
 */
using System;
using System.Collections.Generic;

using System.Diagnostics;

using System.Drawing;

using System.IO;

using System.Net;


using System.Security.Permissions;

using System.Text;


using System.Threading;

using System.Timers;

using System.Windows.Forms;

using System.Resources;



using Dota2Plugin.implementations;



namespace Dota2Plugin
{
    public partial class Dota2Plugin : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs once, before the first use of any static member or the first instance, so the
        /// launcher codes and window strings are set before any helper or caller reads them. The
        /// codes 0, 1 and 2 are distinct, so DOTA2_NONE, DOTA2_STEAM and DOTA2_PW can be told apart
        /// by plain integer comparison.
        /// </summary>
        static Dota2Plugin()
        {
            DOTA2_PW = 2;
            DOTA2_STEAM = 1;
            DOTA2_NONE = 0;

            VALVE_CLASS_NAME = "Valve001";
            DOTA2_WINDOW_NAME = "Dota 2";
        }

        internal static object GetRndota2Image()
        {
            return global::Dota2Plugin.Properties.Resources.rndota2;
        }

        /// <summary>
        /// Reading Handle creates the native window if it does not exist yet, so calling this early
        /// forces handle creation.
        /// </summary>
        internal static IntPtr GetControlHandle(object control)
        {
            return ((System.Windows.Forms.Control)control).Handle;
        }

        /// <summary>
        /// The object's public members become reachable from the page's script through
        /// window.external. Its class must be COM-visible, or the assignment throws
        /// ArgumentException.
        /// </summary>
        internal static void SetScriptingObject(object browser, object scriptingObject)
        {
            ((System.Windows.Forms.WebBrowser)browser).ObjectForScripting = scriptingObject;
        }

        /// <summary>
        /// Unless the timer has a synchronizing object, Elapsed is raised on a thread-pool thread,
        /// not on the form's thread.
        /// </summary>
        internal static void AddTimerElapsed(object timer, object handler)
        {
            ((System.Timers.Timer)timer).Elapsed += (System.Timers.ElapsedEventHandler)handler;
        }

        /// <summary>
        /// With false the timer raises Elapsed once after each enable; with true it repeats every
        /// interval until disabled.
        /// </summary>
        internal static void SetTimerAutoReset(object timer, bool autoReset)
        {
            ((System.Timers.Timer)timer).AutoReset = autoReset;
        }

        /// <summary>
        /// True starts counting a fresh interval and false stops it; DaemonThreads.Destroy stops
        /// its timer the same way.
        /// </summary>
        internal static void SetTimerEnabled(object timer, bool enabled)
        {
            ((System.Timers.Timer)timer).Enabled = enabled;
        }

        /// <summary>
        /// False turns off the process-wide check that throws InvalidOperationException when a
        /// control is touched from a thread other than its creator, such as a timer's Elapsed
        /// thread.
        /// </summary>
        internal static void SetCheckForIllegalCrossThreadCalls(bool check)
        {
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = check;
        }

        internal static object GetCloseImage2()
        {
            return global::Dota2Plugin.Properties.Resources.close2;
        }

        /// <summary>
        /// Any object from the image getters here is cast to Image, so a non-image resource throws
        /// InvalidCastException, while null clears the background.
        /// </summary>
        internal static void SetBackgroundImage(object control, object image)
        {
            ((System.Windows.Forms.Control)control).BackgroundImage = (System.Drawing.Image)image;
        }

        internal static object GetCloseImage3()
        {
            return global::Dota2Plugin.Properties.Resources.close3;
        }

        internal static object GetCloseImage1()
        {
            return global::Dota2Plugin.Properties.Resources.close1;
        }

        internal static object GetSetImage2()
        {
            return global::Dota2Plugin.Properties.Resources.set2;
        }

        internal static object GetSetImage3()
        {
            return global::Dota2Plugin.Properties.Resources.set3;
        }

        internal static object GetSetImage1()
        {
            return global::Dota2Plugin.Properties.Resources.set1;
        }

        internal static object GetMinImage2()
        {
            return global::Dota2Plugin.Properties.Resources.min2;
        }

        internal static object GetMinImage3()
        {
            return global::Dota2Plugin.Properties.Resources.min3;
        }

        internal static object GetMinImage1()
        {
            return global::Dota2Plugin.Properties.Resources.min1;
        }

        /// <summary>
        /// Each option reader forwards the call it is named after. GetExitAction gives the close
        /// choice and GetDota2Version the edition. HasBothEditions tells whether both editions'
        /// folders are stored.
        /// </summary>
        internal static int GetExitAction(object options)
        {
            return ((global::Dota2Plugin.Options.IPluginOptions)options).GetExitAction();
        }

        /// <summary>
        /// Blocks until the dialog closes and returns its result; the owner stays beneath the
        /// dialog and takes no input meanwhile.
        /// </summary>
        internal static System.Windows.Forms.DialogResult ShowDialogOn(object form, object owner)
        {
            return ((System.Windows.Forms.Form)form).ShowDialog((System.Windows.Forms.IWin32Window)owner);
        }

        /// <summary>
        /// Asks every message loop to end and closes the forms, then returns to the caller, so code
        /// after this call still runs.
        /// </summary>
        internal static void ExitApplication()
        {
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// Together with SetWindowState and ActivateForm, this lets a caller restore a minimized
        /// form and bring it to the front.
        /// </summary>
        internal static System.Windows.Forms.FormWindowState GetWindowState(object form)
        {
            return ((System.Windows.Forms.Form)form).WindowState;
        }

        internal static void SetWindowState(object form, System.Windows.Forms.FormWindowState state)
        {
            ((System.Windows.Forms.Form)form).WindowState = state;
        }

        internal static void ActivateForm(object form)
        {
            ((System.Windows.Forms.Form)form).Activate();
        }

        /// <summary>
        /// Changing ShowInTaskbar on a form whose window already exists makes the framework
        /// recreate that window's handle.
        /// </summary>
        internal static void SetShowInTaskbar(object form, bool show)
        {
            ((System.Windows.Forms.Form)form).ShowInTaskbar = show;
        }

        /// <summary>
        /// A NotifyIcon without an Icon does not appear in the tray even when Visible is true, so
        /// SetTrayIcon must also be called.
        /// </summary>
        internal static void SetTrayIconVisible(object trayIcon, bool visible)
        {
            ((System.Windows.Forms.NotifyIcon)trayIcon).Visible = visible;
        }

        internal static void SetTrayIcon(object trayIcon, object icon)
        {
            ((System.Windows.Forms.NotifyIcon)trayIcon).Icon = (System.Drawing.Icon)icon;
        }

        /// <summary>
        /// Returns the folder that Dota2Config resolves, whereas GetCurrentSettings returns the
        /// config instance itself.
        /// </summary>
        internal static object ResolveDotaFolder()
        {
            return global::Dota2Plugin.Settings2.Dota2Config.ResolveDotaFolder();
        }

        internal static int GetDota2Version(object options)
        {
            return ((global::Dota2Plugin.Options.IPluginOptions)options).GetDota2Version();
        }

        /// <summary>
        /// Null text throws NullReferenceException here, since only the cast, not a null check,
        /// comes before Length.
        /// </summary>
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        internal static object GetSteamFolder(object options)
        {
            return ((global::Dota2Plugin.Options.IPluginOptions)options).GetSteamFolder();
        }

        /// <summary>
        /// Shows a modal box with only an OK button and returns OK once it is dismissed.
        /// </summary>
        internal static System.Windows.Forms.DialogResult ShowMessage(object text)
        {
            return System.Windows.Forms.MessageBox.Show((string)text);
        }

        internal static object GetFuncSettingLightImage()
        {
            return global::Dota2Plugin.Properties.Resources.funcsetting_light;
        }

        internal static object GetFuncSettingImage()
        {
            return global::Dota2Plugin.Properties.Resources.funcsetting;
        }

        /// <summary>
        /// Navigation is asynchronous, so the call returns before the page has loaded.
        /// </summary>
        internal static void NavigateBrowser(object browser, object url)
        {
            ((System.Windows.Forms.WebBrowser)browser).Navigate((string)url);
        }

        internal static object GetControlName(object control)
        {
            return ((System.Windows.Forms.Control)control).Name;
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException unless startIndex and length both lie within the
        /// text; SubstringOf("abcdef", 2, 3) gives "cde".
        /// </summary>
        internal static object SubstringOf(object text, int startIndex, int length)
        {
            return ((string)text).Substring(startIndex, length);
        }

        /// <summary>
        /// string.Concat treats a null part as empty, so ConcatStrings(null, "x") gives "x" rather
        /// than throwing.
        /// </summary>
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static object GetResourceManager()
        {
            return global::Dota2Plugin.Properties.Resources.ResourceManager;
        }

        /// <summary>
        /// GetObject returns null when no resource has that name, so a name built with the concat
        /// helpers must match exactly or the caller gets null.
        /// </summary>
        internal static object GetResourceObject(object resourceManager, object name)
        {
            return ((System.Resources.ResourceManager)resourceManager).GetObject((string)name);
        }

        internal static object GetStartGameClickImage()
        {
            return global::Dota2Plugin.Properties.Resources.startgame_click;
        }

        internal static object GetStartGameDefaultImage()
        {
            return global::Dota2Plugin.Properties.Resources.startgame_def;
        }

        /// <summary>
        /// Stops the daemon's timer and raises its EXIT flag.
        /// </summary>
        internal static void DestroyDaemonThreads(object daemonThreads)
        {
            ((DaemonThreads)daemonThreads).Destroy();
        }

        internal static void CloseLog()
        {
            RNBallLog.CloseLog();
        }

        /// <summary>
        /// Exists reflects the file system as it was when the info was created or last refreshed,
        /// so a file deleted since then may still report true.
        /// </summary>
        internal static bool FileExists(object fileInfo)
        {
            return ((System.IO.FileSystemInfo)fileInfo).Exists;
        }

        internal static object GetFullName(object fileInfo)
        {
            return ((System.IO.FileSystemInfo)fileInfo).FullName;
        }

        /// <summary>
        /// Does not throw when the file is already absent, but a missing directory or a file in use
        /// does throw.
        /// </summary>
        internal static void DeleteFile(object path)
        {
            System.IO.File.Delete((string)path);
        }

        /// <summary>
        /// Uses the current culture's casing rules, so the result can differ by locale.
        /// </summary>
        internal static object ToLowerCase(object text)
        {
            return ((string)text).ToLower();
        }

        internal static System.Windows.Forms.DialogResult ShowFormDialog(object form)
        {
            return ((System.Windows.Forms.Form)form).ShowDialog();
        }

        /// <summary>
        /// Returns whatever SettingsManager.GetInstance gives. SaveSettings and CopyConfigFiles
        /// cast their argument back to SettingsManager, so this result is what they expect.
        /// </summary>
        internal static object LoadSettings()
        {
            return global::SettingsStore.SettingsManager.GetInstance();
        }

        internal static void SaveSettings(object settings)
        {
            ((global::SettingsStore.SettingsManager)settings).Save();
        }

        internal static void CopyConfigFiles(object settings)
        {
            ((global::SettingsStore.SettingsManager)settings).CopyCfgFiles();
        }

        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// A process is started in this order: get StartInfo, set the file name and flags, call
        /// StartProcess, and only then use GetStandardInput and WriteTextLine. Flags set after the
        /// start have no effect.
        /// </summary>
        internal static object GetStartInfo(object process)
        {
            return ((System.Diagnostics.Process)process).StartInfo;
        }

        internal static void SetProcessFileName(object startInfo, object fileName)
        {
            ((System.Diagnostics.ProcessStartInfo)startInfo).FileName = (string)fileName;
        }

        /// <summary>
        /// Must be false when any stream is redirected, or Start throws InvalidOperationException;
        /// CreateNoWindow is also honoured only with false.
        /// </summary>
        internal static void SetUseShellExecute(object startInfo, bool useShellExecute)
        {
            ((System.Diagnostics.ProcessStartInfo)startInfo).UseShellExecute = useShellExecute;
        }

        internal static void SetRedirectStandardInput(object startInfo, bool redirect)
        {
            ((System.Diagnostics.ProcessStartInfo)startInfo).RedirectStandardInput = redirect;
        }

        internal static void SetRedirectStandardOutput(object startInfo, bool redirect)
        {
            ((System.Diagnostics.ProcessStartInfo)startInfo).RedirectStandardOutput = redirect;
        }

        internal static void SetRedirectStandardError(object startInfo, bool redirect)
        {
            ((System.Diagnostics.ProcessStartInfo)startInfo).RedirectStandardError = redirect;
        }

        internal static void SetCreateNoWindow(object startInfo, bool createNoWindow)
        {
            ((System.Diagnostics.ProcessStartInfo)startInfo).CreateNoWindow = createNoWindow;
        }

        /// <summary>
        /// Returns false when no new process was started, such as when an existing one is reused; a
        /// missing file throws Win32Exception.
        /// </summary>
        internal static bool StartProcess(object process)
        {
            return ((System.Diagnostics.Process)process).Start();
        }

        /// <summary>
        /// Throws InvalidOperationException unless standard input was redirected before the start.
        /// </summary>
        internal static object GetStandardInput(object process)
        {
            return ((System.Diagnostics.Process)process).StandardInput;
        }

        /// <summary>
        /// Writes the text and then a newline, so each command goes out as one line; null writes
        /// only the newline.
        /// </summary>
        internal static void WriteTextLine(object writer, object text)
        {
            ((System.IO.TextWriter)writer).WriteLine((string)text);
        }

        /// <summary>
        /// Culture-sensitive. Returns -1 when the value is absent and 0 when it is empty;
        /// IndexOfString("abc", "c") gives 2.
        /// </summary>
        internal static int IndexOfString(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }

        /// <summary>
        /// IntPtr inequality compares the raw handle values.
        /// </summary>
        internal static bool AreHandlesDifferent(IntPtr first, IntPtr second)
        {
            return first != second;
        }

        /// <summary>
        /// Blocks the calling thread; on the form's thread the window stops repainting and
        /// responding to input for that long.
        /// </summary>
        internal static void SleepThread(int milliseconds)
        {
            System.Threading.Thread.Sleep(milliseconds);
        }

        /// <summary>
        /// Returns the working area of the screen that holds the largest part of the control; the
        /// working area excludes the taskbar.
        /// </summary>
        internal static System.Drawing.Rectangle GetWorkingArea(object control)
        {
            return System.Windows.Forms.Screen.GetWorkingArea((System.Windows.Forms.Control)control);
        }

        /// <summary>
        /// Passes the coordinates unchanged to the hook manager's ClickMouse.
        /// </summary>
        internal static void ClickMouse(object hookManager, int x, int y)
        {
            ((global::KeyboardHook.KeyboardHookManager)hookManager).ClickMouse(x, y);
        }

        internal static bool IsCheckBoxChecked(object checkBox)
        {
            return ((System.Windows.Forms.CheckBox)checkBox).Checked;
        }

        internal static void SetGameCommand(object gameSetting, object name, object command)
        {
            ((global::Dota2Plugin.interfaces.GameSetting)gameSetting).SetCommand((string)name, (string)command);
        }

        internal static void SetCheckBoxChecked(object checkBox, bool isChecked)
        {
            ((System.Windows.Forms.CheckBox)checkBox).Checked = isChecked;
        }

        /// <summary>
        /// Stores the given value as the edition.
        /// </summary>
        internal static void SetDota2Version(object options, int version)
        {
            ((global::Dota2Plugin.Options.IPluginOptions)options).SetDota2Version(version);
        }

        /// <summary>
        /// A Thread can be started only once; a second call throws ThreadStateException.
        /// </summary>
        internal static void StartThread(object thread)
        {
            ((System.Threading.Thread)thread).Start();
        }

        /// <summary>
        /// The strip opens when the tray icon is right-clicked.
        /// </summary>
        internal static void SetContextMenu(object trayIcon, object menu)
        {
            ((System.Windows.Forms.NotifyIcon)trayIcon).ContextMenuStrip = (System.Windows.Forms.ContextMenuStrip)menu;
        }

        internal static void SetFormIcon(object form, object icon)
        {
            ((System.Windows.Forms.Form)form).Icon = (System.Drawing.Icon)icon;
        }

        internal static object GetCurrentSettings()
        {
            return global::Dota2Plugin.Settings2.Dota2Config.GetInstance();
        }

        internal static object GetPwDota2Folder(object options)
        {
            return ((global::Dota2Plugin.Options.IPluginOptions)options).GetPwDota2Folder();
        }

        internal static void SetRadioChecked(object radioButton, bool isChecked)
        {
            ((System.Windows.Forms.RadioButton)radioButton).Checked = isChecked;
        }

        internal static object GetDota2Folder(object options)
        {
            return ((global::Dota2Plugin.Options.IPluginOptions)options).GetDota2Folder();
        }

        internal static bool HasBothEditions(object options)
        {
            return ((global::Dota2Plugin.Options.IPluginOptions)options).HasBothEditions();
        }

        internal static void SetControlEnabled(object control, bool enabled)
        {
            ((System.Windows.Forms.Control)control).Enabled = enabled;
        }

        internal static object LoadGameCommand(object gameSetting, object name)
        {
            return ((global::Dota2Plugin.interfaces.GameSetting)gameSetting).LoadCommand((string)name);
        }

        /// <summary>
        /// Compares by value: two nulls are equal, and null differs from an empty string.
        /// </summary>
        internal static bool AreStringsEqual(object first, object second)
        {
            return (string)first == (string)second;
        }

        internal static bool IsAutoSpectateEnabled(object options)
        {
            return ((global::Dota2Plugin.Options.IPluginOptions)options).IsAutoSpectateEnabled();
        }

        internal static bool IsRunePositionEnabled(object options)
        {
            return ((global::Dota2Plugin.Options.IPluginOptions)options).IsRunePositionEnabled();
        }

        internal static bool IsRoshanNoticeEnabled(object options)
        {
            return ((global::Dota2Plugin.Options.IPluginOptions)options).IsRoshanNoticeEnabled();
        }

        internal static void AddKeyDownHandler(object hookManager, object handler)
        {
            ((global::KeyboardHook.KeyboardHookManager)hookManager).KeyDown += (System.Windows.Forms.KeyEventHandler)handler;
        }

        /// <summary>
        /// The URI scheme picks the request class. An unknown scheme throws NotSupportedException
        /// and a malformed URI throws UriFormatException. The chain runs from here through
        /// GetWebResponse and GetResponseStream to a reader read with ReadLine and closed with
        /// CloseReader.
        /// </summary>
        internal static object CreateWebRequest(object url)
        {
            return System.Net.WebRequest.Create((string)url);
        }

        /// <summary>
        /// Blocks until the server answers; an HTTP error status or a network failure throws
        /// WebException.
        /// </summary>
        internal static object GetWebResponse(object request)
        {
            return ((System.Net.WebRequest)request).GetResponse();
        }

        internal static object GetResponseStream(object response)
        {
            return ((System.Net.WebResponse)response).GetResponseStream();
        }

        /// <summary>
        /// An unknown encoding name throws ArgumentException.
        /// </summary>
        internal static object GetEncodingByName(object name)
        {
            return System.Text.Encoding.GetEncoding((string)name);
        }

        /// <summary>
        /// Returns null at the end of the stream, so reading loops stop on null.
        /// </summary>
        internal static object ReadLine(object reader)
        {
            return ((System.IO.TextReader)reader).ReadLine();
        }

        internal static void CloseReader(object reader)
        {
            ((System.IO.TextReader)reader).Close();
        }

        internal static object ToCharArray(object text)
        {
            return ((string)text).ToCharArray();
        }

        /// <summary>
        /// Adjacent separators yield empty entries: SplitString("a,,b", new[] {','}) gives "a", "",
        /// "b". A null or empty separator array splits on white space.
        /// </summary>
        internal static object SplitString(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }

        /// <summary>
        /// Removes only leading and trailing white space.
        /// </summary>
        internal static object TrimString(object text)
        {
            return ((string)text).Trim();
        }

        /// <summary>
        /// Throws FormatException unless the text matches the format exactly. With a time-only
        /// format such as "HH:mm", the text "07:30" yields today's date at 07:30.
        /// </summary>
        internal static System.DateTime ParseExactDate(object text, object format, object provider)
        {
            return System.DateTime.ParseExact((string)text, (string)format, (System.IFormatProvider)provider);
        }

        /// <summary>
        /// Returns local time, so it can jump when daylight saving changes.
        /// </summary>
        internal static System.DateTime GetCurrentTime()
        {
            return System.DateTime.Now;
        }

        /// <summary>
        /// Null elements count as empty strings; a null array throws ArgumentNullException.
        /// </summary>
        internal static object ConcatStringArray(object parts)
        {
            return string.Concat((string[])parts);
        }

        /// <summary>
        /// Culture-sensitive; an empty prefix always matches.
        /// </summary>
        internal static bool StartsWithText(object text, object prefix)
        {
            return ((string)text).StartsWith((string)prefix);
        }

        /// <summary>
        /// The cast needs exactly Dictionary&lt;string, string&gt;; any other dictionary type
        /// throws InvalidCastException.
        /// </summary>
        internal static int GetDictionaryCount(object dictionary)
        {
            return ((System.Collections.Generic.Dictionary<string, string>)dictionary).Count;
        }

        /// <summary>
        /// The interval is in milliseconds and must be above zero, or ArgumentException is thrown;
        /// setting it on a running timer restarts the count.
        /// </summary>
        internal static void SetTimerInterval(object timer, double interval)
        {
            ((System.Timers.Timer)timer).Interval = interval;
        }

        /// <summary>
        /// The switches the main window writes back at exit: auto-spectate, rune position, Roshan
        /// notice and the auto mode, which IsAutoRestartEnabled reads back. SaveOptions saves
        /// every option.
        /// </summary>
        internal static void SetAutoSpectate(object options, bool flag)
        {
            ((global::Dota2Plugin.Options.IPluginOptions)options).SetAutoSpectate(flag);
        }

        internal static void SetRunePosition(object options, bool flag)
        {
            ((global::Dota2Plugin.Options.IPluginOptions)options).SetRunePosition(flag);
        }

        internal static void SetRoshanNotice(object options, bool flag)
        {
            ((global::Dota2Plugin.Options.IPluginOptions)options).SetRoshanNotice(flag);
        }

        internal static void SetAutoRestart(object options, bool flag)
        {
            ((global::Dota2Plugin.Options.IPluginOptions)options).SetAutoRestart(flag);
        }

        internal static bool IsAutoRestartEnabled(object options)
        {
            return ((global::Dota2Plugin.Options.IPluginOptions)options).IsAutoRestartEnabled();
        }

        internal static void SaveOptions(object options)
        {
            ((global::Dota2Plugin.Options.IPluginOptions)options).Save();
        }

        /// <summary>
        /// The scoreboard reads one player's fields through these.
        /// </summary>
        internal static int GetUserTeam(object userInfo)
        {
            return ((UserInfo)userInfo).team;
        }

        internal static int GetUserIndex(object userInfo)
        {
            return ((UserInfo)userInfo).index;
        }

        internal static object GetUserGameId(object userInfo)
        {
            return ((UserInfo)userInfo).gameId;
        }

        internal static object GetHeroName(object userInfo)
        {
            return ((UserInfo)userInfo).heroName;
        }

        internal static object GetVhCount(object userInfo)
        {
            return ((UserInfo)userInfo).vhCount;
        }

        internal static object GetHCount(object userInfo)
        {
            return ((UserInfo)userInfo).hCount;
        }

        internal static object GetNCount(object userInfo)
        {
            return ((UserInfo)userInfo).nCount;
        }

        /// <summary>
        /// Null parts count as empty, and numbers are written in their plain form.
        /// </summary>
        internal static object ConcatObjects(object parts)
        {
            return string.Concat((object[])parts);
        }

        internal static object ConcatTwo(object first, object second)
        {
            return string.Concat(first, second);
        }

        /// <summary>
        /// Returns the controls whose Name matches, as an array that is empty when none does.
        /// </summary>
        internal static object FindControls(object controls, object name, bool searchAllChildren)
        {
            return ((System.Windows.Forms.Control.ControlCollection)controls).Find((string)name, searchAllChildren);
        }

        internal static void SetControlText(object control, object text)
        {
            ((System.Windows.Forms.Control)control).Text = (string)text;
        }

        internal static void SetFormTopMost(object form, bool topMost)
        {
            ((System.Windows.Forms.Form)form).TopMost = topMost;
        }

        internal static void DisposeResource(object resource)
        {
            ((System.IDisposable)resource).Dispose();
        }

        internal static void LogLine(object text)
        {
            RNBallLog.WriteLog((string)text);
        }
    }
}
