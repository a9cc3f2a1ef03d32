using System;
using System.Runtime.InteropServices;

namespace Privivio.Forms.TextObjectModel
{
    /// <summary>
    /// The Text Object Model document. No member is called, so none is declared.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("8CC497C0-A1DF-11CE-8098-00AA0047BE5D")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    public interface ITextDocument
    {
    }
}
