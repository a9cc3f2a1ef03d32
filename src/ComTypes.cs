namespace System.Runtime.InteropServices.ComTypes {
  /// <summary>
  /// OLE interfaces that IRichEditOle names and .NET does not declare here. No member is called,
  /// so none is declared.
  /// </summary>
  [ComImport,
  Guid("00000118-0000-0000-C000-000000000046"),
  InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IOleClientSite {
  }

  [ComImport,
  Guid("0000000B-0000-0000-C000-000000000046"),
  InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IStorage {
  }
}
