// Stand-in for the UltraCombo control of Infragistics.Win.UltraWinGrid (commercial Infragistics
// WinForms library), written from the logon dialog's calls: a drop-down list of the ValueMember
// values of a bound table's rows, refreshed when the table changes.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public class CheckedListSettings
    {
        public string CheckStateMember { get; set; }
    }

    public class UltraCombo : ComboBox, ISupportInitialize
    {
        readonly UltraGridLayout layout = new UltraGridLayout(null);
        readonly CheckedListSettings checkedListSettings = new CheckedListSettings();
        object dataSource;
        string dataMember, valueMember;
        IBindingList list;
        bool initializing;

        public UltraCombo()
        {
            base.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>Raised when another row is chosen, by the user or by setting Text.</summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// DisplayLayout, CheckedListSettings, AutoCompleteMode and DisplayStyle are only stored in
        /// this stub and change nothing on screen.
        /// </summary>
        public UltraGridLayout DisplayLayout { get { return layout; } }
        public CheckedListSettings CheckedListSettings { get { return checkedListSettings; } }
        public new Infragistics.Win.AutoCompleteMode AutoCompleteMode { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

        public new UltraComboStyle DropDownStyle
        {
            get { return base.DropDownStyle == ComboBoxStyle.DropDownList ? UltraComboStyle.DropDownList : UltraComboStyle.DropDown; }
            set { base.DropDownStyle = value == UltraComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        public new object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Bind(); }
        }

        public string DataMember
        {
            get { return dataMember; }
            set { dataMember = value; Bind(); }
        }

        public new string ValueMember
        {
            get { return valueMember; }
            set { valueMember = value; Bind(); }
        }

        /// <summary>The chosen row's ValueMember text; setting it chooses the row showing it.</summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                int index = FindStringExact(value);
                if (index >= 0 || base.DropDownStyle == ComboBoxStyle.DropDownList)
                    SelectedIndex = index;
                else
                    base.Text = value;
            }
        }

        void ISupportInitialize.BeginInit() { initializing = true; }

        void ISupportInitialize.EndInit()
        {
            initializing = false;
            Bind();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (ValueChanged != null)
                ValueChanged(this, e);
        }

        void Bind()
        {
            if (initializing)
                return;
            if (list != null)
                list.ListChanged -= List_ListChanged;
            DataSet set = dataSource as DataSet;
            IList items = set != null && set.Tables.Contains(dataMember ?? "") ? set.Tables[dataMember].DefaultView
                : ListBindingHelper.GetList(dataSource) as IList;
            list = items as IBindingList;
            if (list != null)
                list.ListChanged += List_ListChanged;
            Fill(items);
        }

        void List_ListChanged(object sender, ListChangedEventArgs e) { Fill(list); }

        /// <summary>
        /// Each bound row becomes one string of its ValueMember value, or of the row itself when
        /// ValueMember is unset or not found. The real UltraCombo drops down a multi-column grid of
        /// the bound rows and shows their DisplayMember.
        /// </summary>
        void Fill(IList items)
        {
            string text = Text;
            BeginUpdate();
            base.Items.Clear();
            if (items != null)
            {
                PropertyDescriptorCollection properties = ListBindingHelper.GetListItemProperties(items);
                PropertyDescriptor property = string.IsNullOrEmpty(valueMember) ? null : properties.Find(valueMember, true);
                foreach (object item in items)
                    base.Items.Add(Convert.ToString(property == null ? item : property.GetValue(item)));
            }
            EndUpdate();
            SelectedIndex = FindStringExact(text);
        }
    }
}
