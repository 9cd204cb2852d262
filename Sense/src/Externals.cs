/*
 * Gathers user32 imports and constants used to send synthetic keystrokes and to find, show, raise
 * and message other top-level windows and their system menus. Everything is static, and callers
 * pass raw handles and buffers straight to the native functions.
 */
using System;
using System.Data.SqlServerCe;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;

namespace Sense
{
    public static class Externals
    {
        /// <summary>
        /// nCmdShow values passed to ShowWindow.
        /// </summary>
        public const int SW_MAXIMIZE = 3;
        public const int SW_MINIMIZED = 6;
        public const int SW_RESTORE = 9;

        /// <summary>
        /// Flag for RemoveMenu meaning nPosition is a zero-based item position rather than an item
        /// identifier.
        /// </summary>
        public const int MF_BYPOSITION = 1024;

        #region MainApp

        [DllImport("User32.dll")]
        public static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, uint dwExtraInfo);

        #endregion

        #region Switch Apps

        [DllImport("User32.dll")]
        public static extern IntPtr FindWindow(string lpClassName, String lpWindowName);

        [DllImport("User32.dll")]
        public static extern IntPtr GetWindow(IntPtr hWnd, uint uCmd);

        /// <summary>
        /// uCmd values for GetWindow.
        /// </summary>
        public enum GetWindow_Cmd : uint
        {
            GW_HWNDFIRST = 0,
            GW_HWNDLAST = 1,
            GW_HWNDNEXT = 2,
            GW_HWNDPREV = 3,
            GW_OWNER = 4,
            GW_CHILD = 5,
            GW_ENABLEDPOPUP = 6
        }

        /// <summary>
        /// Callback signature for EnumWindows; returning false stops the enumeration.
        /// </summary>
        public delegate bool CallBack(int hwnd, int lParam);

        [DllImport("User32.dll")]
        public static extern int EnumWindows(CallBack x, int y);

        /// <summary>
        /// Copies up to nMaxCount characters of the window's title into s, so s needs at least that
        /// capacity.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern void GetWindowText(IntPtr h, StringBuilder s, int nMaxCount);

        [DllImport("User32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int GetClassName(IntPtr hwnd, char[] windowClass, int maxText);

        [DllImport("User32.dll")]
        public static extern int SetForegroundWindow(IntPtr hWnd);

        [DllImport("User32.dll")]
        public static extern int ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("User32", EntryPoint = "RemoveMenu")]
        public static extern int RemoveMenu(IntPtr hMenu, int nPosition, int wFlags);

        [DllImport("User32", EntryPoint = "GetSystemMenu")]
        public static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("User32", EntryPoint = "GetMenuItemCount")]
        public static extern int GetMenuItemCount(IntPtr hWnd);

        [DllImport("User32.dll")]
        public static extern uint RegisterWindowMessage(string lpString);

        [DllImport("User32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("User32.dll")]
        public static extern IntPtr PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("User32.dll")]
        public static extern int BringWindowToTop(IntPtr hWnd);
        #endregion

        #region Keyboard

        /// <summary>
        /// Sends one event with the character's code as the key code; the cast to byte keeps only
        /// the low 8 bits, so 'A' goes out as 65.
        /// </summary>
        public static void SendKey(char character)
        {
            keybd_event((byte)character, 0, 0, 0);
        }

        #endregion
    }

}
