using System.Drawing;
using System.Runtime.InteropServices;

namespace Privivio.Forms {
  /// <summary>
  /// Sequential layout keeps the declared field order for native code.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public struct CharRange {
    public int charFrom;
    public int charTo;
  }

  /// <summary>
  /// Native code reads the fields by position, so order and sizes must not change.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public struct FormatRange {
    // HDC - logical device context to use for rendering
    public System.IntPtr hDC;
    // HDC - physical device context to use for rendering (determines quality) 
    public System.IntPtr hDCTarget;
    // Rectangle (in twips, thus the need for metafile, raster no use) that defines the printable area on the page
    public Rectangle rectMargin;
    // Rectangle (in twips, thus the need for metafile, raster no use) defining the entire area of the page, called by RTF?
    public Rectangle rectPage;
    // Range of characters to print
    public CharRange charRange;
  }
}
