/*
 * Gives the form's setup code one small static call for each Windows Forms property it sets, each
 * handler it attaches and each bundled image it loads. Every helper takes its target as object and
 * casts it to the needed control type, so a wrong type throws InvalidCastException and a null
 * target throws NullReferenceException. The helpers share no state, so each call stands alone.
 * Order still matters for some of them: a button's FlatAppearance must be fetched before its
 * border and colours are set, and layout is resumed before it is performed.
 */
using System;
using System.Windows;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Timers;
using System.Drawing.Imaging;

namespace Dota2Plugin
{
    public partial class Dota2Plugin : System.Windows.Forms.Form
    {
        /// <summary>
        /// NoInlining keeps each helper as its own method call in the JIT, so it stays a separate
        /// frame on the stack and in profiler output.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioButtonTabStop(object radioButton, bool value)
        {
            ((System.Windows.Forms.RadioButton)radioButton).TabStop = value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackgroundImageLayout(object control, ImageLayout value)
        {
            ((System.Windows.Forms.Control)control).BackgroundImageLayout = value;
        }
        
        /// <summary>
        /// The returned FlatButtonAppearance is what the three SetFlatAppearance helpers below
        /// expect, so callers fetch it here first. Its settings only change how the button looks
        /// when FlatStyle is Flat.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFlatAppearance(object button)
        {
            return ((System.Windows.Forms.ButtonBase)button).FlatAppearance;
        }
        
        /// <summary>
        /// A negative border size makes the FlatButtonAppearance setter throw
        /// ArgumentOutOfRangeException, and 0 draws no border at all.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlatAppearanceBorderSize(object appearance, int value)
        {
            ((System.Windows.Forms.FlatButtonAppearance)appearance).BorderSize = value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlatAppearanceMouseDownBackColor(object appearance, Color value)
        {
            ((System.Windows.Forms.FlatButtonAppearance)appearance).MouseDownBackColor = value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlatAppearanceMouseOverBackColor(object appearance, Color value)
        {
            ((System.Windows.Forms.FlatButtonAppearance)appearance).MouseOverBackColor = value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonFlatStyle(object button, System.Windows.Forms.FlatStyle value)
        {
            ((System.Windows.Forms.ButtonBase)button).FlatStyle = value;
        }
        
        /// <summary>
        /// The cast fails on a delegate of any type other than EventHandler, while a null handler
        /// casts and adds nothing. Calling this twice with the same handler subscribes it twice, so
        /// it then runs twice per click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlClickHandler(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).Click += (System.EventHandler)handler;
        }
        
        /// <summary>
        /// Like the other image getters, this returns the resource as object, and callers must cast
        /// it to Image before they assign it to a control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFuncButtonImage()
        {
            return global::Dota2Plugin.Properties.Resources.funcbtn;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFastPurchaseImage()
        {
            return global::Dota2Plugin.Properties.Resources.fastpurchase;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTitleImage()
        {
            return global::Dota2Plugin.Properties.Resources.title;
        }
        
        /// <summary>
        /// The handler must be a MouseEventHandler, because a plain EventHandler fails the cast.
        /// Its MouseEventArgs reports which button was pressed and the cursor position relative to
        /// the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlMouseDownHandler(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).MouseDown += (System.Windows.Forms.MouseEventHandler)handler;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetForumDefaultImage()
        {
            return global::Dota2Plugin.Properties.Resources.forum_def;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExchangeDefaultImage()
        {
            return global::Dota2Plugin.Properties.Resources.exchange_def;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object control, bool value)
        {
            ((System.Windows.Forms.Control)control).Visible = value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetReplaysDefaultImage()
        {
            return global::Dota2Plugin.Properties.Resources.replays_def;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVideoDefaultImage()
        {
            return global::Dota2Plugin.Properties.Resources.video_def;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHeroItemDefaultImage()
        {
            return global::Dota2Plugin.Properties.Resources.heroItem_def;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewsClickImage()
        {
            return global::Dota2Plugin.Properties.Resources.news_click;
        }
        
        /// <summary>
        /// Returns the colour for callers that need black, for example as the ImageTransparentColor
        /// set further down.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlackColor()
        {
            return Color.Black;
        }
        
        /// <summary>
        /// Once this is set, the control's Size is kept at least this large, and setting a smaller
        /// Size is raised to the minimum.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlMinimumSize(object control, System.Drawing.Size value)
        {
            ((System.Windows.Forms.Control)control).MinimumSize = value;
        }
        
        /// <summary>
        /// Setting this to true stops the embedded browser from showing script-error dialogs for
        /// errors on the loaded pages.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWebBrowserScriptErrorsSuppressed(object browser, bool value)
        {
            ((System.Windows.Forms.WebBrowser)browser).ScriptErrorsSuppressed = value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWebBrowserScrollBarsEnabled(object browser, bool value)
        {
            ((System.Windows.Forms.WebBrowser)browser).ScrollBarsEnabled = value;
        }
        
        /// <summary>
        /// Assigning Url starts navigation to that address, and value must be a System.Uri,
        /// because a string fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWebBrowserUrl(object browser, object value)
        {
            ((System.Windows.Forms.WebBrowser)browser).Url = (System.Uri)value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWebBrowserContextMenuEnabled(object browser, bool value)
        {
            ((System.Windows.Forms.WebBrowser)browser).IsWebBrowserContextMenuEnabled = value;
        }
        
        /// <summary>
        /// On .NET Framework, the NotifyIcon.Text setter throws ArgumentOutOfRangeException for
        /// tooltip text longer than 63 characters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNotifyIconText(object notifyIcon, object value)
        {
            ((System.Windows.Forms.NotifyIcon)notifyIcon).Text = (string)value;
        }
        
        /// <summary>
        /// The handler is subscribed to the tray icon itself, so it runs when the user
        /// double-clicks the icon in the notification area.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddNotifyIconMouseDoubleClickHandler(object notifyIcon, object handler)
        {
            ((System.Windows.Forms.NotifyIcon)notifyIcon).MouseDoubleClick += (System.Windows.Forms.MouseEventHandler)handler;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBackColor(object toolStrip, Color value)
        {
            ((System.Windows.Forms.ToolStrip)toolStrip).BackColor = value;
        }
        
        /// <summary>
        /// Returns the live item collection, which AddToolStripItemCollectionRange then fills.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object toolStrip)
        {
            return ((System.Windows.Forms.ToolStrip)toolStrip).Items;
        }
        
        /// <summary>
        /// newItems must be an array typed as ToolStripItem[], and a null array throws
        /// ArgumentNullException. The items are appended in array order, so that order is the order
        /// they appear in the strip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItemCollectionRange(object items, object newItems)
        {
            ((System.Windows.Forms.ToolStripItemCollection)items).AddRange((System.Windows.Forms.ToolStripItem[])newItems);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripRenderMode(object toolStrip, System.Windows.Forms.ToolStripRenderMode value)
        {
            ((System.Windows.Forms.ToolStrip)toolStrip).RenderMode = value;
        }
        
        /// <summary>
        /// The cast accepts a ToolStripDropDownMenu or a subclass such as ContextMenuStrip. With
        /// false, the blank column kept for item images is dropped, so the text starts at the left
        /// edge.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripDropDownMenuShowImageMargin(object menu, bool value)
        {
            ((System.Windows.Forms.ToolStripDropDownMenu)menu).ShowImageMargin = value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemForeColor(object item, Color value)
        {
            ((System.Windows.Forms.ToolStripItem)item).ForeColor = value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemName(object item, object value)
        {
            ((System.Windows.Forms.ToolStripItem)item).Name = (string)value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemSize(object item, System.Drawing.Size value)
        {
            ((System.Windows.Forms.ToolStripItem)item).Size = value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemText(object item, object value)
        {
            ((System.Windows.Forms.ToolStripItem)item).Text = (string)value;
        }
        
        /// <summary>
        /// MouseUp is attached to the item rather than Click, so the handler's MouseEventArgs shows
        /// which mouse button was released.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItemMouseUpHandler(object item, object handler)
        {
            ((System.Windows.Forms.ToolStripItem)item).MouseUp += (System.Windows.Forms.MouseEventHandler)handler;
        }
        
        /// <summary>
        /// Pixels of this colour in the item's image are drawn as transparent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemImageTransparentColor(object item, Color value)
        {
            ((System.Windows.Forms.ToolStripItem)item).ImageTransparentColor = value;
        }
        
        /// <summary>
        /// The version resource is returned as object, so the caller must cast it to the resource's
        /// actual type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVersionCode()
        {
            return global::Dota2Plugin.Properties.Resources.VersionCode;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContainerControlAutoScaleMode(object control, AutoScaleMode value)
        {
            ((System.Windows.Forms.ContainerControl)control).AutoScaleMode = value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(object form, System.Drawing.Size value)
        {
            ((System.Windows.Forms.Form)form).ClientSize = value;
        }
        
        /// <summary>
        /// With false, the title bar shows no minimize, maximize or close buttons.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormControlBox(object form, bool value)
        {
            ((System.Windows.Forms.Form)form).ControlBox = value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlCollection(object control)
        {
            return ((System.Windows.Forms.Control)control).Controls;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormBorderStyle(object form, System.Windows.Forms.FormBorderStyle value)
        {
            ((System.Windows.Forms.Form)form).FormBorderStyle = value;
        }
        
        /// <summary>
        /// With true, the form becomes a container that can host MDI child forms in its client
        /// area.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormIsMdiContainer(object form, bool value)
        {
            ((System.Windows.Forms.Form)form).IsMdiContainer = value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object value)
        {
            ((System.Windows.Forms.Control)control).Name = (string)value;
        }
        
        /// <summary>
        /// StartPosition only takes effect when the form is first shown, so it must be set before
        /// then.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormStartPosition(object form, FormStartPosition value)
        {
            ((System.Windows.Forms.Form)form).StartPosition = value;
        }
        
        /// <summary>
        /// ResumeLayout undoes one SuspendLayout call on the control. With performLayout false, the
        /// pending layout is not applied until PerformControlLayout is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).PerformLayout();
        }
        
        /// <summary>
        /// EndInit closes a batch initialization begun with BeginInit on a component that
        /// implements ISupportInitialize, and any other object fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndSupportInitialize(object component)
        {
            ((System.ComponentModel.ISupportInitialize)component).EndInit();
        }
        
        /// <summary>
        /// Does exactly what ResumeControlLayout does, so the two can be used interchangeably.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayoutAlt(object control, bool performLayout)
        {
            ((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }
        
        /// <summary>
        /// control is the one that shows the tip and text is its text, both cast from object. Calling
        /// this again for the same control replaces the earlier text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolTipText(object toolTip, object control, object text)
        {
            ((System.Windows.Forms.ToolTip)toolTip).SetToolTip((System.Windows.Forms.Control)control, (string)text);
        }
        
        /// <summary>
        /// The four ints are declared in the same order as the Win32 RECT, left, top, right,
        /// bottom, and a C# struct is laid out sequentially by default. Reordering the fields would
        /// therefore break any exchange of this struct with native code.
        /// </summary>
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }
    }
}
