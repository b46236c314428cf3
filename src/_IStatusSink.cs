/*
 * Declares an IUnknown-based COM interface of five methods on int values, one of which returns a
 * bool.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SyreTec
{
    [ComImport]
    [Guid("3C6A81E0-1DDC-11D3-8968-080009EC5684")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _IStatusSink
    {
        /// <summary>
        /// Calls are bound by vtable slot, so these members must keep this order; reordering them
        /// would call the wrong native method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void newStatus([In] int newVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Initialize([In] int val);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddNewStatus([In] int newVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void FireNewStatus();

        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsAddNewStatus([In] int newVal);
    }
}
