/*
 * Declares the keyed-state interface that VsaDataVectorClass implements and that CopyTo, CopyMarkTo
 * and CopyRemoveTo take: the class's state members in the same order, so the vtable slots match.
 * No IID is known for this interface, so the Guid here is the library's own.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SyreTec
{
    /// <summary>
    /// The interface is IUnknown-based, so its first member follows IUnknown's three slots
    /// directly, with no IDispatch slots in between. Adding, removing or reordering a member moves
    /// every later slot.
    /// </summary>
    [ComImport]
    [Guid("18F9E73C-F322-44F7-9476-3D78F15BDD04")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IState
    {
        /// <summary>
        /// In DataVector, a missing or protected key is ignored without error. Otherwise any pin is
        /// freed, the item is dropped and Removed fires if removal events are enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In] [MarshalAs(UnmanagedType.BStr)] string key);
        /// <summary>
        /// Protected items survive this call, so Keys can still list items afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAll();
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Exists([In] [MarshalAs(UnmanagedType.BStr)] string key);
        /// <summary>
        /// UnmanagedType.Struct passes the result as a VARIANT. DataVector returns a string array
        /// sorted ordinally.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]
        object Keys();
        /// <summary>
        /// The values come in the same key order as Keys, so Keys()[i] pairs with Items()[i].
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]
        object Items();
        /// <summary>
        /// Every item is copied with all its flags. SetMarkEnableItem runs first on the destination
        /// because its set_ flag methods need the item to exist there.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CopyTo([In] [MarshalAs(UnmanagedType.Interface)] IState toState);
        /// <summary>
        /// A missing key reads as false, but set_Mark on a missing key throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName]
        bool get_Mark([In] [MarshalAs(UnmanagedType.BStr)] string key);
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName]
        void set_Mark([In] [MarshalAs(UnmanagedType.BStr)] string key, [In] bool pVal);
        /// <summary>
        /// This creates or replaces the item and sets Change to true. Changed fires before the mark
        /// is stored, so a handler that reads get_Mark sees the old mark, which is false for a new
        /// item.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetMarkItem([In] [MarshalAs(UnmanagedType.BStr)] string key, [In] bool newMark, [In] [MarshalAs(UnmanagedType.Struct)] object newVal);
        /// <summary>
        /// Throws when the key is missing; TryGetItem is the form that does not throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetMarkItem([In] [MarshalAs(UnmanagedType.BStr)] string key, out bool pMark, [MarshalAs(UnmanagedType.Struct)] out object pVal);
        /// <summary>
        /// Only items whose Mark equals bMark are copied. CopyTo is the same copy with no filter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CopyMarkTo([In] bool bMark, [In] [MarshalAs(UnmanagedType.Interface)] IState toState);
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]
        object MarkKeys([In] bool bMark);
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName]
        int get_MarkCount([In] bool bMark);
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]
        object MarkItems([In] bool bMark);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveMarkAll([In] bool bMark);
        /// <summary>
        /// A missing key or a null value returns defVal. Any other value goes through
        /// Convert.ChangeType: an item set to 2e6 reads through get_LongItem as 2000000, while a
        /// non-numeric string throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName]
        double get_DblItem([In] [MarshalAs(UnmanagedType.BStr)] string key, [In] double defVal);
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName]
        float get_FltItem([In] [MarshalAs(UnmanagedType.BStr)] string key, [In] float defVal);
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName]
        int get_LongItem([In] [MarshalAs(UnmanagedType.BStr)] string key, [In] int defVal);
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName]
        short get_ShrtItem([In] [MarshalAs(UnmanagedType.BStr)] string key, [In] short defVal);
        /// <summary>
        /// Unlike the typed getters, an existing item with a null value returns null here, not
        /// defVal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName] [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_UnkItem([In] [MarshalAs(UnmanagedType.BStr)] string key, [In] [MarshalAs(UnmanagedType.IUnknown)] object defVal);
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName]
        bool get_BoolItem([In] [MarshalAs(UnmanagedType.BStr)] string key, [In] bool defVal);
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName] [return: MarshalAs(UnmanagedType.BStr)]
        string get_StrItem([In] [MarshalAs(UnmanagedType.BStr)] string key, [In] [MarshalAs(UnmanagedType.BStr)] string defVal);
        /// <summary>
        /// This fires Changed on every connected sink. It is gated by the object-wide flag from
        /// SetEnableChanged, apart from each item's Enable flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Changed([In] [MarshalAs(UnmanagedType.BStr)] string key);
        /// <summary>
        /// This returns the previous setting so that a caller can restore it, for example by saving
        /// the result of SetEnableChanged(false) and passing it back afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool SetEnableChanged([In] bool bEnableChanged);
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool SetEnableRemoved([In] bool bEnableRemoved);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Removed([In] [MarshalAs(UnmanagedType.BStr)] string key);
        /// <summary>
        /// DataVector takes a reference with GetIUnknownForObject and releases it again, so the
        /// count returned is the one from before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetRefCount();
        /// <summary>
        /// This returns the stored value itself and throws on a missing key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName] [return: MarshalAs(UnmanagedType.Struct)]
        object get_ItemArrayRef([In] [MarshalAs(UnmanagedType.BStr)] string key);
        /// <summary>
        /// Each SetMarkItem or set_Item_subkey marks the item changed. SetChgMarkItem can store a
        /// value with Change cleared.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName]
        bool get_Change([In] [MarshalAs(UnmanagedType.BStr)] string sKey);
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName]
        void set_Change([In] [MarshalAs(UnmanagedType.BStr)] string sKey, [In] bool pVal);
        /// <summary>
        /// vInKeys must enumerate strings; missing keys count as unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName] [return: MarshalAs(UnmanagedType.Struct)]
        object get_ChangeInKeys([In] [MarshalAs(UnmanagedType.Struct)] object vInKeys);
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName] [return: MarshalAs(UnmanagedType.Struct)]
        object get_Item_subkey([In] [MarshalAs(UnmanagedType.BStr)] string key, [In] [MarshalAs(UnmanagedType.BStr)] string sSubKey, [In] int index);
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName]
        void set_Item_subkey([In] [MarshalAs(UnmanagedType.BStr)] string key, [In] [MarshalAs(UnmanagedType.BStr)] string sSubKey, [In] int index, [In] [MarshalAs(UnmanagedType.Struct)] object pVal);
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName] [return: MarshalAs(UnmanagedType.BStr)]
        string get_StrItem_subkey([In] [MarshalAs(UnmanagedType.BStr)] string key, [In] [MarshalAs(UnmanagedType.BStr)] string sSubKey, [In] int index, [In] [MarshalAs(UnmanagedType.BStr)] string defVal);
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName]
        bool get_BoolItem_subkey([In] [MarshalAs(UnmanagedType.BStr)] string key, [In] [MarshalAs(UnmanagedType.BStr)] string sSubKey, [In] int index, [In] bool defVal);
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName] [return: MarshalAs(UnmanagedType.IUnknown)]
        object get_UnkItem_subkey([In] [MarshalAs(UnmanagedType.BStr)] string key, [In] [MarshalAs(UnmanagedType.BStr)] string sSubKey, [In] int index, [In] [MarshalAs(UnmanagedType.IUnknown)] object defVal);
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName]
        short get_ShrtItem_subkey([In] [MarshalAs(UnmanagedType.BStr)] string key, [In] [MarshalAs(UnmanagedType.BStr)] string sSubKey, [In] int index, [In] short defVal);
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName]
        int get_LongItem_subkey([In] [MarshalAs(UnmanagedType.BStr)] string key, [In] [MarshalAs(UnmanagedType.BStr)] string sSubKey, [In] int index, [In] int defVal);
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName]
        float get_FltItem_subkey([In] [MarshalAs(UnmanagedType.BStr)] string key, [In] [MarshalAs(UnmanagedType.BStr)] string sSubKey, [In] int index, [In] float defVal);
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName]
        double get_DblItem_subkey([In] [MarshalAs(UnmanagedType.BStr)] string key, [In] [MarshalAs(UnmanagedType.BStr)] string sSubKey, [In] int index, [In] double defVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetMarkItem_subkey([In] [MarshalAs(UnmanagedType.BStr)] string key, [In] [MarshalAs(UnmanagedType.BStr)] string sSubKey, [In] int index, [In] bool newMark, [In] [MarshalAs(UnmanagedType.Struct)] object newVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetMarkItem_subkey([In] [MarshalAs(UnmanagedType.BStr)] string key, [In] [MarshalAs(UnmanagedType.BStr)] string sSubKey, [In] int index, out bool pMark, [MarshalAs(UnmanagedType.Struct)] out object pVal);
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName]
        bool get_Change_subkey([In] [MarshalAs(UnmanagedType.BStr)] string key, [In] [MarshalAs(UnmanagedType.BStr)] string sSubKey, [In] int index);
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName]
        void set_Change_subkey([In] [MarshalAs(UnmanagedType.BStr)] string key, [In] [MarshalAs(UnmanagedType.BStr)] string sSubKey, [In] int index, [In] bool pVal);
        /// <summary>
        /// New items start enabled; an item created through SetMarkEnableItem takes newEnable
        /// instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName]
        bool get_Enable([In] [MarshalAs(UnmanagedType.BStr)] string sKey);
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName]
        void set_Enable([In] [MarshalAs(UnmanagedType.BStr)] string sKey, [In] bool pVal);
        /// <summary>
        /// Enable is stored before the value, so passing newEnable as false suppresses Changed for
        /// this very call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetMarkEnableItem([In] [MarshalAs(UnmanagedType.BStr)] string key, [In] bool newMark, [In] bool newEnable, [In] [MarshalAs(UnmanagedType.Struct)] object newVal);
        /// <summary>
        /// The Set, Get and Protect flags start false. Their set_ methods throw on a missing key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName]
        bool get_Set([In] [MarshalAs(UnmanagedType.BStr)] string sKey);
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName]
        void set_Set([In] [MarshalAs(UnmanagedType.BStr)] string sKey, [In] bool pVal);
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName] [return: MarshalAs(UnmanagedType.Struct)]
        object get_SetKeys([In] bool vbSet);
        /// <summary>
        /// Items whose Set flag equals vbSet are removed, except protected ones.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveSetAll([In] bool vbSet);
        /// <summary>
        /// Protected items are copied but stay here, because the RemoveAll that follows skips them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CopyRemoveTo([In] [MarshalAs(UnmanagedType.Interface)] IState toState);
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName]
        bool get_Get([In] [MarshalAs(UnmanagedType.BStr)] string sKey);
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName]
        void set_Get([In] [MarshalAs(UnmanagedType.BStr)] string sKey, [In] bool pVal);
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName] [return: MarshalAs(UnmanagedType.Struct)]
        object get_GetKeys([In] bool vbGet);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveGetAll([In] bool vbGet);
        /// <summary>
        /// vbChg sets only the Change flag. Whether Changed fires still depends on the item's
        /// Enable flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetChgMarkItem([In] [MarshalAs(UnmanagedType.BStr)] string key, [In] bool vbChg, [In] bool newMark, [In] [MarshalAs(UnmanagedType.Struct)] object newVal);
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName]
        bool get_Protect([In] [MarshalAs(UnmanagedType.BStr)] string key);
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName]
        void set_Protect([In] [MarshalAs(UnmanagedType.BStr)] string key, [In] bool pVal);
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName] [return: MarshalAs(UnmanagedType.Struct)]
        object get_ProtectKeys([In] bool vbProtect);
        /// <summary>
        /// For example, ("trace", "x", 3) gives "trace.x[3]". Subkey items are ordinary items under
        /// that string, so Keys lists them and Remove("trace.x[3]") acts as RemoveSubkey does.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName] [return: MarshalAs(UnmanagedType.BStr)]
        string get_SubKey([In] [MarshalAs(UnmanagedType.BStr)] string key, [In] [MarshalAs(UnmanagedType.BStr)] string sSubKey, [In] int index);
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName] [return: MarshalAs(UnmanagedType.Struct)]
        object get_ItemArrayRef_subkey([In] [MarshalAs(UnmanagedType.BStr)] string key, [In] [MarshalAs(UnmanagedType.BStr)] string sSubKey, [In] int index);
        /// <summary>
        /// The custom marshaler turns the object's IEnumVARIANT into an IEnumerator of the item
        /// values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveSubkey([In] [MarshalAs(UnmanagedType.BStr)] string base_key, [In] [MarshalAs(UnmanagedType.BStr)] string SubKey, [In] int index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsExistsHere([In] [MarshalAs(UnmanagedType.BStr)] string key);
        /// <summary>
        /// A missing key gives null and false. An existing item with a null value gives null and
        /// true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool TryGetItem([In] [MarshalAs(UnmanagedType.BStr)] string key, [MarshalAs(UnmanagedType.Struct)] out object pItem);
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool TryGetItem_subkey([In] [MarshalAs(UnmanagedType.BStr)] string key, [In] [MarshalAs(UnmanagedType.BStr)] string sSubKey, [In] int index, [MarshalAs(UnmanagedType.Struct)] out object pItem);
        /// <summary>
        /// This counts as a new value: any pin on the old value is freed and Changed fires if the
        /// item is enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ItemArrayDataSet([In] [MarshalAs(UnmanagedType.BStr)] string key, [In] short iDataType, [In] int nCount);
        /// <summary>
        /// The address is a 64-bit integer that GetDataCopy accepts as its destination. Repeated
        /// calls reuse one pin, and the call throws when the item is missing or not an array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName]
        long get_AccessPointer([In] [MarshalAs(UnmanagedType.BStr)] string key);
        /// <summary>
        /// Throws on a missing key; does nothing when the item is not pinned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UnaccessPointer([In] [MarshalAs(UnmanagedType.BStr)] string key);
        /// <summary>
        /// Returns false for a missing key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] [SpecialName]
        bool get_IsArray([In] [MarshalAs(UnmanagedType.BStr)] string key);
    }
}
