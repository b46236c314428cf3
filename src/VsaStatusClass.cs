/*
 * Exposes the COM status object, which is created from the CLSID in its Guid attribute. The
 * runtime forwards each extern member to the native object, and the named source interface
 * supplies its events.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SyreTec
{
    [ComImport]
    [Guid("955634E3-19FE-11D3-8966-080009EC5684")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("SyreTec._IStatusEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class VsaStatusClass : VsaStatus, _IStatusEvents_Event, IStatus, IStatusWriter
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [DispId(2)]
        public virtual extern object GetEventMask();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void DropEventMask([In] [MarshalAs(UnmanagedType.IUnknown)] object pMask);
        
        /// <summary>
        /// This is a property getter that takes an argument, so C# can only call it as a method,
        /// passing mSec.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(5)]
        public virtual extern int get_ConditionTimeout([In] int mSec);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ChangeStatusBits([In] int nSetBits, [In] int nClearBits);

        public virtual extern event _IStatusEvents_StatusChangedEventHandler StatusChanged;
    }
}
