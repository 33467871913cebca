// Stand-in for the shared base layer of a commercial WinForms control library (not served by any
// registry): sub-objects with change notification, sub-object collections, the licence types and
// serialization helpers. Written from the calls in folder InfragisticsWinUltraWinSchedule; members it calls, simple bodies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Infragistics.Win.UltraWinSchedule;

namespace Infragistics.Shared
{
    public delegate void SubObjectPropChangeEventHandler(PropChangeInfo propChangeInfo);

    // Describes one property change: the object, the property id and the change that caused it.
    public partial class PropChangeInfo
    {
        public PropChangeInfo(object source, Enum propId, PropChangeInfo trigger) { Source = source; PropId = propId; Trigger = trigger; }
        public object Source { get; }
        public Enum PropId { get; }
        public PropChangeInfo Trigger { get; }
        public PropChangeInfo FindTrigger(object source)
        {
            for (var p = this; p != null; p = p.Trigger) if (p.Source == source) return p;
            return null;
        }
        public object FindSource(Type type)
        {
            for (var p = this; p != null; p = p.Trigger) if (type.IsInstanceOfType(p.Source)) return p.Source;
            return null;
        }
        public PropChangeInfo FindPropId(object propId)
        {
            for (var p = this; p != null; p = p.Trigger) if (Equals(p.PropId, propId)) return p;
            return null;
        }
    }

    // A sub-object: raises SubObjectPropChanged when one of its properties changes.
    public abstract partial class SubObjectBase
    {
        protected object tagValue;
        public event SubObjectPropChangeEventHandler SubObjectPropChanged;
        public bool Disposed { get; private set; }
        public object Tag { get => tagValue; set { tagValue = value; } }
        public virtual void Reset() { }
        public virtual bool ShouldSerialize() => false;
        public void Dispose() { if (Disposed) return; Disposed = true; OnDispose(); }
        protected virtual void OnDispose() { }
        protected virtual void OnSubObjectPropChanged(PropChangeInfo propChange) { }
        protected void SubObjectPropChangeHandler(PropChangeInfo propChange) => OnSubObjectPropChanged(propChange);
        protected internal void NotifyPropChange(Enum propId) => NotifyPropChange(propId, null);
        protected internal void NotifyPropChange(Enum propId, PropChangeInfo trigger) => OnObjectPropChanged(new PropChangeInfo(this, propId, trigger));
        protected virtual void OnObjectPropChanged(PropChangeInfo propChange) => SubObjectPropChanged?.Invoke(propChange);
        protected bool HasSubObjectPropChangedListeners => SubObjectPropChanged != null;
        protected bool ShouldSerializeTag() => tagValue != null && Serialization.Utils.IsSafelySerializable(tagValue);
        protected void ResetTag() => tagValue = null;
        protected void SerializeTag(SerializationInfo info) => SerializeTag(info, "Tag");
        protected void SerializeTag(SerializationInfo info, string name) => Serialization.Utils.SerializeObjectProperty(info, name, tagValue);
        protected void DeserializeTag(SerializationEntry entry) => tagValue = Serialization.Utils.DeserializeObjectProperty(entry);
    }

    public partial interface IKeyedSubObject { string Key { get; } }

    // A collection of sub-objects kept in a list.
    public abstract partial class SubObjectsCollectionBase : SubObjectBase, ICollection
    {
        private ArrayList list;
        protected ArrayList List => list ?? (list = new ArrayList(Math.Max(InitialCapacity, 0)));
        protected virtual int InitialCapacity => 10;
        public virtual bool IsReadOnly => false;
        public virtual int Count => List.Count;
        public virtual object[] All { get => List.ToArray(); set { InternalClear(); if (value != null) List.AddRange(value); } }
        public virtual void CopyTo(Array array, int index) => List.CopyTo(array, index);
        public virtual object GetItem(int index) => List[index];
        public virtual int IndexOf(object obj) => List.IndexOf(obj);
        public virtual IEnumerator GetEnumerator() => List.GetEnumerator();
        protected int InternalAdd(object item) => List.Add(item);
        protected void InternalInsert(int index, object item) => List.Insert(index, item);
        protected void InternalRemove(object item) => List.Remove(item);
        protected void InternalClear() => List.Clear();
        bool ICollection.IsSynchronized => false;
        object ICollection.SyncRoot => List.SyncRoot;
    }

    public abstract partial class KeyedSubObjectsCollectionBase : SubObjectsCollectionBase
    {
        public virtual bool AllowEmptyKeys => true;
        protected virtual IKeyedSubObject GetItem(string key)
        {
            foreach (var o in List) if (o is IKeyedSubObject k && k.Key == key) return k;
            return null;
        }
        public virtual bool Exists(string key) => GetItem(key) != null;
    }

    // A dictionary of sub-objects.
    public abstract partial class SubObjectsDictionaryBase<TKey, TValue> : SubObjectBase
    {
        private Dictionary<TKey, TValue> dictionary;
        protected virtual Dictionary<TKey, TValue> Dictionary => dictionary ?? (dictionary = new Dictionary<TKey, TValue>(Math.Max(InitialCapacity, 0)));
        protected virtual int InitialCapacity => 0;
        public virtual bool IsFixedSize => false;
        public virtual bool IsReadOnly => false;
        public virtual TValue this[TKey key] { get { Dictionary.TryGetValue(key, out var v); return v; } set { Dictionary[key] = value; } }
        protected virtual void ResetValue(TValue value) { }
        protected void DisposeValues() { foreach (var v in Dictionary.Values) (v as SubObjectBase)?.Dispose(); }
        protected void InternalClear() => Dictionary.Clear();
    }

