/*
 * Declares a dispatch event interface with one notification that carries two ints, and a delegate
 * with the same parameters for handlers of it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SyreTec
{
    [ComImport]
    [Guid("2B13356C-1DC9-11D3-8968-080009EC5684")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IMaskedEvents
    {
        /// <summary>
        /// Calls arrive through IDispatch by DispId 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [PreserveSig]
        [DispId(1)]
        void MaskedEvent([In] int newStatus, [In] int MaskedEvent);
    }

    [ComVisible(false)]
    public delegate void _IMaskedEvents_MaskedEventEventHandler([In] int newStatus, [In] int MaskedEvent);
}
