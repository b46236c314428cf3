/*
 * Declares a dispatch event interface with one int status notification, and a delegate of the same
 * shape for handlers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SyreTec
{
    [ComImport]
    [Guid("3B2ED87E-1A96-11D3-8966-080009EC5684")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IStatusEvents
    {
        /// <summary>
        /// Calls arrive through IDispatch by DispId 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [PreserveSig]
        [DispId(1)]
        void StatusChanged([In] int newStatus);
    }

    [ComVisible(false)]
    public delegate void _IStatusEvents_StatusChangedEventHandler([In] int newStatus);
}