    public abstract partial class DisposableObject : IDisposable
    {
        public static bool HasSamePublicKey(Type t) => t != null && t.Assembly == typeof(DisposableObject).Assembly;
        public void Dispose() => OnDispose();
        protected virtual void OnDispose() { }
    }

    public abstract partial class DisposableObjectEnumeratorBase : DisposableObject, IEnumerator
    {
        private readonly IEnumerable source;
        private IEnumerator inner;
        protected DisposableObjectEnumeratorBase(IEnumerable source) { this.source = source; }
        public object Current => inner?.Current;
        public bool MoveNext() => (inner ?? (inner = source.GetEnumerator())).MoveNext();
        public void Reset() => inner = null;
    }

    public partial interface ISelectableItem
    {
        bool IsSelectable { get; }
        bool IsTabStop { get; }
        bool IsDraggable { get; }
        bool IsSelected { get; }
    }

    public partial interface IUltraLicensedComponent { UltraLicense License { get; } }

    // The library's licence. No licence is ever granted: see UltraLicenseProvider.
    public partial class UltraLicense : License
    {
        public override string LicenseKey => string.Empty;
        public override void Dispose() { }
    }

    // Licence provider of the library. It never grants a licence: it throws FileNotFoundException
    // (no licence file), which the component constructors catch.
    public partial class UltraLicenseProvider : LicenseProvider
    {
        /// <summary>
        /// Throws even when allowExceptions is false, where the .NET LicenseProvider contract has
        /// GetLicense return null instead of throwing.
        /// </summary>
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
            => throw new System.IO.FileNotFoundException("No licence file for " + type?.Name);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public partial class UltraLicenseAttribute : Attribute
    {
        public UltraLicenseAttribute(string productName) { ProductName = productName; }
        public string ProductName { get; }
    }

    public partial class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        /// <summary>
        /// The key itself becomes the description text here, with no lookup; the library resolves
        /// the localized text for the key. LocalizedCategoryAttribute below does the same with the
        /// category.
        /// </summary>
        public LocalizedDescriptionAttribute(string key) : base(key) { }
    }

    public partial class LocalizedCategoryAttribute : CategoryAttribute
    {
        public LocalizedCategoryAttribute(string key) : base(key) { }
    }

    public partial class AboutDialogEditor : System.Drawing.Design.UITypeEditor { }
    public partial class FlagsEnumUITypeEditor : System.Drawing.Design.UITypeEditor { }

    // Resource strings: the resources are not shipped, so a string is its key (with any arguments).
    public static partial class SR
    {
        /// <summary>
        /// For example, GetString("X", 1, "a") gives "X: 1, a", while GetString("X") or a null args
        /// array gives just "X". No resource lookup or format placeholders are applied, unlike the
        /// library.
        /// </summary>
        public static string GetString(string name, params object[] args)
            => args == null || args.Length == 0 ? name : name + ": " + string.Join(", ", args);
    }
}

namespace Infragistics.Win.UltraWinSchedule
{
    internal static partial class SR
    {
        public static string GetString(string name, params object[] args) => Infragistics.Shared.SR.GetString(name, args);
    }
}

namespace Infragistics.Shared.ComponentModel
{
    internal sealed class _Ns { }
}

namespace Infragistics.Shared.Serialization
{
    // Property (de)serialization helpers used by the ISerializable implementations.
    public static partial class Utils
    {
        public static object DeserializeProperty(SerializationEntry entry, Type type, object defaultValue)
        {
            try { return entry.Value == null || type.IsInstanceOfType(entry.Value) ? entry.Value ?? defaultValue : Convert.ChangeType(entry.Value, type); }
            catch (Exception) { return defaultValue; }
        }
        public static void SerializeProperty(SerializationInfo info, string name, object value) => info.AddValue(name, value);
        public static bool IsSafelySerializable(object value) => value == null || value.GetType().IsSerializable;
        public static void SerializeObjectProperty(SerializationInfo info, string name, object value) { if (IsSafelySerializable(value)) info.AddValue(name, value); }
        public static object DeserializeObjectProperty(SerializationEntry entry) => entry.Value;
    }
}

namespace Infragistics.Win.UltraWinSchedule
{
    using Infragistics.Shared;

    // Other names under which InfragisticsWinUltraWinSchedule subscribes a sub-object change handler; each converts to the
    // SubObjectPropChangeEventHandler of the SubObjectPropChanged event.
    public sealed partial class PropChangeEventHandler
    {
        private readonly SubObjectPropChangeEventHandler handler;
        public PropChangeEventHandler(SubObjectPropChangeEventHandler handler) { this.handler = handler; }
        public static implicit operator SubObjectPropChangeEventHandler(PropChangeEventHandler h) => h?.handler;
    }

    public sealed partial class SubObjectEventHandler
    {
        private readonly SubObjectPropChangeEventHandler handler;
        public SubObjectEventHandler(SubObjectPropChangeEventHandler handler) { this.handler = handler; }
        public static implicit operator SubObjectPropChangeEventHandler(SubObjectEventHandler h) => h?.handler;
    }
}
