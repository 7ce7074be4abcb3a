// Stand-in for DevExpress written on plain WinForms: DevExpress.XtraEditors. Each editor derives from
// the nearest WinForms control; EditValue is a plain public property with an EditValueChanged event,
// so WinForms Binding finds it by name. Properties that only style the look are kept but ignored.
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum RadioGroupItemsLayout { Default, Flow }
    public enum LabelAutoSizeMode { Default, None }
    public enum ImageLocation { Default, MiddleCenter }
    public enum FormatCondition { None, Equal }

    public class XtraForm : Form { }

    public class PanelControl : Panel, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public new BorderStyles BorderStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SimpleButton : Button { }

    /// <summary>A label that sizes itself to its text unless AutoSizeMode is None.</summary>
    public class LabelControl : Label
    {
        LabelAutoSizeMode autoSizeMode;
        public LabelControl() { AutoSize = true; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; AutoSize = value != LabelAutoSizeMode.None; }
        }
    }

    /// <summary>A text box whose EditValue is its Text.</summary>
    public class TextEdit : TextBox
    {
        public TextEdit() { Properties = new RepositoryItemTextEdit { Owner = this }; }
        public RepositoryItemTextEdit Properties { get; }
        public object EditValue { get { return Text; } set { Text = Convert.ToString(value); } }
        public event EventHandler EditValueChanged;
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); EditValueChanged?.Invoke(this, e); }
    }

    /// <summary>A check box whose EditValue is its Checked state (null counts as unchecked).</summary>
    public class CheckEdit : CheckBox
    {
        public CheckEdit() { Properties = new RepositoryItemCheckEdit { Owner = this }; }
        public RepositoryItemCheckEdit Properties { get; }
        public object EditValue { get { return Checked; } set { Checked = value is bool b && b; } }
        public event EventHandler EditValueChanged;
        protected override void OnCheckedChanged(EventArgs e) { base.OnCheckedChanged(e); EditValueChanged?.Invoke(this, e); }
    }

    /// <summary>A date picker; DateTime and EditValue are its Value.</summary>
    public class DateEdit : DateTimePicker
    {
        public DateEdit() { Format = DateTimePickerFormat.Short; Properties = new RepositoryItemDateEdit { Owner = this }; }
        public RepositoryItemDateEdit Properties { get; }
        public System.DateTime DateTime { get { return Value; } set { Value = value; } }
        public object EditValue { get { return Value; } set { Value = Convert.ToDateTime(value); } }
        public event EventHandler EditValueChanged;
        protected override void OnValueChanged(EventArgs e) { base.OnValueChanged(e); EditValueChanged?.Invoke(this, e); }
    }

    /// <summary>One radio button per item of Properties.Items; SelectedIndex is -1 until one is picked.</summary>
    public class RadioGroup : FlowLayoutPanel
    {
        int selectedIndex = -1;
        public RadioGroup()
        {
            Properties = new RepositoryItemRadioGroup { Owner = this };
            Properties.Items.Changed += BuildItems;
            WrapContents = false;
        }
        public RepositoryItemRadioGroup Properties { get; }
        public event EventHandler SelectedIndexChanged;
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value == selectedIndex) return;
                selectedIndex = value;
                for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = i == value;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        void BuildItems()
        {
            Controls.Clear();
            foreach (RadioGroupItem item in Properties.Items)
            {
                RadioButton rb = new RadioButton { Text = item.Description, AutoSize = true, Margin = new Padding(0, 2, 0, 0) };
                rb.CheckedChanged += (s, e) => { if (rb.Checked) SelectedIndex = Controls.IndexOf(rb); };
                Controls.Add(rb);
            }
        }
    }

    /// <summary>A progress bar; EditValue is its Value, kept within Minimum..Maximum.</summary>
    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl() { Properties = new RepositoryItemProgressBar { Owner = this }; }
        public RepositoryItemProgressBar Properties { get; }
        public object EditValue
        {
            get { return Value; }
            set { Value = Math.Max(Minimum, Math.Min(Maximum, Convert.ToInt32(value))); }
        }
    }

    /// <summary>The grid's navigator bar; only its Margin is set, and the stand-in shows no navigator.</summary>
    public class ControlNavigator
    {
        public Padding Margin { get; set; }
    }

    public class FormatConditionRuleBase { }

    /// <summary>A grid format rule's condition: the rule's column Equal to Value1 paints Appearance.BackColor.</summary>
    public class FormatConditionRuleValue : FormatConditionRuleBase
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormatCondition Condition { get; set; }
        public string Expression { get; set; }
        public string PredefinedName { get; set; }
        public object Value1 { get; set; }
    }

    /// <summary>
    /// Shows a modal XtraMessageBoxForm and returns the button the user clicked. Called off the UI
    /// thread (from a BackgroundWorker), it runs the box on the thread of the first open form.
    /// </summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Form owner = null;
            foreach (Form f in Application.OpenForms)
                if (!(f is XtraMessageBoxForm) && f.IsHandleCreated && !f.IsDisposed) { owner = f; break; }
            if (owner != null && owner.InvokeRequired)
                return (DialogResult)owner.Invoke(new Func<DialogResult>(() => Show(text, caption, buttons, icon)));
            using (XtraMessageBoxForm box = new XtraMessageBoxForm(text, caption, buttons))
                return owner != null && owner.Visible ? box.ShowDialog(owner) : box.ShowDialog();
        }
    }

    /// <summary>
    /// The message box: label "lblText" holds the text; buttons "btnOK", or "btnYes" and "btnNo",
    /// carry the DialogResult that Show returns.
    /// </summary>
    public class XtraMessageBoxForm : Form
    {
        public XtraMessageBoxForm(string text, string caption, MessageBoxButtons buttons)
        {
            Name = "XtraMessageBoxForm";
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Size textSize = TextRenderer.MeasureText(text, Font, new Size(560, 0), TextFormatFlags.WordBreak);
            Label label = new Label { Name = "lblText", Text = text, UseMnemonic = false, Location = new Point(12, 12), Size = textSize };
            Controls.Add(label);
            DialogResult[] results = buttons == MessageBoxButtons.YesNo
                ? new[] { DialogResult.Yes, DialogResult.No } : new[] { DialogResult.OK };
            int width = Math.Max(textSize.Width + 24, results.Length * 81 + 12);
            for (int i = 0; i < results.Length; i++)
            {
                Button b = new Button { Name = "btn" + results[i], Text = results[i].ToString(), DialogResult = results[i], Size = new Size(75, 23) };
                b.Location = new Point(width - (results.Length - i) * 81, textSize.Height + 24);
                Controls.Add(b);
                if (i == 0) AcceptButton = b;
                CancelButton = b;
            }
            ClientSize = new Size(width, textSize.Height + 59);
        }
    }
}
