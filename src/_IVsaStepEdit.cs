/*
 * Declares an IUnknown-based interface with one method that takes an IDispatch sender, a BSTR
 * property name and two ints, bound by vtable slot.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SyreTec
{
    [ComImport]
    [Guid("A08FA83D-0D2D-48CA-9628-0B34B1B3FC93")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _IVsaStepEdit
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void KeyEditProperty([In] [MarshalAs(UnmanagedType.IDispatch)] object sender, [In] [MarshalAs(UnmanagedType.BStr)] string prop, [In] int iKey, [In] int iChan);
    }
}
