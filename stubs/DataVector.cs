/*
 * Stand-in for the external application's data vector: not the application's object, but a small
 * working one. The data type code is a VARIANT type code (VT_I2 short, VT_I4 int, VT_R4 float,
 * VT_R8 double); a complex vector holds two values (re, im) per point, and indexes count values,
 * not points. The alt data has the data's type and point count and a complex flag of its own. The
 * same object is the keyed state: items with mark, enable, set, get, protect and change flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;

namespace SyreTec.Stubs
{
    public class DataVector : Source, VsaDataVector, IMultiVector, IVectorRedirector, IState
    {
        class Scan
        {
            public int Id;
            public double Time;
            public Array Data, Alt;
        }

        class Item
        {
            public object Value;
            public bool Mark, Enable = true, Set, Get, Protect, Change;
            public GCHandle Pin;
        }

        static Type TypeOf(short iDataType)
        {
            switch ((VarEnum)iDataType)
            {
                case VarEnum.VT_I2: return typeof(short);
                case VarEnum.VT_I4: return typeof(int);
                case VarEnum.VT_R4: return typeof(float);
                case VarEnum.VT_R8: return typeof(double);
            }
            throw Server.Error("Unknown data type " + iDataType);
        }

        /// <summary>
        /// A new array of the type code with length values, holding the first values of from.
        /// </summary>
        static Array Convert(Array from, short iDataType, int length)
        {
            Type type = TypeOf(iDataType);
            Array to = Array.CreateInstance(type, length);
            for (int i = 0; from != null && i < Math.Min(length, from.Length); i++)
                to.SetValue(System.Convert.ChangeType(from.GetValue(i), type), i);
            return to;
        }

        readonly Stopwatch clock = Stopwatch.StartNew();
        readonly List<Scan> scans = new List<Scan>();
        readonly SortedDictionary<string, Item> items = new SortedDictionary<string, Item>(StringComparer.Ordinal);
        Array data, alt;
        short dataType = (short)VarEnum.VT_R8;
        bool complex, altComplex, enableChanged = true, enableRemoved = true;
        int locks, lastScanId;

        public DataVector() : base(typeof(_IStateEvents)) { }

        int Length(int nPoints, bool bComplex)
        {
            return bComplex ? 2 * nPoints : nPoints;
        }

        /// <summary>
        /// DataAllocate gives zeroed data; DataSet keeps the values that fit in the new format.
        /// </summary>
        public void DataAllocate(short iDataType, int nPoints, bool bComplex)
        {
            data = Convert(null, iDataType, Length(nPoints, bComplex));
            dataType = iDataType;
            complex = bComplex;
        }

        public void DataFree()
        {
            data = null;
        }

        public void CopyTo(VsaDataVector oVect)
        {
            var to = (DataVector)oVect;
            to.data = data == null ? null : (Array)data.Clone();
            to.dataType = dataType;
            to.complex = complex;
        }

        public void DataSet(short iDataType, int nPoints, bool bComplex)
        {
            data = Convert(data, iDataType, Length(nPoints, bComplex));
            dataType = iDataType;
            complex = bComplex;
        }

        /// <summary>
        /// Keeps the storage, so the new format must fit in the values already held.
        /// </summary>
        public void DataSetNoRealloc(short iDataType, int nPoints, bool bComplex)
        {
            if (data == null || Length(nPoints, bComplex) > data.Length) throw Server.Error("The data does not hold that many values");
            DataSet(iDataType, nPoints, bComplex);
        }

        /// <summary>
        /// Returns the lock count after the call.
        /// </summary>
        public int DebugLock(bool bLock)
        {
            return bLock ? ++locks : --locks;
        }

        int Points
        {
            get { return data == null ? 0 : complex ? data.Length / 2 : data.Length; }
        }

        public void AltDataSet(bool bComplex)
        {
            alt = Convert(alt, dataType, Length(Points, bComplex));
            altComplex = bComplex;
        }

        public void AltDataAlloc(bool bComplex)
        {
            alt = Convert(null, dataType, Length(Points, bComplex));
            altComplex = bComplex;
        }

        public void AltCopyTo(VsaDataVector oVect)
        {
            var to = (DataVector)oVect;
            to.alt = alt == null ? null : (Array)alt.Clone();
            to.altComplex = altComplex;
        }

        public void AltDataFree()
        {
            alt = null;
        }

        /// <summary>
        /// Unpins every item that get_AccessPointer pinned.
        /// </summary>
        public void UnaccessPointer()
        {
            foreach (var key in items.Keys.ToList()) UnaccessPointer(key);
        }

        /// <summary>
        /// The caller hands the destination over as its address (a long or an IntPtr, as
        /// get_AccessPointer gives one); length values converted to iDataType are written there.
        /// </summary>
        public void GetDataCopy(object dstData, short iDataType, int srcIndex, int length)
        {
            var values = Convert(data.Cast<object>().Skip(srcIndex).Take(length).ToArray(), iDataType, length);
            var address = new IntPtr(System.Convert.ToInt64(dstData is IntPtr ? ((IntPtr)dstData).ToInt64() : dstData));
            GCHandle pin = GCHandle.Alloc(values, GCHandleType.Pinned);
            byte[] bytes = new byte[Buffer.ByteLength(values)];
            Marshal.Copy(pin.AddrOfPinnedObject(), bytes, 0, bytes.Length);
            pin.Free();
            Marshal.Copy(bytes, 0, address, bytes.Length);
        }

        /// <summary>
        /// The data becomes dstSize points of iDataType, keeping the values that fit, and length
        /// values of srcData are written from dstIndex on.
        /// </summary>
        public void SetDataCopy(object srcData, short iDataType, int dstIndex, int length, int dstSize)
        {
            DataSet(iDataType, dstSize, complex);
            var source = Convert((Array)srcData, iDataType, length);
            Array.Copy(source, 0, data, dstIndex, length);
        }

        /// <summary>
        /// A pushed scan keeps a copy of the data and alt data, a new id and, until set_TimeAtScan,
        /// the seconds since this vector was created.
        /// </summary>
        public void PushScan()
        {
            scans.Add(new Scan {
                Id = ++lastScanId, Time = clock.Elapsed.TotalSeconds,
                Data = data == null ? null : (Array)data.Clone(), Alt = alt == null ? null : (Array)alt.Clone() });
        }

        public void ClearScans()
        {
            scans.Clear();
        }

        Scan At(int iScan)
        {
            if (iScan < 0 || iScan >= scans.Count) throw Server.Error("No scan " + iScan);
            return scans[iScan];
        }

        public object get_AltDataAtScan(int iScan)
        {
            return At(iScan).Alt;
        }

        /// <summary>
        /// -1 when no scan has the id.
        /// </summary>
        public int get_ScanAtId(int iScanId)
        {
            return scans.FindIndex(s => s.Id == iScanId);
        }

        /// <summary>
        /// Adds nScans scans of zeroed data in the current format.
        /// </summary>
        public void AddAllocScans(int nScans)
        {
            for (int i = 0; i < nScans; i++)
                scans.Add(new Scan { Id = ++lastScanId, Time = clock.Elapsed.TotalSeconds, Data = Convert(null, dataType, data == null ? 0 : data.Length) });
        }

        public double get_TimeAtScan(int iScan)
        {
            return At(iScan).Time;
        }

        public void set_TimeAtScan(int iScan, double pVal)
        {
            At(iScan).Time = pVal;
        }

        /// <summary>
        /// The time from scan iScan to scan iScan + nScans - 1.
        /// </summary>
        public double get_DurationScans(int iScan, int nScans)
        {
            return At(iScan + nScans - 1).Time - At(iScan).Time;
        }

        /// <summary>
        /// The last scan whose time is not after dTime, or -1.
        /// </summary>
        public int get_ScanAtTime(double dTime)
        {
            return scans.FindLastIndex(s => s.Time <= dTime);
        }

        public object get_DataCopyAtScanAs(int iScan, short iDataType)
        {
            Array scan = At(iScan).Data;
            return Convert(scan, iDataType, scan == null ? 0 : scan.Length);
        }

        /// <summary>
        /// Returns the furthest scan, at most nMaxScans - 1 after iScan, that lies within dDuration
        /// of iScan, and sets dDuration to the time between the two.
        /// </summary>
        public int ScanAtDuration(ref double dDuration, int iScan, int nMaxScans)
        {
            int last = iScan;
            for (int i = iScan + 1; i < Math.Min(scans.Count, iScan + nMaxScans); i++)
                if (scans[i].Time - At(iScan).Time <= dDuration) last = i;
            dDuration = At(last).Time - At(iScan).Time;
            return last;
        }

        /// <summary>
        /// Nothing redirects this vector elsewhere, so each path leads to the vector itself.
        /// </summary>
        VsaDataVector IVectorRedirector.DataVector
        {
            get { return this; }
        }

        public object UnkDataVector
        {
            get { return this; }
        }

        public object get_UnkDataVectorMaxPath(short maxPath)
        {
            return this;
        }

        // The state: a missing key reads as its default or false; changing an item's flags needs
        // the item. Protected items stay through every remove.

        Item At(string key)
        {
            Item item;
            if (!items.TryGetValue(key, out item)) throw Server.Error("No item " + key);
            return item;
        }

        Item Put(string key, object value, bool change = true)
        {
            Item item;
            if (!items.TryGetValue(key, out item)) items[key] = item = new Item();
            if (item.Pin.IsAllocated) item.Pin.Free();
            item.Value = value;
            item.Change = change;
            if (item.Enable) Changed(key);
            return item;
        }

        void RemoveWhere(Func<Item, bool> which)
        {
            foreach (var key in items.Where(i => which(i.Value)).Select(i => i.Key).ToList()) Remove(key);
        }

        string[] KeysWhere(Func<Item, bool> which)
        {
            return items.Where(i => which(i.Value)).Select(i => i.Key).ToArray();
        }

        public void Remove(string key)
        {
            Item item;
            if (!items.TryGetValue(key, out item) || item.Protect) return;
            if (item.Pin.IsAllocated) item.Pin.Free();
            items.Remove(key);
            Removed(key);
        }

        public void RemoveAll()
        {
            RemoveWhere(i => true);
        }

        public bool Exists(string key)
        {
            return items.ContainsKey(key);
        }

        public object Keys()
        {
            return items.Keys.ToArray();
        }

        public object Items()
        {
            return items.Values.Select(i => i.Value).ToArray();
        }

        public void CopyTo(IState toState)
        {
            CopyMarkTo(true, toState, i => true);
        }

        public bool get_Mark(string key)
        {
            return Exists(key) && At(key).Mark;
        }

        public void set_Mark(string key, bool pVal)
        {
            At(key).Mark = pVal;
        }

        public void SetMarkItem(string key, bool newMark, object newVal)
        {
            Put(key, newVal).Mark = newMark;
        }

        public void GetMarkItem(string key, out bool pMark, out object pVal)
        {
            pMark = At(key).Mark;
            pVal = At(key).Value;
        }

        void CopyMarkTo(bool bMark, IState toState, Func<Item, bool> which)
        {
            foreach (var pair in items.Where(i => which(i.Value)).ToList())
            {
                Item item = pair.Value;
                toState.SetMarkEnableItem(pair.Key, item.Mark, item.Enable, item.Value);
                toState.set_Set(pair.Key, item.Set);
                toState.set_Get(pair.Key, item.Get);
                toState.set_Protect(pair.Key, item.Protect);
                toState.set_Change(pair.Key, item.Change);
            }
        }

        public void CopyMarkTo(bool bMark, IState toState)
        {
            CopyMarkTo(bMark, toState, i => i.Mark == bMark);
        }

        public object MarkKeys(bool bMark)
        {
            return KeysWhere(i => i.Mark == bMark);
        }

        public int get_MarkCount(bool bMark)
        {
            return KeysWhere(i => i.Mark == bMark).Length;
        }

        public object MarkItems(bool bMark)
        {
            return items.Values.Where(i => i.Mark == bMark).Select(i => i.Value).ToArray();
        }

        public void RemoveMarkAll(bool bMark)
        {
            RemoveWhere(i => i.Mark == bMark);
        }

        T Typed<T>(string key, T defVal)
        {
            return Exists(key) && At(key).Value != null ? (T)System.Convert.ChangeType(At(key).Value, typeof(T)) : defVal;
        }

        public double get_DblItem(string key, double defVal) { return Typed(key, defVal); }

        public float get_FltItem(string key, float defVal) { return Typed(key, defVal); }

        public int get_LongItem(string key, int defVal) { return Typed(key, defVal); }

        public short get_ShrtItem(string key, short defVal) { return Typed(key, defVal); }

        public object get_UnkItem(string key, object defVal)
        {
            return Exists(key) ? At(key).Value : defVal;
        }

        public bool get_BoolItem(string key, bool defVal) { return Typed(key, defVal); }

        public string get_StrItem(string key, string defVal) { return Typed(key, defVal); }

        public void Changed(string key)
        {
            if (enableChanged) foreach (var sink in Sinks<_IStateEvents>()) sink.Changed(key);
        }

        public bool SetEnableChanged(bool bEnableChanged)
        {
            bool was = enableChanged;
            enableChanged = bEnableChanged;
            return was;
        }

        public bool SetEnableRemoved(bool bEnableRemoved)
        {
            bool was = enableRemoved;
            enableRemoved = bEnableRemoved;
            return was;
        }

        public void Removed(string key)
        {
            if (enableRemoved) foreach (var sink in Sinks<_IStateEvents>()) sink.Removed(key);
        }

        /// <summary>
        /// The COM reference count of this object.
        /// </summary>
        public int GetRefCount()
        {
            return Marshal.Release(Marshal.GetIUnknownForObject(this));
        }

        public object get_ItemArrayRef(string key)
        {
            return At(key).Value;
        }

        public bool get_Change(string sKey)
        {
            return Exists(sKey) && At(sKey).Change;
        }

        public void set_Change(string sKey, bool pVal)
        {
            At(sKey).Change = pVal;
        }

        /// <summary>
        /// The keys among vInKeys whose items are changed.
        /// </summary>
        public object get_ChangeInKeys(object vInKeys)
        {
            return ((IEnumerable)vInKeys).Cast<string>().Where(get_Change).ToArray();
        }

        public object get_Item_subkey(string key, string sSubKey, int index)
        {
            return get_UnkItem(get_SubKey(key, sSubKey, index), null);
        }

        public void set_Item_subkey(string key, string sSubKey, int index, object pVal)
        {
            Put(get_SubKey(key, sSubKey, index), pVal);
        }

        public string get_StrItem_subkey(string key, string sSubKey, int index, string defVal) { return get_StrItem(get_SubKey(key, sSubKey, index), defVal); }

        public bool get_BoolItem_subkey(string key, string sSubKey, int index, bool defVal) { return get_BoolItem(get_SubKey(key, sSubKey, index), defVal); }

        public object get_UnkItem_subkey(string key, string sSubKey, int index, object defVal) { return get_UnkItem(get_SubKey(key, sSubKey, index), defVal); }

        public short get_ShrtItem_subkey(string key, string sSubKey, int index, short defVal) { return get_ShrtItem(get_SubKey(key, sSubKey, index), defVal); }

        public int get_LongItem_subkey(string key, string sSubKey, int index, int defVal) { return get_LongItem(get_SubKey(key, sSubKey, index), defVal); }

        public float get_FltItem_subkey(string key, string sSubKey, int index, float defVal) { return get_FltItem(get_SubKey(key, sSubKey, index), defVal); }

        public double get_DblItem_subkey(string key, string sSubKey, int index, double defVal) { return get_DblItem(get_SubKey(key, sSubKey, index), defVal); }

        public void SetMarkItem_subkey(string key, string sSubKey, int index, bool newMark, object newVal)
        {
            SetMarkItem(get_SubKey(key, sSubKey, index), newMark, newVal);
        }

        public void GetMarkItem_subkey(string key, string sSubKey, int index, out bool pMark, out object pVal)
        {
            GetMarkItem(get_SubKey(key, sSubKey, index), out pMark, out pVal);
        }

        public bool get_Change_subkey(string key, string sSubKey, int index) { return get_Change(get_SubKey(key, sSubKey, index)); }

        public void set_Change_subkey(string key, string sSubKey, int index, bool pVal) { set_Change(get_SubKey(key, sSubKey, index), pVal); }

        /// <summary>
        /// A disabled item fires no Changed event when it is set.
        /// </summary>
        public bool get_Enable(string sKey)
        {
            return Exists(sKey) && At(sKey).Enable;
        }

        public void set_Enable(string sKey, bool pVal)
        {
            At(sKey).Enable = pVal;
        }

        public void SetMarkEnableItem(string key, bool newMark, bool newEnable, object newVal)
        {
            if (Exists(key)) At(key).Enable = newEnable;
            else items[key] = new Item { Enable = newEnable };
            Put(key, newVal).Mark = newMark;
        }

        public bool get_Set(string sKey)
        {
            return Exists(sKey) && At(sKey).Set;
        }

        public void set_Set(string sKey, bool pVal)
        {
            At(sKey).Set = pVal;
        }

        public object get_SetKeys(bool vbSet)
        {
            return KeysWhere(i => i.Set == vbSet);
        }

        public void RemoveSetAll(bool vbSet)
        {
            RemoveWhere(i => i.Set == vbSet);
        }

        /// <summary>
        /// Copies every item to toState, then removes them here.
        /// </summary>
        public void CopyRemoveTo(IState toState)
        {
            CopyTo(toState);
            RemoveAll();
        }

        public bool get_Get(string sKey)
        {
            return Exists(sKey) && At(sKey).Get;
        }

        public void set_Get(string sKey, bool pVal)
        {
            At(sKey).Get = pVal;
        }

        public object get_GetKeys(bool vbGet)
        {
            return KeysWhere(i => i.Get == vbGet);
        }

        public void RemoveGetAll(bool vbGet)
        {
            RemoveWhere(i => i.Get == vbGet);
        }

        public void SetChgMarkItem(string key, bool vbChg, bool newMark, object newVal)
        {
            Put(key, newVal, vbChg).Mark = newMark;
        }

        public bool get_Protect(string key)
        {
            return Exists(key) && At(key).Protect;
        }

        public void set_Protect(string key, bool pVal)
        {
            At(key).Protect = pVal;
        }

        public object get_ProtectKeys(bool vbProtect)
        {
            return KeysWhere(i => i.Protect == vbProtect);
        }

        /// <summary>
        /// The composed key is key.sSubKey[index].
        /// </summary>
        public string get_SubKey(string key, string sSubKey, int index)
        {
            return key + "." + sSubKey + "[" + index + "]";
        }

        public object get_ItemArrayRef_subkey(string key, string sSubKey, int index)
        {
            return get_ItemArrayRef(get_SubKey(key, sSubKey, index));
        }

        /// <summary>
        /// Enumerates the item values. Mono cannot hand it across (its EnumeratorToEnumVariant
        /// marshaler is not implemented), so only a runtime that has one reaches it.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return ((IEnumerable)Items()).GetEnumerator();
        }

        public void RemoveSubkey(string base_key, string SubKey, int index)
        {
            Remove(get_SubKey(base_key, SubKey, index));
        }

        /// <summary>
        /// This state has no parent to look in, so it answers as Exists does.
        /// </summary>
        public bool IsExistsHere(string key)
        {
            return Exists(key);
        }

        public bool TryGetItem(string key, out object pItem)
        {
            pItem = Exists(key) ? At(key).Value : null;
            return Exists(key);
        }

        public bool TryGetItem_subkey(string key, string sSubKey, int index, out object pItem)
        {
            return TryGetItem(get_SubKey(key, sSubKey, index), out pItem);
        }

        /// <summary>
        /// The item becomes a zeroed array of nCount values of the type code.
        /// </summary>
        public void ItemArrayDataSet(string key, short iDataType, int nCount)
        {
            Put(key, Convert(null, iDataType, nCount));
        }

        /// <summary>
        /// Pins the array item and returns the address of its first value until UnaccessPointer or a
        /// new value.
        /// </summary>
        public long get_AccessPointer(string key)
        {
            Item item = At(key);
            if (!(item.Value is Array)) throw Server.Error("Item " + key + " is no array");
            if (!item.Pin.IsAllocated) item.Pin = GCHandle.Alloc(item.Value, GCHandleType.Pinned);
            return item.Pin.AddrOfPinnedObject().ToInt64();
        }

        public void UnaccessPointer(string key)
        {
            Item item = At(key);
            if (item.Pin.IsAllocated) item.Pin.Free();
        }

        public bool get_IsArray(string key)
        {
            return Exists(key) && At(key).Value is Array;
        }
    }
}
