using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Privivio.Forms
{
    public class RichTextBoxEx : RichTextBox
    {
        public RichTextBoxEx()
            : base()
        { }

        public RichTextBoxEx(IContainer container)
        {
            container.Add(this);
        }

        #region WM_PRINTCLIENT

        /// <summary>
        /// Converts hundredths of an inch, the unit of PrintPageEventArgs bounds, to twips (1/1440
        /// inch), the unit FORMATRANGE expects; 100 hundredths (one inch) gives 1440.
        /// </summary>
        int HundredthInchToTwips(int hundredthInch)
        {
            return (int)(14.4 * hundredthInch);
        }

        #endregion WM_PRINTCLIENT

        #region ole/rtf

        /// <summary>
        /// https://msdn.microsoft.com/ru-ru/library/dn134010.aspx
        /// </summary>
        /// <remarks>
        /// When the method returns, Release is called. Otherwise you need to Release the object manually.
        /// </remarks>
        [Browsable(false)]
        public TextObjectModel.IRichEditOle RichEditOle
        {
            get
            {
                IntPtr ptr = IntPtr.Zero;

                try
                {
                    if (NativeMethods.SendMessage(this.Handle, NativeMethods.RichTextBox.EM_GETOLEINTERFACE, 0, out ptr) == 0)
                        return null;

                    // The cast yields null when the interface does not implement IRichEditOle.
                    return Marshal.GetObjectForIUnknown(ptr) as TextObjectModel.IRichEditOle;
                }
                finally
                {
                    // Releases the reference EM_GETOLEINTERFACE added; the runtime wrapper
                    // returned above keeps its own reference, so the pointer is released even on
                    // the early return.
                    if (ptr != IntPtr.Zero)
                        Marshal.Release(ptr);
                }
            }
        }

        /// <summary>
        /// https://msdn.microsoft.com/ru-ru/library/aa770301.aspx
        /// </summary>
        /// <remarks>
        /// When the method returns, Release is called. Otherwise you need to Release the object manually.
        /// </remarks>
        [Browsable(false)]
        public TextObjectModel.ITextDocument TextDocument
        {
            get
            {
                IntPtr ptr = IntPtr.Zero;

                try
                {
                    if (NativeMethods.SendMessage(this.Handle, NativeMethods.RichTextBox.EM_GETOLEINTERFACE, 0, out ptr) == 0)
                        return null;

                    // The same OLE interface is queried for ITextDocument; the cast yields null
                    // when it is not supported.
                    return Marshal.GetObjectForIUnknown(ptr) as TextObjectModel.ITextDocument;
                }
                finally
                {
                    if (ptr != IntPtr.Zero)
                        Marshal.Release(ptr);
                }
            }
        }

        #endregion

        #region printing

        #region EM_FORMATRANGE

        /// <summary>https://msdn.microsoft.com/en-us/library/bb787986.aspx</summary>
        public void PrintStart()
        {
        }

        /// <summary>https://msdn.microsoft.com/en-us/library/bb787919.aspx</summary>
        public void PrintEnd()
        {
            // A null lParam makes the control free its cached formatting information, so call this
            // once after the last page.
            NativeMethods.SendMessage(this.Handle, NativeMethods.RichTextBox.EM_FORMATRANGE, 0, IntPtr.Zero);
        }

        /// <summary>
        /// If the wParam parameter is nonzero, EM_FORMATRANGE will render text for the device passed in the hdc member of the FORMATRANGE structure.
        /// If wParam is zero, it will just measure the text, avoiding wasted time if it's not going to be displayed anyway.
        /// 
        /// https://msdn.microsoft.com/en-us/library/bb787919.aspx
        /// </summary>
        /// <param name="printPageEventArgs"></param>
        /// <param name="measureOnly">
        /// If true, the text is only measured; otherwise it is rendered for the device passed in the hdc member of the FORMATRANGE structure.
        /// </param>
        /// <param name="charFrom">Index of first character to be rendered</param>
        /// <param name="charTo">Index of last character to be rendered plus 1 for a total of (charTo - charFrom)</param>
        /// <returns>Index of last character that will fit on the page plus 1.</returns>
        public int PrintPage(PrintPageEventArgs printPageEventArgs, bool measureOnly, int charFrom, int charTo)
        {
            // Rectangles and the character range are filled in before marshalling, since the
            // native side only sees the copy made by StructureToPtr.
            FormatRange range = new FormatRange();
            IntPtr hdc = IntPtr.Zero;
            IntPtr lParam = IntPtr.Zero;
            int result = 0;

            try
            {
                // The HDC stays acquired until the finally block; Graphics must not be used for
                // drawing in between.
                hdc = printPageEventArgs.Graphics.GetHdc();

                range.charRange.charFrom = charFrom;
                range.charRange.charTo = charTo;
                range.hDC = hdc;
                // The same device serves for rendering and for measuring, so line breaks match the
                // printed output.
                range.hDCTarget = hdc;
                range.rectMargin = System.Drawing.Rectangle.FromLTRB(
                    HundredthInchToTwips(printPageEventArgs.MarginBounds.Left),
                    HundredthInchToTwips(printPageEventArgs.MarginBounds.Top),
                    HundredthInchToTwips(printPageEventArgs.MarginBounds.Right),
                    HundredthInchToTwips(printPageEventArgs.MarginBounds.Bottom)
                );
                range.rectPage = System.Drawing.Rectangle.FromLTRB(
                    HundredthInchToTwips(printPageEventArgs.PageBounds.Left),
                    HundredthInchToTwips(printPageEventArgs.PageBounds.Top),
                    HundredthInchToTwips(printPageEventArgs.PageBounds.Right),
                    HundredthInchToTwips(printPageEventArgs.PageBounds.Bottom)
                );

                // FreeCoTaskMem in the finally block accepts IntPtr.Zero, so a failure before this
                // allocation is still cleaned up.
                lParam = Marshal.AllocCoTaskMem(Marshal.SizeOf(range));
                Marshal.StructureToPtr(range, lParam, false);
                // wParam 0 only measures; nonzero renders. The result is the first character that
                // did not fit, to pass as charFrom for the next page.
                result = NativeMethods.SendMessage(this.Handle, NativeMethods.RichTextBox.EM_FORMATRANGE, measureOnly ? 0 : 1, lParam);
            }
            finally
            {
                Marshal.FreeCoTaskMem(lParam);
                printPageEventArgs.Graphics.ReleaseHdc(hdc);
            }

            return result;
        }

        #endregion

        #endregion
    }
}
