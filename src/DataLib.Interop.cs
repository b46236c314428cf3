/*
 * Wraps a COM library's outgoing event interfaces and three of its data interfaces for .NET
 * callers. Each event provider holds a weak reference to the COM connection-point container and
 * finds the matching connection point by interface ID in Init. The state, status and masked
 * providers run Init on the first subscription, then give the COM object one new sink helper per
 * .NET handler through Advise. Each sink forwards COM callbacks to the delegate it holds, and its
 * cookie is what Unadvise later needs. When the last sink is removed, the provider releases the
 * connection point and drops its list, so the next subscription does a fresh lookup. The data
 * vector, measurement message and multi-scan vector interfaces are IUnknown-based declarations
 * whose method order fixes the vtable layout.
 */
namespace SyreTec {
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Reflection;
using System.Collections;
using Microsoft.Win32;

/// <summary>
/// The COM object calls this sink; a provider builds one sink per added handler and fills only the
/// delegate for that handler's event, leaving the other null.
/// </summary>
[TypeLibType (TypeLibTypeFlags.FHidden), ClassInterface (ClassInterfaceType.None)]
public sealed class _IStateEvents_SinkHelper : _IStateEvents {
	
	/// <summary>
	/// Only one of these two delegates is set on any sink, which is why each forwarding method
	/// checks for null.
	/// </summary>
	public _IStateEvents_ChangedEventHandler m_ChangedDelegate;
	public _IStateEvents_RemovedEventHandler m_RemovedDelegate;
	
	/// <summary>
	/// Cookie returned by Advise for this sink; remove passes it back to Unadvise to end this one
	/// subscription.
	/// </summary>
	public int m_dwCookie;
	
	public void Changed (string key) {
		// The provider assigns the delegate only after Advise returns, so a callback arriving in
		// that window finds it null and is dropped rather than throwing.
		if (m_ChangedDelegate != null) m_ChangedDelegate(key);
	}
	
	public void Removed (string key) {
		if (m_RemovedDelegate != null) m_RemovedDelegate(key);
	}
	
	internal _IStateEvents_SinkHelper() {
		
		m_dwCookie = 0;
		m_ChangedDelegate  = null;
		m_RemovedDelegate  = null;
	}
}

internal sealed partial class _IStateEvents_EventProvider : _IStateEvents_Event, IDisposable
{
	/// <summary>
	/// The weak reference keeps this provider from holding the COM container alive; its Target is
	/// read only in Init.
	/// </summary>
	WeakReference m_wkConnectionPointContainer;
	/// <summary>
	/// One sink per added handler, in add order; null before the first add and again after the last
	/// remove.
	/// </summary>
	ArrayList m_aEventSinkHelpers;
	/// <summary>
	/// Null until Init runs and again after the last sink is removed; add uses that null as its cue
	/// to call Init.
	/// </summary>
	System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

