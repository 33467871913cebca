// Stand-in (compile-level) for parts of a commercial WinForms schedule library that folder 009 uses;
// written from 009's calls: members 009 calls, harmless defaults.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;

namespace Infragistics.Shared
{
    public delegate void SubObjectPropChangeEventHandler(PropChangeInfo propChangeInfo);
    internal sealed class _Ns { }
    public partial class AboutDialogEditor : global::System.Drawing.Design.UITypeEditor
    {
    }
    public partial class DisposableObject : IDisposable
    {
        public static bool HasSamePublicKey(Type t) { return default; }
        void IDisposable.Dispose() { }
    }
    public partial class DisposableObjectEnumeratorBase : DisposableObject, IEnumerator
    {
        public DisposableObjectEnumeratorBase() { }
        public DisposableObjectEnumeratorBase(UltraDayViewKeyActionMappings mappings) { }
        public object Current { get; set; }
        bool IEnumerator.MoveNext() { return default; }
        void IEnumerator.Reset() { }
        object IEnumerator.Current { get => default; }
    }
    public partial class FlagsEnumUITypeEditor : global::System.Drawing.Design.UITypeEditor
    {
    }
    public partial interface IKeyedSubObject
    {
    }
    public partial interface ISelectableItem
    {
        bool IsSelectable { get; }
        bool IsTabStop { get; }
        bool IsDraggable { get; }
        bool IsSelected { get; }
    }
    public partial interface IUltraLicensedComponent
    {
        UltraLicense License { get; }
    }
    public partial class KeyedSubObjectsCollectionBase : SubObjectsCollectionBase
    {
        public virtual bool AllowEmptyKeys { get; set; }
        public virtual int Count { get; set; }
        protected virtual IKeyedSubObject GetItem(string key) { return default; }
        protected virtual int InitialCapacity { get; set; }
        public virtual bool IsReadOnly { get; set; }
    }
    public partial class LocalizedCategoryAttribute : Attribute
    {
        public LocalizedCategoryAttribute() { }
        public LocalizedCategoryAttribute(string a0) { }
    }
    public partial class LocalizedDescriptionAttribute : Attribute
    {
        public LocalizedDescriptionAttribute() { }
        public LocalizedDescriptionAttribute(string a0) { }
    }
    public partial class PropChangeInfo
    {
        public PropChangeInfo() { }
        public object Source { get; set; }
        public PropChangeInfo FindTrigger(object a0) { return default; }
        public Enum PropId { get; set; }
        public PropChangeInfo Trigger { get; set; }
        public object FindSource(Type a0) { return default; }
        public dynamic FindPropId(object enabled) { return default; }
        public PropChangeInfo(UltraCalendarInfo a0, PropertyIds propId, PropChangeInfo propChangeInfo) { }
    }
    public partial class SR
    {
        public static string GetString(string a0) { return default; }
        public static string GetString(string a0, Task owningTask) { return default; }
        public static string GetString(string a0, string asSoonAsPossible, string startNoEarlierThan, string finishNoLaterThan) { return default; }
        public static dynamic GetString(string a0, string a1, string a2) { return default; }
    }
    public partial class SubObjectBase
    {
        protected virtual void OnSubObjectPropChanged(PropChangeInfo propChange) { }
        protected virtual void OnDispose() { }
        protected virtual void OnObjectPropChanged(PropChangeInfo propChange) { }
        public dynamic SubObjectPropChanged { get; set; }
        public void NotifyPropChange(object selectedDays) { }
        public void Dispose() { }
        public dynamic BarAppearanceIndex { get; set; }
        public dynamic SubObjectPropChangeHandler { get; set; }
        public void NotifyPropChange(object cellSettings, PropChangeInfo propChange) { }
        public void DeserializeTag(global::System.Runtime.Serialization.SerializationEntry serEnum) { }
        public bool ShouldSerializeTag() { return default; }
        public void ResetTag() { }
        public void SerializeTag(global::System.Runtime.Serialization.SerializationInfo info) { }
        public bool Disposed { get; set; }
        public void SerializeTag(global::System.Runtime.Serialization.SerializationInfo info, string a1) { }
    }
    public partial class SubObjectsCollectionBase : SubObjectBase, ICollection
    {
        protected virtual int InitialCapacity { get; set; }
        public virtual bool IsReadOnly { get; set; }
        public virtual int Count { get; set; }
        protected virtual void OnSubObjectPropChanged(PropChangeInfo propChange) { }
        protected virtual void OnDispose() { }
        public virtual object[] All { get; set; }
        public virtual void CopyTo(Array array, int index) { }
        public virtual object GetItem(int index) { return default; }
        public virtual int IndexOf(object obj) { return default; }
        public event SubObjectPropChangeEventHandler SubObjectPropChanged;
        public dynamic DataBindingUtils { get; set; }
        public dynamic List { get; set; }
        public void InternalAdd(VisibleDay visibleDay) { }
        public void InternalClear() { }
        public void InternalRemove(VisibleDay value) { }
        void ICollection.CopyTo(Array array, int index) { }
        int ICollection.Count { get => default; }
        object ICollection.SyncRoot { get => default; }
        bool ICollection.IsSynchronized { get => default; }
        IEnumerator IEnumerable.GetEnumerator() { return default; }
    }
    public partial class SubObjectsDictionaryBase<T1,T2> : SubObjectBase
    {
        protected virtual global::System.Collections.Generic.Dictionary<TaskField, global::Infragistics.Win.UltraWinGanttView.TaskCellSettings> Dictionary { get; set; }
        protected virtual int InitialCapacity { get; set; }
        public virtual bool IsFixedSize { get; set; }
        public virtual bool IsReadOnly { get; set; }
        protected virtual void OnDispose() { }
        protected virtual void OnSubObjectPropChanged(PropChangeInfo propChange) { }
        protected virtual void ResetValue(global::Infragistics.Win.UltraWinGanttView.TaskColumnSettings value) { }
        public virtual global::Infragistics.Win.UltraWinGanttView.TaskCellSettings this[TaskField taskField] { get => default; set { } }
        public void DisposeValues() { }
        public void InternalClear() { }
    }
    public partial class UltraLicense : License
    {
        public void Dispose() { }
    }
    public partial class UltraLicenseAttribute : Attribute
    {
        public UltraLicenseAttribute() { }
        public UltraLicenseAttribute(string a0) { }
    }
    public partial class UltraLicenseProvider
    {
    }
}

namespace Infragistics.Shared.ComponentModel
{
    internal sealed class _Ns { }
}

namespace Infragistics.Shared.Serialization
{
    internal sealed class _Ns { }
    public partial class Utils
    {
        public static object DeserializeProperty(global::System.Runtime.Serialization.SerializationEntry entry, Type a1, object format) { return default; }
        public static void SerializeProperty(global::System.Runtime.Serialization.SerializationInfo info, string a1, object allowedDragActions) { }
        public static bool IsSafelySerializable(object tag) { return default; }
        public static void SerializeObjectProperty(global::System.Runtime.Serialization.SerializationInfo info, string a1, object tag) { }
        public static dynamic DeserializeObjectProperty(global::System.Runtime.Serialization.SerializationEntry entry) { return default; }
    }
}
