/*
 * Declares the managed view of a native COM character-formatting object. It is a dual interface:
 * the runtime binds its members through the vtable in declaration order, or through IDispatch by
 * the DispId on each member. Callers get an instance from native code, then read or write
 * properties such as Bold or Size, and the runtime forwards each access as a COM call. No
 * formatting state is kept on the managed side. Enum-typed properties are marshaled as unsigned
 * 32-bit values, so their bits reach the native side unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace Privivio.Forms.TextObjectModel
{
    /// <summary>
    /// With ComImport and this Guid, the runtime never builds a managed implementation. Instead it
    /// casts native objects to this interface by querying for the identifier, so the Guid must
    /// match the native interface exactly.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("8CC497C3-A1DF-11CE-8098-00AA0047BE5D")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    public interface ITextFont
    {
        /// <summary>
        /// DispId 0 is the COM default-value member, so late-bound callers reach Duplicate without
        /// naming it. Being declared first also fixes its vtable slot, so no member may be
        /// reordered or inserted above it without shifting every later slot.
        /// </summary>
        [DispId(0)]
        ITextFont Duplicate { [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(0)] [param: MarshalAs(UnmanagedType.Interface)] set; }

        /// <summary>
        /// Without PreserveSig, the int is the native out-value, and a failing HRESULT is raised as
        /// a COMException rather than returned; the same holds for IsEqual and every other member
        /// here.
        /// </summary>
        [DispId(769)]
        int CanChange();

        [DispId(770)]
        int IsEqual([In, MarshalAs(UnmanagedType.Interface)] ITextFont font);

        [DispId(771)]
        void Reset([In, MarshalAs(UnmanagedType.U4)]  ResetFlags value);

        [DispId(772)]
        int Style { [DispId(772)] get; [DispId(772)] set; }

        [DispId(773)]
        FormatFlags AllCaps { [DispId(773)] [return: MarshalAs(UnmanagedType.U4)] get; [DispId(773)] [param: MarshalAs(UnmanagedType.U4)] set; }

        [DispId(774)]
        AnimationFlags Animation { [DispId(774)] [return: MarshalAs(UnmanagedType.U4)] get; [DispId(774)] [param: MarshalAs(UnmanagedType.U4)] set; }

        [DispId(775)]
        int BackColor { [DispId(775)] get; [DispId(775)] set; }

        [DispId(776)]
        FormatFlags Bold { [DispId(776)] [return: MarshalAs(UnmanagedType.U4)] get; [DispId(776)] [param: MarshalAs(UnmanagedType.U4)] set; }

        [DispId(777)]
        FormatFlags Emboss { [DispId(777)] [return: MarshalAs(UnmanagedType.U4)] get; [DispId(777)] [param: MarshalAs(UnmanagedType.U4)] set; }

        /// <summary>
        /// The ids run in hexadecimal steps: 777 is 0x309 and 784 is 0x310, so the jump between
        /// them is not a hole in the sequence.
        /// </summary>
        [DispId(784)]
        int ForeColor { [DispId(784)] get; [DispId(784)] set; }

        [DispId(785)]
        FormatFlags Hidden { [DispId(785)] [return: MarshalAs(UnmanagedType.U4)] get; [DispId(785)] [param: MarshalAs(UnmanagedType.U4)] set; }

        [DispId(786)]
        FormatFlags Engrave { [DispId(786)] [return: MarshalAs(UnmanagedType.U4)] get; [DispId(786)] [param: MarshalAs(UnmanagedType.U4)] set; }

        [DispId(787)]
        FormatFlags Italic { [DispId(787)] [return: MarshalAs(UnmanagedType.U4)] get; [DispId(787)] [param: MarshalAs(UnmanagedType.U4)] set; }

        [DispId(788)]
        float Kerning { [DispId(788)] get; [DispId(788)] set; }

        [DispId(789)]
        int LanguageID { [DispId(789)] get; [DispId(789)] set; }

        /// <summary>
        /// Name crosses the boundary as a BSTR, and the marshaler converts it to and from a managed
        /// string on each get and set.
        /// </summary>
        [DispId(790)]
        string Name { [DispId(790)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(790)] [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(791)]
        FormatFlags Outline { [DispId(791)] [return: MarshalAs(UnmanagedType.U4)] get; [DispId(791)] [param: MarshalAs(UnmanagedType.U4)] set; }

        [DispId(792)]
        float Position { [DispId(792)] get; [DispId(792)] set; }

        [DispId(793)]
        FormatFlags Protected { [DispId(793)] [return: MarshalAs(UnmanagedType.U4)] get; [DispId(793)] [param: MarshalAs(UnmanagedType.U4)] set; }

        [DispId(800)]
        FormatFlags Shadow { [DispId(800)] [return: MarshalAs(UnmanagedType.U4)] get; [DispId(800)] [param: MarshalAs(UnmanagedType.U4)] set; }

        [DispId(801)]
        float Size { [DispId(801)] get; [DispId(801)] set; }

        [DispId(802)]
        FormatFlags SmallCaps { [DispId(802)] [return: MarshalAs(UnmanagedType.U4)] get; [DispId(802)] [param: MarshalAs(UnmanagedType.U4)] set; }

        [DispId(803)]
        float Spacing { [DispId(803)] get; [DispId(803)] set; }

        [DispId(804)]
        FormatFlags StrikeThrough { [DispId(804)] [return: MarshalAs(UnmanagedType.U4)] get; [DispId(804)] [param: MarshalAs(UnmanagedType.U4)] set; }

        [DispId(805)]
        FormatFlags Subscript { [DispId(805)] [return: MarshalAs(UnmanagedType.U4)] get; [DispId(805)] [param: MarshalAs(UnmanagedType.U4)] set; }

        [DispId(806)]
        FormatFlags Superscript { [DispId(806)] [return: MarshalAs(UnmanagedType.U4)] get; [DispId(806)] [param: MarshalAs(UnmanagedType.U4)] set; }

        [DispId(807)]
        UnderlineFlags Underline { [DispId(807)] [return: MarshalAs(UnmanagedType.U4)] get; [DispId(807)] [param: MarshalAs(UnmanagedType.U4)] set; }

        [DispId(808)]
        int Weight { [DispId(808)] get; [DispId(808)] set; }
    }
}
