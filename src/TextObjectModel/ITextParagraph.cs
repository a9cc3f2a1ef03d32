/*
 * Declares the managed view of a native COM paragraph-formatting object, bound the same way as the
 * character interface: early-bound calls use vtable slots in declaration order, and IDispatch
 * calls use the DispIds. Some values can be read as separate properties but can only be written in
 * groups. The three indents are written through SetIndents, and the spacing rule with its amount
 * through SetLineSpacing. Tab stops are handled by methods rather than properties: they are keyed
 * by position when added or deleted, and by index when read back.
 */
using System;
using System.Runtime.InteropServices;

namespace Privivio.Forms.TextObjectModel
{
    /// <summary>
    /// This Guid differs from the character interface's only in its first group, so when attributes
    /// are copied between the two declarations, each identifier must be kept exact.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("8CC497C4-A1DF-11CE-8098-00AA0047BE5D")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    public interface ITextParagraph
    {
        [DispId(0)]
        ITextParagraph Duplicate { [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(0)] [param: MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(1025)]
        int CanChange();

        [DispId(1026)]
        int IsEqual([In, MarshalAs(UnmanagedType.Interface)] ITextParagraph textParagraph);

        [DispId(1027)]
        void Reset([In, MarshalAs(UnmanagedType.U4)] ResetFlags value);

        [DispId(1028)]
        int Style { [DispId(1028)] get; [DispId(1028)] set; }

        [DispId(1029)]
        AlignmentFlags Alignment { [DispId(1029)] [return: MarshalAs(UnmanagedType.U4)] get; [DispId(1029)] [param: MarshalAs(UnmanagedType.U4)] set; }

        [DispId(1030)]
        FormatFlags Hyphenation { [DispId(1030)] [return: MarshalAs(UnmanagedType.U4)] get; [DispId(1030)] [param: MarshalAs(UnmanagedType.U4)] set; }

        /// <summary>
        /// Only a getter is declared, so this value can change only through SetIndents, which also
        /// takes LeftIndent and RightIndent.
        /// </summary>
        [DispId(1031)]
        float FirstLineIndent { [DispId(1031)] get; }

        [DispId(1032)]
        FormatFlags KeepTogether { [DispId(1032)] [return: MarshalAs(UnmanagedType.U4)] get; [DispId(1032)] [param: MarshalAs(UnmanagedType.U4)] set; }

        [DispId(1033)]
        FormatFlags KeepWithNext { [DispId(1033)] [return: MarshalAs(UnmanagedType.U4)] get; [DispId(1033)] [param: MarshalAs(UnmanagedType.U4)] set; }

        /// <summary>
        /// 1040 is 0x410, following 1033 at 0x409; the same hex stepping gives 1056 for 0x420 and
        /// 1072 for 0x430.
        /// </summary>
        [DispId(1040)]
        float LeftIndent { [DispId(1040)] get; }

        [DispId(1041)]
        float LineSpacing { [DispId(1041)] get; }

        [DispId(1042)]
        LineSpacingFlags LineSpacingRule { [DispId(1042)] [return: MarshalAs(UnmanagedType.U4)] get; }

        [DispId(1043)]
        AlignmentFlags ListAlignment { [DispId(1043)] [return: MarshalAs(UnmanagedType.U4)] get; [DispId(1043)] [param: MarshalAs(UnmanagedType.U4)] set; }

        [DispId(1044)]
        int ListLevelIndex { [DispId(1044)] get; [DispId(1044)] set; }

        [DispId(1045)]
        int ListStart { [DispId(1045)] get; [DispId(1045)] set; }

        [DispId(1046)]
        float ListTab { [DispId(1046)] get; [DispId(1046)] set; }

        [DispId(1047)]
        ListTypeFlags ListType { [DispId(1047)] [return: MarshalAs(UnmanagedType.U4)] get; [DispId(1047)] [param: MarshalAs(UnmanagedType.U4)] set; }

        [DispId(1048)]
        FormatFlags NoLineNumber { [DispId(1048)] [return: MarshalAs(UnmanagedType.U4)] get; [DispId(1048)] [param: MarshalAs(UnmanagedType.U4)] set; }

        [DispId(1049)]
        FormatFlags PageBreakBefore { [DispId(1049)] [return: MarshalAs(UnmanagedType.U4)] get; [DispId(1049)] [param: MarshalAs(UnmanagedType.U4)] set; }

        [DispId(1056)]
        float RightIndent { [DispId(1056)] get; [DispId(1056)] set; }

        /// <summary>
        /// Takes all three indents in one call. RightIndent also has its own setter, but the
        /// first-line and left values can be written only here.
        /// </summary>
        [DispId(1057)]
        void SetIndents([In] float StartIndent, [In] float LeftIndent, [In] float RightIndent);

        /// <summary>
        /// Sets the rule and the amount together, because LineSpacing and LineSpacingRule expose
        /// getters only.
        /// </summary>
        [DispId(1058)]
        void SetLineSpacing([In, MarshalAs(UnmanagedType.U4)] LineSpacingFlags LineSpacingRule, [In] float LineSpacing);

        [DispId(1059)]
        float SpaceAfter { [DispId(1059)] get; [DispId(1059)] set; }

        [DispId(1060)]
        float SpaceBefore { [DispId(1060)] get; [DispId(1060)] set; }

        [DispId(1061)]
        FormatFlags WidowControl { [DispId(1061)] [return: MarshalAs(UnmanagedType.U4)] get; [DispId(1061)] [param: MarshalAs(UnmanagedType.U4)] set; }

        [DispId(1062)]
        int TabCount { [DispId(1062)] get; }

        /// <summary>
        /// The alignment and leader enums are marshaled as unsigned 32-bit values, like the
        /// enum-typed properties above.
        /// </summary>
        [DispId(1063)]
        void AddTab([In] float position, [In, MarshalAs(UnmanagedType.U4)] AlignmentFlags alignment, [In, MarshalAs(UnmanagedType.U4)] TabLeaderFlags leader);

        [DispId(1064)]
        void ClearAllTabs();

        [DispId(1065)]
        void DeleteTab([In] float position);

        /// <summary>
        /// Tabs are read back by index, with one out parameter for each part of the stop. DeleteTab
        /// and AddTab instead identify a stop by its position value, so a caller that enumerates
        /// and then deletes must pass the returned position, not the index.
        /// </summary>
        [DispId(1072)]
        void GetTab([In] int index, out float position, [MarshalAs(UnmanagedType.U4)] out AlignmentFlags alignment, [MarshalAs(UnmanagedType.U4)] out TabLeaderFlags leader);
    }
}
