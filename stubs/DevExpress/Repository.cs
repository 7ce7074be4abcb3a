// Stand-in for DevExpress written on plain WinForms: the editors' Properties objects
// (DevExpress.XtraEditors.Repository) and the editor parts they hold (DevExpress.XtraEditors.Controls).
// Settings that change behaviour (ReadOnly, Caption, Maximum, radio items) are passed on to the
// WinForms control that owns them; the rest only style the look and are kept but ignored.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo, Ellipsis, Glyph }
    public enum BorderStyles { Default, NoBorder, HotFlat }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
    }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance,
            string toolTip, object tag, object superTip, bool enableImageTransparency)
        {
            // Only Kind, Caption and Image are kept. Width, enabled, visible, shortcut, tool tip
            // and the other arguments are dropped, while DevExpress keeps each of them on the
            // button.
            Kind = kind; Caption = caption; Image = image;
        }
        public ButtonPredefines Kind { get; }
        public string Caption { get; }
        public Image Image { get; }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, int width, string caption) { FieldName = fieldName; Width = width; Caption = caption; }
        public string FieldName { get; }
        public int Width { get; }
        public string Caption { get; }
    }

    public class RadioGroupItemCollection : List<RadioGroupItem>
    {
        internal event Action Changed;
        /// <summary>
        /// Only AddRange raises Changed. Add, Insert, Remove and Clear change the list without
        /// raising it, while DevExpress's collection reports every change.
        /// </summary>
        public new void AddRange(IEnumerable<RadioGroupItem> items) { base.AddRange(items); Changed?.Invoke(); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Base of the Properties objects; Owner is the editor control they configure (null in a grid).</summary>
    public class RepositoryItem : ISupportInitialize
    {
        internal Control Owner;
        bool readOnly;
        public string Name { get; set; }
        public bool AutoHeight { get; set; }
        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                if (Owner is TextBoxBase t) t.ReadOnly = value;
                if (Owner is CheckBox c) c.AutoCheck = !value;
            }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        /// <summary>
        /// With no Owner, as in a grid, this throws NullReferenceException, while DevExpress keeps
        /// the caption on the item itself.
        /// </summary>
        public string Caption { get { return Owner.Text; } set { Owner.Text = value; } }
    }

    public class RepositoryItemButtonEdit : RepositoryItem
    {
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public BorderStyles ButtonsStyle { get; set; }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        public List<LookUpColumnInfo> Columns { get; } = new List<LookUpColumnInfo>();
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BorderStyles BorderStyle { get; set; }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public RadioGroupItemsLayout ItemsLayout { get; set; }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public int Maximum { get { return ((ProgressBar)Owner).Maximum; } set { ((ProgressBar)Owner).Maximum = value; } }
    }
}
