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
        internal static void SetRadioButtonTabStop(object e, bool f)
        {
            ((System.Windows.Forms.RadioButton)e).TabStop = f;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackgroundImageLayout(object e, ImageLayout f)
        {
            ((System.Windows.Forms.Control)e).BackgroundImageLayout = f;
        }
        
        /// <summary>
        /// The returned FlatButtonAppearance is what the three SetFlatAppearance helpers below
        /// expect, so callers fetch it here first. Its settings only change how the button looks
        /// when FlatStyle is Flat.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFlatAppearance(object e)
        {
            return ((System.Windows.Forms.ButtonBase)e).FlatAppearance;
        }
        
        /// <summary>
        /// A negative border size makes the FlatButtonAppearance setter throw
        /// ArgumentOutOfRangeException, and 0 draws no border at all.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlatAppearanceBorderSize(object e, int f)
        {
            ((System.Windows.Forms.FlatButtonAppearance)e).BorderSize = f;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlatAppearanceMouseDownBackColor(object e, Color f)
        {
            ((System.Windows.Forms.FlatButtonAppearance)e).MouseDownBackColor = f;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlatAppearanceMouseOverBackColor(object e, Color f)
        {
            ((System.Windows.Forms.FlatButtonAppearance)e).MouseOverBackColor = f;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonFlatStyle(object e, System.Windows.Forms.FlatStyle f)
        {
            ((System.Windows.Forms.ButtonBase)e).FlatStyle = f;
        }
        
        /// <summary>
        /// The cast fails on a delegate of any type other than EventHandler, while a null f casts
        /// and adds nothing. Calling this twice with the same handler subscribes it twice, so it
        /// then runs twice per click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlClickHandler(object e, object f)
        {
            ((System.Windows.Forms.Control)e).Click += (System.EventHandler)f;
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
        internal static void AddControlMouseDownHandler(object e, object f)
        {
            ((System.Windows.Forms.Control)e).MouseDown += (System.Windows.Forms.MouseEventHandler)f;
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
        internal static void SetControlVisible(object e, bool f)
        {
            ((System.Windows.Forms.Control)e).Visible = f;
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
        internal static void SetControlMinimumSize(object e, System.Drawing.Size f)
        {
            ((System.Windows.Forms.Control)e).MinimumSize = f;
        }
        
        /// <summary>
        /// Setting this to true stops the embedded browser from showing script-error dialogs for
        /// errors on the loaded pages.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWebBrowserScriptErrorsSuppressed(object e, bool f)
        {
            ((System.Windows.Forms.WebBrowser)e).ScriptErrorsSuppressed = f;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWebBrowserScrollBarsEnabled(object e, bool f)
        {
            ((System.Windows.Forms.WebBrowser)e).ScrollBarsEnabled = f;
        }
        
        /// <summary>
        /// Assigning Url starts navigation to that address, and f must be a System.Uri, because a
        /// string fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWebBrowserUrl(object e, object f)
        {
            ((System.Windows.Forms.WebBrowser)e).Url = (System.Uri)f;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWebBrowserContextMenuEnabled(object e, bool f)
        {
            ((System.Windows.Forms.WebBrowser)e).IsWebBrowserContextMenuEnabled = f;
        }
        
        /// <summary>
        /// On .NET Framework, the NotifyIcon.Text setter throws ArgumentOutOfRangeException for
        /// tooltip text longer than 63 characters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNotifyIconText(object e, object f)
        {
            ((System.Windows.Forms.NotifyIcon)e).Text = (string)f;
        }
        
        /// <summary>
        /// The handler is subscribed to the tray icon itself, so it runs when the user
        /// double-clicks the icon in the notification area.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddNotifyIconMouseDoubleClickHandler(object e, object f)
        {
            ((System.Windows.Forms.NotifyIcon)e).MouseDoubleClick += (System.Windows.Forms.MouseEventHandler)f;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBackColor(object e, Color f)
        {
            ((System.Windows.Forms.ToolStrip)e).BackColor = f;
        }
        
        /// <summary>
        /// Returns the live item collection, which AddToolStripItemCollectionRange then fills.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object e)
        {
            return ((System.Windows.Forms.ToolStrip)e).Items;
        }
        
        /// <summary>
        /// f must be an array typed as ToolStripItem[], and a null array throws
        /// ArgumentNullException. The items are appended in array order, so that order is the order
        /// they appear in the strip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItemCollectionRange(object e, object f)
        {
            ((System.Windows.Forms.ToolStripItemCollection)e).AddRange((System.Windows.Forms.ToolStripItem[])f);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripRenderMode(object e, System.Windows.Forms.ToolStripRenderMode f)
        {
            ((System.Windows.Forms.ToolStrip)e).RenderMode = f;
        }
        
        /// <summary>
        /// The cast accepts a ToolStripDropDownMenu or a subclass such as ContextMenuStrip. With
        /// false, the blank column kept for item images is dropped, so the text starts at the left
        /// edge.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripDropDownMenuShowImageMargin(object e, bool f)
        {
            ((System.Windows.Forms.ToolStripDropDownMenu)e).ShowImageMargin = f;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemForeColor(object e, Color f)
        {
            ((System.Windows.Forms.ToolStripItem)e).ForeColor = f;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemName(object e, object f)
        {
            ((System.Windows.Forms.ToolStripItem)e).Name = (string)f;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemSize(object e, System.Drawing.Size f)
        {
            ((System.Windows.Forms.ToolStripItem)e).Size = f;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemText(object e, object f)
        {
            ((System.Windows.Forms.ToolStripItem)e).Text = (string)f;
        }
        
        /// <summary>
        /// MouseUp is attached to the item rather than Click, so the handler's MouseEventArgs shows
        /// which mouse button was released.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItemMouseUpHandler(object e, object f)
        {
            ((System.Windows.Forms.ToolStripItem)e).MouseUp += (System.Windows.Forms.MouseEventHandler)f;
        }
        
        /// <summary>
        /// Pixels of this colour in the item's image are drawn as transparent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemImageTransparentColor(object e, Color f)
        {
            ((System.Windows.Forms.ToolStripItem)e).ImageTransparentColor = f;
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
        internal static void SetContainerControlAutoScaleMode(object e, AutoScaleMode f)
        {
            ((System.Windows.Forms.ContainerControl)e).AutoScaleMode = f;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(object e, System.Drawing.Size f)
        {
            ((System.Windows.Forms.Form)e).ClientSize = f;
        }
        
        /// <summary>
        /// With false, the title bar shows no minimize, maximize or close buttons.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormControlBox(object e, bool f)
        {
            ((System.Windows.Forms.Form)e).ControlBox = f;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlCollection(object e)
        {
            return ((System.Windows.Forms.Control)e).Controls;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormBorderStyle(object e, System.Windows.Forms.FormBorderStyle f)
        {
            ((System.Windows.Forms.Form)e).FormBorderStyle = f;
        }
        
        /// <summary>
        /// With true, the form becomes a container that can host MDI child forms in its client
        /// area.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormIsMdiContainer(object e, bool f)
        {
            ((System.Windows.Forms.Form)e).IsMdiContainer = f;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object e, object f)
        {
            ((System.Windows.Forms.Control)e).Name = (string)f;
        }
        
        /// <summary>
        /// StartPosition only takes effect when the form is first shown, so it must be set before
        /// then.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormStartPosition(object e, FormStartPosition f)
        {
            ((System.Windows.Forms.Form)e).StartPosition = f;
        }
        
        /// <summary>
        /// ResumeLayout undoes one SuspendLayout call on the control. With f false, the pending
        /// layout is not applied until PerformControlLayout is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object e, bool f)
        {
            ((System.Windows.Forms.Control)e).ResumeLayout(f);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object e)
        {
            ((System.Windows.Forms.Control)e).PerformLayout();
        }
        
        /// <summary>
        /// EndInit closes a batch initialization begun with BeginInit on a component that
        /// implements ISupportInitialize, and any other object fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndSupportInitialize(object e)
        {
            ((System.ComponentModel.ISupportInitialize)e).EndInit();
        }
        
        /// <summary>
        /// Does exactly what ResumeControlLayout does, so the two can be used interchangeably.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayoutAlt(object e, bool f)
        {
            ((System.Windows.Forms.Control)e).ResumeLayout(f);
        }
        
        /// <summary>
        /// f is the control that shows the tip and k is its text, both cast from object. Calling
        /// this again for the same control replaces the earlier text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolTipText(object e, object f, object k)
        {
            ((System.Windows.Forms.ToolTip)e).SetToolTip((System.Windows.Forms.Control)f, (string)k);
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
