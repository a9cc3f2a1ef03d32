/*
 * Declares interop types for a rich edit control's object model. These are enums of constant
 * values, the REOBJECT structure describing an embedded object, and the IRichEditOle COM interface
 * for counting, fetching, inserting and converting such objects. REOBJECT and the interface mirror
 * native layouts, so their field order and method order are significant.
 */
using System;
using System.Runtime.InteropServices;

namespace Privivio.Forms {
  namespace TextObjectModel {
    /// <summary>
    /// AlignJustify and AlignDecimal share the value 3, so converting 3 back to a name may give
    /// either.
    /// </summary>
    public enum AlignmentFlags {
      AlignLeft = 0, // Align text on the left (default)
      AlignCenter = 1, // Center text
      AlignRight = 2, // Align text on the right
      AlignJustify = 3, // Justify text
      AlignDecimal = 3, // Align on decimal point
      AlignBar = 4, // Not used
    }

    public enum AnimationFlags {
      NoAnimation = 0, // Remove animation
      LasVegasLights = 1, // Animate with Las Vegas lights
      BlinkingBackground = 2, // Blinking background
      SparkleText = 3, // Animate with sparkles
      MarchingBlackAnts = 4,
      MarchingRedAnts = 5,
      Shimmer = 6, // Shimmer animation
      WipeDown = 7, //  Use only TextAnimation.WipeDown
      WipeRight = 8, //  Use only TextAnimation.WipeRight
    }

    public enum CaseFlags {
      LowerCase = 0,
      UpperCase = 1,
      TitleCase = 2,
      SentenceCase = 4,
      ToggleCase = 5,
    }

    /// <summary>
    /// Formats use 1 to 4, modes are multiples of 16 from 16 to 80, and the share and paste options
    /// are higher single bits. One of each can therefore be combined with OR: FormatRTF |
    /// ModeOpenExisting is 49.
    /// </summary>
    public enum DocumentOpenSaveFlags {
      FormatRTF = 1,
      FormatText = 2,
      FormatHTML = 3,
      FormatWordDocument = 4,
      ModeCreateNew = 16,
      ModeCreateAlways = 32,
      ModeOpenExisting = 48,
      ModeOpenAlways = 64,
      ModeTruncateExisting = 80,
      ModeReadOnly = 256,
      ModeShareDenyRead = 512,
      ModeShareDenyWrite = 1024,
      ModePasteFile = 4096,
    }

    public enum FindDirectionFlags {
      Forward = 0x3FFFFFFF,
    }

    /// <summary>
    /// The values are separate bits, so they combine with OR: MatchWord | MatchCase is 6.
    /// </summary>
    public enum FingMatchFlags {
      MatchWord = 2, //Whole word must be matched 
      MatchCase = 4, //Match uppercase and lowercase 
      MatchPattern = 8, //Find pattern
    }

    /// <summary>
    /// True is -1 (all bits set), the value COM uses for a true boolean, rather than 1.
    /// </summary>
    public enum FormatFlags {
      False = 0, // Off 
      True = -1, // On 
      Toggle = -9999998, // Toggle 
      Undefined = -9999999, // No change in current state 
    }

    public enum LineSpacingFlags {
      LineSpaceSingle = 0,
      LineSpace1pt5 = 1,
      LineSpaceDouble = 2,
      LineSpaceAtLeast = 3,
      LineSpaceExactly = 4,
      LineSpaceMultiple = 5,
    }

    /// <summary>
    /// List kinds use the low values and punctuation styles use bits 16 and 17, so a kind and a
    /// style combine with OR: ListNumberAsArabic | ListPeriod is 0x20002.
    /// </summary>
    public enum ListTypeFlags {
      ListNone = 0,
      ListBullet = 1,
      ListNumberAsArabic = 2,
      ListNumberAsLCLetter = 3,
      ListNumberAsUCLetter = 4,
      ListNumberAsLCRoman = 5,
      ListNumberAsUCRoman = 6,
      ListNumberAsSequence = 7,
      ListParentheses = 0x10000,
      ListPeriod = 0x20000,
      ListPlain = 0x30000,
    }

