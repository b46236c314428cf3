/*
 * Declares an IUnknown-based interface with one getter that takes a type name as a BSTR and
 * returns a VARIANT as an object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SyreTec
{
    [ComImport]
    [Guid("BBE3CCE0-4CE1-4E4E-B4B3-8188078EF345")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _IVsaGuiEnum
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [SpecialName]
        object get_EnumValues([In] [MarshalAs(UnmanagedType.BStr)] string enumType);
    }
}
