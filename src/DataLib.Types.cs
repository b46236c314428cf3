/*
 * Declares the coclass interfaces that name each COM class by its default interface, the event
 * mask's default interface, the system's source interface, and the *_Event interfaces whose
 * ComEventInterface attribute names the provider that joins .NET handlers to a connection point.
 * The providers' explicit event accessors call their add_X/remove_X methods.
 */
using System.Runtime.InteropServices;

namespace SyreTec
{
    [ComImport, Guid("B65BD718-678D-11D2-9B5C-080009F9E9FD"), CoClass(typeof(VsaDataVectorClass))]
    public interface VsaDataVector : IDataVector { }

    [ComImport, Guid("955634E2-19FE-11D3-8966-080009EC5684"), CoClass(typeof(VsaStatusClass))]
    public interface VsaStatus : IStatus, _IStatusEvents_Event { }

    [ComImport, Guid("39F63E4B-8B1F-11D3-A403-001083029AA3"), CoClass(typeof(VsaSystemClass))]
    public interface VsaSystem : ISystem, _ISystemEvents_Event { }

    [ComImport, Guid("12A4489A-24CB-11D3-8968-080009EC5684"), CoClass(typeof(VsaMessageClass))]
    public interface VsaMessage : IMeasMessage { }

    [ComImport, Guid("80A13DB8-C777-4CCA-95A7-8514A3E1650C"), CoClass(typeof(VsaEventMaskClass))]
    public interface VsaEventMask : IEventMask, _IMaskedEvents_Event { }

    [ComImport, Guid("BBE3CCE0-4CE1-4E4E-B4B3-8188078EF345"), CoClass(typeof(IVsaGuiEnumClass))]
    public interface IVsaGuiEnum : _IVsaGuiEnum { }

    [ComImport, Guid("A08FA83D-0D2D-48CA-9628-0B34B1B3FC93"), CoClass(typeof(IVsaStepEditClass))]
    public interface IVsaStepEdit : _IVsaStepEdit { }

    /// <summary>
    /// No caller uses a member of it; no IID is known for it, so the Guid is the library's own.
    /// </summary>
    [ComImport, Guid("80A13DB8-C777-4CCA-95A7-8514A3E1650C"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEventMask { }

    [ComImport, Guid("39F63E4D-8B1F-11D3-A403-001083029AA3"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _ISystemEvents { }

    [ComEventInterface(typeof(_IStatusEvents), typeof(_IStatusEvents_EventProvider)), ComVisible(false)]
    public interface _IStatusEvents_Event
    {
        event _IStatusEvents_StatusChangedEventHandler StatusChanged;
    }

    [ComEventInterface(typeof(_IMaskedEvents), typeof(_IMaskedEvents_EventProvider)), ComVisible(false)]
    public interface _IMaskedEvents_Event
    {
        event _IMaskedEvents_MaskedEventEventHandler MaskedEvent;
    }

    [ComEventInterface(typeof(_IStateEvents), typeof(_IStateEvents_EventProvider)), ComVisible(false)]
    public interface _IStateEvents_Event
    {
        event _IStateEvents_ChangedEventHandler Changed;
        event _IStateEvents_RemovedEventHandler Removed;
    }

    [ComEventInterface(typeof(_ISystemEvents), typeof(_ISystemEvents_EventProvider)), ComVisible(false)]
    public interface _ISystemEvents_Event { }

    internal sealed partial class _IStatusEvents_EventProvider
    {
        event _IStatusEvents_StatusChangedEventHandler _IStatusEvents_Event.StatusChanged { add { add_StatusChanged(value); } remove { remove_StatusChanged(value); } }
    }

    internal sealed partial class _IMaskedEvents_EventProvider
    {
        event _IMaskedEvents_MaskedEventEventHandler _IMaskedEvents_Event.MaskedEvent { add { add_MaskedEvent(value); } remove { remove_MaskedEvent(value); } }
    }

    internal sealed partial class _IStateEvents_EventProvider
    {
        event _IStateEvents_ChangedEventHandler _IStateEvents_Event.Changed { add { add_Changed(value); } remove { remove_Changed(value); } }
        event _IStateEvents_RemovedEventHandler _IStateEvents_Event.Removed { add { add_Removed(value); } remove { remove_Removed(value); } }
    }
}