	private void Init()
	{
		Guid iid = typeof(_IStateEvents).GUID;
		((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref iid, out m_ConnectionPoint);
		// A fresh list replaces any earlier one, so Init must run only while no sinks are
		// registered, which the null check in add ensures.
		m_aEventSinkHelpers = new ArrayList();
	}

	public void add_Changed (_IStateEvents_ChangedEventHandler handler)
	{
		// Locking the provider serializes add and remove, so the connection point, the list and
		// Init are never used half-changed.
		lock (this) {
			if (m_ConnectionPoint == null) Init();

			// Adding the same handler twice makes two sinks and two COM subscriptions; each later
			// remove takes out one of them.
			_IStateEvents_SinkHelper helper = new _IStateEvents_SinkHelper();

			// Advise may fail with a COM exception, and then no sink is added to the list.
			m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
			helper.m_ChangedDelegate = handler;
			m_aEventSinkHelpers.Add(helper);
		}
	}
	
	public void remove_Changed (_IStateEvents_ChangedEventHandler handler)
	{
		lock (this) {
			// Removing before any add, or after the last remove, does nothing.
			if (m_aEventSinkHelpers == null) return;

			int cnt = m_aEventSinkHelpers.Count;
			for(int index = 0; index < cnt; index++) {
				_IStateEvents_SinkHelper helper = (_IStateEvents_SinkHelper)m_aEventSinkHelpers[index];
				// Delegate equality matches the same target and method, so a new delegate built
				// from the same method and instance also matches.
				if ((helper.m_ChangedDelegate != null) && (helper.m_ChangedDelegate.Equals(handler))) {
					m_aEventSinkHelpers.RemoveAt(index);
					// The sink is taken off the list before Unadvise, so if Unadvise throws the
					// sink is already gone.
					m_ConnectionPoint.Unadvise(helper.m_dwCookie);

					// cnt is the count before removal, so 1 means the list is now empty: with two
					// handlers added, the first remove sees 2 and keeps the connection point, and
					// the second sees 1 and releases it.
					if (cnt == 1) {
						System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}

					// Only the first matching sink is removed, and the loop stops before the index
					// could run past the shrunken list.
					break;
				 }
			}
		}
	}
	
	public void add_Removed (_IStateEvents_RemovedEventHandler handler)
	{
		lock (this) {
			if (m_ConnectionPoint == null) Init();

			_IStateEvents_SinkHelper helper = new _IStateEvents_SinkHelper();
			m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
			helper.m_RemovedDelegate = handler;
			m_aEventSinkHelpers.Add(helper);
		}
	}
	
	public void remove_Removed (_IStateEvents_RemovedEventHandler handler)
	{
		lock (this) {
			if (m_aEventSinkHelpers == null) return;

			int cnt = m_aEventSinkHelpers.Count;
			for(int index = 0; index < cnt; index++) {
				_IStateEvents_SinkHelper helper = (_IStateEvents_SinkHelper)m_aEventSinkHelpers[index];
				if ((helper.m_RemovedDelegate != null) && (helper.m_RemovedDelegate.Equals(handler))) {
					m_aEventSinkHelpers.RemoveAt(index);
					m_ConnectionPoint.Unadvise(helper.m_dwCookie);

					if (cnt == 1) {
						System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}

					break;
				 }
			}
		}
	}

	/// <summary>
	/// Dispose runs this through Finalize: every sink still advised is unadvised and the connection
	/// point released, as after the last remove. The constructor keeps the garbage collector from
	/// running it, since the connection point's wrapper may be collected by then.
	/// </summary>
	~_IStateEvents_EventProvider()
	{
		lock (this) {
			if (m_ConnectionPoint == null) return;
			foreach (_IStateEvents_SinkHelper helper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(helper.m_dwCookie);
			System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
			m_ConnectionPoint = null;
			m_aEventSinkHelpers = null;
		}
	}

	public _IStateEvents_EventProvider(object container)
	{
		// The cast throws InvalidCastException unless the container supports
		// IConnectionPointContainer; passing false makes it a short weak reference that does not
		// track resurrection.
		m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);	
		GC.SuppressFinalize(this);
	}
	
	public void Dispose()
	{
		// Finalize is called through reflection on this instance and runs the destructor above;
		// SuppressFinalize, as in the constructor, keeps the garbage collector from running it.
		typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
		GC.SuppressFinalize(this);
	}
}
}
namespace SyreTec {

using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Reflection;
using System.Collections;
using Microsoft.Win32;

/// <summary>
/// Forwards the status callback's single integer to its delegate; the provider below follows the
/// same add, remove and release pattern as the state provider.
/// </summary>
[TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
public sealed class _IStatusEvents_SinkHelper : _IStatusEvents {
	public _IStatusEvents_StatusChangedEventHandler m_StatusChangedDelegate;
	public int m_dwCookie;
	
	public void StatusChanged (int newStatus) {
		// The null check covers the time between Advise and the delegate assignment in
		// add_StatusChanged.
		if (m_StatusChangedDelegate != null) m_StatusChangedDelegate(newStatus);
	}
	
	internal _IStatusEvents_SinkHelper() {
		m_dwCookie = 0;
		m_StatusChangedDelegate  = null;
	}
}

internal sealed partial class _IStatusEvents_EventProvider : _IStatusEvents_Event, IDisposable
{
	WeakReference m_wkConnectionPointContainer;
	ArrayList m_aEventSinkHelpers;
	System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

	private void Init()
	{
		Guid iid = typeof(_IStatusEvents).GUID;
		((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref iid, out m_ConnectionPoint);
		m_aEventSinkHelpers = new ArrayList();
	}

	public void add_StatusChanged (_IStatusEvents_StatusChangedEventHandler handler)
	{
		lock (this) {
			if (m_ConnectionPoint == null) Init();

			_IStatusEvents_SinkHelper helper = new _IStatusEvents_SinkHelper();
			m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
			helper.m_StatusChangedDelegate = handler;
			m_aEventSinkHelpers.Add(helper);
		}
	}

	public void remove_StatusChanged (_IStatusEvents_StatusChangedEventHandler handler)
	{
		lock (this) {
			if (m_aEventSinkHelpers == null) return;

			int cnt = m_aEventSinkHelpers.Count;
			for(int index = 0; index < cnt; index++) {
				_IStatusEvents_SinkHelper helper = (_IStatusEvents_SinkHelper)m_aEventSinkHelpers[index];
				if ((helper.m_StatusChangedDelegate != null) && (helper.m_StatusChangedDelegate.Equals(handler))) {
					m_aEventSinkHelpers.RemoveAt(index);
					m_ConnectionPoint.Unadvise(helper.m_dwCookie);

					// Same as for state events: a count of 1 before removal means the last sink is
					// gone and the connection point is released.
					if (cnt == 1) {
						System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}

					break;
				 }
			}
		}
	}

	/// <summary>
	/// Dispose runs this through Finalize: every sink still advised is unadvised and the connection
	/// point released, as after the last remove. The constructor keeps the garbage collector from
	/// running it, since the connection point's wrapper may be collected by then.
	/// </summary>
	~_IStatusEvents_EventProvider()
	{
		lock (this) {
			if (m_ConnectionPoint == null) return;
			foreach (_IStatusEvents_SinkHelper helper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(helper.m_dwCookie);
			System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
			m_ConnectionPoint = null;
			m_aEventSinkHelpers = null;
		}
	}

	public _IStatusEvents_EventProvider(object container)
	{
		m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);	
		GC.SuppressFinalize(this);
	}

	public void Dispose()
	{
		typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
		GC.SuppressFinalize(this);
	}
}
}
namespace SyreTec {

using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Reflection;
using System.Collections;
using Microsoft.Win32;

/// <summary>
/// Forwards the masked callback's two integers to its delegate in the order received.
/// </summary>
[TypeLibType (TypeLibTypeFlags.FHidden), ClassInterface (ClassInterfaceType.None)]
public sealed class _IMaskedEvents_SinkHelper : _IMaskedEvents {
	
	public _IMaskedEvents_MaskedEventEventHandler m_MaskedEventDelegate;
	
	public int m_dwCookie;
	
	public void MaskedEvent (int newStatus, int maskedEvent) {
		if (m_MaskedEventDelegate != null) m_MaskedEventDelegate(newStatus, maskedEvent);
	}
	
	internal _IMaskedEvents_SinkHelper() {
		m_dwCookie = 0;
		m_MaskedEventDelegate  = null;
	}
}

internal sealed partial class _IMaskedEvents_EventProvider : _IMaskedEvents_Event, IDisposable
{
	WeakReference m_wkConnectionPointContainer;
	ArrayList m_aEventSinkHelpers;
	System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

	private void Init()
	{
		Guid iid = typeof(_IMaskedEvents).GUID;
		((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref iid, out m_ConnectionPoint);
		m_aEventSinkHelpers = new ArrayList();
	}

	public void add_MaskedEvent (_IMaskedEvents_MaskedEventEventHandler handler)
	{
		lock (this) {
			if (m_ConnectionPoint == null) Init();

			_IMaskedEvents_SinkHelper helper = new _IMaskedEvents_SinkHelper();
			m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
			helper.m_MaskedEventDelegate = handler;
			m_aEventSinkHelpers.Add(helper);
		}
	}
	
	public void remove_MaskedEvent (_IMaskedEvents_MaskedEventEventHandler handler)
	{
		lock (this) {
			if (m_aEventSinkHelpers == null) return;

			int cnt = m_aEventSinkHelpers.Count;
			for(int index = 0; index < cnt; index++) {
				_IMaskedEvents_SinkHelper helper = (_IMaskedEvents_SinkHelper)m_aEventSinkHelpers[index];
				if ((helper.m_MaskedEventDelegate != null) && (helper.m_MaskedEventDelegate.Equals(handler))) {
					m_aEventSinkHelpers.RemoveAt(index);
					m_ConnectionPoint.Unadvise(helper.m_dwCookie);

					// The masked provider resets here as the others do, so a later add finds the
					// connection point again.
					if (cnt == 1) {
						System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}

					break;
				 }
			}
		}
	}

	/// <summary>
	/// Dispose runs this through Finalize: every sink still advised is unadvised and the connection
	/// point released, as after the last remove. The constructor keeps the garbage collector from
	/// running it, since the connection point's wrapper may be collected by then.
	/// </summary>
	~_IMaskedEvents_EventProvider()
	{
		lock (this) {
			if (m_ConnectionPoint == null) return;
			foreach (_IMaskedEvents_SinkHelper helper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(helper.m_dwCookie);
			System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
			m_ConnectionPoint = null;
			m_aEventSinkHelpers = null;
		}
	}

	public _IMaskedEvents_EventProvider(object container)
	{
		m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);	
		GC.SuppressFinalize(this);
	}
	
	public void Dispose()
	{
		typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
		GC.SuppressFinalize(this);
	}
}
}
namespace SyreTec {

using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Reflection;
using System.Collections;
using Microsoft.Win32;

/// <summary>
/// Holds only the Advise cookie and no delegates.
/// </summary>
[TypeLibType (TypeLibTypeFlags.FHidden), ClassInterface (ClassInterfaceType.None)]
public sealed class _ISystemEvents_SinkHelper : _ISystemEvents {
	
	public int m_dwCookie;
	
	internal _ISystemEvents_SinkHelper() {
		m_dwCookie = 0;
	}
}

internal sealed partial class _ISystemEvents_EventProvider : _ISystemEvents_Event, IDisposable
{
	WeakReference m_wkConnectionPointContainer;
	ArrayList m_aEventSinkHelpers;
	System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

	private void Init()
	{
		Guid iid = typeof(_ISystemEvents).GUID;
		((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref iid, out m_ConnectionPoint);
		m_aEventSinkHelpers = new ArrayList();
	}

	/// <summary>
	/// The system provider keeps the same fields and lookup as the others; only its constructor,
	/// Init and Dispose are defined here.
	/// </summary>
	public _ISystemEvents_EventProvider(object container)
	{
		m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);	
	}
	
	public void Dispose()
	{
		typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
		GC.SuppressFinalize(this);
	}
}
}
namespace SyreTec {

using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Reflection;
using Microsoft.Win32;

/// <summary>
/// As an IUnknown-based ComImport interface, its methods map to vtable slots in declared order, so
/// reordering or inserting members breaks calls.
/// </summary>
[ComImport, InterfaceType (ComInterfaceType.InterfaceIsIUnknown), Guid ("B65BD718-678D-11D2-9B5C-080009F9E9FD")]
public interface IDataVector {

	void DataAllocate ([In] Int16 iDataType, [In] int nPoints, [In] bool bComplex);

	void DataFree ();

	void CopyTo ([In, MarshalAs (UnmanagedType.Interface)] VsaDataVector oVect);

	void DataSet ([In] Int16 iDataType, [In] int nPoints, [In] bool bComplex);

	void DataSetNoRealloc ([In] Int16 iDataType, [In] int nPoints, [In] bool bComplex);

	int DebugLock ([In] bool bLock);

	void AltDataSet ([In] bool bComplex);

	void AltDataAlloc ([In] bool bComplex);

	void AltCopyTo ([In, MarshalAs (UnmanagedType.Interface)] VsaDataVector oVect);

	void AltDataFree ();

	void UnaccessPointer ();

	/// <summary>
	/// The object argument is marshaled as a VARIANT; srcIndex and length pick the part of the
	/// vector that is copied.
	/// </summary>
	void GetDataCopy ([In, MarshalAs (UnmanagedType.Struct)] object dstData, [In] Int16 iDataType, [In] int srcIndex, [In] int length);

	/// <summary>
	/// dstIndex and length place the copied data, and dstSize is passed to the COM side with them.
	/// </summary>
	void SetDataCopy ([In, MarshalAs (UnmanagedType.Struct)] object srcData, [In] Int16 iDataType, [In] int dstIndex, [In] int length, [In] int dstSize);
}
}
namespace SyreTec {

using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Reflection;
using Microsoft.Win32;

/// <summary>
/// Declared order fixes the vtable slots here too; Add and Remove take the same priority, message
/// ID and instance triple.
/// </summary>
[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("12A4489A-24CB-11D3-8968-080009EC5684")]
public interface IMeasMessage {
	void Add (
		[In] VsaMsgPriority pri,
		[In] int msgId,
		[In] int resInst);

	void Remove (
		[In] VsaMsgPriority pri,
		[In] int msgId,
		[In] int resInst);

	/// <summary>
	/// A COM boolean result marshaled to bool.
	/// </summary>
	bool TopMsgChanged ();

	void Reset ();
}
}
namespace SyreTec {

using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Reflection;
using Microsoft.Win32;

/// <summary>
/// Members named get_ and set_ are plain methods here, not C# properties, and keep their vtable
/// order.
/// </summary>
[ComImport, InterfaceType (ComInterfaceType.InterfaceIsIUnknown), Guid ("026DE66D-4FC7-4168-ACD7-B4E1836E4E29")]
public interface IMultiVector {

	void PushScan ();

	void ClearScans ();

	/// <summary>
	/// The result comes back as a VARIANT and is unboxed as a .NET object.
	/// </summary>
	[return: MarshalAs (UnmanagedType.Struct)]
	object get_AltDataAtScan ([In] int iScan);

	int get_ScanAtId ([In] int iScanId);

	void AddAllocScans ([In] int nScans);

	double get_TimeAtScan ([In] int iScan);

	void set_TimeAtScan ([In] int iScan, [In] double pVal);

	double get_DurationScans ([In] int iScan, [In] int nScans);

	int get_ScanAtTime ([In] double dTime);

	[return: MarshalAs (UnmanagedType.Struct)]
	object get_DataCopyAtScanAs ([In] int iScan, [In] Int16 iDataType);

	/// <summary>
	/// dDuration is passed by reference in both directions, so the callee may change the caller's
	/// value.
	/// </summary>
	int ScanAtDuration ([In, Out] ref double dDuration, [In] int iScan, [In] int nMaxScans);
}
}
