/*
 * Loads alias sales lines for a date range and a group, type and brand filter on a
 * BackgroundWorker, and shows them per branch in a grid. It can then merge them across branches
 * and print a summary of the merged rows under a chosen grouping. Get Data copies the editor and
 * filter values into fields, and the worker fills orderList, which the completion handler binds to
 * the grid. Combine builds CombinedorderList from orderList. Each radio choice rebuilds
 * SummarySizeList from CombinedorderList and sets the flags that Print reads, so results depend on
 * the order Get Data, Combine, grouping, Print.
 */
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
        /// Both dates are read from the editors as dates with no time. DateTo holds the day after
        /// the chosen end date, and that value is what GetAliasSales receives.
        /// </summary>
        private DateTime DateFrom;
        private DateTime DateTo;

        /// <summary>
        /// Filter selections stay "*" until Get Data copies them from the filter control's combo
        /// boxes. GrpS, TpeS and BrnS go to GetAliasSales and, joined with " - ", into the report's
        /// GTBSelection parameter.
        /// </summary>
        private string DivS = "*";
        private string GrpS = "*";
        private string TpeS = "*";
        private string BrnS = "*";

        public frmGetAliasOrders()
        {
            InitializeComponent();
        }

        private void frmGetAliasOrders_Load(object sender, EventArgs e)
        {
            // The editors are filled first and then read back through EditValue, so the fields
            // match what the user sees. With an end of the 31st, DateTo becomes the 31st at 00:00
            // and then the 1st of the next month at 00:00.
            deFrom.DateTime = MelvinixDataLib.General.GetFirstDayOfMonth(DateTime.Now);
            deTo.DateTime = MelvinixDataLib.General.GetTheLastDayOfMonth(DateTime.Now);
            this.DateFrom = Convert.ToDateTime(deFrom.EditValue.ToString()).Date;
            this.DateTo = Convert.ToDateTime(deTo.EditValue.ToString()).Date;
            // DateTo is kept as the day after the chosen end date. The report's DateTo parameter
            // takes that day back, so the printout shows the date picked.
            this.DateTo = this.DateTo.AddDays(1);

            for (int x = 0; x < pnlInventory.Controls.Count; x++)
            {
                pnlInventory.Controls.RemoveAt(x);
            }
            // InvDGTB is created with the form's fields. Here it is docked into pnlInventory, and
            // btnGetData later reads its four combo boxes.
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
        /// Runs off the UI thread. The grid rows are passed back through the orderList field, not
        /// through e.Result, which only gets ProcessList's count.
        /// </summary>
        private void bgwLoadInventory_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            e.Result = ProcessList(worker, e);
        }

        /// <summary>
        /// Per-branch rows from the last load. The worker replaces the list, the completion handler
        /// binds it, Combine reads it, and Split binds it again.
        /// </summary>
        List<Classes.clsBranchSales.OrderList> orderList = new List<Classes.clsBranchSales.OrderList>();

        /// <summary>
        /// Cancellation is checked once, before the fetch, and not while GetAliasSales runs. The
        /// count returned stays 0 on every path.
        /// </summary>
        private Int64 ProcessList(BackgroundWorker worker, DoWorkEventArgs e)
        {
            Int64 processed = 0;

            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return processed;
            }
            else
            {
                try
                {
                    orderList = new List<Classes.clsBranchSales.OrderList>();
                    // If GetAliasSales throws, the error is shown and orderList stays the empty
                    // list created just above, so the grid shows no rows.
                    orderList = Classes.clsBranchSales.GetAliasSales(DateFrom, DateTo, GrpS, TpeS, BrnS);
                }
                catch (Exception ex)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return processed;
            }
        }

        /// <summary>
        /// Raised on the UI thread once DoWork ends, whether or not the fetch failed, so the
        /// progress panel is always hidden. The grid is bound to whatever orderList holds at that
        /// moment.
        /// </summary>
        private void bgwLoadInventory_RunWorkerCompleted(object sender,
    RunWorkerCompletedEventArgs e)
        {
            pgpProcessStock.Visible = false;
            bsOrderList.DataSource = this.orderList;
        }

        /// <summary>
        /// Resets the view to the per-branch state: Combine is shown, Split is hidden, and both
        /// derived lists are emptied. Any later print shows nothing until Combine runs again.
        /// </summary>
        private void btnGetData_Click(object sender, EventArgs e)
        {
            btnCombineOrder.Visible = true;
            btnSplit.Visible = false;
            CombinedorderList = new List<Classes.clsBranchSales.OrderList>();
            SummarySizeList = new List<Classes.clsBranchSales.OrderList>();

            // A click while a load is running is ignored. The Combine and Split button states and
            // the combined lists above are still reset.
            if (!bgwLoadInventory.IsBusy)
            {
                this.DateFrom = Convert.ToDateTime(deFrom.EditValue.ToString()).Date;
                this.DateTo = Convert.ToDateTime(deTo.EditValue.ToString()).Date;
                this.DateTo = this.DateTo.AddDays(1);

                // Each of the four combo boxes must have a selected item here. A null SelectedItem
                // would throw before the worker starts.
                DivS = InvDGTB.cmbDivisions.SelectedItem.ToString();
                GrpS = InvDGTB.cmbGroups.SelectedItem.ToString();
                TpeS = InvDGTB.cmbTypes.SelectedItem.ToString();
                BrnS = InvDGTB.cmbBrands.SelectedItem.ToString();

                // The progress panel stays visible until bgwLoadInventory_RunWorkerCompleted hides
                // it.
                pgpProcessStock.Visible = true;
                bgwLoadInventory.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Rows merged across branches by Combine. Every grouping method and the "Combined" print
        /// choice read from this list.
        /// </summary>
        List<Classes.clsBranchSales.OrderList> CombinedorderList = new List<Classes.clsBranchSales.OrderList>();

        /// <summary>
        /// Hides Combine so the same load cannot be merged twice in a row. The list is rebuilt from
        /// orderList on each click, so totals never add up twice.
        /// </summary>
        private void btnCombineOrder_Click(object sender, EventArgs e)
        {
            btnCombineOrder.Visible = false;
            CombinedorderList = new List<Classes.clsBranchSales.OrderList>();

            // Rows that share ItemCode, Alias, Colour and Size become one row, whatever their
            // branch. For example, branches with OH 3/Sold 1 and OH 5/Sold 2 give OH 8, Sold 3,
            // BranchID 0 and BranchName "ALL".
            var results = from p in orderList
                            group p by new { p.ItemCode, p.Alias, p.Colour, p.Size } into d
                            select d;
            foreach (var item in results)
            {
                var x = orderList.Where(o => o.Alias == item.Key.Alias
                    && o.ItemCode == item.Key.ItemCode
                    && o.Colour == item.Key.Colour
                    && o.Size == item.Key.Size).ToList();
                Classes.clsBranchSales.OrderList r = new Classes.clsBranchSales.OrderList();
                r.ItemCode = item.Key.ItemCode;
                // Fields outside the key are copied from the first matching row in orderList
                // order. x always has at least one row because each group comes from orderList.
                r.Description = x[0].Description;
                r.IsAlias = x[0].IsAlias;
                r.Supplier = x[0].Supplier;
                r.BranchID = 0;
                r.BranchName = "ALL";
                r.InvGroup = x[0].InvGroup;
                r.InvType = x[0].InvType;
                r.InvBrand = x[0].InvBrand;
                r.Alias = x[0].Alias;           
                r.Colour = x[0].Colour;
                r.Size = x[0].Size;
                r.OH = x.Sum(z => z.OH);
                r.Sold = x.Sum(z => z.Sold);
                CombinedorderList.Add(r);
            }

            // The grid now shows the merged rows until Split binds orderList again.
            bsOrderList.DataSource = CombinedorderList;
            btnSplit.Visible = true;
            gvOL.RefreshData();

            // This rebuilds SummarySizeList with the grouping the radio group currently shows, or
            // item/colour/size when none is chosen yet. Print then uses that grouping until another
            // radio item is picked.
            if (rgGrouping.SelectedIndex > 0)
                rgGrouping_SelectedIndexChanged(rgGrouping, EventArgs.Empty);
            else
                GroupByItemColourSize();
            IsCombined = true;
        }

        List<Classes.clsBranchSales.OrderList> SummarySizeList = new List<Classes.clsBranchSales.OrderList>();
        bool GroupedByItem = true;

        bool GroupedColourAndSize = true;
        /// <summary>
        /// Each GroupBy method rebuilds SummarySizeList from CombinedorderList. Before Combine is
        /// clicked on a load, CombinedorderList is empty, so every grouping gives an empty list.
        /// </summary>
        private void GroupByItemColourSize()
        {
            SummarySizeList = new List<Classes.clsBranchSales.OrderList>();
            // Groups by item, colour and size without the alias, so two aliases of one item in the
            // same colour and size sum into a single row with Alias "NA". Groups come out ordered
            // by colour.
            var sizes = CombinedorderList.GroupBy(x => new { x.ItemCode, x.Colour, x.Size }).OrderBy(x => x.Key.Colour).ToList();
            foreach (var item in sizes)
            {
                var z = CombinedorderList.Where(x => x.ItemCode == item.Key.ItemCode 
                    && x.Colour == item.Key.Colour
                    && x.Size == item.Key.Size).OrderBy(x => x.Colour).OrderBy(x => x.Size).ToList();

                Classes.clsBranchSales.OrderList r = new Classes.clsBranchSales.OrderList();
                r.ItemCode = item.Key.ItemCode;
                r.Description = z[0].Description;
                r.IsAlias = z[0].IsAlias;
                r.Supplier = z[0].Supplier;
                r.BranchID = 0;
                r.BranchName = "ALL";
                r.InvGroup = z[0].InvGroup;
                r.InvType = z[0].InvType;
                r.InvBrand = z[0].InvBrand;
                r.Alias = "NA";
                r.Colour = z[0].Colour;
                r.Size = z[0].Size;
                r.OH = z.Sum(x => x.OH);
                r.Sold = z.Sum(x => x.Sold);
                SummarySizeList.Add(r);
            }
            GroupedByItem = true;
        }

        private void GroupByItemCodeSize()
        {
            SummarySizeList = new List<Classes.clsBranchSales.OrderList>();
            // Colour is not part of the key here. Red and blue rows of one item and size add
            // together, and Colour is set to "NA"; groups are ordered by size.
            var sizes = CombinedorderList.GroupBy(x => new { x.ItemCode, x.Size }).OrderBy(x => x.Key.Size).ToList();
            foreach (var item in sizes)
            {
                var z = CombinedorderList.Where(x => x.ItemCode == item.Key.ItemCode
                    && x.Size == item.Key.Size).OrderBy(x => x.Size).ToList();

                Classes.clsBranchSales.OrderList r = new Classes.clsBranchSales.OrderList();
                r.ItemCode = item.Key.ItemCode;
                r.Description = z[0].Description;
                r.IsAlias = z[0].IsAlias;
                r.Supplier = z[0].Supplier;
                r.BranchID = 0;
                r.BranchName = "ALL";
                r.InvGroup = z[0].InvGroup;
                r.InvType = z[0].InvType;
                r.InvBrand = z[0].InvBrand;
                r.Alias = "NA";
                r.Colour = "NA";
                r.Size = z[0].Size;
                r.OH = z.Sum(x => x.OH);
                r.Sold = z.Sum(x => x.Sold);
                SummarySizeList.Add(r);
            }
            GroupedByItem = true;
        }

        private void GroupByItemCodeColour()
        {
            SummarySizeList = new List<Classes.clsBranchSales.OrderList>();
            // Size is not part of the key here. All sizes of one item and colour add together, and
            // Size is set to "NA".
            var sizes = CombinedorderList.GroupBy(x => new { x.ItemCode, x.Colour}).OrderBy(x => x.Key.Colour).ToList();
            foreach (var item in sizes)
            {
                var z = CombinedorderList.Where(x => x.ItemCode == item.Key.ItemCode
                    && x.Colour == item.Key.Colour).OrderBy(x=>x.Colour).ToList();

                Classes.clsBranchSales.OrderList r = new Classes.clsBranchSales.OrderList();
                r.ItemCode = item.Key.ItemCode;
                r.Description = z[0].Description;
                r.IsAlias = z[0].IsAlias;
                r.Supplier = z[0].Supplier;
                r.BranchID = 0;
                r.BranchName = "ALL";
                r.InvGroup = z[0].InvGroup;
                r.InvType = z[0].InvType;
                r.InvBrand = z[0].InvBrand;
                r.Alias = "NA";
                r.Colour = z[0].Colour;
                r.Size = "NA";
                r.OH = z.Sum(x => x.OH);
                r.Sold = z.Sum(x => x.Sold);
                SummarySizeList.Add(r);
            }
            GroupedByItem = true;
        }

        private void GroupByDescColourSize()
        {
            SummarySizeList = new List<Classes.clsBranchSales.OrderList>();
            // Keyed on Description instead of ItemCode. Different item codes with the same
            // description, colour and size merge, so ItemCode is "NA", and GroupedByItem false
            // switches the report to description bands.
            var sizes = CombinedorderList.GroupBy(x => new { x.Description, x.Colour, x.Size }).OrderBy(x => x.Key.Colour).ToList();
            foreach (var item in sizes)
            {
                var z = CombinedorderList.Where(x => x.Description == item.Key.Description
                    && x.Colour == item.Key.Colour
                    && x.Size == item.Key.Size).OrderBy(x => x.Colour).OrderBy(x => x.Size).ToList();

                Classes.clsBranchSales.OrderList r = new Classes.clsBranchSales.OrderList();
                r.ItemCode = "NA";
                r.Description = item.Key.Description;
                r.IsAlias = z[0].IsAlias;
                r.Supplier = z[0].Supplier;
                r.BranchID = 0;
                r.BranchName = "ALL";
                r.InvGroup = z[0].InvGroup;
                r.InvType = z[0].InvType;
                r.InvBrand = z[0].InvBrand;
                r.Alias = "NA";
                r.Colour = z[0].Colour;
                r.Size = z[0].Size;
                r.OH = z.Sum(x => x.OH);
                r.Sold = z.Sum(x => x.Sold);
                SummarySizeList.Add(r);
            }
            GroupedByItem = false;
        }

        private void GroupByDescSize()
        {
            SummarySizeList = new List<Classes.clsBranchSales.OrderList>();
            // Rows with the same description and size merge across colours and item codes, so
            // Colour and ItemCode are both "NA".
            var sizes = CombinedorderList.GroupBy(x => new { x.Description, x.Size }).OrderBy(x => x.Key.Size).ToList();
            foreach (var item in sizes)
            {
                var z = CombinedorderList.Where(x => x.Description == item.Key.Description
                    && x.Size == item.Key.Size).OrderBy(x => x.Size).ToList();

                Classes.clsBranchSales.OrderList r = new Classes.clsBranchSales.OrderList();
                r.ItemCode = "NA";
                r.Description = item.Key.Description;
                r.IsAlias = z[0].IsAlias;
                r.Supplier = z[0].Supplier;
                r.BranchID = 0;
                r.BranchName = "ALL";
                r.InvGroup = z[0].InvGroup;
                r.InvType = z[0].InvType;
                r.InvBrand = z[0].InvBrand;
                r.Alias = "NA";
                r.Colour = "NA";
                r.Size = z[0].Size;
                r.OH = z.Sum(x => x.OH);
                r.Sold = z.Sum(x => x.Sold);
                SummarySizeList.Add(r);
            }
            GroupedByItem = false;
        }

        private void GroupByDescColour()
        {
            SummarySizeList = new List<Classes.clsBranchSales.OrderList>();
            // Rows with the same description and colour merge across sizes and item codes, and
            // Size is "NA".
            var sizes = CombinedorderList.GroupBy(x => new { x.Description, x.Colour }).OrderBy(x => x.Key.Colour).ToList();
            foreach (var item in sizes)
            {
                var z = CombinedorderList.Where(x => x.Description == item.Key.Description
                    && x.Colour == item.Key.Colour).OrderBy(x => x.Colour).ToList();

                Classes.clsBranchSales.OrderList r = new Classes.clsBranchSales.OrderList();
                r.ItemCode = "NA";
                r.Description = item.Key.Description;
                r.IsAlias = z[0].IsAlias;
                r.Supplier = z[0].Supplier;
                r.BranchID = 0;
                r.BranchName = "ALL";
                r.InvGroup = z[0].InvGroup;
                r.InvType = z[0].InvType;
                r.InvBrand = z[0].InvBrand;
                r.Alias = "NA";
                r.Colour = z[0].Colour;
                r.Size = "NA";
                r.OH = z.Sum(x => x.OH);
                r.Sold = z.Sum(x => x.Sold);
                SummarySizeList.Add(r);
            }
            GroupedByItem = false;
        }

        private void GroupBySizeOnly()
        {
            SummarySizeList = new List<Classes.clsBranchSales.OrderList>();
            // One row per distinct size across every item in CombinedorderList. Group, type, brand
            // and supplier come only from the first row with that size.
            var sizes = CombinedorderList.GroupBy(x => new { x.Size }).OrderBy(x => x.Key.Size).ToList();
            foreach (var item in sizes)
            {
                var z = CombinedorderList.Where(x => x.Size == item.Key.Size).OrderBy(x => x.Size).ToList();

                Classes.clsBranchSales.OrderList r = new Classes.clsBranchSales.OrderList();
                r.ItemCode = "NA";
                r.Description = "NA";
                r.IsAlias = z[0].IsAlias;
                r.Supplier = z[0].Supplier;
                r.BranchID = 0;
                r.BranchName = "ALL";
                r.InvGroup = z[0].InvGroup;
                r.InvType = z[0].InvType;
                r.InvBrand = z[0].InvBrand;
                r.Alias = "NA";
                r.Colour = "NA";
                r.Size = z[0].Size;
                r.OH = z.Sum(x => x.OH);
                r.Sold = z.Sum(x => x.Sold);
                SummarySizeList.Add(r);
            }
            GroupedByItem = false;
        }

        private void GroupByColourOnly()
        {
            SummarySizeList = new List<Classes.clsBranchSales.OrderList>();
            // One row per distinct colour across every item. Its non-key fields come from that
            // colour's first row, just as in the size-only grouping.
            var sizes = CombinedorderList.GroupBy(x => new { x.Colour }).OrderBy(x => x.Key.Colour).ToList();
            foreach (var item in sizes)
            {
                var z = CombinedorderList.Where(x => x.Colour == item.Key.Colour).OrderBy(x => x.Colour).ToList();

                Classes.clsBranchSales.OrderList r = new Classes.clsBranchSales.OrderList();
                r.ItemCode = "NA";
                r.Description = "NA";
                r.IsAlias = z[0].IsAlias;
                r.Supplier = z[0].Supplier;
                r.BranchID = 0;
                r.BranchName = "ALL";
                r.InvGroup = z[0].InvGroup;
                r.InvType = z[0].InvType;
                r.InvBrand = z[0].InvBrand;
                r.Alias = "NA";
                r.Colour = z[0].Colour;
                r.Size = "NA";
                r.OH = z.Sum(x => x.OH);
                r.Sold = z.Sum(x => x.Sold);
                SummarySizeList.Add(r);
            }
            GroupedByItem = false;
        }

        /// <summary>
        /// Only the grid binding and the buttons change here. CombinedorderList and SummarySizeList
        /// are kept, so Print still reports the merged data after a split.
        /// </summary>
        private void btnSplit_Click(object sender, EventArgs e)
        {
            btnCombineOrder.Visible = true;
            bsOrderList.DataSource = orderList;
            btnSplit.Visible = false;
            IsCombined = false;
        }

        /// <summary>
        /// Set only by the "Combined" radio item. It makes Print use CombinedorderList instead of
        /// SummarySizeList, and any other item clears it.
        /// </summary>
        bool CombinedOnly = false;

        /// <summary>
        /// A new report is built on each click from the lists and flags as they stand. Nothing is
        /// reloaded or regrouped here.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            rptAliasOrderCombined rpt = new rptAliasOrderCombined();          
            if (CombinedOnly)
            {
                // The "Combined" choice prints the merged per-alias rows ordered through these
                // OrderBy calls rather than a grouped summary.
                rpt.DataSource = CombinedorderList.OrderBy(x => x.Colour).OrderBy(x => x.Size);
            }
            else
            {
                rpt.DataSource = SummarySizeList;
            }            
            rpt.Parameters["DateFrom"].Value = DateFrom;
            // Takes back the extra day added to DateTo, so the printed end date is the date the
            // user picked.
            rpt.Parameters["DateTo"].Value = DateTo.AddDays(-1);
            rpt.Parameters["GTBSelection"].Value = GrpS + " - " + TpeS + " - " + BrnS;

            // Exactly one pair of group bands is shown. Item-code bands are used for the first
            // three groupings, and description bands for the rest.
            rpt.GroupHeaderItemcode.Visible = GroupedByItem;
            rpt.GroupFooterItemcode.Visible = GroupedByItem;
            rpt.GroupHeaderDescr.Visible = !GroupedByItem;
            rpt.GroupFooterDescr.Visible = !GroupedByItem;

            DevExpress.XtraReports.UI.ReportPrintTool tool = new DevExpress.XtraReports.UI.ReportPrintTool(rpt);
            tool.PreviewForm.TopMost = false;
            tool.ShowPreview();
        }

        /// <summary>
        /// Groupings only work on CombinedorderList. Picking one before Combine gives an empty
        /// SummarySizeList, and picking one after Get Data but before Combine also gives an empty
        /// list.
        /// </summary>
        void rgGrouping_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            var rg = sender as DevExpress.XtraEditors.RadioGroup;
            if (rg != null)
            {
                switch (rg.SelectedIndex)
                {
                    // The cases match the radio items in order: 0–2 group by item code, 3–5 by
                    // description, 6 by colour only, 7 by size only.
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
                    // Leaves GroupedByItem and SummarySizeList as the last grouping set them. The
                    // report's group bands therefore follow the previously chosen grouping.
                    case 8:
                        CombinedOnly = true;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Combine sets this to true and Split sets it back to false.
        /// </summary>
        bool IsCombined = false;
    }
}
