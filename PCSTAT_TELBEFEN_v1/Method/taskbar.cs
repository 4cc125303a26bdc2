/*
 * Wraps three Win32 calls to control the taskbar. Each method looks up the Shell_TrayWnd window by
 * class name, then either sends it an appbar state message or changes its visibility. No handle is
 * kept between calls, so every call looks the window up again.
 */
using System;
using System.Runtime.InteropServices;

namespace PCSTAT_TELBEFEN_v1.Method
{
    /// <summary>
    /// Hides and shows the Windows taskbar (the Shell_TrayWnd window) and sets its appbar state.
    /// </summary>
    public class taskbar
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct APPBARDATA
        {
            public int cbSize;
            public IntPtr hWnd;
            public uint uCallbackMessage;
            public uint uEdge;
            public RECT rc;
            public IntPtr lParam;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        public enum AppBarStates
        {
            AutoHide = 0x01,
            AlwaysOnTop = 0x02
        }

        private const uint ABM_SETSTATE = 0x0000000A;
        private const int SW_HIDE = 0;
        private const int SW_SHOW = 1;

        [DllImport("shell32.dll")]
        private static extern IntPtr SHAppBarMessage(uint dwMessage, ref APPBARDATA pData);

        [DllImport("user32.dll")]
        private static extern int FindWindow(string className, string windowText);

        [DllImport("user32.dll")]
        private static extern int ShowWindow(int hwnd, int command);

        public void SetTaskbarState(AppBarStates option)
        {
            APPBARDATA msgData = new APPBARDATA();
            // SHAppBarMessage reads cbSize to learn the structure's size, so it must be set before
            // the call.
            msgData.cbSize = Marshal.SizeOf(msgData);
            msgData.hWnd = (IntPtr)FindWindow("Shell_TrayWnd", null);
            // The state flags travel in lParam; AutoHide and AlwaysOnTop are separate bits, so a
            // combined value carries both.
            msgData.lParam = (IntPtr)option;
            SHAppBarMessage(ABM_SETSTATE, ref msgData);
        }

        public void HideTaskbar()
        {
            ShowWindow(FindWindow("Shell_TrayWnd", ""), SW_HIDE);
        }

        public void ShowTaskbar()
        {
            ShowWindow(FindWindow("Shell_TrayWnd", ""), SW_SHOW);
        }
    }
}
