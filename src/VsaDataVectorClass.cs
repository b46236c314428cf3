/*
 * Exposes a COM object to managed code: `new VsaDataVectorClass()` makes the runtime create the
 * COM object from the class GUID and wrap it, and each extern InternalCall member forwards its
 * call through that wrapper. The class has no managed fields, so all sample data, scan history and
 * item flags live in the COM object. Arguments cross as COM types: strings as BSTR, object
 * parameters as VARIANT, vectors and states as interface pointers, and bool as VARIANT_BOOL. A
 * declared return value is the COM method's retval, and a failing HRESULT is raised as an
 * exception instead of being returned.
 */
namespace SyreTec
{

    /// <summary>
    /// ComImport with this GUID and the FCanCreate flag lets `new` create the COM object instead of
    /// a managed one. ClassInterfaceType.None means no class interface is generated, so COM clients
    /// reach the object only through the five listed interfaces. Public members satisfy those
    /// interfaces implicitly wherever names and signatures match, and the two IVectorRedirector
    /// properties satisfy theirs explicitly. The wrapper keeps the COM object alive until it is
    /// collected or released through Marshal.ReleaseComObject.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("B65BD719-678D-11D2-9B5C-080009F9E9FD")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class VsaDataVectorClass : IDataVector, VsaDataVector, IMultiVector, IVectorRedirector, IState
    {

        /// <summary>
        /// iDataType crosses as a 16-bit integer, nPoints as a 32-bit integer and bComplex as a
        /// VARIANT_BOOL. No managed code checks them first, so a negative or oversized nPoints
        /// reaches the COM object unchanged and any rejection comes back as an exception. DataSet
        /// and DataSetNoRealloc take the same three arguments in the same order, so a caller can
        /// switch between the three calls without rebuilding its arguments.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DataAllocate([global::System.Runtime.InteropServices.InAttribute()] short iDataType, [global::System.Runtime.InteropServices.InAttribute()] int nPoints, [global::System.Runtime.InteropServices.InAttribute()] bool bComplex);

        /// <summary>
        /// Has no arguments and no retval, so success is visible only as the absence of an
        /// exception. The caller gets no count or flag back that says what was released.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DataFree();

        /// <summary>
        /// The target vector crosses as a VsaDataVector interface pointer. If the target is itself
        /// a COM-backed wrapper, its own pointer is passed; a managed implementation is handed over
        /// through a COM callable wrapper. This overload shares its name with CopyTo(IState), and
        /// C# picks between them by the static type of the argument.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CopyTo([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::SyreTec.VsaDataVector oVect);
        
        /// <summary>
        /// Takes the same type code, point count and complex flag as DataAllocate. Out-of-range
        /// values are not checked here and are handed to the COM object as they are.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DataSet([global::System.Runtime.InteropServices.InAttribute()] short iDataType, [global::System.Runtime.InteropServices.InAttribute()] int nPoints, [global::System.Runtime.InteropServices.InAttribute()] bool bComplex);
        
        /// <summary>
        /// Same signature as DataSet, so a call can move between the two without any change to its
        /// arguments. Any difference in how storage is handled is decided inside the COM object,
        /// not in this wrapper.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DataSetNoRealloc([global::System.Runtime.InteropServices.InAttribute()] short iDataType, [global::System.Runtime.InteropServices.InAttribute()] int nPoints, [global::System.Runtime.InteropServices.InAttribute()] bool bComplex);
        
        /// <summary>
        /// The int result is the COM method's retval, not the HRESULT. The HRESULT has already been
        /// turned into an exception if it reported failure. bLock crosses as a VARIANT_BOOL.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int DebugLock([global::System.Runtime.InteropServices.InAttribute()] bool bLock);

        /// <summary>
        /// Unlike DataSet, only the complex flag is passed, with no type code or point count.
        /// Anything else the alternate buffer needs must therefore already be known to the COM
        /// object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AltDataSet([global::System.Runtime.InteropServices.InAttribute()] bool bComplex);
        
        /// <summary>
        /// Takes only the complex flag, the same single argument as AltDataSet. The two calls are
        /// interchangeable at the call site.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AltDataAlloc([global::System.Runtime.InteropServices.InAttribute()] bool bComplex);

        
        /// <summary>
        /// Marshals its target the same way as CopyTo(VsaDataVector), as a VsaDataVector interface
        /// pointer. It has no overload, so passing a VsaDataVectorClass instance here needs no
        /// cast.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AltCopyTo([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::SyreTec.VsaDataVector oVect);

        /// <summary>
        /// Has no arguments and no retval, like DataFree. A failure is seen only as an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AltDataFree();
        
        /// <summary>
        /// This overload has no arguments. UnaccessPointer(string) further down takes a key, and C#
        /// selects between the two by argument count alone.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UnaccessPointer();
        
        /// <summary>
        /// dstData is marked In only and is converted to a VARIANT; a managed array inside it goes
        /// as a SAFEARRAY. iDataType is the 16-bit type code, and srcIndex and length are 32-bit
        /// integers. No managed code checks their range.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetDataCopy([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object dstData, [global::System.Runtime.InteropServices.InAttribute()] short iDataType, [global::System.Runtime.InteropServices.InAttribute()] int srcIndex, [global::System.Runtime.InteropServices.InAttribute()] int length);
        
        /// <summary>
        /// Mirrors GetDataCopy but adds dstSize as a fifth 32-bit argument after dstIndex and
        /// length. srcData crosses as a VARIANT, and the three integers are passed on unchecked.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetDataCopy([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object srcData, [global::System.Runtime.InteropServices.InAttribute()] short iDataType, [global::System.Runtime.InteropServices.InAttribute()] int dstIndex, [global::System.Runtime.InteropServices.InAttribute()] int length, [global::System.Runtime.InteropServices.InAttribute()] int dstSize);

        /// <summary>
        /// Has no arguments, so what gets recorded is decided entirely by the COM object's current
        /// state. Each call is a separate COM round trip.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PushScan();

        /// <summary>
        /// Has no arguments and no retval. The caller cannot learn from the call how many scans
        /// were dropped.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ClearScans();

        /// <summary>
        /// Flagged as a property accessor; because C# has no indexed properties, callers invoke it
        /// by this full name. The VARIANT result arrives as an object whose runtime type must be
        /// checked. An empty VARIANT becomes null, and a SAFEARRAY becomes a managed array.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get_AltDataAtScan([global::System.Runtime.InteropServices.InAttribute()] int iScan);
        
        /// <summary>
        /// Maps an id to a scan index through the COM object. Both the argument and the retval are
        /// 32-bit integers.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern int get_ScanAtId([global::System.Runtime.InteropServices.InAttribute()] int iScanId);
        
        /// <summary>
        /// nScans crosses as a 32-bit integer with no check in managed code. A zero or negative
        /// count is handed to the COM object as is.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AddAllocScans([global::System.Runtime.InteropServices.InAttribute()] int nScans);
        
        /// <summary>
        /// Read side of the TimeAtScan pair, indexed by iScan. The double is returned as the COM
        /// method's retval.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern double get_TimeAtScan([global::System.Runtime.InteropServices.InAttribute()] int iScan);

        /// <summary>
        /// Write side of the TimeAtScan pair. pVal is the value being stored, following the
        /// accessor convention in which the value comes last after the index.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_TimeAtScan([global::System.Runtime.InteropServices.InAttribute()] int iScan, [global::System.Runtime.InteropServices.InAttribute()] double pVal);

        /// <summary>
        /// Takes a start scan and a scan count, both 32-bit, and returns the double retval from the
        /// COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern double get_DurationScans([global::System.Runtime.InteropServices.InAttribute()] int iScan, [global::System.Runtime.InteropServices.InAttribute()] int nScans);

        /// <summary>
        /// The inverse lookup to get_TimeAtScan, taking a double time and returning an int scan
        /// index. How a time that falls between scans is matched is decided by the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern int get_ScanAtTime([global::System.Runtime.InteropServices.InAttribute()] double dTime);
        /// <summary>
        /// Like get_AltDataAtScan but with a 16-bit type code as well. The VARIANT result must be
        /// checked for its runtime type before use.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get_DataCopyAtScanAs([global::System.Runtime.InteropServices.InAttribute()] int iScan, [global::System.Runtime.InteropServices.InAttribute()] short iDataType);
        
        /// <summary>
        /// Marked both In and Out, so dDuration's current value is sent to the COM object and
        /// whatever it writes back replaces the caller's variable. The int retval is returned
        /// separately. For example, a caller passing 2.5 may get a different number in dDuration
        /// after the call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int ScanAtDuration([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] ref double dDuration, [global::System.Runtime.InteropServices.InAttribute()] int iScan, [global::System.Runtime.InteropServices.InAttribute()] int nMaxScans);

        /// <summary>
        /// Explicit interface implementation, so this property is reachable only through a
        /// reference typed as IVectorRedirector, not through VsaDataVectorClass directly.
        /// </summary>
        extern global::SyreTec.VsaDataVector global::SyreTec.IVectorRedirector.DataVector
        {
            // The returned pointer is wrapped as a VsaDataVector; it can be another COM object,
            // not necessarily this one.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Also explicit, so it is readable only through an IVectorRedirector reference. It returns
        /// the same kind of result as DataVector but as an untyped object.
        /// </summary>
        extern object global::SyreTec.IVectorRedirector.UnkDataVector
        {
            // Marshalled as IUnknown, so the caller receives a plain wrapper object. Casting it to
            // an interface makes the runtime call QueryInterface, and an unsupported interface
            // throws InvalidCastException.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
        }


        /// <summary>
        /// A public accessor with a 16-bit maxPath argument that returns an IUnknown wrapper.
        /// Unlike the explicit UnkDataVector property, it can be called on the class directly.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object get_UnkDataVectorMaxPath([global::System.Runtime.InteropServices.InAttribute()] short maxPath);

        /// <summary>
        /// The key crosses as a BSTR, and a null string becomes a null BSTR. Whether an unknown key
        /// is ignored or fails is up to the COM object; a failure would surface as an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Remove([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key);

        /// <summary>
        /// Has no arguments and no retval. Item removal is carried out entirely in the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAll();

        /// <summary>
        /// Returns the COM VARIANT_BOOL retval as a bool. IsExistsHere has the identical signature,
        /// and the difference between the two checks is defined by the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Exists([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key);

        /// <summary>
        /// Returns a VARIANT, typically converted to a managed array when the COM side hands back a
        /// SAFEARRAY. Check the runtime type before casting.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object Keys();

        /// <summary>
        /// Same marshalling as Keys. Element types inside the result depend on what each item
        /// holds.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object Items();

        /// <summary>
        /// Overload of CopyTo(VsaDataVector). VsaDataVectorClass implements both VsaDataVector and
        /// IState, so passing an instance of it matches both overloads and C# reports an ambiguous
        /// call. Cast the argument to IState or VsaDataVector to pick one.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CopyTo([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::SyreTec.IState toState);

        /// <summary>
        /// Read side of the per-key Mark flag, returned as a bool converted from VARIANT_BOOL.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern bool get_Mark([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key);

        /// <summary>
        /// Write side of the Mark flag for a key. pVal is the flag being stored.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_Mark([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key, [global::System.Runtime.InteropServices.InAttribute()] bool pVal);

        /// <summary>
        /// Passes the mark flag and the value together in one COM call. newVal becomes a VARIANT,
        /// so an int is stored as VT_I4, a double as VT_R8, a string as a BSTR and an array as a
        /// SAFEARRAY.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetMarkItem([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key, [global::System.Runtime.InteropServices.InAttribute()] bool newMark, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object newVal);

        /// <summary>
        /// Both out parameters are filled from the COM outputs. If the call throws, their values
        /// must not be used. pVal comes back as an object converted from a VARIANT.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetMarkItem([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key, out bool pMark, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object pVal);

        /// <summary>
        /// bMark selects which items are copied by their mark flag. toState crosses as an IState
        /// interface pointer; a VsaDataVectorClass instance qualifies without a cast.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CopyMarkTo([global::System.Runtime.InteropServices.InAttribute()] bool bMark, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::SyreTec.IState toState);

        /// <summary>
        /// The bMark argument filters the key list by mark flag. The result is a VARIANT converted
        /// to an object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object MarkKeys([global::System.Runtime.InteropServices.InAttribute()] bool bMark);

        /// <summary>
        /// The count is the COM retval for items whose mark equals bMark. It can be compared with
        /// the length of the MarkKeys result for the same flag.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern int get_MarkCount([global::System.Runtime.InteropServices.InAttribute()] bool bMark);
        
        /// <summary>
        /// Same filter as MarkKeys, but returns item values instead of keys.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object MarkItems([global::System.Runtime.InteropServices.InAttribute()] bool bMark);

        /// <summary>
        /// Removes items selected by their mark flag. bMark is the only argument.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveMarkAll([global::System.Runtime.InteropServices.InAttribute()] bool bMark);

        /// <summary>
        /// Typed getter: the key and a double defVal are both sent to the COM object, and which
        /// value comes back when the key is absent is decided there. Each typed getter below
        /// follows this pattern with its own type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern double get_DblItem([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key, [global::System.Runtime.InteropServices.InAttribute()] double defVal);

        /// <summary>
        /// The float variant of the typed getter, with a single-precision defVal.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern float get_FltItem([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key, [global::System.Runtime.InteropServices.InAttribute()] float defVal);

        /// <summary>
        /// COM's 32-bit long maps to C# int here, so a stored value outside the int range cannot
        /// come back through this getter unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern int get_LongItem([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key, [global::System.Runtime.InteropServices.InAttribute()] int defVal);

        /// <summary>
        /// The 16-bit variant, with a short default.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern short get_ShrtItem([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key, [global::System.Runtime.InteropServices.InAttribute()] short defVal);

        /// <summary>
        /// Both defVal and the result cross as IUnknown. A managed defVal is wrapped for COM, and
        /// the result must be cast to the interface the caller needs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object get_UnkItem([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object defVal);

        /// <summary>
        /// Both the default and the result cross as VARIANT_BOOL.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern bool get_BoolItem([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key, [global::System.Runtime.InteropServices.InAttribute()] bool defVal);

        /// <summary>
        /// Both the default and the result cross as BSTR. A null defVal becomes a null BSTR.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_StrItem([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string defVal);

        /// <summary>
        /// Takes one key and returns nothing. The caller receives no confirmation beyond the
        /// absence of an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Changed([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key);

        /// <summary>
        /// The bool result is the COM retval, not an echo of the argument. The caller can hold on
        /// to it, for example to restore the earlier setting.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SetEnableChanged([global::System.Runtime.InteropServices.InAttribute()] bool bEnableChanged);

        /// <summary>
        /// Same shape as SetEnableChanged: it passes a VARIANT_BOOL and returns a bool retval.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SetEnableRemoved([global::System.Runtime.InteropServices.InAttribute()] bool bEnableRemoved);

        /// <summary>
        /// Takes one key and returns nothing, with the same signature as Changed.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Removed([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key);

        /// <summary>
        /// The int is whatever the COM method reports as its retval. It is separate from the
        /// wrapper's own reference handling, which is managed through Marshal.ReleaseComObject.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int GetRefCount();


        /// <summary>
        /// Returns a VARIANT for the key. The result arrives as an object, possibly a managed array
        /// converted from a SAFEARRAY.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get_ItemArrayRef([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key);

        /// <summary>
        /// Read side of the Change flag for sKey.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern bool get_Change([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sKey);
        
        /// <summary>
        /// Write side of the Change flag. pVal is the flag.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_Change([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sKey, [global::System.Runtime.InteropServices.InAttribute()] bool pVal);

        /// <summary>
        /// vInKeys crosses as a VARIANT, so a managed string[] is sent as a SAFEARRAY of BSTR. The
        /// result is another VARIANT whose runtime type must be checked.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get_ChangeInKeys([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vInKeys);
        
        /// <summary>
        /// From here on, the _subkey members address an item by three arguments: key, sSubKey and a
        /// 32-bit index. This getter returns the addressed value as a VARIANT.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get_Item_subkey([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sSubKey, [global::System.Runtime.InteropServices.InAttribute()] int index);
        
        /// <summary>
        /// Setter partner of get_Item_subkey, taking the same key, sSubKey and index followed by
        /// the value as a VARIANT.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_Item_subkey([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sSubKey, [global::System.Runtime.InteropServices.InAttribute()] int index, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object pVal);

        /// <summary>
        /// Typed string getter on the subkey triple, with the BSTR defVal coming last.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_StrItem_subkey([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sSubKey, [global::System.Runtime.InteropServices.InAttribute()] int index, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string defVal);

        /// <summary>
        /// Typed bool getter on the subkey triple. The default and the result cross as
        /// VARIANT_BOOL.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern bool get_BoolItem_subkey([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sSubKey, [global::System.Runtime.InteropServices.InAttribute()] int index, [global::System.Runtime.InteropServices.InAttribute()] bool defVal);

        /// <summary>
        /// Typed IUnknown getter on the subkey triple. The result must be cast to the interface the
        /// caller needs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object get_UnkItem_subkey([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sSubKey, [global::System.Runtime.InteropServices.InAttribute()] int index, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object defVal);

        /// <summary>
        /// Typed 16-bit getter on the subkey triple.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern short get_ShrtItem_subkey([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sSubKey, [global::System.Runtime.InteropServices.InAttribute()] int index, [global::System.Runtime.InteropServices.InAttribute()] short defVal);

        /// <summary>
        /// Typed 32-bit getter on the subkey triple. As with get_LongItem, COM's long maps to C#
        /// int.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern int get_LongItem_subkey([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sSubKey, [global::System.Runtime.InteropServices.InAttribute()] int index, [global::System.Runtime.InteropServices.InAttribute()] int defVal);

        /// <summary>
        /// Typed single-precision getter on the subkey triple.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern float get_FltItem_subkey([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sSubKey, [global::System.Runtime.InteropServices.InAttribute()] int index, [global::System.Runtime.InteropServices.InAttribute()] float defVal);

        /// <summary>
        /// Typed double getter on the subkey triple.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern double get_DblItem_subkey([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sSubKey, [global::System.Runtime.InteropServices.InAttribute()] int index, [global::System.Runtime.InteropServices.InAttribute()] double defVal);

        /// <summary>
        /// The subkey form of SetMarkItem: after the triple, it sends the mark and the VARIANT
        /// value in one call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetMarkItem_subkey([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sSubKey, [global::System.Runtime.InteropServices.InAttribute()] int index, [global::System.Runtime.InteropServices.InAttribute()] bool newMark, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object newVal);

        /// <summary>
        /// The subkey form of GetMarkItem. Both outputs are valid only when the call returns
        /// without an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetMarkItem_subkey([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sSubKey, [global::System.Runtime.InteropServices.InAttribute()] int index, out bool pMark, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object pVal);

        /// <summary>
        /// Reads the Change flag for the item addressed by the subkey triple.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern bool get_Change_subkey([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sSubKey, [global::System.Runtime.InteropServices.InAttribute()] int index);

        /// <summary>
        /// Writes the Change flag for the subkey triple. The flag comes last.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_Change_subkey([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sSubKey, [global::System.Runtime.InteropServices.InAttribute()] int index, [global::System.Runtime.InteropServices.InAttribute()] bool pVal);

        /// <summary>
        /// Read side of the per-key Enable flag.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern bool get_Enable([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sKey);

        /// <summary>
        /// Write side of the Enable flag. pVal is the new flag.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_Enable([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sKey, [global::System.Runtime.InteropServices.InAttribute()] bool pVal);

        /// <summary>
        /// Sends the mark flag, the enable flag and the VARIANT value in one call. The two bools
        /// are distinct arguments and are easily swapped at a call site.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetMarkEnableItem([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key, [global::System.Runtime.InteropServices.InAttribute()] bool newMark, [global::System.Runtime.InteropServices.InAttribute()] bool newEnable, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object newVal);

        /// <summary>
        /// Read side of the per-key flag exposed under the name Set.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern bool get_Set([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sKey);

        /// <summary>
        /// Write side of that flag for sKey.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_Set([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sKey, [global::System.Runtime.InteropServices.InAttribute()] bool pVal);

        /// <summary>
        /// Returns the keys filtered by the Set flag matching vbSet, as a VARIANT.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get_SetKeys([global::System.Runtime.InteropServices.InAttribute()] bool vbSet);

        /// <summary>
        /// Removes items selected by the Set flag matching vbSet.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveSetAll([global::System.Runtime.InteropServices.InAttribute()] bool vbSet);
        
        /// <summary>
        /// Sends toState as an IState interface pointer. What is copied to it is decided by the COM
        /// object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CopyRemoveTo([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::SyreTec.IState toState);

        /// <summary>
        /// Read side of the per-key flag exposed under the name Get. The C# method name get_Get
        /// follows from the accessor prefix.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern bool get_Get([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sKey);

        /// <summary>
        /// Write side of the Get flag, with the value last.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_Get([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sKey, [global::System.Runtime.InteropServices.InAttribute()] bool pVal);

        /// <summary>
        /// Returns the keys filtered by the Get flag matching vbGet, as a VARIANT.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get_GetKeys([global::System.Runtime.InteropServices.InAttribute()] bool vbGet);

        /// <summary>
        /// Removes items selected by the Get flag matching vbGet.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveGetAll([global::System.Runtime.InteropServices.InAttribute()] bool vbGet);
        
        /// <summary>
        /// Argument order is key, change flag, mark flag, then the VARIANT value. The two bools sit
        /// side by side and are easily swapped.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetChgMarkItem([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key, [global::System.Runtime.InteropServices.InAttribute()] bool vbChg, [global::System.Runtime.InteropServices.InAttribute()] bool newMark, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object newVal);

        /// <summary>
        /// Read side of the per-key Protect flag.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern bool get_Protect([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key);

        /// <summary>
        /// Write side of the Protect flag. pVal is the flag.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_Protect([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key, [global::System.Runtime.InteropServices.InAttribute()] bool pVal);

        /// <summary>
        /// Returns the keys filtered by the Protect flag matching vbProtect, as a VARIANT.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get_ProtectKeys([global::System.Runtime.InteropServices.InAttribute()] bool vbProtect);

        /// <summary>
        /// Takes the same key, sSubKey and index triple but returns a BSTR as a string rather than
        /// an item value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_SubKey([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sSubKey, [global::System.Runtime.InteropServices.InAttribute()] int index);

        /// <summary>
        /// The subkey form of get_ItemArrayRef, returning a VARIANT for the addressed item.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get_ItemArrayRef_subkey([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sSubKey, [global::System.Runtime.InteropServices.InAttribute()] int index);
        
        /// <summary>
        /// The custom marshaler turns the enumerator returned by COM into an IEnumerator. Because
        /// the method is public and named GetEnumerator, a foreach loop over a VsaDataVectorClass
        /// compiles, and each element arrives as an object converted from a VARIANT.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Addresses the item with the same three-part form as the _subkey members, here named
        /// base_key, SubKey and index.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveSubkey([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string base_key, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string SubKey, [global::System.Runtime.InteropServices.InAttribute()] int index);

        /// <summary>
        /// Shares its signature with Exists. A caller choosing between them must rely on the COM
        /// object's definitions.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsExistsHere([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key);
        
        /// <summary>
        /// The bool retval reports whether the item was obtained. pItem is an out VARIANT converted
        /// to an object, so it should be read only when the method returns true.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool TryGetItem([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object pItem);
        
        /// <summary>
        /// The subkey form of TryGetItem. The same rule applies: read pItem only after a true
        /// result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool TryGetItem_subkey([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sSubKey, [global::System.Runtime.InteropServices.InAttribute()] int index, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] out object pItem);

        /// <summary>
        /// Sends a key, a 16-bit type code and a 32-bit count. No managed check is made on the
        /// count.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ItemArrayDataSet([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key, [global::System.Runtime.InteropServices.InAttribute()] short iDataType, [global::System.Runtime.InteropServices.InAttribute()] int nCount);

        /// <summary>
        /// The result is a 64-bit integer regardless of process bitness. Managed code cannot use it
        /// as memory without unsafe code or the Marshal class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern long get_AccessPointer([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key);

        /// <summary>
        /// Overload that takes the same key as get_AccessPointer, so the two calls can be matched
        /// per key. The argument-free overload above is a separate method.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void UnaccessPointer([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key);

        /// <summary>
        /// Reads a per-key bool from the COM object. It can be checked before calling the
        /// array-related item members.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern bool get_IsArray([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string key);
    }
}