    public enum ResetFlags {
      Undefined = -9999999,
      Default = -9999996,
      ApplyNow = 0,
      ApplyLater = 1,
      TrackParms = 2,
      CacheParms = 3,
    }

    public enum TabLeaderFlags {
      Spaces = 0,
      Dots = 1,
      Dashes = 2,
      Lines = 3,
    }

    public enum UnderlineFlags {
      None = 0,
      Single = 1,
      Words = 2,
      Double = 3,
      Dotted = 4,
      Dash = 5,
      DashDot = 6,
      DashDotDot = 7,
      Wave = 8,
      Thick = 9,
      Hair = 10,
    }

    /// <summary>
    /// Sequential layout matches the native structure field by field. The native side reads
    /// cbStruct as the structure's size, so callers set it to Marshal.SizeOf(typeof(REOBJECT))
    /// before GetObject or InsertObject.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct REOBJECT {
      public int cbStruct;
      public int cp;
      public Guid clsid;
      public IntPtr poleobj;
      public IntPtr pstg;
      public IntPtr polesite;
      /// <summary>
      /// Size holds two 32-bit ints, matching the native pair of LONG extents.
      /// </summary>
      public System.Drawing.Size sizel;
      public int dvaspect;
      public int dwFlags;
      public int dwUser;
    }

    /// <summary>
    /// Methods must stay in this order, because COM calls dispatch through the native vtable by
    /// position after the three IUnknown methods that InterfaceIsIUnknown supplies.
    /// </summary>
    [ComImport,
    Guid("00020D00-0000-0000-c000-000000000046"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRichEditOle {
      /// <summary>
      /// PreserveSig returns each HRESULT as an int instead of throwing, so callers must check for
      /// negative failure codes themselves.
      /// </summary>
      [PreserveSig]
      int GetClientSite(
          [MarshalAs(UnmanagedType.Interface)]
                                                                    out System.Runtime.InteropServices.ComTypes.IOleClientSite oleClientSite);

      [PreserveSig]
      int GetObjectCount();
      [PreserveSig]
      int GetLinkCount();

      [PreserveSig]
      int GetObject(
            [In]      int index,
            out       REOBJECT reObject,
            [In]      int flags);

      [PreserveSig]
      int InsertObject(
          [In]      ref REOBJECT reObject);

      [PreserveSig]
      int ConvertObject(
            [In]        int index,
            [In]        ref Guid clsidNew,
            [In, MarshalAs(UnmanagedType.LPStr)]
                      string userTypeNew);

      [PreserveSig]
      int ActivateAs(
            [In]      ref Guid clsid,
            [In]      ref Guid clsidAs);

      /// <summary>
      /// Both names are marshalled as ANSI strings (LPStr), one byte per character, as is
      /// ConvertObject's type name.
      /// </summary>
      [PreserveSig]
      int SetHostNames(
            [In, MarshalAs(UnmanagedType.LPStr)]
                      string lpstrContainerApp,
            [In, MarshalAs(UnmanagedType.LPStr)]
                      string lpstrContainerObj);

      [PreserveSig]
      int SetLinkAvailable(
            [In]      int index,
            [In]      bool available);

      [PreserveSig]
      int SetDvaspect(
            [In]      int index,
            [In]      int dvaspect);

      [PreserveSig]
      int HandsOffStorage(
            [In]      int index);

      [PreserveSig]
      int SaveCompleted(
            [In]      int index,
            [In,
             MarshalAs(UnmanagedType.Interface)]
                      System.Runtime.InteropServices.ComTypes.IStorage lpStorage);

      [PreserveSig]
      int InPlaceDeactivate();

      [PreserveSig]
      int ContextSensitiveHelp(
            [In]      bool enterMode);

      [PreserveSig]
      int GetClipboardData(
            [In]      ref CharRange charRange,
            [In]      int reco,
            [MarshalAs(UnmanagedType.Interface)]
                      out System.Runtime.InteropServices.ComTypes.IDataObject dataObject);

      [PreserveSig]
      int ImportDataObject(
            [In,
             MarshalAs(UnmanagedType.Interface)]
                      System.Runtime.InteropServices.ComTypes.IDataObject dataObject,
            [In]      short clipboardFormat,
            [In]      IntPtr hMetaPict);
    }
  }
}
