using System;
using System.Runtime.InteropServices;

namespace Privivio.Forms
{
    /// <summary>
    /// user32's SendMessage in the two forms RichTextBoxEx sends, and the rich edit messages.
    /// </summary>
    internal static class NativeMethods
    {
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, out IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, IntPtr lParam);

        public static class RichTextBox
        {
            private const int WM_USER = 0x0400;

            public const int EM_FORMATRANGE = WM_USER + 57;
            public const int EM_GETOLEINTERFACE = WM_USER + 60;
        }
    }
}
