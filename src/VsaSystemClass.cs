/*
 * Exposes the COM system object, which is created from the CLSID in its Guid attribute, and the
 * runtime forwards its extern members to native code. No class interface is generated, so its
 * members are reached through the interfaces it implements, and events arrive through the named
 * source interface.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SyreTec
{
    [ComImport]
    [Guid("39F63E49-8B1F-11D3-A403-001083029AA3")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("SyreTec._ISystemEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class VsaSystemClass : VsaSystem, _ISystemEvents_Event, ISystem
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ClsIdFromProgId([In] [MarshalAs(UnmanagedType.BStr)] string sProgId);

        /// <summary>
        /// bStrong, like the other bool parameters here, crosses as a COM VARIANT_BOOL under
        /// default interop marshaling.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int RegisterActiveObject([In] [MarshalAs(UnmanagedType.IUnknown)] object pUnk, [In] [MarshalAs(UnmanagedType.BStr)] string sClsId, [In] bool bStrong);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RevokeActiveObject([In] int lHandle);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CoLockObjectExternal([In] [MarshalAs(UnmanagedType.IUnknown)] object pUnk, [In] bool bLock, [In] bool bRelease);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CoDisconnectObject([In] [MarshalAs(UnmanagedType.IUnknown)] object pUnk);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RegisterInRGT([In] [MarshalAs(UnmanagedType.IUnknown)] object pUnk, [In] short vsaApp);

        /// <summary>
        /// The get_ methods marked SpecialName are property getters that take arguments, which C#
        /// can only call as methods; vsaApp is a 16-bit value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern short get_AppCount([In] short vsaApp);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnregisterInRGT([In] short vsaApp);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RefreshRGT([In] short vsaApp);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern int get_AppPidAt([In] short index, [In] short vsaApp);

        /// <summary>
        /// The marshaler converts the returned BSTR to a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_FolderPath([In] int nFolder);
    }
}
