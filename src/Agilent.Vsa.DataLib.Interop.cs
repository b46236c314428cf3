/*
 * Declares COM interop types so that managed code can call an external analysis application's
 * components without any managed implementation. The interfaces and the two coclass wrappers bind
 * to existing COM types by GUID, and each InternalCall member is routed by the runtime to the COM
 * object. IVectorRedirector hands back VsaDataVector objects, and the enumerations supply the
 * integer codes these calls exchange.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SyreTec {
    /// <summary>
    /// Because this is an IUnknown-based interface, the order in which its methods are declared
    /// fixes their vtable slots, so reordering or inserting members would call the wrong native
    /// function.
    /// </summary>
    [ComImport, Guid("A7EFC929-2703-4352-B7E3-4E195F46F0A7"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IStateNotify {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void NotifyChanged([In, MarshalAs(UnmanagedType.BStr)] string key);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void NotifyRemoved([In, MarshalAs(UnmanagedType.BStr)] string key);
    }

    /// <summary>
    /// This is a dual interface, so the DispIds fix the dispatch identity of each member, separate
    /// from its vtable position.
    /// </summary>
    [ComImport, Guid("955634E2-19FE-11D3-8966-080009EC5684"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IStatus {
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetEventMask();
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DropEventMask([In, MarshalAs(UnmanagedType.IUnknown)] object pMask);
        /// <summary>
        /// The getter takes a parameter, so C# exposes it as a method that receives mSec rather
        /// than as a property.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        int get_ConditionTimeout([In] int mSec);
    }

    [ComImport, Guid("70DBBD94-1AD1-11D3-8966-080009EC5684"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IStatusWriter {
        /// <summary>
        /// Both masks are passed by value as 32-bit integers in one call, so setting and clearing
        /// bits happens in a single round trip.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ChangeStatusBits([In] int nSetBits, [In] int nClearBits);
    }

    [ComImport, Guid("39F63E4B-8B1F-11D3-A403-001083029AA3"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISystem {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ClsIdFromProgId([In, MarshalAs(UnmanagedType.BStr)] string sProgId);
        /// <summary>
        /// The returned int is the only handle that RevokeActiveObject accepts, so the caller must
        /// keep it to undo the registration; bool parameters marshal by default as 4-byte Win32
        /// BOOLs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int RegisterActiveObject([In, MarshalAs(UnmanagedType.IUnknown)] object pUnk, [In, MarshalAs(UnmanagedType.BStr)] string sClsId, [In] bool bStrong);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RevokeActiveObject([In] int lHandle);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CoLockObjectExternal([In, MarshalAs(UnmanagedType.IUnknown)] object pUnk, [In] bool bLock, [In] bool bRelease);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CoDisconnectObject([In, MarshalAs(UnmanagedType.IUnknown)] object pUnk);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RegisterInRGT([In, MarshalAs(UnmanagedType.IUnknown)] object pUnk, [In] short vsaApp);
        /// <summary>
        /// get_AppCount and get_AppPidAt take the same vsaApp selector, so a caller that walks the
        /// indexes should pass one value to both.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        short get_AppCount([In] short vsaApp);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UnregisterInRGT([In] short vsaApp);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RefreshRGT([In] short vsaApp);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        int get_AppPidAt([In] short index, [In] short vsaApp);
        /// <summary>
        /// The runtime copies the returned BSTR into a managed string.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_FolderPath([In] int nFolder);
    }

    [ComImport, Guid("E7427D98-F82A-11D2-8964-080009EC5684"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IVectorRedirector {
        /// <summary>
        /// DataVector returns the typed interface, while UnkDataVector and get_UnkDataVectorMaxPath
        /// return the same kind of object as a raw IUnknown.
        /// </summary>
        [DispId(0x60020000)]
        VsaDataVector DataVector { [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60020003)]
        object UnkDataVector { [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IUnknown)] get; }
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_UnkDataVectorMaxPath([In] short maxPath);
    }

    /// <summary>
    /// FCanCreate allows new to create the COM object from this GUID, and each extern virtual
    /// member forwards to it.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("7B374562-FFB9-45E8-A1CC-EABF6F149C1B"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class IVsaGuiEnumClass : _IVsaGuiEnum, IVsaGuiEnum {
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_EnumValues([In, MarshalAs(UnmanagedType.BStr)] string enumType);
    }

    /// <summary>
    /// The declaration order differs from the numeric order, and only the numbers cross the interop
    /// boundary; for example, mitToggle is 1.
    /// </summary>
    [Guid("6FFC4E07-22EE-4AA2-9866-4ED05411C595")]
    public enum MenuItemType {
        mitButton = 0,
        mitMenu = 2,
        mitSeparator = 4,
        mitStateMenu = 3,
        mitToggle = 1
    }

    public enum VsaChannelConfig {
        vsaChanConfig1 = 0,
        vsaChanConfig2 = 1,
        vsaChanConfig3 = 3,
        vsaChanConfig4 = 4,
        /// <summary>
        /// The value -1 lies outside the 0 to 5 range used by the other members.
        /// </summary>
        vsaChanConfigCustom = -1,
        vsaChanConfigIQ = 2,
        vsaChanConfigIQ2 = 5
    }

    public enum VsaDataDomain {
        vsaDomainAmp = 4,
        vsaDomainChannel = 3,
        vsaDomainFreq = 1,
        vsaDomainTime = 2,
        /// <summary>
        /// Zero is also default(VsaDataDomain), so an uninitialized field reads as Unknown.
        /// </summary>
        vsaDomainUnknown = 0
    }

    [ComImport, Guid("206A333F-74D6-4F5C-BDB0-641FB30E5FC2"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class IVsaStepEditClass : _IVsaStepEdit, IVsaStepEdit {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void KeyEditProperty([In, MarshalAs(UnmanagedType.IDispatch)] object sender, [In, MarshalAs(UnmanagedType.BStr)] string prop, [In] int iKey, [In] int iChan);
    }
}
