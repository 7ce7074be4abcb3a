// Stand-in for DevExpress written on plain WinForms: DevExpress.XtraGrid. GridControl is a
// DataGridView that shows its MainView's visible columns (by VisibleIndex, with their captions and
// display formats) of the bound DataSource (a BindingSource or a list). Look settings are ignored.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : DataGridView
    {
        BaseView mainView;
        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
        }
        public BaseView MainView
        {
            get { return mainView; }
            // Columns are built only here and in the view's EndInit, so columns changed later are
            // not shown until one of these runs again, whereas the DevExpress grid follows column
            // changes as they happen.
            set { mainView = value; if (value != null) value.GridControl = this; BuildColumns(); }
        }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();

        /// <summary>Makes the grid's columns from the view's visible columns, in VisibleIndex order.</summary>
        internal void BuildColumns()
        {
            Columns.Clear();
            GridView view = mainView as GridView;
            if (view == null) return;
            foreach (GridColumn c in view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn
                {
                    Name = c.Name, DataPropertyName = c.FieldName, HeaderText = c.GetCaption(),
                    ReadOnly = c.OptionsColumn.ReadOnly || !c.OptionsColumn.AllowEdit
                };
                if (c.Width > 0) col.Width = c.Width;
                // Only a format string wrapped as "{0:...}" reaches the cell; a bare one such as
                // "n2" is ignored here, while DevExpress applies both forms.
                Match m = Regex.Match(c.DisplayFormat.FormatString ?? "", @"^\{0:(.+)\}$");
                if (m.Success) col.DefaultCellStyle.Format = m.Groups[1].Value;
                Columns.Add(col);
            }
        }

        // Format rules: a row whose rule column equals the rule's Value1 gets the rule's back colour.
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            GridView view = mainView as GridView;
            if (view == null || e.RowIndex < 0 || e.RowIndex >= Rows.Count) return;
            object row = Rows[e.RowIndex].DataBoundItem;
            foreach (GridFormatRule rule in view.FormatRules)
            {
                FormatConditionRuleValue v = rule.Rule as FormatConditionRuleValue;
                // Only a FormatConditionRuleValue with Condition Equal takes effect in this stub;
                // Expression, PredefinedName and every other condition are ignored, whereas
                // DevExpress evaluates them.
                if (v == null || row == null || rule.Column == null || v.Condition != FormatCondition.Equal) continue;
                bool here = rule.ApplyToRow || Columns[e.ColumnIndex].DataPropertyName == (rule.ColumnApplyTo ?? rule.Column).FieldName;
                object value = TypeDescriptor.GetProperties(row).Find(rule.Column.FieldName, true)?.GetValue(row);
                if (here && Equals(value, v.Value1)) e.CellStyle.BackColor = v.Appearance.BackColor;
            }
        }

        internal void RefreshRows()
        {
            if (DataSource is BindingSource bs) bs.ResetBindings(false);
            else { object ds = DataSource; DataSource = null; DataSource = ds; }
        }
    }

    public class GridFormatRule
    {
        public bool ApplyToRow { get; set; }
        public GridColumn Column { get; set; }
        public GridColumn ColumnApplyTo { get; set; }
        public string Name { get; set; }
        public FormatConditionRuleBase Rule { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { Default, ShowAlways }

    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public GridControl GridControl { get; set; }
        public void BeginInit() { }
        public void EndInit() { GridControl?.BuildColumns(); }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
    }

    public class GridViewAppearances
    {
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
    }

    public class GridView : BaseView
    {
        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        public List<GridFormatRule> FormatRules { get; } = new List<GridFormatRule>();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        /// <summary>Reads the grid's data source again.</summary>
        public void RefreshData() { GridControl?.RefreshRows(); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
    }

    public class GridColumn
    {
        public string Name { get; set; }
        public string FieldName { get; set; }
        /// <summary>Without a Caption the header is FieldName split into words ("ItemCode" shows "Item Code").</summary>
        public string Caption { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public RepositoryItem ColumnEdit { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        internal string GetCaption() { return Caption ?? Regex.Replace(FieldName ?? "", "(?<=[a-z])(?=[A-Z])", " "); }
    }
}
