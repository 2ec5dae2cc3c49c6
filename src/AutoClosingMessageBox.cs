using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;

namespace Integra_7Editor
{
    /// <summary>
    /// A message box that closes itself after a timeout. The box is found by its caption, so no
    /// other window with the same caption should be open at that moment.
    /// </summary>
    public static class AutoClosingMessageBox
    {
        private const uint WM_CLOSE = 0x0010;

        /// <summary>
        /// Shows the message box and returns when it is closed, by the user or after timeout ms.
        /// </summary>
        public static void Show(string text, string caption, int timeout)
        {
            using (new Timer(state => CloseMessageBox(caption), null, timeout, Timeout.Infinite))
            {
                MessageBox.Show(text, caption);
            }
        }

        private static void CloseMessageBox(string caption)
        {
            // "#32770" is the window class of a dialog box, which a message box is.
            IntPtr hWnd = FindWindow("#32770", caption);
            if (hWnd != IntPtr.Zero) SendMessage(hWnd, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
        }

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
    }
}
