/*
 * Stand-ins for the external application's status, event mask, message, system, GUI enum and step
 * editor objects. They are not the application: each does the plain work that the library's member
 * names and comments describe, on the values it is given.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace SyreTec.Stubs
{
    /// <summary>
    /// ChangeStatusBits clears nClearBits, then sets nSetBits; a change fires StatusChanged and is
    /// handed to every event mask given out by GetEventMask, which starts from the status then.
    /// </summary>
    public class Status : Source, IStatus, IStatusWriter
    {
        readonly List<_IStatusSink> masks = new List<_IStatusSink>();
        int bits;

        public Status() : base(typeof(_IStatusEvents)) { }

        public object GetEventMask()
        {
            var mask = new EventMask();
            lock (masks)
            {
                mask.AddNewStatus(bits);
                masks.Add(mask);
            }
            return mask;
        }

        public void DropEventMask(object pMask)
        {
            lock (masks) masks.Remove((_IStatusSink)pMask);
        }

        public int get_ConditionTimeout(int mSec)
        {
            lock (masks)
            {
                Monitor.Wait(masks, mSec);
                return bits;
            }
        }

        public void ChangeStatusBits(int nSetBits, int nClearBits)
        {
            List<_IStatusSink> given;
            int newBits;
            lock (masks)
            {
                newBits = (bits & ~nClearBits) | nSetBits;
                if (newBits == bits) return;
                bits = newBits;
                given = masks.ToList();
                Monitor.PulseAll(masks);
            }
            foreach (var sink in Sinks<_IStatusEvents>()) sink.StatusChanged(newBits);
            foreach (var mask in given) mask.newStatus(newBits);
        }
    }

    /// <summary>
    /// MaskedEvent carries the new status and the bits under the mask that changed since the last
    /// status it was given.
    /// </summary>
    public class EventMask : Source, IEventMask, _IStatusSink
    {
        int mask, last, gathered;

        public EventMask() : base(typeof(_IMaskedEvents)) { }

        public void Initialize(int val)
        {
            mask = val;
        }

        public void newStatus(int newVal)
        {
            AddNewStatus(newVal);
            FireNewStatus();
        }

        public void AddNewStatus(int newVal)
        {
            gathered |= (newVal ^ last) & mask;
            last = newVal;
        }

        public void FireNewStatus()
        {
            int changed = gathered;
            gathered = 0;
            if (changed == 0) return;
            foreach (var sink in Sinks<_IMaskedEvents>()) sink.MaskedEvent(last, changed);
        }

        public bool IsAddNewStatus(int newVal)
        {
            return ((newVal ^ last) & mask & ~gathered) != 0;
        }
    }

    /// <summary>
    /// The top message is the one of highest priority value, the latest added among equals.
    /// </summary>
    public class Message : IMeasMessage
    {
        readonly List<Tuple<VsaMsgPriority, int, int>> messages = new List<Tuple<VsaMsgPriority, int, int>>();
        Tuple<VsaMsgPriority, int, int> top;

        public void Add(VsaMsgPriority pri, int msgId, int resInst)
        {
            messages.Add(Tuple.Create(pri, msgId, resInst));
        }

        public void Remove(VsaMsgPriority pri, int msgId, int resInst)
        {
            messages.Remove(Tuple.Create(pri, msgId, resInst));
        }

        public bool TopMsgChanged()
        {
            var now = messages.LastOrDefault(m => m.Item1 == messages.Max(n => n.Item1));
            bool changed = !Equals(now, top);
            top = now;
            return changed;
        }

        public void Reset()
        {
            messages.Clear();
        }
    }

    /// <summary>
    /// The active-object table, the locks and the running-application table (RGT: process ids per
    /// application code) are kept for the whole process, as the system's own tables are.
    /// </summary>
    public class SystemObject : Source, ISystem
    {
        static readonly Dictionary<int, object> active = new Dictionary<int, object>();
        static readonly List<object> locks = new List<object>();
        static readonly Dictionary<short, List<int>> rgt = new Dictionary<short, List<int>>();
        static int lastHandle;

        public SystemObject() : base(typeof(_ISystemEvents)) { }

        public string ClsIdFromProgId(string sProgId)
        {
            return Server.ClsIdFromProgId(sProgId);
        }

        public int RegisterActiveObject(object pUnk, string sClsId, bool bStrong)
        {
            lock (active)
            {
                active.Add(++lastHandle, pUnk);
                return lastHandle;
            }
        }

        public void RevokeActiveObject(int lHandle)
        {
            lock (active)
                if (!active.Remove(lHandle)) throw Server.Error("No active object has handle " + lHandle);
        }

        public void CoLockObjectExternal(object pUnk, bool bLock, bool bRelease)
        {
            lock (locks)
                if (bLock) locks.Add(pUnk);
                else if (bRelease) locks.RemoveAll(o => o == pUnk);
                else locks.Remove(pUnk);
        }

        public void CoDisconnectObject(object pUnk)
        {
            lock (locks) locks.RemoveAll(o => o == pUnk);
            lock (active)
                foreach (var handle in active.Where(a => a.Value == pUnk).Select(a => a.Key).ToList()) active.Remove(handle);
        }

        static List<int> Pids(short vsaApp)
        {
            List<int> pids;
            if (!rgt.TryGetValue(vsaApp, out pids)) rgt[vsaApp] = pids = new List<int>();
            return pids;
        }

        public void RegisterInRGT(object pUnk, short vsaApp)
        {
            int pid = Process.GetCurrentProcess().Id;
            lock (rgt)
                if (!Pids(vsaApp).Contains(pid)) Pids(vsaApp).Add(pid);
        }

        public short get_AppCount(short vsaApp)
        {
            lock (rgt) return (short)Pids(vsaApp).Count;
        }

        public void UnregisterInRGT(short vsaApp)
        {
            lock (rgt) Pids(vsaApp).Remove(Process.GetCurrentProcess().Id);
        }

        /// <summary>
        /// Drops the ids of processes that no longer run.
        /// </summary>
        public void RefreshRGT(short vsaApp)
        {
            lock (rgt) Pids(vsaApp).RemoveAll(pid => !Process.GetProcesses().Any(p => p.Id == pid));
        }

        public int get_AppPidAt(short index, short vsaApp)
        {
            lock (rgt)
            {
                if (index < 0 || index >= Pids(vsaApp).Count) throw Server.Error("No application at " + index);
                return Pids(vsaApp)[index];
            }
        }

        public string get_FolderPath(int nFolder)
        {
            return Environment.GetFolderPath((Environment.SpecialFolder)nFolder);
        }
    }

    /// <summary>
    /// enumType is the name of one of the library's enums, in namespace SyreTec.
    /// </summary>
    public class GuiEnum : _IVsaGuiEnum
    {
        public object get_EnumValues(string enumType)
        {
            Type type = typeof(VsaStatusClass).Assembly.GetType("SyreTec." + enumType);
            if (type == null || !type.IsEnum) throw Server.Error("No enum named " + enumType);
            return Enum.GetNames(type);
        }
    }

    /// <summary>
    /// The step editor is part of the application's user interface; this plain stand-in only
    /// keeps the last request, which a caller reads back from LastRequest.
    /// </summary>
    public class StepEdit : _IVsaStepEdit
    {
        public static Tuple<object, string, int, int> LastRequest { get; private set; }

        public void KeyEditProperty(object sender, string prop, int iKey, int iChan)
        {
            if (string.IsNullOrEmpty(prop)) throw Server.Error("No property to edit");
            LastRequest = Tuple.Create(sender, prop, iKey, iChan);
        }
    }
}
