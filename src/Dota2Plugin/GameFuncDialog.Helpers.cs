/*
 * Wraps single WinForms and settings calls as static helpers that take every argument as object,
 * cast it to the concrete type and perform exactly one property access, event subscription or
 * method call. Callers can then build controls, read and write their state, and move option values
 * around without holding typed references. Three loaders return the settings objects, typed as
 * object. Values then flow between IPluginOptions getters and setters, GameSetting commands, key
 * binds and config files, and Dota2Config flags. No helper keeps state of its own, so a wrong
 * argument type fails as an InvalidCastException at the cast and a null argument fails at the
 * member access.
 */
using System;
using Dota2Plugin.Settings2;
using Dota2Plugin.Options;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Dota2Plugin
{
    public partial class GameFuncDialog : Form
    {
        /// <summary>
        /// Takes no arguments and returns nothing, so any effect stays inside the Warmup call.
        /// </summary>
        internal static void RunStartup()
		{
            global::Dota2Plugin.Bootstrap.Bootstrapper.Warmup();
        }

        /// <summary>
        /// Reading Control.Handle creates the native window if it does not exist yet, so this call
        /// can force handle creation early.
        /// </summary>
        internal static IntPtr GetControlHandle(object control)
        {
            return ((Control)control).Handle;
        }

        /// <summary>
        /// The cast is to TextBox rather than TextBoxBase, so a RichTextBox passed here fails the
        /// cast.
        /// </summary>
        internal static void SetTextAlign(object textBox, HorizontalAlignment alignment)
        {
            ((TextBox)textBox).TextAlign = alignment;
        }

        /// <summary>
        /// Casting to TextBoxBase accepts any text box type, and the handler must already be a
        /// MouseEventHandler delegate; calling this twice subscribes the handler twice.
        /// </summary>
        internal static void AddTextBoxMouseClick(object textBox, object handler)
        {
            ((TextBoxBase)textBox).MouseClick += (MouseEventHandler)handler;
        }

        internal static void AddControlKeyUp(object control, object handler)
        {
            ((Control)control).KeyUp += (KeyEventHandler)handler;
        }

        internal static object GetComboItems(object comboBox)
        {
            // Returns the combo box's live item collection, so items added through AddComboItem
            // appear in the control.
            return ((ComboBox)comboBox).Items;
        }

        internal static int AddComboItem(object items, object item)
        {
            // Returns the zero-based index of the new item, which is not necessarily the last
            // position when the combo box is sorted; duplicate items are accepted.
            return ((ComboBox.ObjectCollection)items).Add(item);
        }

        /// <summary>
        /// An index of -1 clears the selection; any other value outside the item range throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetSelectedIndex(object listControl, int index)
        {
            ((ListControl)listControl).SelectedIndex = index;
        }

        internal static object LoadGameSetting()
        {
            // Callers receive the settings manager as object and must cast it back to use it.
            return SettingsStore.SettingsManager.GetInstance();
        }

        internal static object LoadValueStore()
        {
            return LocalFileStore.ConfigFileStore.Instance();
        }

        internal static bool AlwaysTrue()
        {
            // These two constants let callers pass a fixed flag through the same object-based call
            // style as the other helpers.
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        internal static object GetSettingBroDefaultImage()
        {
            return Properties.Resources.SettingBro_Default;
        }

        /// <summary>
        /// The image argument may be null, which removes the background.
        /// </summary>
        internal static void SetBackgroundImage(object control, object image)
        {
            ((Control)control).BackgroundImage = (Image)image;
        }

        internal static void CloseForm(object form)
        {
            ((Form)form).Close();
        }

        internal static object GetFuncButtonDefaultImage()
        {
            return Properties.Resources.funcBtn_def;
        }

        internal static object GetFuncButtonClickImage()
        {
            return Properties.Resources.funcBtn_click;
        }

        /// <summary>
        /// Hides or shows the control without disposing it, so it can be shown again later.
        /// </summary>
        internal static void SetControlVisible(object processBar, bool visible)
        {
            ((Control)processBar).Visible = visible;
        }

        internal static object GetClose2Image()
        {
            return Properties.Resources.close2;
        }

        internal static object GetClose3Image()
        {
            return Properties.Resources.close3;
        }

        internal static object GetClose1Image()
        {
            return Properties.Resources.close1;
        }

        internal static object GetSettingBroOverImage()
        {
            return Properties.Resources.SettingBro_Over;
        }

        internal static object GetSettingBroClickImage()
        {
            return Properties.Resources.SettingBro_Click;
        }

        internal static void SleepThread(int mils)
        {
            // Blocks the calling thread; on the UI thread the dialog stops repainting and
            // responding for the full duration.
            System.Threading.Thread.Sleep(mils);
        }

        internal static void CopyConfigFiles(object setting)
        {
            ((global::Dota2Plugin.interfaces.GameSetting)setting).CopyCfgFiles();
        }

        /// <summary>
        /// On a form shown with ShowDialog, setting DialogResult to anything but None closes the
        /// form and returns that value to the caller.
        /// </summary>
        internal static void SetDialogResult(object form, DialogResult ok)
        {
            ((Form)form).DialogResult = ok;
        }

        internal static void ResetSettingsToDefault(object setting)
        {
            ((global::Dota2Plugin.interfaces.GameSetting)setting).SetDefault();
        }

        internal static object GetExceptionMessage(object ex)
        {
            return ((Exception)ex).Message;
        }

        internal static DialogResult ShowMessage(object msg)
        {
            // Shows only an OK button, so the returned result is OK once the user dismisses the
            // box.
            return MessageBox.Show((string)msg);
        }

        internal static object LoadOptions()
        {
            return Dota2Config.GetInstance();
        }

        internal static object GetControlText(object hotKeyEdit)
        {
            return ((Control)hotKeyEdit).Text;
        }

        internal static object TrimString(object value)
        {
            // Returns a new string without leading or trailing whitespace; used with
            // GetStringLength, an input of "  " becomes "" with length 0, which identifies blank
            // text.
            return ((string)value).Trim();
        }

        internal static int GetStringLength(object value)
        {
            return ((string)value).Length;
        }

        internal static void SetControlText(object hotKeyEdit, object hotkeyName)
        {
            ((Control)hotKeyEdit).Text = (string)hotkeyName;
        }

        /// <summary>
        /// Argument order is command name first, then value; LoadGameCommand reads the value back
        /// by the same name.
        /// </summary>
        internal static void SetGameCommand(object setting, object k, object hotkeyValue)
        {
            ((global::Dota2Plugin.interfaces.GameSetting)setting).SetCommand((string)k, (string)hotkeyValue);
        }

        internal static bool IsCheckBoxChecked(object cb)
        {
            return ((CheckBox)cb).Checked;
        }

        /// <summary>
        /// Each IPluginOptions setter below writes the option it is named after.
        /// </summary>
        internal static void SetAutoAccept(object options, bool flag)
        {
            ((IPluginOptions)options).SetAutoAccept(flag);
        }

        internal static void SetLwinEnabled(object options, bool flag)
        {
            ((IPluginOptions)options).SetLwinEnabled(flag);
        }

        internal static void SetLwinTransferKey(object options, byte mode)
        {
            ((IPluginOptions)options).SetLwinTransferKey(mode);
        }

        internal static void SetHeroStrategy(object options, bool flag)
        {
            ((IPluginOptions)options).SetHeroStrategy(flag);
        }

        internal static bool IsRadioButtonChecked(object rb)
        {
            return ((RadioButton)rb).Checked;
        }

        /// <summary>
        /// The name is passed first and the value second, as in SetGameCommand; GetLaunchOption
        /// reads a launch option back by name.
        /// </summary>
        internal static void SetLaunchOption(object options, object name, object value)
        {
            ((IPluginOptions)options).SetLaunchOption((string)name, (string)value);
        }

        internal static object GetKeypadImage6()
        {
            return Properties.Resources.KP_6;
        }

        /// <summary>
        /// This one and the next three forward a flag to hero strategy display, console, folder
        /// check and video update enablement, in that order.
        /// </summary>
        internal static void SetDisplayHeroStrategy(object options, bool flag)
        {
            ((IPluginOptions)options).SetDisplayHeroStrategy(flag);
        }

        internal static void SetConsoleEnabled(object options, bool flag)
        {
            ((IPluginOptions)options).SetConsoleEnabled(flag);
        }

        internal static void SetFolderCheckEnabled(object options, bool flag)
        {
            ((IPluginOptions)options).SetFolderCheckEnabled(flag);
        }

        internal static void SetVideoUpdateEnabled(object options, bool flag)
        {
            ((IPluginOptions)options).SetVideoUpdateEnabled(flag);
        }

        /// <summary>
        /// Writes the fast-purchase option; IsFastPurchaseEnabled reads the same option back.
        /// </summary>
        internal static void SetFastPurchaseEnabled(object options, bool flag)
        {
            ((IPluginOptions)options).SetFastPurchaseEnabled(flag);
        }

        internal static object GetSelectedComboItem(object itemComboBox)
        {
            // Returns null when nothing is selected, and SetGameMode accepts that null after its
            // string cast.
            return ((ComboBox)itemComboBox).SelectedItem;
        }

        internal static void SetGameMode(object options, object mode)
        {
            ((IPluginOptions)options).SetGameMode((string)mode);
        }

        /// <summary>
        /// Saves every option held in Dota2Config.
        /// </summary>
        internal static void SaveOptions(object sp)
        {
            ((Dota2Config)sp).Save();
        }

        internal static void SaveSettings(object setting)
        {
            ((global::Dota2Plugin.interfaces.GameSetting)setting).Save();
        }

        internal static object LoadGameCommand(object setting, object k)
        {
            return ((global::Dota2Plugin.interfaces.GameSetting)setting).LoadCommand((string)k);
        }

        /// <summary>
        /// Returns IsAutoAcceptEnabled of Dota2Config unchanged.
        /// </summary>
        internal static bool IsAutoAcceptEnabled(object sp)
        {
            return ((Dota2Config)sp).IsAutoAcceptEnabled();
        }

        internal static void SetCheckBoxChecked(object cb, bool flag)
        {
            ((CheckBox)cb).Checked = flag;
        }

        internal static bool IsLwinEnabled(object sp)
        {
            return ((Dota2Config)sp).IsLwinEnabled();
        }

        internal static void SetControlEnabled(object cb, bool flag)
        {
            ((Control)cb).Enabled = flag;
        }

        internal static byte GetLwinTransferKey(object sp)
        {
            // Byte counterpart of SetLwinTransferKey, read from Dota2Config rather than from the
            // options object.
            return ((Dota2Config)sp).GetLwinTransferKey();
        }

        internal static bool IsHeroStrategyEnabled(object sp)
        {
            // Reports whether the rune notice is enabled in Dota2Config.
            return ((Dota2Config)sp).IsHeroStrategyEnabled();
        }

        internal static bool AreStringsEqual(object key, object str)
        {
            // The string operator compares by value, ordinally and case-sensitively: "Q" and "q"
            // differ, two nulls are equal, and a non-string argument fails the cast.
            return (string)key == (string)str;
        }

        internal static void SetRadioButtonChecked(object rb, bool flag)
        {
            ((RadioButton)rb).Checked = flag;
        }

        /// <summary>
        /// These getters mirror the setters above: hero strategy display, fast purchase, video
        /// update, console and folder check, followed by the folder path.
        /// </summary>
        internal static bool IsDisplayHeroStrategyEnabled(object options)
        {
            return ((IPluginOptions)options).IsDisplayHeroStrategyEnabled();
        }

        internal static bool IsFastPurchaseEnabled(object options)
        {
            return ((IPluginOptions)options).IsFastPurchaseEnabled();
        }

        internal static bool IsVideoUpdateEnabled(object options)
        {
            return ((IPluginOptions)options).IsVideoUpdateEnabled();
        }

        internal static bool IsConsoleEnabled(object options)
        {
            return ((IPluginOptions)options).IsConsoleEnabled();
        }

        internal static bool IsFolderCheckEnabled(object options)
        {
            return ((IPluginOptions)options).IsFolderCheckEnabled();
        }

        internal static object GetGameMode(object options)
        {
            return ((IPluginOptions)options).GetGameMode();
        }

        internal static object GetComboEnumerator(object comboBox)
        {
            // Enumeration order is MoveEnumeratorNext first, then GetEnumeratorCurrent; reading
            // Current before the first MoveNext, or after the items change, throws
            // InvalidOperationException.
            return ((ComboBox.ObjectCollection)comboBox).GetEnumerator();
        }

        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        internal static void SetSelectedComboItem(object itemComboBox, object itemText)
        {
            ((ComboBox)itemComboBox).SelectedItem = itemText;
        }

        internal static bool MoveEnumeratorNext(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        internal static void DisposeEnumerator(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        internal static object GetControlName(object item)
        {
            return ((Control)item).Name;
        }

        internal static object ResolveKeyFromValue(object setting, object value)
        {
            // Reverse lookup: finds the key bound to a given value, the inverse of ResolveKeyBind.
            return ((global::Dota2Plugin.interfaces.GameSetting)setting).LoadKeyFromValue((string)value);
        }

        internal static void SetConsoleHotKey(object setting, Keys k)
        {
            ((global::Dota2Plugin.interfaces.GameSetting)setting).SetConsoleHotKey(k);
        }

        internal static object GetLaunchOption(object options, object name)
        {
            return ((IPluginOptions)options).GetLaunchOption((string)name);
        }

        internal static void SelectAllText(object textBox)
        {
            ((TextBoxBase)textBox).SelectAll();
        }

        internal static void SetKeyHandled(object args, bool handled)
        {
            ((KeyEventArgs)args).Handled = handled;
        }

        internal static void SetSuppressKeyPress(object args, bool suppress)
        {
            ((KeyEventArgs)args).SuppressKeyPress = suppress;
        }

        internal static Keys GetKeyCode(object args)
        {
            // KeyCode excludes modifier flags, so Ctrl+A reports only Keys.A.
            return ((KeyEventArgs)args).KeyCode;
        }

        internal static bool FocusControl(object control)
        {
            // Returns false when the control cannot take focus, for example when it is hidden or
            // disabled.
            return ((Control)control).Focus();
        }

        internal static object ResolveKeyBind(object setting, object value)
        {
            // Returns the value bound to a key; ApplyKeyBind stores a pair with the key first and
            // the value second.
            return ((global::Dota2Plugin.interfaces.GameSetting)setting).LoadKeyBind((string)value);
        }

        internal static void ApplyKeyBind(object setting, object key, object value)
        {
            ((global::Dota2Plugin.interfaces.GameSetting)setting).SetKeyBind((string)key, (string)value);
        }

        internal static void SetConfigHeroStrategy(object sp, bool flag)
        {
            ((Dota2Config)sp).SetHeroStrategy(flag);
        }

        internal static void SuspendControlLayout(object uiSettingsForm)
        {
            ((Control)uiSettingsForm).SuspendLayout();
        }

        internal static void BeginComponentInit(object uiSettingsForm)
        {
            ((System.ComponentModel.ISupportInitialize)uiSettingsForm).BeginInit();
        }

        internal static void SuspendLayoutForControl(object uiSettingsForm)
        {
            ((Control)uiSettingsForm).SuspendLayout();
        }

        internal static object GetFlatAppearance(object button)
        {
            // Returns the button's live FlatAppearance, so the following setters act on the button
            // itself; these settings only show when FlatStyle is Flat.
            return ((ButtonBase)button).FlatAppearance;
        }

        internal static void SetBorderSize(object flatAppearance, int value)
        {
            ((FlatButtonAppearance)flatAppearance).BorderSize = value;
        }

        internal static Color GetTransparentColor()
        {
            // Passed to the mouse-down and mouse-over colors so that pressing or hovering does not
            // tint a flat button.
            return Color.Transparent;
        }

        internal static void SetMouseDownBackColor(object flatAppearance, Color value)
        {
            ((FlatButtonAppearance)flatAppearance).MouseDownBackColor = value;
        }

        internal static void SetMouseOverBackColor(object flatAppearance, Color value)
        {
            ((FlatButtonAppearance)flatAppearance).MouseOverBackColor = value;
        }

        internal static void SetFlatStyle(object button, FlatStyle style)
        {
            ((ButtonBase)button).FlatStyle = style;
        }

        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        internal static void SetForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }

        internal static void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void SetControlTabIndex(object control, int index)
        {
            ((Control)control).TabIndex = index;
        }

        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        internal static void AddControlClick(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static void AddControlMouseDown(object control, object handler)
        {
            ((Control)control).MouseDown += (MouseEventHandler)handler;
        }

        internal static void AddControlMouseLeave(object control, object handler)
        {
            ((Control)control).MouseLeave += (EventHandler)handler;
        }

        internal static void AddControlMouseHover(object control, object handler)
        {
            ((Control)control).MouseHover += (EventHandler)handler;
        }

        internal static void AddControlMouseClick(object control, object handler)
        {
            ((Control)control).MouseClick += (MouseEventHandler)handler;
        }
    }
}
