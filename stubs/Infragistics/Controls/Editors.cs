// Stand-in for Infragistics.Win.UltraWinEditors of the commercial Infragistics WinForms library:
// text, check, combo, option-set, track-bar and picture editors built on the WinForms controls,
// with the members the program calls (written from those calls).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>A TextBox. NullText is drawn while the box is empty and unfocused.</summary>
    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        string nullText;
        /// <summary>
        /// Appearance, BorderStyle and DisplayStyle are only stored in this stub and change nothing
        /// about how the box is drawn, whereas Infragistics applies them when painting the editor.
        /// </summary>
        public Infragistics.Win.Appearance Appearance { get; set; }
        public new UIElementBorderStyle BorderStyle { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public bool Nullable { get; set; }
        public bool ShowOverflowIndicator { get; set; }

        public string NullText
        {
            get { return nullText; }
            set { nullText = value; Invalidate(); }
        }

        public ScrollBars Scrollbars
        {
            get { return ScrollBars; }
            set { ScrollBars = value; }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            const int WM_PAINT = 0x000F;
            if (m.Msg == WM_PAINT && TextLength == 0 && !Focused && !string.IsNullOrEmpty(nullText))
            {
                using (Graphics g = CreateGraphics())
                    TextRenderer.DrawText(g, nullText, Font, new Point(1, 1), SystemColors.GrayText);
            }
        }
    }

    public class UltraCheckEditor : CheckBox, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>A ComboBox over ValueListItems: Value is the chosen item's DataValue (setting it
    /// picks the item with that DataValue or text), Text its DisplayText. ValueChanged fires for
    /// changes made by the user and by code alike.</summary>
    public class UltraComboEditor : ComboBox, ISupportInitialize
    {
        readonly ValueListItemsCollection items = new ValueListItemsCollection();
        ValueListSortStyle sortStyle;
        bool readOnly, quiet;

        public UltraComboEditor()
        {
            items.Changed += delegate { SyncItems(); };
        }

        public event EventHandler ValueChanged;

        public new ValueListItemsCollection Items { get { return items; } }
        public new Infragistics.Win.AutoCompleteMode AutoCompleteMode { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public bool Nullable { get; set; }

        public new DropDownStyle DropDownStyle
        {
            get { return base.DropDownStyle == ComboBoxStyle.DropDownList ? Infragistics.Win.DropDownStyle.DropDownList : Infragistics.Win.DropDownStyle.DropDown; }
            set { base.DropDownStyle = value == Infragistics.Win.DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        public ValueListSortStyle SortStyle
        {
            get { return sortStyle; }
            set { sortStyle = value; SyncItems(); }
        }

        /// <summary>A read-only editor shows its value but takes no input.</summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            // In this stub a read-only combo is disabled, so it is greyed out and cannot take the
            // focus, unlike Infragistics, where ReadOnly leaves the editor enabled and only blocks
            // changes to its value.
            set { readOnly = value; Enabled = !value; }
        }

        public object Value
        {
            get
            {
                ValueListItem item = SelectedItem as ValueListItem;
                if (item != null)
                    return item.DataValue;
                return Text.Length == 0 ? null : Text;
            }
            set
            {
                int index = FindValue(value);
                if (index >= 0 && index == SelectedIndex)
                    return;
                object old = Value;
                quiet = true;
                SelectedIndex = index;
                if (index < 0 && base.DropDownStyle != ComboBoxStyle.DropDownList)
                    Text = value == null || value == DBNull.Value ? string.Empty : value.ToString();
                quiet = false;
                if (!Equals(old, Value))
                    OnValueChanged(EventArgs.Empty);
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        protected virtual void OnValueChanged(EventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!quiet && SelectedIndex >= 0)
                OnValueChanged(e);
        }

        int FindValue(object value)
        {
            if (value == null || value == DBNull.Value)
                return -1;
            for (int i = 0; i < base.Items.Count; i++)
                if (Equals(((ValueListItem)base.Items[i]).DataValue, value))
                    return i;
            return FindStringExact(value.ToString());
        }

        /// <summary>Shows the items (sorted by text when SortStyle asks), keeping the chosen one.</summary>
        void SyncItems()
        {
            object selected = SelectedItem;
            ValueListItem[] list = new ValueListItem[items.Count];
            for (int i = 0; i < list.Length; i++)
                list[i] = items[i];
            if (sortStyle != ValueListSortStyle.None)
            {
                int sign = sortStyle == ValueListSortStyle.Descending ? -1 : 1;
                Array.Sort(list, (a, b) => sign * string.Compare(a.DisplayText, b.DisplayText, StringComparison.CurrentCulture));
            }
            quiet = true;
            BeginUpdate();
            base.Items.Clear();
            base.Items.AddRange(list);
            EndUpdate();
            if (selected != null && base.Items.Contains(selected))
                SelectedItem = selected;
            quiet = false;
        }
    }

    /// <summary>A column of radio buttons, one per item; CheckedItem is the checked item.</summary>
    public class UltraOptionSet : Control, ISupportInitialize
    {
        readonly ValueListItemsCollection items = new ValueListItemsCollection();
        int checkedIndex = -1;
        int itemSpacingVertical;
        bool building;

        public UltraOptionSet()
        {
            items.Changed += delegate { BuildButtons(); };
        }

        public ValueListItemsCollection Items { get { return items; } }
        public UIElementBorderStyle BorderStyle { get; set; }
        /// <summary>
        /// BorderStyle draws no border in this stub, and ItemOrigin and TextIndentation are read
        /// only when the buttons are rebuilt (on an item change or a new ItemSpacingVertical), so
        /// setting them later moves nothing, unlike Infragistics, which lays the items out again.
        /// </summary>
        public Point ItemOrigin { get; set; }
        public int TextIndentation { get; set; }

        public int ItemSpacingVertical
        {
            get { return itemSpacingVertical; }
            set { itemSpacingVertical = value; BuildButtons(); }
        }

        public int CheckedIndex
        {
            get { return checkedIndex < items.Count ? checkedIndex : -1; }
            set
            {
                if (value == checkedIndex)
                    return;
                checkedIndex = value;
                for (int i = 0; i < Controls.Count; i++)
                    ((RadioButton)Controls[i]).Checked = i == value;
                base.Text = CheckedItem == null ? string.Empty : CheckedItem.DisplayText;
            }
        }

        public ValueListItem CheckedItem
        {
            get { return CheckedIndex < 0 ? null : items[CheckedIndex]; }
        }

        public object Value
        {
            get { return CheckedItem == null ? null : CheckedItem.DataValue; }
            set { CheckedIndex = items.Find(value); }
        }

        /// <summary>Setting the text checks the item showing it.</summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                for (int i = 0; i < items.Count; i++)
                    if (items[i].DisplayText == value)
                        CheckedIndex = i;
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        void BuildButtons()
        {
            building = true;
            Controls.Clear();
            int y = ItemOrigin.Y;
            for (int i = 0; i < items.Count; i++)
            {
                RadioButton button = new RadioButton();
                button.Text = items[i].DisplayText;
                button.AutoSize = true;
                button.Location = new Point(ItemOrigin.X + TextIndentation, y);
                button.Checked = i == checkedIndex;
                button.Tag = i;
                button.CheckedChanged += Button_CheckedChanged;
                Controls.Add(button);
                y += button.PreferredSize.Height + itemSpacingVertical;
            }
            building = false;
        }

        void Button_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton button = (RadioButton)sender;
            if (!building && button.Checked)
                CheckedIndex = (int)button.Tag;
        }
    }

    public class TrackBarButtonSettings
    {
        public DefaultableBoolean ShowMinMaxButtons { get; set; }
    }

    public class TrackBarMidpointSettings
    {
        public int Value { get; set; }
    }

    public enum TrackBarViewStyle { Default, Standard, Office2007 }

    /// <summary>A TrackBar whose range is MinValue..MaxValue; a Value outside it is clamped.</summary>
    public class UltraTrackBar : TrackBar
    {
        readonly TrackBarButtonSettings buttonSettings = new TrackBarButtonSettings();
        readonly TrackBarMidpointSettings midpointSettings = new TrackBarMidpointSettings();

        /// <summary>
        /// ButtonSettings, MidpointSettings and ViewStyle are only stored here: no min/max buttons
        /// or midpoint are drawn and the look does not change, unlike the Infragistics track bar.
        /// </summary>
        public TrackBarButtonSettings ButtonSettings { get { return buttonSettings; } }
        public TrackBarMidpointSettings MidpointSettings { get { return midpointSettings; } }
        public TrackBarViewStyle ViewStyle { get; set; }

        public new int Value
        {
            get { return base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        public int MinValue
        {
            get { return Minimum; }
            set { Minimum = value; }
        }

        public int MaxValue
        {
            get { return Maximum; }
            set { Maximum = value; }
        }
    }

    /// <summary>Shows Image (an Image object) or, without one, DefaultImage.</summary>
    public class UltraPictureBox : PictureBox
    {
        object image;
        Image defaultImage;

        /// <summary>
        /// BorderShadowColor, ImageTransparentColor and ScaleImage are only stored in this stub and
        /// are never applied when the image is drawn, unlike the Infragistics picture box.
        /// </summary>
        public Color BorderShadowColor { get; set; }
        public Color ImageTransparentColor { get; set; }
        public ScaleImage ScaleImage { get; set; }

        public new object Image
        {
            get { return image; }
            set { image = value; base.Image = value as Image ?? defaultImage; }
        }

        public Image DefaultImage
        {
            get { return defaultImage; }
            set { defaultImage = value; base.Image = image as Image ?? value; }
        }
    }
}
