/*
 * Declares a dispatch event interface that reports a string key as changed or removed, plus one
 * delegate per notification with a matching string parameter.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SyreTec
{
    [ComImport]
    [Guid("EF112E80-9479-11D2-9B70-080009F9E9FD")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IStateEvents
    {
        /// <summary>
        /// Calls arrive through IDispatch, so the DispId values select the method, not member
        /// order; changing them breaks dispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [PreserveSig]
        [DispId(1)]
        void Changed([In] [MarshalAs(UnmanagedType.BStr)] string key);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [PreserveSig]
        [DispId(2)]
        void Removed([In] [MarshalAs(UnmanagedType.BStr)] string key);
    }

    [ComVisible(false)]
    public delegate void _IStateEvents_ChangedEventHandler([In] [MarshalAs(UnmanagedType.BStr)] string key);

    [ComVisible(false)]
    public delegate void _IStateEvents_RemovedEventHandler([In] [MarshalAs(UnmanagedType.BStr)] string key);
}
