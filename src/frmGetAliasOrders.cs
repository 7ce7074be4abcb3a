/*
 * Loads per-branch order rows for the chosen date range and inventory filters, then lets the user
 * merge branches and summarise the merged rows in several ways before printing. Get Data copies
 * the dates and filter selections into fields on the UI thread and starts a background worker,
 * which fills orderList; the completion handler binds that list to the grid. Combine folds
 * orderList into CombinedorderList, one row per item, alias, colour and size across all branches,
 * and then builds SummarySizeList from it. Each grouping choice rebuilds SummarySizeList from
 * CombinedorderList and sets the flags that Print reads to pick a list and the report's group
 * bands.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraReports.UI;
using MelvinixDataLib;
using PribeNia.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PribeNia
{
    public partial class frmGetAliasOrders : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Filter control placed in pnlInventory at load; its division, group, type and brand combo
        /// boxes supply the filter strings read in btnGetData_Click.
        /// </summary>
        MelvinixCore.ctrInvDGTB InvDGTB = new MelvinixCore.ctrInvDGTB();
        /// <summary>
        /// Query start date, always a whole day (time part dropped).
        /// </summary>
        private DateTime DateFrom;
        /// <summary>
        /// Query end date, held as midnight after the last picked day, so it is one day later than
        /// the date shown in deTo.
        /// </summary>
        private DateTime DateTo;
        private string DivS = "*";
        private string GrpS = "*";
        private string TpeS = "*";
        /// <summary>
        /// The four filter fields start as "*" and are overwritten from the combo boxes on every
        /// Get Data click.
        /// </summary>
        private string BrnS = "*";

        /// <summary>
        /// Raw per-branch rows from the last load; the source for Combine and the list Split
        /// rebinds to the grid.
        /// </summary>
        List<clsBranchSales.OrderList> orderList = new List<clsBranchSales.OrderList>();

        public frmGetAliasOrders()
        {
            InitializeComponent();
        }

        private void frmGetAliasOrders_Load(object sender, EventArgs e)
        {
            // Defaults the range to the current calendar month.
            deFrom.DateTime = MelvinixDataLib.General.GetFirstDayOfMonth(System.DateTime.Now);
            deTo.DateTime = MelvinixDataLib.General.GetTheLastDayOfMonth(System.DateTime.Now);
            DateFrom = Convert.ToDateTime(deFrom.EditValue.ToString()).Date;
            DateTo = Convert.ToDateTime(deTo.EditValue.ToString()).Date;
            // Picking 31 Jan gives DateTo = 1 Feb 00:00; this value goes to the query, and the
            // report's DateTo parameter shows the day before it.
            DateTo = DateTo.AddDays(1);

            for (int t = 0; t < pnlInventory.Controls.Count; t++)
            {
                pnlInventory.Controls.RemoveAt(t);
            }
            // The filter control fills the panel and is the one the combo-box reads in
            // btnGetData_Click depend on.
            InvDGTB.Dock = DockStyle.Fill;
            InvDGTB.IsInventory = true;
            pnlInventory.Controls.Add(InvDGTB);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Dispose();
            this.Close();
        }

        /// <summary>
        /// Runs on the worker thread, so it reads only the fields btnGetData_Click set before
        /// starting the worker.
        /// </summary>
        private void bgwLoadInventory_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // ProcessList always returns 0, so e.Result carries no row count; the rows travel
            // through the orderList field.
            e.Result = ProcessList(worker, e);
        }

        /// <summary>
        /// Replaces orderList with the query result for the captured dates and filters unless a
        /// cancel is already pending.
        /// </summary>
        private long ProcessList(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long ret = 0;
            if (worker.CancellationPending == true)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    // orderList is reset first, so if GetAliasSales throws, the error is shown and
                    // the grid later binds an empty list instead of the previous load's rows.
                    orderList = new List<clsBranchSales.OrderList>();
                    orderList = clsBranchSales.GetAliasSales(DateFrom, DateTo, GrpS,
                        TpeS, BrnS);
                }
                catch (Exception ex)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return ret;
        }

        /// <summary>
        /// Runs on the UI thread after ProcessList finishes, whether it loaded rows, caught an
        /// exception or was cancelled, so the grid always shows the current orderList.
        /// </summary>
        private void bgwLoadInventory_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pgpProcessStock.Visible = false;
            bsOrderList.DataSource = orderList;
        }

        /// <summary>
        /// Resets the buttons and the combined lists to the uncombined state, because a new load
        /// replaces orderList and the combined view no longer applies.
        /// </summary>
        private void btnGetData_Click(object sender, EventArgs e)
        {
            btnCombineOrder.Visible = true;
            btnSplit.Visible = false;
            CombinedorderList = new List<clsBranchSales.OrderList>();
            SummarySizeList = new List<clsBranchSales.OrderList>();
            // The IsBusy check stops a second click from starting the worker while a load is
            // running; the button states and lists above still change.
            if (bgwLoadInventory.IsBusy != true)
            {
                // All inputs are copied into fields here on the UI thread, before RunWorkerAsync,
                // because the worker thread reads them and must not touch the controls.
                DateFrom = Convert.ToDateTime(deFrom.EditValue.ToString()).Date;
                DateTo = Convert.ToDateTime(deTo.EditValue.ToString()).Date;
                DateTo = DateTo.AddDays(1);
                DivS = InvDGTB.cmbDivisions.SelectedItem.ToString();
                GrpS = InvDGTB.cmbGroups.SelectedItem.ToString();
                TpeS = InvDGTB.cmbTypes.SelectedItem.ToString();
                BrnS = InvDGTB.cmbBrands.SelectedItem.ToString();
                pgpProcessStock.Visible = true;
                bgwLoadInventory.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Merges all branches into CombinedorderList: one row per distinct ItemCode, Alias, Colour
        /// and Size, with OH and Sold summed across branches.
        /// </summary>
        private void btnCombineOrder_Click(object sender, EventArgs e)
        {
            btnCombineOrder.Visible = false;
            CombinedorderList = new List<clsBranchSales.OrderList>();
            //Group to a combined view
            var results = (from o in orderList
                           group o by new { o.ItemCode, o.Alias, o.Colour, o.Size } into g
                           select g).ToList();
            foreach (var i in results)
            {
                // For each group key, the matching rows are fetched again from orderList; list[0]
                // supplies every field that is not summed.
                var list = orderList.Where(x => x.Alias == i.Key.Alias &&
                    x.ItemCode == i.Key.ItemCode && x.Colour == i.Key.Colour && x.Size == i.Key.Size).ToList();
                clsBranchSales.OrderList row = new clsBranchSales.OrderList();
                row.ItemCode = i.Key.ItemCode;
                row.Description = list[0].Description;
                row.IsAlias = list[0].IsAlias;
                row.Supplier = list[0].Supplier;
                // Merged rows get BranchID 0 and BranchName "ALL" because they no longer belong to
                // a single branch.
                row.BranchID = 0;
                row.BranchName = "ALL";
                row.InvGroup = list[0].InvGroup;
                row.InvType = list[0].InvType;
                row.InvBrand = list[0].InvBrand;
                row.Alias = list[0].Alias;
                row.Colour = list[0].Colour;
                row.Size = list[0].Size;
                // Example: branch A has OH 3, Sold 5 and branch B has OH 2, Sold 1 for the same
                // key, giving one ALL row with OH 5 and Sold 6.
                row.OH = list.Sum(x => x.OH);
                row.Sold = list.Sum(x => x.Sold);
                CombinedorderList.Add(row);
            }

            bsOrderList.DataSource = CombinedorderList;
            btnSplit.Visible = true;
            gvOL.RefreshData();
            // Builds SummarySizeList for the option rgGrouping shows; by item, colour and size
            // when that is the option or none is chosen yet.
            if (rgGrouping.SelectedIndex > 0)
                rgGrouping_SelectedIndexChanged(rgGrouping, EventArgs.Empty);
            else
                GroupByItemColourSize();
            IsCombined = true;
        }

        //same item + colour + size
        private void GroupByItemColourSize()
        {
            // Drops Alias from the key, so rows for the same item, colour and size under different
            // aliases merge into one row with Alias "NA".
            SummarySizeList = new List<clsBranchSales.OrderList>();
            //Group to a combined view
            var results = (from o in CombinedorderList
                           group o by new { o.ItemCode, o.Colour, o.Size } into g

                           select g).OrderBy(x => x.Key.Colour).ToList();
            foreach (var i in results)
            {
                // Stable sorting by Colour and then by Size orders by Size with Colour as the
                // tie-break; this decides which row is list[0].
                var list = CombinedorderList.Where(x =>
                    x.ItemCode == i.Key.ItemCode && x.Colour == i.Key.Colour && x.Size == i.Key.Size
                    ).OrderBy(x => x.Colour).OrderBy(x => x.Size).ToList();
                clsBranchSales.OrderList row = new clsBranchSales.OrderList();
                row.ItemCode = i.Key.ItemCode;
                row.Description = list[0].Description;
                row.IsAlias = list[0].IsAlias;
                row.Supplier = list[0].Supplier;
                row.BranchID = 0;
                row.BranchName = "ALL";
                row.InvGroup = list[0].InvGroup;
                row.InvType = list[0].InvType;
                row.InvBrand = list[0].InvBrand;
                row.Alias = "NA";
                row.Colour = list[0].Colour;
                row.Size = list[0].Size;
                row.OH = list.Sum(x => x.OH);
                row.Sold = list.Sum(x => x.Sold);
                SummarySizeList.Add(row);
            }
            // True makes Print show the item-code group bands rather than the description bands.
            GroupedByItem = true;
        }
        //same item + size
        private void GroupByItemCodeSize()
        {
            // Key is ItemCode and Size, so all colours of an item in one size add up; Colour and
            // Alias become "NA".
            SummarySizeList = new List<clsBranchSales.OrderList>();
            //Group to a combined view
            var results = (from o in CombinedorderList
                           group o by new { o.ItemCode, o.Size } into g
                           select g).OrderBy(x => x.Key.Size).ToList();
            foreach (var i in results)
            {
                var list = CombinedorderList.Where(x =>
                    x.ItemCode == i.Key.ItemCode && x.Size == i.Key.Size
                    ).OrderBy(x => x.Size).ToList();
                clsBranchSales.OrderList row = new clsBranchSales.OrderList();
                row.ItemCode = i.Key.ItemCode;
                row.Description = list[0].Description;
                row.IsAlias = list[0].IsAlias;
                row.Supplier = list[0].Supplier;
                row.BranchID = 0;
                row.BranchName = "ALL";
                row.InvGroup = list[0].InvGroup;
                row.InvType = list[0].InvType;
                row.InvBrand = list[0].InvBrand;
                row.Alias = "NA";
                row.Colour = "NA";
                row.Size = list[0].Size;
                row.OH = list.Sum(x => x.OH);
                row.Sold = list.Sum(x => x.Sold);
                SummarySizeList.Add(row);
            }
            GroupedByItem = true;
        }

        //same item + color
        private void GroupByItemCodeColour()
        {
            // Key is ItemCode and Colour, so all sizes of an item in one colour add up; Size and
            // Alias become "NA".
            SummarySizeList = new List<clsBranchSales.OrderList>();
            //Group to a combined view
            var results = (from o in CombinedorderList
                           group o by new { o.ItemCode, o.Colour } into g
                           select g).OrderBy(x => x.Key.Colour).ToList();
            foreach (var i in results)
            {
                var list = CombinedorderList.Where(x =>
                    x.ItemCode == i.Key.ItemCode && x.Colour == i.Key.Colour
                    ).OrderBy(x => x.Colour).ToList();
                clsBranchSales.OrderList row = new clsBranchSales.OrderList();
                row.ItemCode = i.Key.ItemCode;
                row.Description = list[0].Description;
                row.IsAlias = list[0].IsAlias;
                row.Supplier = list[0].Supplier;
                row.BranchID = 0;
                row.BranchName = "ALL";
                row.InvGroup = list[0].InvGroup;
                row.InvType = list[0].InvType;
                row.InvBrand = list[0].InvBrand;
                row.Alias = "NA";
                row.Colour = list[0].Colour;
                row.Size = "NA";
                row.OH = list.Sum(x => x.OH);
                row.Sold = list.Sum(x => x.Sold);
                SummarySizeList.Add(row);
            }
            GroupedByItem = true;
        }

        //same desc + colour + size
        private void GroupByDescColourSize()
        {
            // Keys on Description instead of ItemCode, so different item codes that share a
            // description, colour and size merge; ItemCode becomes "NA".
            SummarySizeList = new List<clsBranchSales.OrderList>();
            //Group to a combined view
            var results = (from o in CombinedorderList
                           group o by new { o.Description, o.Colour, o.Size } into g
                           select g).OrderBy(x => x.Key.Colour).ToList();
            foreach (var i in results)
            {
                // Rows with the same description can come from different items, so Supplier,
                // group, type and brand are taken from whichever row sorts first.
                var list = CombinedorderList.Where(x =>
                    x.Description == i.Key.Description && x.Colour == i.Key.Colour && x.Size == i.Key.Size
                    ).OrderBy(x => x.Colour).OrderBy(x => x.Size).ToList();
                clsBranchSales.OrderList row = new clsBranchSales.OrderList();
                row.ItemCode = "NA";
                row.Description = i.Key.Description;
                row.IsAlias = list[0].IsAlias;
                row.Supplier = list[0].Supplier;
                row.BranchID = 0;
                row.BranchName = "ALL";
                row.InvGroup = list[0].InvGroup;
                row.InvType = list[0].InvType;
                row.InvBrand = list[0].InvBrand;
                row.Alias = "NA";
                row.Colour = list[0].Colour;
                row.Size = list[0].Size;
                row.OH = list.Sum(x => x.OH);
                row.Sold = list.Sum(x => x.Sold);
                SummarySizeList.Add(row);
            }
            // False switches the printed report to the description group bands.
            GroupedByItem = false;
        }
        //same desc + size
        private void GroupByDescSize()
        {
            // Key is Description and Size; ItemCode, Colour and Alias become "NA".
            SummarySizeList = new List<clsBranchSales.OrderList>();
            //Group to a combined view
            var results = (from o in CombinedorderList
                           group o by new { o.Description, o.Size } into g
                           select g).OrderBy(x => x.Key.Size).ToList();
            foreach (var i in results)
            {
                var list = CombinedorderList.Where(x =>
                    x.Description == i.Key.Description && x.Size == i.Key.Size
                    ).OrderBy(x => x.Size).ToList();
                clsBranchSales.OrderList row = new clsBranchSales.OrderList();
                row.ItemCode = "NA";
                row.Description = i.Key.Description;
                row.IsAlias = list[0].IsAlias;
                row.Supplier = list[0].Supplier;
                row.BranchID = 0;
                row.BranchName = "ALL";
                row.InvGroup = list[0].InvGroup;
                row.InvType = list[0].InvType;
                row.InvBrand = list[0].InvBrand;
                row.Alias = "NA";
                row.Colour = "NA";
                row.Size = list[0].Size;
                row.OH = list.Sum(x => x.OH);
                row.Sold = list.Sum(x => x.Sold);
                SummarySizeList.Add(row);
            }
            GroupedByItem = false;
        }

        //same desc + colour
        private void GroupByDescColour()
        {
            // Key is Description and Colour; ItemCode, Size and Alias become "NA".
            SummarySizeList = new List<clsBranchSales.OrderList>();
            //Group to a combined view
            var results = (from o in CombinedorderList
                           group o by new { o.Description, o.Colour } into g
                           select g).OrderBy(x => x.Key.Colour).ToList();
            foreach (var i in results)
            {
                var list = CombinedorderList.Where(x =>
                    x.Description == i.Key.Description && x.Colour == i.Key.Colour
                    ).OrderBy(x => x.Colour).ToList();
                clsBranchSales.OrderList row = new clsBranchSales.OrderList();
                row.ItemCode = "NA";
                row.Description = i.Key.Description;
                row.IsAlias = list[0].IsAlias;
                row.Supplier = list[0].Supplier;
                row.BranchID = 0;
                row.BranchName = "ALL";
                row.InvGroup = list[0].InvGroup;
                row.InvType = list[0].InvType;
                row.InvBrand = list[0].InvBrand;
                row.Alias = "NA";
                row.Colour = list[0].Colour;
                row.Size = "NA";
                row.OH = list.Sum(x => x.OH);
                row.Sold = list.Sum(x => x.Sold);
                SummarySizeList.Add(row);
            }
            GroupedByItem = false;
        }

        //same size only
        private void GroupBySizeOnly()
        {
            // Key is Size alone, so every item and colour in a size adds into one row; only Size
            // keeps a real value among the key fields.
            SummarySizeList = new List<clsBranchSales.OrderList>();
            //Group to a combined view
            var results = (from o in CombinedorderList
                           group o by new { o.Size } into g
                           select g).OrderBy(x => x.Key.Size).ToList();
            foreach (var i in results)
            {
                var list = CombinedorderList.Where(x => x.Size == i.Key.Size).OrderBy(x => x.Size).ToList();
                clsBranchSales.OrderList row = new clsBranchSales.OrderList();
                row.ItemCode = "NA";
                row.Description = "NA";
                row.IsAlias = list[0].IsAlias;
                row.Supplier = list[0].Supplier;
                row.BranchID = 0;
                row.BranchName = "ALL";
                row.InvGroup = list[0].InvGroup;
                row.InvType = list[0].InvType;
                row.InvBrand = list[0].InvBrand;
                row.Alias = "NA";
                row.Colour = "NA";
                row.Size = list[0].Size;
                row.OH = list.Sum(x => x.OH);
                row.Sold = list.Sum(x => x.Sold);
                SummarySizeList.Add(row);
            }
            GroupedByItem = false;
        }

        //same colour only
        private void GroupByColourOnly()
        {
            // Key is Colour alone, so every item and size in a colour adds into one row.
            SummarySizeList = new List<clsBranchSales.OrderList>();
            //Group to a combined view
            var results = (from o in CombinedorderList
                           group o by new { o.Colour } into g
                           select g).OrderBy(x => x.Key.Colour).ToList();
            foreach (var i in results)
            {
                var list = CombinedorderList.Where(x => x.Colour == i.Key.Colour).OrderBy(x => x.Colour).ToList();
                clsBranchSales.OrderList row = new clsBranchSales.OrderList();
                row.ItemCode = "NA";
                row.Description = "NA";
                row.IsAlias = list[0].IsAlias;
                row.Supplier = list[0].Supplier;
                row.BranchID = 0;
                row.BranchName = "ALL";
                row.InvGroup = list[0].InvGroup;
                row.InvType = list[0].InvType;
                row.InvBrand = list[0].InvBrand;
                row.Alias = "NA";
                row.Colour = list[0].Colour;
                row.Size = "NA";
                row.OH = list.Sum(x => x.OH);
                row.Sold = list.Sum(x => x.Sold);
                SummarySizeList.Add(row);
            }
            GroupedByItem = false;
        }

        /// <summary>
        /// Shows the per-branch rows again; CombinedorderList and SummarySizeList are kept, so
        /// Print still uses the merged data.
        /// </summary>
        private void btnSplit_Click(object sender, EventArgs e)
        {
            btnCombineOrder.Visible = true;
            bsOrderList.DataSource = orderList;
            btnSplit.Visible = false;
            IsCombined = false;
        }

        /// <summary>
        /// Option 8 prints CombinedorderList; every other option prints SummarySizeList. Both are
        /// empty until Combine has run on the current load.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            rptAliasOrderCombined report = new rptAliasOrderCombined();
            if (CombinedOnly)
                report.DataSource = CombinedorderList.OrderBy(x => x.Colour).OrderBy(x => x.Size);
            else
                report.DataSource = SummarySizeList;
            // The parameter names must match those defined in rptAliasOrderCombined; DateTo takes
            // back the added day, so it shows the date picked in deTo.
            report.Parameters["DateFrom"].Value = DateFrom;
            report.Parameters["DateTo"].Value = DateTo.AddDays(-1);
            report.Parameters["GTBSelection"].Value = GrpS + " - " + TpeS + " - " + BrnS;

            // Exactly one pair of group bands is visible: item-code bands when GroupedByItem is
            // true, description bands otherwise.
            report.GroupHeaderItemcode.Visible = GroupedByItem;
            report.GroupFooterItemcode.Visible = GroupedByItem;
            report.GroupHeaderDescr.Visible = !GroupedByItem;
            report.GroupFooterDescr.Visible = !GroupedByItem;

            // Passing false to ReportPrintTool builds the document without a separate task; the
            // preview is shown without staying on top.
            ReportPrintTool printTool = new ReportPrintTool(report, false);
            printTool.PreviewForm.TopMost = false;
            printTool.ShowPreview();
        }

        /// <summary>
        /// Branch-merged rows, rebuilt on each Combine click; every grouping method reads from it.
        /// </summary>
        List<clsBranchSales.OrderList> CombinedorderList = new List<clsBranchSales.OrderList>();
        /// <summary>
        /// Output of the last grouping method, replaced whole on each call.
        /// </summary>
        List<clsBranchSales.OrderList> SummarySizeList = new List<clsBranchSales.OrderList>();
        /// <summary>
        /// Set only by rgGrouping: true for option 8, false for the others.
        /// </summary>
        bool CombinedOnly;
        /// <summary>
        /// True after Combine and false after Split.
        /// </summary>
        bool IsCombined;
        /// <summary>
        /// Drives the report bands; item-code groupings set it true and description, colour or size
        /// groupings set it false.
        /// </summary>
        bool GroupedByItem = true;
        bool GroupedColourAndSize = true;

        /// <summary>
        /// Rebuilds SummarySizeList from the current CombinedorderList as soon as the selection
        /// changes, so choosing an option before Combine groups an empty list; Combine then groups
        /// by the chosen option.
        /// </summary>
        private void rgGrouping_SelectedIndexChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.RadioGroup rg = sender as DevExpress.XtraEditors.RadioGroup;

            if (rg != null)
            {
                // Index order follows the radio items in the designer: 0 to 2 group by item code,
                // 3 to 5 by description, 6 colour only, 7 size only, 8 combined.
                switch (rg.SelectedIndex)
                {
                    case 0:
                        GroupByItemColourSize();
                        CombinedOnly = false;
                        GroupedByItem = true;
                        break;
                    case 1:
                        GroupByItemCodeSize();
                        CombinedOnly = false;
                        GroupedByItem = true;
                        break;
                    case 2:
                        GroupByItemCodeColour();
                        CombinedOnly = false;
                        GroupedByItem = true;
                        break;
                    case 3:
                        GroupByDescColourSize();
                        CombinedOnly = false;
                        GroupedByItem = false;
                        break;
                    case 4:
                        GroupByDescSize();
                        CombinedOnly = false;
                        GroupedByItem = false;
                        break;
                    case 5:
                        GroupByDescColour();
                        CombinedOnly = false;
                        GroupedByItem = false;
                        break;
                    case 6:
                        GroupByColourOnly();
                        CombinedOnly = false;
                        GroupedByItem = false;
                        break;
                    case 7:
                        GroupBySizeOnly();
                        CombinedOnly = false;
                        GroupedByItem = false;
                        break;
                    case 8:
                        // Option 8 changes neither list nor GroupedByItem, so the report bands
                        // keep whatever the previous option set.
                        CombinedOnly = true;
                        break;
                    default:
                        break;
                }

            }
        }
    }
}
