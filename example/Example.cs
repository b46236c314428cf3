/*
 * The README's example: it plays the host program, registering the stand-in server from stubs/ as
 * the installed application, creating each class with new, calling a few members and printing the
 * results. Events are bound as .NET Framework binds them, through the provider that the *_Event
 * interface's ComEventInterface attribute names, since Mono does not bind events of ComImport classes.
 */
using System;
using System.Runtime.InteropServices;

namespace SyreTec
{
    static class Example
    {
        /// <summary>
        /// Creates the event provider of the *_Event interface TEvents over a COM object.
        /// </summary>
        static TEvents Events<TEvents>(object source)
        {
            // TEvents must carry a ComEventInterface attribute; for a type without one,
            // GetCustomAttribute returns null and the next line throws a NullReferenceException.
            var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(TEvents), typeof(ComEventInterfaceAttribute));
            // The provider named by the attribute is built with the COM object as its only
            // constructor argument. The result is cast to TEvents, which the provider implements
            // through its explicit event accessors.
            return (TEvents)Activator.CreateInstance(attribute.EventProvider, source);
        }

        static void Main()
        {
            // Registration has to happen before the first new below, because creating a ComImport
            // class activates it by its CLSID.
            SyreTec.Stubs.Server.Register();

            var vector = new VsaDataVectorClass();
            // The data becomes 3 points of VT_R8. The call keeps the vector's current complex flag
            // and writes all 3 values from index 0, so the data is 1.25, 2.5 and 3.75.
            vector.SetDataCopy(new double[] { 1.25, 2.5, 3.75 }, (short)VarEnum.VT_R8, 0, 3, 3);
            // This scan becomes scan 0. It holds a clone of the data, so later writes to the
            // vector leave it unchanged.
            vector.PushScan();
            // Fixing the time to 0.25 s makes the lookup below independent of how long the run
            // took.
            vector.set_TimeAtScan(0, 0.25);
            // The last scan with a time of at most 0.3 is scan 0. Convert.ChangeType rounds each
            // value to the nearest int, with halves going to even, so the values print as 1 2 4.
            Console.WriteLine("scan at 0.3 s: {0}, its data as int: {1}", vector.get_ScanAtTime(0.3), string.Join(" ", (int[])vector.get_DataCopyAtScanAs(0, (short)VarEnum.VT_I4)));

            // The vector is itself the _IStateEvents source, so its provider is built over the
            // vector.
            var state = Events<_IStateEvents_Event>(vector);
            // The handlers are kept in variables so that the same delegate instances can be
            // detached later.
            _IStateEvents_ChangedEventHandler changed = key => Console.WriteLine("state changed: " + key);
            _IStateEvents_RemovedEventHandler removed = key => Console.WriteLine("state removed: " + key);
            state.Changed += changed;
            state.Removed += removed;
            // A new item is enabled, so this call fires Changed("span") before the mark is stored.
            vector.SetMarkItem("span", true, 2e6);
            Console.WriteLine("span: {0}, marked keys: {1}", vector.get_DblItem("span", 0), string.Join(" ", (string[])vector.MarkKeys(true)));
            // "span" is not protected, so it is removed and Removed fires while the handlers are
            // still attached.
            vector.Remove("span");
            state.Changed -= changed;
            state.Removed -= removed;

            var status = new VsaStatusClass();
            var mask = (_IStatusSink)status.GetEventMask();
            mask.Initialize((int)VsaOpStatus.vsaOpStatMeasDone);
            _IStatusEvents_StatusChangedEventHandler statusChanged = bits => Console.WriteLine("status: 0x{0:X}", bits);
            _IMaskedEvents_MaskedEventEventHandler masked = (bits, under) => Console.WriteLine("masked event: 0x{0:X} under the mask: 0x{1:X}", bits, under);
            // Each event interface gets its own provider over its own source: the status object
            // for status events and the mask object for masked events.
            var statusEvents = Events<_IStatusEvents_Event>(status);
            var maskEvents = Events<_IMaskedEvents_Event>(mask);
            statusEvents.StatusChanged += statusChanged;
            maskEvents.MaskedEvent += masked;
            // The bits combine vsaOpStatMeasDone, which the mask was initialized with, and
            // vsaOpStatAcquiring.
            status.ChangeStatusBits((int)(VsaOpStatus.vsaOpStatMeasDone | VsaOpStatus.vsaOpStatAcquiring), 0);
            statusEvents.StatusChanged -= statusChanged;
            maskEvents.MaskedEvent -= masked;

            var ownMask = new VsaEventMaskClass();
            ownMask.Initialize(4);
            // 5 is the mask 4 with bit 1 added.
            Console.WriteLine("would 5 add to the mask 4: {0}", ownMask.IsAddNewStatus(5));

            var message = new VsaMessageClass();
            message.Add(VsaMsgPriority.vsaPriWaitTrig, 7, 1);
            // Arguments are evaluated left to right, so the first value printed comes from the
            // first of the two calls.
            Console.WriteLine("top message changed: {0}, then: {1}", message.TopMsgChanged(), message.TopMsgChanged());

            var system = new VsaSystemClass();
            Console.WriteLine("CLSID of SyreTec.VsaStatusClass: " + system.ClsIdFromProgId("SyreTec.VsaStatusClass"));
            system.RegisterInRGT(status, 1);
            Console.WriteLine("applications of code 1: {0}, first pid: {1}", system.get_AppCount(1), system.get_AppPidAt(0, 1));

            var guiEnum = new IVsaGuiEnumClass();
            Console.WriteLine("VsaDataDomain: " + string.Join(" ", (string[])guiEnum.get_EnumValues("VsaDataDomain")));
            new IVsaStepEditClass().KeyEditProperty(null, "Center", 2, 1);
            // This reads back what the call above recorded, through the second element of
            // LastRequest.
            Console.WriteLine("step edit asked for: " + SyreTec.Stubs.StepEdit.LastRequest.Item2);
        }
    }
}
