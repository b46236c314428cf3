/*
 * Runs under Mono through the library's own classes, created with new against the stand-in server
 * in stubs/, with events bound through the providers as the README's example binds them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NUnit.Framework;

namespace SyreTec.Tests
{
    /// <summary>
    /// Runs the library's own classes against the stub server and checks what each stub object
    /// returns or fires. Setup registers the stub factories once, before any test, so that each
    /// `new ...Class()` below reaches a stub object. Events builds the library's event provider for
    /// a source, so handlers are attached through the connection points that Source serves. Read
    /// pins a managed int array and has a data vector copy into it through its address. The stub
    /// system tables are static, so registrations made in one test stay visible to later tests in
    /// the same process.
    /// </summary>
    [SetUpFixture]
    public class Setup
    {
        [OneTimeSetUp]
        public void RegisterServer()
        {
            SyreTec.Stubs.Server.Register();
        }
    }

    public class LibraryTests
    {
        /// <summary>
        /// Reads the event provider type from the event interface's ComEventInterface attribute and
        /// constructs it around the source object; a type without that attribute fails here with a
        /// null attribute.
        /// </summary>
        static TEvents Events<TEvents>(object source)
        {
            var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(TEvents), typeof(ComEventInterfaceAttribute));
            return (TEvents)Activator.CreateInstance(attribute.EventProvider, source);
        }

        static int[] Read(VsaDataVectorClass vector, int srcIndex, int length)
        {
            // The array is pinned so the GC cannot move it while GetDataCopy writes through its
            // address; the handle is freed only after the copy returns.
            var values = new int[length];
            var pin = GCHandle.Alloc(values, GCHandleType.Pinned);
            vector.GetDataCopy(pin.AddrOfPinnedObject().ToInt64(), (short)VarEnum.VT_I4, srcIndex, length);
            pin.Free();
            return values;
        }

        [Test]
        public void VectorDataIsSetCopiedAndHasAltData()
        {
            var vector = new VsaDataVectorClass();
            vector.DataAllocate((short)VarEnum.VT_I4, 4, false);
            vector.SetDataCopy(new[] { 7, 8 }, (short)VarEnum.VT_I4, 1, 2, 4);
            // The two values are expected at indices 1 and 2, with the other elements left at
            // zero.
            Assert.AreEqual(new[] { 0, 7, 8, 0 }, Read(vector, 0, 4));
            Assert.AreEqual(new[] { 8, 0 }, Read(vector, 2, 2));

            var copy = new VsaDataVectorClass();
            vector.CopyTo((VsaDataVector)copy);
            vector.DataFree();
            // The copy still holds the values after DataFree on the source, so CopyTo must have
            // copied the data rather than shared it.
            Assert.AreEqual(new[] { 7, 8 }, Read(copy, 1, 2));

            copy.AltDataAlloc(true);
            copy.AltCopyTo(vector);
            vector.PushScan();
            Assert.AreEqual(8, ((int[])vector.get_AltDataAtScan(0)).Length);
        }

        [Test]
        public void ScansKeepDataTimesAndIds()
        {
            var vector = new VsaDataVectorClass();
            // Scan i holds 1.5*i and is timed at 0.5*i, so the three scans sit at times 0, 0.5 and
            // 1.0.
            for (int i = 0; i < 3; i++)
            {
                vector.SetDataCopy(new[] { 1.5 * i }, (short)VarEnum.VT_R8, 0, 1, 1);
                vector.PushScan();
                vector.set_TimeAtScan(i, 0.5 * i);
            }
            // 0.7 falls between the times 0.5 and 1.0, and the test expects scan 1.
            Assert.AreEqual(1, vector.get_ScanAtTime(0.7));
            Assert.AreEqual(1.0, vector.get_DurationScans(0, 3));
            double duration = 0.6;
            // The duration is passed by ref; 0.6 is expected to resolve to scan 1 and come back as
            // 0.5, the duration actually reached.
            Assert.AreEqual(1, vector.ScanAtDuration(ref duration, 0, 3));
            Assert.AreEqual(0.5, duration);
            Assert.AreEqual(2, vector.get_ScanAtId(3));
            // Scan 2 holds 1.5*2 = 3.0, read back as a float.
            Assert.AreEqual(new float[] { 3 }, vector.get_DataCopyAtScanAs(2, (short)VarEnum.VT_R4));
            vector.ClearScans();
            Assert.AreEqual(-1, vector.get_ScanAtId(3));
        }

        [Test]
        public void RedirectorLeadsToTheVector()
        {
            var vector = new VsaDataVectorClass();
            vector.SetMarkItem("span", false, 10.0);
            // Each path through the redirector must lead to an object that holds the "span" item
            // set on the vector.
            var redirector = (IVectorRedirector)vector;
            Assert.IsTrue(((IState)redirector.DataVector).Exists("span"));
            Assert.IsTrue(((IState)redirector.UnkDataVector).Exists("span"));
            Assert.IsTrue(((IState)redirector.get_UnkDataVectorMaxPath(4)).Exists("span"));
        }

        [Test]
        public void StateItemsHaveTypedValuesFlagsSubkeysAndArrays()
        {
            var state = new VsaDataVectorClass();
            state.SetMarkItem("count", true, "12");
            state.SetMarkEnableItem("name", false, false, "trace");
            state.SetChgMarkItem("gain", false, true, 2.5);
            // "12" was stored as a string, and get_LongItem is expected to return it as the number
            // 12.
            Assert.AreEqual(12, state.get_LongItem("count", -1));
            Assert.AreEqual(-1.0, state.get_DblItem("missing", -1.0));
            Assert.AreEqual("trace", state.get_StrItem("name", ""));
            Assert.AreEqual(new[] { "count", "gain" }, state.MarkKeys(true));
            Assert.AreEqual(1, state.get_MarkCount(false));
            Assert.IsFalse(state.get_Enable("name"));
            Assert.AreEqual(new[] { "count" }, state.get_ChangeInKeys(new[] { "count", "gain" }));

            state.set_Set("count", true);
            state.set_Get("name", true);
            state.set_Protect("gain", true);
            Assert.AreEqual(new[] { "count" }, state.get_SetKeys(true));
            Assert.AreEqual(new[] { "name" }, state.get_GetKeys(true));
            Assert.AreEqual(new[] { "gain" }, state.get_ProtectKeys(true));

            state.set_Item_subkey("trace", "color", 2, 5);
            Assert.AreEqual(5, state.get_ShrtItem(state.get_SubKey("trace", "color", 2), 0));
            Assert.AreEqual(5.0f, state.get_FltItem_subkey("trace", "color", 2, 0));

            var other = new VsaDataVectorClass();
            state.CopyMarkTo(true, other);
            Assert.AreEqual(new[] { "count", "gain" }, other.Keys());
            Assert.IsTrue(other.get_Protect("gain"));

            state.ItemArrayDataSet("samples", (short)VarEnum.VT_I4, 2);
            state.get_AccessPointer("samples");
            state.ItemArrayDataSet("samples", (short)VarEnum.VT_I4, 3);
            Assert.IsTrue(state.get_IsArray("samples"));
            // Byte offset 4 is the second 32-bit element, so the expected array is 0, 9, 0; the
            // resize to 3 came after a pointer was first taken.
            Marshal.WriteInt32(new IntPtr(state.get_AccessPointer("samples")), 4, 9);
            state.UnaccessPointer("samples");
            Assert.AreEqual(new[] { 0, 9, 0 }, state.get_ItemArrayRef("samples"));

            // The test expects the protected item "gain" to survive RemoveAll while the
            // unprotected "count" goes.
            state.RemoveAll();
            object item;
            Assert.IsTrue(state.TryGetItem("gain", out item));
            Assert.AreEqual(2.5, item);
            Assert.IsFalse(state.TryGetItem("count", out item));
        }

        [Test]
        public void StateEventsReachHandlersUntilRemoved()
        {
            var state = new VsaDataVectorClass();
            var events = Events<_IStateEvents_Event>(state);
            var seen = new List<string>();
            _IStateEvents_ChangedEventHandler changed = key => seen.Add("changed " + key);
            _IStateEvents_RemovedEventHandler removed = key => seen.Add("removed " + key);
            events.Changed += changed;
            events.Removed += removed;
            state.SetMarkItem("span", false, 1.0);
            state.Remove("span");
            // Once both handlers are removed, the second set and remove must add nothing to seen.
            events.Changed -= changed;
            events.Removed -= removed;
            state.SetMarkItem("span", false, 2.0);
            state.Remove("span");
            Assert.AreEqual(new[] { "changed span", "removed span" }, seen);
        }

        [Test]
        public void StatusChangesFireStatusChangedAndReachTheMasks()
        {
            var status = new VsaStatusClass();
            // Bits become 4 before the mask exists, so the mask starts from last = 4 and gathers
            // nothing, because its mask is still 0.
            status.ChangeStatusBits(0x4, 0);
            var mask = (_IStatusSink)status.GetEventMask();
            mask.Initialize(0x5);
            var seen = new List<int>();
            var statusEvents = Events<_IStatusEvents_Event>(status);
            var maskEvents = Events<_IMaskedEvents_Event>(mask);
            statusEvents.StatusChanged += bits => seen.Add(bits);
            maskEvents.MaskedEvent += (bits, masked) => seen.Add(-masked);
            // 4 -> 6 fires StatusChanged(6); under mask 5 the change (6^4)&5 is 0, so no
            // MaskedEvent. Then (6&~2)|1 = 5 fires StatusChanged(5), and (5^6)&5 = 1 fires
            // MaskedEvent, recorded as -1.
            status.ChangeStatusBits(0x2, 0);
            status.ChangeStatusBits(0x1, 0x2);
            Assert.AreEqual(new[] { 0x6, 0x5, -0x1 }, seen);
            ((IDisposable)statusEvents).Dispose();
            // After Dispose, no StatusChanged handler runs; bits become 0xD, but (0xD^5)&5 = 0, so
            // the mask stays silent too.
            status.ChangeStatusBits(0x8, 0);
            Assert.AreEqual(new[] { 0x6, 0x5, -0x1 }, seen);
            // ConditionTimeout waits up to 1 ms on the status lock and then returns the current
            // bits, 0xD.
            Assert.AreEqual(0xD, status.get_ConditionTimeout(1));
        }

        [Test]
        public void EventMaskFiresForBitsUnderTheMaskOnly()
        {
            var mask = new VsaEventMaskClass();
            mask.Initialize(0x3);
            var seen = new List<int>();
            _IMaskedEvents_MaskedEventEventHandler handler = (bits, masked) => seen.Add(masked);
            var events = Events<_IMaskedEvents_Event>(mask);
            events.MaskedEvent += handler;
            // 0 -> 4 changes only bit 4, which lies outside mask 3, so no event fires; 4 -> 5
            // changes bit 1 and fires it.
            mask.newStatus(0x4);
            mask.newStatus(0x5);
            // (7^5)&3 = 2, a bit not yet gathered, so the answer is true; once AddNewStatus
            // gathers 2 it turns false, and nothing fires until FireNewStatus.
            Assert.IsTrue(mask.IsAddNewStatus(0x7));
            mask.AddNewStatus(0x7);
            Assert.IsFalse(mask.IsAddNewStatus(0x7));
            Assert.AreEqual(new[] { 0x1 }, seen);
            mask.FireNewStatus();
            Assert.AreEqual(new[] { 0x1, 0x2 }, seen);
        }

        [Test]
        public void MessagesTrackTheTopPriority()
        {
            var message = new VsaMessageClass();
            // The first message always changes the top, from none to this one.
            message.Add(VsaMsgPriority.vsaPriWaitTrig, 1, 0);
            Assert.IsTrue(message.TopMsgChanged());
            // The assertions require vsaPriAmbient to rank below vsaPriWaitTrig and vsaPriCompute
            // above it, since the top is the highest priority value.
            message.Add(VsaMsgPriority.vsaPriAmbient, 2, 0);
            Assert.IsFalse(message.TopMsgChanged());
            message.Add(VsaMsgPriority.vsaPriCompute, 3, 0);
            Assert.IsTrue(message.TopMsgChanged());
            message.Remove(VsaMsgPriority.vsaPriCompute, 3, 0);
            Assert.IsTrue(message.TopMsgChanged());
            // After Reset there is no top, which differs from the previous top and so counts as a
            // change.
            message.Reset();
            Assert.IsTrue(message.TopMsgChanged());
        }

        [Test]
        public void SystemRegistersObjectsAndApplications()
        {
            var system = new VsaSystemClass();
            // The ProgId is the library class's full name, and the answer is its GUID in
            // upper-case braced form.
            Assert.AreEqual("{B65BD719-678D-11D2-9B5C-080009F9E9FD}", system.ClsIdFromProgId("SyreTec.VsaDataVectorClass"));
            var vector = new VsaDataVectorClass();
            int handle = system.RegisterActiveObject(vector, "{B65BD719-678D-11D2-9B5C-080009F9E9FD}", true);
            system.RevokeActiveObject(handle);
            // The handle was already removed, so the second revoke finds nothing and raises a
            // COMException.
            Assert.Throws<COMException>(() => system.RevokeActiveObject(handle));

            // Application code 7 maps to the current process id; RefreshRGT keeps it because that
            // process is running.
            system.RegisterInRGT(vector, 7);
            system.RefreshRGT(7);
            Assert.AreEqual(1, system.get_AppCount(7));
            Assert.AreEqual(System.Diagnostics.Process.GetCurrentProcess().Id, system.get_AppPidAt(0, 7));
            system.UnregisterInRGT(7);
            Assert.AreEqual(0, system.get_AppCount(7));
            Assert.AreEqual(Environment.GetFolderPath(Environment.SpecialFolder.Personal), system.get_FolderPath((int)Environment.SpecialFolder.Personal));
        }

        [Test]
        public void GuiEnumListsValuesAndStepEditTakesRequests()
        {
            // Enum.GetNames lists the names in order of their values.
            Assert.AreEqual(new[] { "vsaLogicalChannelOperationNone", "vsaLogicalChannelOperationIQ" }, new IVsaGuiEnumClass().get_EnumValues("VsaLogicalChannelOperation"));
            new IVsaStepEditClass().KeyEditProperty(null, "Span", 3, 1);
            Assert.AreEqual(Tuple.Create((object)null, "Span", 3, 1), SyreTec.Stubs.StepEdit.LastRequest);
        }

        [Test]
        public void SameHandlerTwiceIsTwoSubscriptions()
        {
            var status = new VsaStatusClass();
            var events = Events<_IStatusEvents_Event>(status);
            int calls = 0;
            _IStatusEvents_StatusChangedEventHandler handler = bits => calls++;
            events.StatusChanged += handler;
            events.StatusChanged += handler;
            // The handler was added twice, so the first change calls it twice, the second once,
            // and the third not at all, for 3 in total.
            status.ChangeStatusBits(1, 0);
            events.StatusChanged -= handler;
            status.ChangeStatusBits(2, 0);
            events.StatusChanged -= handler;
            status.ChangeStatusBits(4, 0);
            Assert.AreEqual(3, calls);
        }

        [Test]
        public void AddAfterTheLastRemoveLooksTheConnectionPointUpAgain()
        {
            var status = new VsaStatusClass();
            var events = Events<_IStatusEvents_Event>(status);
            var seen = new List<int>();
            _IStatusEvents_StatusChangedEventHandler handler = bits => seen.Add(bits);
            events.StatusChanged += handler;
            events.StatusChanged -= handler;
            events.StatusChanged += handler;
            // Adding after the last remove must subscribe again, so the change reaches the handler
            // exactly once.
            status.ChangeStatusBits(1, 0);
            Assert.AreEqual(new[] { 1 }, seen);
        }

        [Test]
        public void RemoveBeforeAddDoesNothing()
        {
            var events = Events<_IMaskedEvents_Event>(new VsaEventMaskClass());
            // Removing a handler that was never added is expected to do nothing rather than throw.
            Assert.DoesNotThrow(() => events.MaskedEvent -= (bits, masked) => { });
        }

        [Test]
        public void ChangedHandlerIsNotCalledForRemoved()
        {
            var state = new VsaDataVectorClass();
            state.SetMarkItem("span", false, 1.0);
            var seen = new List<string>();
            var events = Events<_IStateEvents_Event>(state);
            events.Changed += key => seen.Add(key);
            // Removing an item is expected to fire only Removed, so a Changed handler added after
            // the set sees nothing.
            state.Remove("span");
            Assert.IsEmpty(seen);
        }

        [Test]
        public void MistakesAreReportedAsComErrors()
        {
            Assert.Throws<COMException>(() => new VsaSystemClass().ClsIdFromProgId("SyreTec.NoSuchClass"));
            Assert.Throws<COMException>(() => new IVsaGuiEnumClass().get_EnumValues("NoSuchEnum"));
            // Handles start at 1 and only count up, so -5 is never registered.
            Assert.Throws<COMException>(() => new VsaSystemClass().RevokeActiveObject(-5));
        }
    }
}
