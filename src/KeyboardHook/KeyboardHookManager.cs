/*
 * Intercepts keyboard input across the whole desktop through a low-level hook and replays keys
 * into the game window. The constructor stores the host window handle, installs the hook, and then
 * fills a table that maps virtual keys to hardware scan codes. Every synthetic key event looks up
 * that table. While the hook runs, pressing left Windows fires the key held in the static
 * PressedKey as a press-release pair and hides the original keystroke. Home and End each alternate
 * between two messages posted to the host window. SendKey, SendKeyCombo and ClickMouse let callers
 * inject input directly, and the first two act only when the game window is found.
 */
#region

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using App.Interop;

#endregion

namespace KeyboardHook
{
    internal class KeyboardHookManager
    {
        /// <summary>
        /// Signature the native hook chain calls; a negative nCode means the event must be passed
        /// on without being examined.
        /// </summary>
        public delegate int HookProcedure(int nCode, int wParam, IntPtr lParam);

        /// <summary>
        /// Compared against wParam in the hook procedure, where only the two key-down messages are
        /// acted on.
        /// </summary>
        private const int WM_KEYDOWN = 0x100;
        private const int WM_KEYUP = 0x101;
        private const int WM_SYSKEYDOWN = 0x104;
        private const int WM_SYSKEYUP = 0x105;
        /// <summary>
        /// Passed as the hook type to SetWindowsHookEx, where 13 selects a low-level keyboard hook
        /// that sees keystrokes from every process on the desktop.
        /// </summary>
        public const int WH_KEYBOARD_LL = 13;
        public const int WH_MOUSE_LL = 14;

        /// <summary>
        /// Zero means no hook is installed. InstallHook and UninstallHook keep it in step with the
        /// native hook, and because it is static, every instance shares it.
        /// </summary>
        private static int hookHandle = 0;

        /// <summary>
        /// Every keybd_event call reads its scan code from here, so sending a key that has no entry
        /// throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<Keys, byte> scanCodes = new Dictionary<Keys, byte>();
        /// <summary>
        /// Key fired when left Windows goes down. Keys.None turns left Windows into a dead key, and
        /// Keys.LWin lets it pass through unchanged. Because the field is static, SetPressedKey on
        /// any instance changes it for all of them.
        /// </summary>
        public static Keys PressedKey = Keys.LWin;

        /// <summary>
        /// Flipped on each End press to choose which of two messages goes to the host window; it
        /// starts false, so the first press posts 1056.
        /// </summary>
        private bool endToggled;

        private bool homeToggled;

        /// <summary>
        /// Host window that receives the Home and End messages; while it is IntPtr.Zero, those keys
        /// post nothing.
        /// </summary>
        private IntPtr ownerHandle = IntPtr.Zero;
        /// <summary>
        /// Keeps the delegate handed to native code reachable, so the garbage collector cannot
        /// reclaim it while the hook is live.
        /// </summary>
        private HookProcedure hookProcedure;

        [DllImport("kernel32.dll", EntryPoint = "GetModuleHandle")]
        public static extern IntPtr GetModuleHandle(string moduleName);

        [DllImport("User32.dll", EntryPoint = "FindWindow", SetLastError = true)]
        private static extern IntPtr FindWindow(string className, string windowName);

