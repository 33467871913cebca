// Stand-in for the value lists of the commercial Infragistics WinForms library (ValueList,
// ValueListItem and their collections) and the editor enums the dialogs set. Written from the
// program's calls: an item pairs a data value with the text shown for it.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win
{
    public enum AutoCompleteMode { None, Append, Suggest, SuggestAppend }
    public enum EmbeddableElementDisplayStyle { Standard, Office2007 }
    public enum ScaleImage { Never, OnlyWhenNeeded, Always }
    public enum ValueListSortStyle { None, Ascending, Descending }
    public enum DropDownStyle { DropDown, DropDownList }

    /// <summary>A data value and the text shown for it.</summary>
    public partial class ValueListItem
    {
        string displayText;

        public ValueListItem() { }

        public ValueListItem(object dataValue, string displayText)
        {
            DataValue = dataValue;
            this.displayText = displayText;
        }

        public object DataValue { get; set; }

        /// <summary>The text shown; without one the data value's text.</summary>
        public string DisplayText
        {
            get { return displayText ?? (DataValue == null ? string.Empty : DataValue.ToString()); }
            set { displayText = value; }
        }

        public override string ToString() { return DisplayText; }
    }

    /// <summary>Ordered items; the owning editor is told of every change.</summary>
    public partial class ValueListItemsCollection : IEnumerable
    {
        readonly List<ValueListItem> items = new List<ValueListItem>();
        internal event EventHandler Changed;

        public int Count { get { return items.Count; } }
        public ValueListItem this[int index] { get { return items[index]; } }

        public ValueListItem Add(object dataValue) { return Add(dataValue, null); }

        public ValueListItem Add(object dataValue, string displayText)
        {
            ValueListItem item = new ValueListItem(dataValue, displayText);
            items.Add(item);
            OnChanged();
            return item;
        }

        public void AddRange(ValueListItem[] range)
        {
            items.AddRange(range);
            OnChanged();
        }

        public void Clear()
        {
            items.Clear();
            OnChanged();
        }

        public int IndexOf(ValueListItem item) { return items.IndexOf(item); }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }

        /// <summary>The index of the item whose data value equals <paramref name="value"/>, else of
        /// the item showing that text, else -1.</summary>
        internal int Find(object value)
        {
            if (value == null || value == DBNull.Value)
                return -1;
            int i = items.FindIndex(it => Equals(it.DataValue, value));
            if (i < 0)
                i = items.FindIndex(it => it.DisplayText == value.ToString());
            return i;
        }

        void OnChanged()
        {
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }
    }

    public partial class ValueList
    {
        readonly ValueListItemsCollection valueListItems = new ValueListItemsCollection();

        public ValueList() { }
        public ValueList(string key) { Key = key; }

        public string Key { get; set; }
        public ValueListItemsCollection ValueListItems { get { return valueListItems; } }
    }

    public partial class ValueListsCollection : IEnumerable
    {
        readonly List<ValueList> lists = new List<ValueList>();

        public int Count { get { return lists.Count; } }

        public ValueList this[string key]
        {
            get { return lists.Find(l => string.Equals(l.Key, key, StringComparison.OrdinalIgnoreCase)); }
        }

        /// <summary>Adds a list under <paramref name="key"/>, replacing one of the same key.</summary>
        public ValueList Add(string key)
        {
            lists.RemoveAll(l => string.Equals(l.Key, key, StringComparison.OrdinalIgnoreCase));
            ValueList list = new ValueList(key);
            lists.Add(list);
            return list;
        }

        public IEnumerator GetEnumerator() { return lists.GetEnumerator(); }
    }
}

namespace Infragistics.Win.Editors
{
    /// <summary>The dialogs import this namespace without using a type from it.</summary>
    public static class EditorsNamespace { }
}
