// Stand-in for the OLE automation type library (stdole): the picture and font interfaces the
// ActiveX wrappers (007, 009) name in their signatures. Nothing here is called.
using System.Runtime.InteropServices;

namespace stdole
{
    [ComImport, Guid("7BF80981-BF32-101A-8BBB-00AA00300CAB"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPictureDisp
    {
    }

    [ComImport, Guid("BEF6E003-A874-101A-8BBA-00AA00300CAB"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IFontDisp
    {
    }

    [ComImport, Guid("7BF80981-BF32-101A-8BBB-00AA00300CAB")]
    public interface StdPicture : IPictureDisp
    {
    }
}