        [DllImport("User32.dll", EntryPoint = "SetForegroundWindow", SetLastError = true)]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("User32.dll", EntryPoint = "SetWindowsHookEx", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern int SetWindowsHookEx(int idHook, HookProcedure lpfn, IntPtr hInstance, int threadId);

        [DllImport("User32.dll", EntryPoint = "CallNextHookEx", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern int CallNextHookEx(int idHook, int nCode, int wParam, IntPtr lParam);

        [DllImport("User32.dll", EntryPoint = "UnhookWindowsHookEx", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern bool UnhookWindowsHookEx(int idHook);

        [DllImport("User32.dll", EntryPoint = "keybd_event")]
        public static extern void keybd_event(byte virtualKey, byte scanCode, int flags, int extraInfo);

        [DllImport("User32.dll", EntryPoint = "mouse_event")]
        public static extern void mouse_event(int flags, int dx, int dy, int data, int extraInfo);

        [DllImport("User32.dll", EntryPoint = "PostMessage")]
        public static extern int PostMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        public event KeyEventHandler KeyDown;

        public event KeyEventHandler KeyUp;

        public event KeyPressEventHandler KeyPress;

        /// <summary>
        /// Runs for every key event on the desktop. It does nothing unless a handler is attached to
        /// KeyDown, KeyUp or KeyPress, yet after that check only KeyDown is tested, and none of the
        /// three is raised here. Returning 1 swallows the keystroke, while falling through to
        /// CallNextHookEx lets other hooks and the target window see it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int KeyboardHookProc(int nCode, int wParam, IntPtr lParam)
        {
            if (nCode >= 0 && (KeyDown != null || KeyUp != null || KeyPress != null))
            {
                // lParam points at the record the system fills for low-level keyboard events, and
                // it is copied into KeyboardHookStruct to read the virtual key.
                KeyboardHookStruct hookStruct = (KeyboardHookStruct)PtrToStructure(lParam, GetTypeFromHandle(typeof(KeyboardHookStruct).TypeHandle));

                if (KeyDown != null && (wParam == WM_KEYDOWN || wParam == WM_SYSKEYDOWN))
                {
                    Keys key = (Keys)hookStruct.VkCode;

                    // With no key chosen, left Windows is swallowed and has no effect at all.
                    if (PressedKey == Keys.None && key == Keys.LWin)
                    {
                        return 1;
                    }

                    // Example: after SetPressedKey(Keys.Q), pressing left Windows sends Q with
                    // scan code 16, first with flag 0 and then with flag 2 (key up). The Windows
                    // keystroke itself never reaches any window.
                    if (key == Keys.LWin && PressedKey != Keys.LWin)
                    {
                        keybd_event((byte)PressedKey, scanCodes[PressedKey], 0, 0);
                        keybd_event((byte)PressedKey, scanCodes[PressedKey], 2, 0);
                        return 1;
                    }

                    // Home and End are not swallowed: the message is posted as a side effect, and
                    // the key still continues down the hook chain.
                    if (key == Keys.End && IsValidHandle(ownerHandle, IntPtr.Zero))
                    {
                        if (endToggled)
                        {
                            PostMessage(ownerHandle, 1058, 0, 0);
                        }
                        else
                        {
                            PostMessage(ownerHandle, 1056, 0, 0);
                        }
                        // Toggling after posting makes successive End presses alternate 1056,
                        // 1058, 1056, and so on.
                        endToggled = !endToggled;
                    }

                    if (key == Keys.Home && IsValidHandle(ownerHandle, IntPtr.Zero))
                    {
                        if (homeToggled)
                        {
                            PostMessage(ownerHandle, 1074, 0, 0);
                        }
                        else
                        {
                            PostMessage(ownerHandle, 1073, 0, 0);
                        }
                        // Home alternates the same way, posting 1073 first and then 1074.
                        homeToggled = !homeToggled;
                    }
                }
            }

            return CallNextHookEx(hookHandle, nCode, wParam, lParam);
        }

        /// <summary>
        /// Does nothing when a hook is already live. Otherwise it wraps KeyboardHookProc in a
        /// delegate and registers it for all threads (thread id 0) under the module handle of the
        /// process's main module. The Process and ProcessModule objects are disposed even if
        /// registration throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InstallHook()
        {
            if (hookHandle != 0)
            {
                return;
            }

            hookProcedure = new HookProcedure(KeyboardHookProc);

            Process process = GetCurrentProcess();
            try
            {
                ProcessModule module = GetMainModule(process);
                try
                {
                    hookHandle = SetWindowsHookEx(WH_KEYBOARD_LL, hookProcedure, GetModuleHandle(GetModuleName(module)), 0);
                }
                finally
                {
                    if (module != null) { DisposeObject(module); }
                }
            }
            finally
            {
                if (process != null) { DisposeObject(process); }
            }

            if (hookHandle == 0)
            {
                // Clears the hook state before the exception leaves, so a later InstallHook call
                // can try again.
                UninstallHook();
                throw new Exception(ResourceLoader.DecodeResourceString(18310));
            }
        }

        /// <summary>
        /// Unhooks and zeroes the handle, so repeated calls after the first do nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UninstallHook()
        {
            if (hookHandle != 0)
            {
                UnhookWindowsHookEx(hookHandle);
                hookHandle = 0;
            }
        }

        /// <summary>
        /// The hook is installed first; if the system refuses it, the exception escapes and no
        /// instance is produced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KeyboardHookManager(IntPtr handle)
        {
            ownerHandle = handle;
            InstallHook();

            // The codes follow the standard PC keyboard set-1 layout, so keys in the same physical
            // position share a code; for example, Home and NumPad7 are both 71.
            scanCodes[Keys.Escape] = 1;
            scanCodes[Keys.F1] = 59;
            scanCodes[Keys.F2] = 60;
            scanCodes[Keys.F3] = 61;
            scanCodes[Keys.F4] = 62;
            scanCodes[Keys.F5] = 63;
            scanCodes[Keys.F6] = 64;
            scanCodes[Keys.F7] = 65;
            scanCodes[Keys.F8] = 66;
            scanCodes[Keys.F9] = 67;
            scanCodes[Keys.F10] = 68;
            scanCodes[Keys.F11] = 87;
            scanCodes[Keys.F12] = 88;
            scanCodes[Keys.Delete] = 83;
            scanCodes[Keys.Oemtilde] = 41;
            scanCodes[Keys.D1] = 2;
            scanCodes[Keys.D2] = 3;
            scanCodes[Keys.D3] = 4;
            scanCodes[Keys.D4] = 5;
            scanCodes[Keys.D5] = 6;
            scanCodes[Keys.D6] = 7;
            scanCodes[Keys.D7] = 8;
            scanCodes[Keys.D8] = 9;
            scanCodes[Keys.D9] = 10;
            scanCodes[Keys.D0] = 11;
            scanCodes[Keys.OemMinus] = 12;
            scanCodes[Keys.Oemplus] = 13;
            scanCodes[Keys.Back] = 14;
            scanCodes[Keys.Home] = 71;
            scanCodes[Keys.Tab] = 15;
            scanCodes[Keys.Q] = 16;
            scanCodes[Keys.W] = 17;
            scanCodes[Keys.E] = 18;
            scanCodes[Keys.R] = 19;
            scanCodes[Keys.T] = 20;
            scanCodes[Keys.Y] = 21;
            scanCodes[Keys.U] = 22;
            scanCodes[Keys.I] = 23;
            scanCodes[Keys.O] = 24;
            scanCodes[Keys.P] = 25;
            scanCodes[Keys.OemOpenBrackets] = 26;
            scanCodes[Keys.OemCloseBrackets] = 27;
            scanCodes[Keys.OemPipe] = 43;
            scanCodes[Keys.End] = 79;
            scanCodes[Keys.A] = 30;
            scanCodes[Keys.S] = 31;
            scanCodes[Keys.D] = 32;
            scanCodes[Keys.F] = 33;
            scanCodes[Keys.G] = 34;
            scanCodes[Keys.H] = 35;
            scanCodes[Keys.J] = 36;
            scanCodes[Keys.K] = 37;
            scanCodes[Keys.L] = 38;
            scanCodes[Keys.OemSemicolon] = 39;
            scanCodes[Keys.OemQuotes] = 40;
            scanCodes[Keys.Return] = 28;
            scanCodes[Keys.Prior] = 73;
            scanCodes[Keys.Z] = 44;
            scanCodes[Keys.X] = 45;
            scanCodes[Keys.C] = 46;
            scanCodes[Keys.V] = 47;
            scanCodes[Keys.B] = 48;
            scanCodes[Keys.N] = 49;
            scanCodes[Keys.M] = 50;
            scanCodes[Keys.Oemcomma] = 51;
            scanCodes[Keys.OemPeriod] = 52;
            scanCodes[Keys.OemQuestion] = 53;
            scanCodes[Keys.Next] = 81;
            scanCodes[Keys.Space] = 57;
            scanCodes[Keys.Up] = 72;
            scanCodes[Keys.Down] = 80;
            scanCodes[Keys.Left] = 75;
            scanCodes[Keys.Right] = 77;
            scanCodes[Keys.NumPad0] = 82;
            scanCodes[Keys.NumPad1] = 79;
            scanCodes[Keys.NumPad2] = 80;
            scanCodes[Keys.NumPad3] = 81;
            scanCodes[Keys.NumPad4] = 75;
            scanCodes[Keys.NumPad5] = 76;
            scanCodes[Keys.NumPad6] = 77;
            scanCodes[Keys.NumPad7] = 71;
            scanCodes[Keys.NumPad8] = 72;
            scanCodes[Keys.NumPad9] = 73;
            scanCodes[Keys.ControlKey] = 29;
            scanCodes[Keys.ShiftKey] = 42;
            scanCodes[Keys.Menu] = 56;
            scanCodes[Keys.Decimal] = 83;
        }

        /// <summary>
        /// Keys.None disables the left Windows key, and any other value must have an entry in the
        /// scan-code table, or the hook throws when left Windows is pressed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetPressedKey(Keys key)
        {
            PressedKey = key;
        }

        /// <summary>
        /// Finds the game window by class and title, brings it to the front so it receives the
        /// input, then sends a press and a release of the key. If the window is not found, nothing
        /// is sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendKey(Keys key)
        {
            IntPtr window = FindWindow(Dota2Plugin.Dota2Plugin.VALVE_CLASS_NAME, Dota2Plugin.Dota2Plugin.DOTA2_WINDOW_NAME);
            if (IsValidHandle(window, IntPtr.Zero))
            {
                SetForegroundWindow(window);
                keybd_event((byte)key, scanCodes[key], 0, 0);
                keybd_event((byte)key, scanCodes[key], 2, 0);
            }
        }

        /// <summary>
        /// Flags 32769 move the cursor to x, y in absolute coordinates, where the screen spans 0 to
        /// 65535 on each axis. Flags 2 and 4 then press and release the left button. No window is
        /// looked up first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClickMouse(int x, int y)
        {
            mouse_event(32769, x, y, 0, 0);
            mouse_event(2, 0, 0, 0, 0);
            mouse_event(4, 0, 0, 0, 0);
        }

        /// <summary>
        /// Holds the modifier, taps the key and then releases the modifier, with 50 ms pauses
        /// between steps (about 150 ms in total) so the receiver sees a chord. It returns without
        /// sending anything when the game window is missing, and unlike SendKey it does not bring
        /// that window to the front.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendKeyCombo(Keys modifier, Keys key)
        {
            IntPtr window = FindWindow(Dota2Plugin.Dota2Plugin.VALVE_CLASS_NAME, Dota2Plugin.Dota2Plugin.DOTA2_WINDOW_NAME);
            if (!IsValidHandle(window, IntPtr.Zero))
            {
                return;
            }

            keybd_event((byte)modifier, scanCodes[modifier], 0, 0);
            Sleep(50);
            keybd_event((byte)key, scanCodes[key], 0, 0);
            Sleep(50);
            keybd_event((byte)key, scanCodes[key], 2, 0);
            Sleep(50);
            keybd_event((byte)modifier, scanCodes[modifier], 2, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object PtrToStructure(IntPtr ptr, Type type)
        {
            return Marshal.PtrToStructure(ptr, type);
        }

        /// <summary>
        /// Compares against the caller's invalid value; every caller here passes IntPtr.Zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsValidHandle(IntPtr handle, IntPtr invalid)
        {
            return handle != invalid;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Process GetCurrentProcess()
        {
            return Process.GetCurrentProcess();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ProcessModule GetMainModule(Process process)
        {
            return process.MainModule;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetModuleName(ProcessModule module)
        {
            return module.ModuleName;
        }

        /// <summary>
        /// Throws InvalidCastException when obj does not implement IDisposable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object obj)
        {
            ((IDisposable)obj).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Sleep(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }

        /// <summary>
        /// Field order mirrors the native low-level keyboard record, so sequential layout lets
        /// PtrToStructure fill it field by field; only VkCode is read.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class KeyboardHookStruct
        {
            public int VkCode;

            public int ScanCode;

            public int Flags;

            public int Time;

            public int ExtraInfo;
        }

        [StructLayout(LayoutKind.Sequential)]
        public class MousePoint
        {
            public int X;

            public int Y;
        }

        /// <summary>
        /// Sequential layout keeps the fields in declared order, with the cursor position first.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class MouseHookStruct
        {
            public MousePoint Point;

            public int MouseData;

            public int Flags;

            public int Time;
        }
    }
}
