/*
 * Gathers per-branch sales and stock figures from the inter-branch sync database. Branch lists
 * come from branch connections flagged for suggested orders. GetBranchSupplierSales walks each
 * such branch except one and hands it to GetBranchSales, which nets sales against credits per item
 * and per alias over a date range. From that net figure it derives daily averages, days of stock
 * and cover, using GetBusinessDays. GetAliasSales and GetColourSizeStats filter the master
 * inventory by group, type and brand and emit one row per branch stock record or alias, with
 * quantities from the single-item sales helpers; each method opens its own data context from the
 * sync server connection string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using MelvinixReports;
using DevExpress.XtraReports;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using MelvinixReports.RepRestClasses;
using DevExpress.XtraEditors;

namespace PribeNia.Classes
    {
    /// <summary>
    /// Holds no state: every method takes its inputs as arguments and reads the database afresh, so
    /// results reflect the data at call time and calls can be made in any order.
    /// </summary>
    public static class clsBranchSales
        {
        #region Classes
        /// <summary>
        /// Carries a branch's ID and its code, which the branch list methods fill upper-cased and
        /// trimmed.
        /// </summary>
        public class BranchList
            {
            public int BranchID { get; set; }
            public string BranchCode { get; set; }
            }

        /// <summary>
        /// One row per branch stock record: alias items give one row per alias with its colour and
        /// size, other items have Alias, Colour and Size set to "NA". OH is the on-hand quantity
        /// and Sold is sales less credits over the requested range.
        /// </summary>
        public class OrderList
            {
            public string ItemCode { get; set; }
            public string Description { get; set; }
            public bool IsAlias { get; set; }
            public string Supplier { get; set; }
            public int BranchID { get; set; }
            public string BranchName { get; set; }
            public string InvGroup { get; set; }
            public string InvType { get; set; }
            public string InvBrand { get; set; }
            public string Alias { get; set; }
            public string Colour { get; set; }
            public string Size { get; set; }
            public double OH { get; set; }
            public double Sold { get; set; }
            }

        public class ColourSizeStats
            {
            public int BranchID { get; set; }
            public string BranchName { get; set; }
            public string InvType { get; set; }
            public string Colour { get; set; }
            public string Size { get; set; }
            public double OnOrder { get; set; }
            public double OnHand { get; set; }
            public double RetailValue { get; set; }
            public double CostValue { get; set; }
            public double SalesMTD { get; set; }
            public double SalesPeriod { get; set; }
            }
        #endregion
        /// <summary>
        /// Returns the branches allowed for suggested orders other than the one with the given
        /// code, in database order. The exclusion compares the stored code with the argument as
        /// passed, while the returned codes are upper-cased and trimmed.
        /// </summary>
        public static List<BranchList> GetBranchListForGroup(string ExcludedBranchCode)
            {
            string conn = clsBranches.GetSyncServerConnString();
            List<BranchList> BL = new List<BranchList>();
            using (InterBranchDataContext DC = new InterBranchDataContext(conn))
                {
                BL = DC.BranchConnections.Where(x => x.AllowSuggestedOrders == true && x.BranchCode != ExcludedBranchCode)
                    .Select(x => new BranchList {
                        BranchCode = x.BranchCode.ToUpper().Trim(),
                        BranchID = x.ID
                        }).ToList();
                }
            return BL;
            }

        /// <summary>
        /// Same selection with no exclusion, sorted by the cleaned code so callers get an
        /// alphabetical list.
        /// </summary>
        public static List<BranchList> GetBranchListAllGroup()
            {
            string conn = clsBranches.GetSyncServerConnString();
            List<BranchList> BL = new List<BranchList>();
            using (InterBranchDataContext DC = new InterBranchDataContext(conn))
                {
                BL = DC.BranchConnections.Where(x => x.AllowSuggestedOrders == true)
                    .Select(x => new BranchList {
                        BranchCode = x.BranchCode.ToUpper().Trim(),
                        BranchID = x.ID
                        }).OrderBy(x => x.BranchCode).ToList();
                }
            return BL;
            }

        /// <summary>
        /// Concatenates the GetBranchSales results for every suggested-order branch except
        /// BranchCode, which is upper-cased and trimmed before the lookup. Results stay grouped by
        /// branch in the order GetBranchListForGroup returns them, and an empty branch list yields
        /// an empty result.
        /// </summary>
        public static List<SalesBySupplierInfo> GetBranchSupplierSales(DateTime FromDate, DateTime ToDate, List<SalesBySupplierInfo> SupplierItemsSupplied,string BranchCode)
            {
            List<SalesBySupplierInfo> R = new List<SalesBySupplierInfo>();
            List<BranchList> BL = new List<BranchList>();
            BL = GetBranchListForGroup(BranchCode.ToUpper().Trim());

            foreach (BranchList BL2 in BL)
                {
                List<SalesBySupplierInfo> R2 = new List<SalesBySupplierInfo>();
                R2 = clsBranchSales.GetBranchSales(FromDate, ToDate, SupplierItemsSupplied, BL2.BranchID, BL2.BranchCode);
                R.AddRange(R2);
                }

            return R;
            }
        #region NEW Branch related methods
        /// <summary>
        /// Returns one entry per supplied item that has a non-expired stock record at the branch;
        /// items without one are skipped with no entry. Only Supplier, ItemCode and Description are
        /// read from each supplied item, and the remaining figures are recomputed from branch data.
        /// </summary>
        public static List<SalesBySupplierInfo> GetBranchSales(DateTime FromDate, DateTime ToDate, List<SalesBySupplierInfo> SupplierItemsSupplied, int BranchID, string BranchCode)
            {
            List<SalesBySupplierInfo> R = new List<SalesBySupplierInfo>();
            string conn = clsBranches.GetSyncServerConnString();

            // Business days are worked out once and shared by every item and alias below. They are
            // the divisor for average daily sales, days of stock and stock cover, so a weekend-only
            // range counts as 1 rather than 0.
            double BusinessDays = Math.Max(clsBranchSales.GetBusinessDays(FromDate, ToDate), 1);

            // One context serves all items for this branch; alias sales open further contexts
            // through GetAliasItemSales.
            using (InterBranchDataContext DC = new InterBranchDataContext(conn))
                {
                foreach (SalesBySupplierInfo Item in SupplierItemsSupplied)
                    {
                    // The existence check uses the same predicate as the lookup below, so
                    // FirstOrDefault finds a row and BrInvS is not null when its fields are read.
                    if (DC.BranchInventoryS.Any(x => x.ItemCode == Item.ItemCode && x.BranchID == BranchID && x.Expired == false))
                        {
                        #region Branch Code
                        BranchInventoryS BrInvS = DC.BranchInventoryS.Where(x => x.ItemCode == Item.ItemCode && x.BranchID == BranchID && x.Expired == false).FirstOrDefault();
                        double QtySold = 0;
                        double QtyCredit = 0;
                        // Sums are taken only when matching rows exist, so the quantity stays 0
                        // when there are none. Both date bounds are inclusive, here and for
                        // credits.
                        if (DC.BranchSales.Any(x => x.ItemCode == Item.ItemCode && x.BranchID == BranchID && x.InvoiceDate >= FromDate && x.InvoiceDate <= ToDate))
                            {
                            QtySold = DC.BranchSales.Where(x => x.ItemCode == Item.ItemCode && x.BranchID == BranchID && x.InvoiceDate >= FromDate && x.InvoiceDate <= ToDate)
                                                    .Sum(x => x.SalesQty);
                            }
                        if (DC.BranchCredits.Any(x => x.ItemCode == Item.ItemCode && x.BranchID == BranchID && x.CreditNoteDate >= FromDate && x.CreditNoteDate <= ToDate))
                            {
                            QtyCredit = DC.BranchCredits.Where(x => x.ItemCode == Item.ItemCode && x.BranchID == BranchID && x.CreditNoteDate >= FromDate && x.CreditNoteDate <= ToDate)
                                                    .Sum(x => x.CreditQty);
                            }

                        SalesBySupplierInfo SBS = new SalesBySupplierInfo();
                        #region init variables
                        SBS.Supplier = Item.Supplier;
                        SBS.BranchCode = BranchCode;
                        SBS.ItemCode = Item.ItemCode;
                        SBS.Description = Item.Description;
                        // Net quantity can be negative when credits exceed sales. The guards below
                        // then set the average, days of stock and cover to 0, but TotalCost and
                        // TotalSales still multiply the negative figure.
                        SBS.SalesQty = QtySold - QtyCredit;
                        SBS.AvgDailySales = (Convert.ToDouble(SBS.SalesQty) > 0 ? Convert.ToDouble(SBS.SalesQty / BusinessDays) : 0);
                        SBS.CurrentStock = Convert.ToDouble(BrInvS.OnHandQty);
                        SBS.CurrentConsStock = Convert.ToDouble(0);
                        // Example: 40 on hand and 20 net sold over 10 business days gives 2 a day,
                        // so DaysStock is 20 and StockCover is 20 / 30, about 0.67, in 30-day
                        // units.
                        SBS.DaysStock = (Convert.ToDouble(BrInvS.OnHandQty) > 0 && Convert.ToDouble(SBS.SalesQty) > 0 ? Convert.ToDouble(BrInvS.OnHandQty / (SBS.SalesQty / BusinessDays)) : 0);
                        SBS.StockCover = (Convert.ToDouble(BrInvS.OnHandQty) > 0 && Convert.ToDouble(SBS.SalesQty) > 0 ?
                                                    Convert.ToDouble(BrInvS.OnHandQty / (SBS.SalesQty / BusinessDays) / 30) : 0);
                        // The action is chosen from the same stock cover value, recomputed inline
                        // rather than read back from SBS.StockCover, so both expressions must
                        // change together.
                        SBS.Action = clsReports.GetAction((Convert.ToDouble(BrInvS.OnHandQty) > 0 && Convert.ToDouble(SBS.SalesQty) > 0 ? Convert.ToDouble(BrInvS.OnHandQty / (SBS.SalesQty / BusinessDays) / 30) : 0));
                        SBS.TotalCost = (SBS.SalesQty * BrInvS.LRCost);
                        SBS.TotalSales = (SBS.SalesQty * BrInvS.Selling);
                        // Transfer quantity starts as the full on-hand amount and the target
                        // branch starts at 0.
                        SBS.TransferQty = Convert.ToDouble(BrInvS.OnHandQty);
                        SBS.TransferToBranchID = 0;
                        // The item's stock value uses LRCost and is not rounded, unlike the alias
                        // stock value below.
                        SBS.StockVal = SBS.CurrentStock * BrInvS.LRCost;
                        #endregion
                        #region Alias Items
                        if (BrInvS.BranchInventoryAliaS.Count > 0) //alias items exisiting at this stockroom
                            {
                            foreach (BranchInventoryAliaS BrAliasS in BrInvS.BranchInventoryAliaS)
                                {
                                SalesBySupplierInfoAlias SBA = new SalesBySupplierInfoAlias();
                                #region init alias
                                SBA.AliasItemCode = BrAliasS.Alias;
                                SBA.Colour = BrAliasS.Colour;
                                SBA.Size = BrAliasS.Size;
                                // Each alias call opens its own context. Index 0 holds the net
                                // quantity, and indexes 1 and 2 hold the cost and sales totals.
                                double[] SalesQtyVal = GetAliasItemSales(FromDate, ToDate, BrAliasS.Alias, BranchID);
                                SBA.SalesQty = SalesQtyVal[0];
                                // The alias figures follow the same zero guards and 30-day cover
                                // units as the parent item, using the alias's own on-hand and net
                                // sales.
                                SBA.AvgDailySales = (Convert.ToDouble(SalesQtyVal[0]) > 0 ? Convert.ToDouble(SalesQtyVal[0] / BusinessDays) : 0);
                                SBA.CurrentStock = Convert.ToDouble(BrAliasS.OnHandQty);
                                SBA.CurrentConsStock = 0;
                                SBA.DaysStock = (Convert.ToDouble(BrAliasS.OnHandQty) > 0 && Convert.ToDouble(SalesQtyVal[0]) > 0 ? Convert.ToDouble(BrAliasS.OnHandQty / (SalesQtyVal[0] / BusinessDays)) : 0);
                                SBA.StockCover = (Convert.ToDouble(BrAliasS.OnHandQty) > 0 && Convert.ToDouble(SalesQtyVal[0]) > 0 ? Convert.ToDouble(BrAliasS.OnHandQty / (SalesQtyVal[0] / BusinessDays) / 30) : 0);
                                SBA.Action = clsReports.GetAction((Convert.ToDouble(BrAliasS.OnHandQty) > 0 && Convert.ToDouble(SalesQtyVal[0]) > 0 ? Convert.ToDouble(BrAliasS.OnHandQty / (SalesQtyVal[0] / BusinessDays) / 30) : 0));
                                // Alias totals come from sale-row prices inside GetAliasItemSales,
                                // not from the branch stock record as for the parent item.
                                SBA.TotalCost = SalesQtyVal[1];
                                SBA.TotalSales = SalesQtyVal[2];
                                SBA.TransferQty = Convert.ToDouble(BrAliasS.OnHandQty);
                                SBA.TransferToBranchID = 0;
                                // Rounded to a whole number using AltCost, so alias stock values
                                // can differ slightly from on-hand times cost.
                                SBA.StockVal = Math.Round(BrAliasS.AltCost * SBA.CurrentStock, 0);
                                #endregion
                                SBS.Aliases.Add(SBA);
                                }
                            }
                        #endregion
                        R.Add(SBS);
                        #endregion
                        }
                    }
                }
            return R;
            }

        /// <summary>
        /// Returns net quantity, cost total and sales total for one alias at one branch over an
        /// inclusive range. The unit cost and selling price come from the first matching sale row
        /// the query returns, with no ordering, and are multiplied by the net quantity. For
        /// example, 5 sold, 1 credited, a first-row cost of 12 and a selling price of 20 give [4,
        /// 48, 80]. With credits but no sales, cost and selling stay 0, so the totals are 0 while
        /// the quantity goes negative.
        /// </summary>
        public static double[] GetAliasItemSales(DateTime FromDate, DateTime ToDate, string AliasItemCode, int BranchID)
            {
            string conn = clsBranches.GetSyncServerConnString();
            double[] Vals = new double[3]; //0-salesqty 1-Totalcost 2-Totalsales
            using (InterBranchDataContext DC = new InterBranchDataContext(conn))
                {
                double QtySold = 0;
                double TotCost = 0;
                double TotSales = 0;
                double QtyCredit = 0;
                if (DC.BranchSales.Any(x => x.AliasItemcode == AliasItemCode && x.BranchID == BranchID && x.InvoiceDate >= FromDate && x.InvoiceDate <= ToDate))
                    {
                    QtySold = DC.BranchSales.Where(x => x.AliasItemcode == AliasItemCode && x.BranchID == BranchID && x.InvoiceDate >= FromDate && x.InvoiceDate <= ToDate)
                                            .Sum(x => x.SalesQty);
                    TotCost = DC.BranchSales.Where(x => x.AliasItemcode == AliasItemCode && x.BranchID == BranchID && x.InvoiceDate >= FromDate && x.InvoiceDate <= ToDate)
                                            .Select(x => x.Cost).FirstOrDefault();
                    TotSales = DC.BranchSales.Where(x => x.AliasItemcode == AliasItemCode && x.BranchID == BranchID && x.InvoiceDate >= FromDate && x.InvoiceDate <= ToDate)
                                            .Select(x => x.Selling).FirstOrDefault();
                    }
                if (DC.BranchCredits.Any(x => x.AliasItemcode == AliasItemCode && x.BranchID == BranchID && x.CreditNoteDate >= FromDate && x.CreditNoteDate <= ToDate))
                    {
                    QtyCredit = DC.BranchCredits.Where(x => x.AliasItemcode == AliasItemCode && x.BranchID == BranchID && x.CreditNoteDate >= FromDate && x.CreditNoteDate <= ToDate)
                                            .Sum(x => x.CreditQty);
                    }
                Vals[0] = QtySold - QtyCredit;
                Vals[1] = (QtySold - QtyCredit) * TotCost;
                Vals[2] = (QtySold - QtyCredit) * TotSales;
                return Vals;
                }
            }

        /// <summary>
        /// Returns only the net alias quantity: sales less credits for the range, or 0 when neither
        /// has rows.
        /// </summary>
        public static double GetAliasItemSalesQty(DateTime FromDate, DateTime ToDate, string AliasItemCode, int BranchID)
            {
            string conn = clsBranches.GetSyncServerConnString();
            double Qty = 0;
            using (InterBranchDataContext DC = new InterBranchDataContext(conn))
                {
                double QtySold = 0;
                double QtyCredit = 0;
                if (DC.BranchSales.Any(x => x.AliasItemcode == AliasItemCode && x.BranchID == BranchID && x.InvoiceDate >= FromDate && x.InvoiceDate <= ToDate))
                    {
                    QtySold = DC.BranchSales.Where(x => x.AliasItemcode == AliasItemCode && x.BranchID == BranchID && x.InvoiceDate >= FromDate && x.InvoiceDate <= ToDate)
                                            .Sum(x => x.SalesQty);
                    }
                if (DC.BranchCredits.Any(x => x.AliasItemcode == AliasItemCode && x.BranchID == BranchID && x.CreditNoteDate >= FromDate && x.CreditNoteDate <= ToDate))
                    {
                    QtyCredit = DC.BranchCredits.Where(x => x.AliasItemcode == AliasItemCode && x.BranchID == BranchID && x.CreditNoteDate >= FromDate && x.CreditNoteDate <= ToDate)
                                            .Sum(x => x.CreditQty);
                    }
                Qty = QtySold - QtyCredit;
                return Qty;
                }
            }

        /// <summary>
        /// Applies the same netting keyed on the parent item code instead of the alias code; the
        /// list builders use it for non-alias rows.
        /// </summary>
        public static double ItemSalesQty(DateTime FromDate, DateTime ToDate, string ItemCode, int BranchID)
            {
            string conn = clsBranches.GetSyncServerConnString();
            double Qty = 0;
            using (InterBranchDataContext DC = new InterBranchDataContext(conn))
                {
                double QtySold = 0;
                double QtyCredit = 0;
                if (DC.BranchSales.Any(x => x.ItemCode == ItemCode && x.BranchID == BranchID && x.InvoiceDate >= FromDate && x.InvoiceDate <= ToDate))
                    {
                    QtySold = DC.BranchSales.Where(x => x.ItemCode == ItemCode && x.BranchID == BranchID && x.InvoiceDate >= FromDate && x.InvoiceDate <= ToDate)
                                            .Sum(x => x.SalesQty);
                    }
                if (DC.BranchCredits.Any(x => x.ItemCode == ItemCode && x.BranchID == BranchID && x.CreditNoteDate >= FromDate && x.CreditNoteDate <= ToDate))
                    {
                    QtyCredit = DC.BranchCredits.Where(x => x.ItemCode == ItemCode && x.BranchID == BranchID && x.CreditNoteDate >= FromDate && x.CreditNoteDate <= ToDate)
                                            .Sum(x => x.CreditQty);
                    }
                Qty = QtySold - QtyCredit;
                return Qty;
                }
            }

        /// <summary>
        /// Lists the stock of every matching item at each branch open to suggested orders, with one
        /// row per alias for alias items. A filter of "*" or an empty string leaves that field
        /// unfiltered. The remaining filters are joined with And, and each compares upper-cased,
        /// trimmed values on both sides, so matching ignores case and surrounding spaces.
        /// </summary>
        public static List<OrderList> GetAliasSales(DateTime FromDate, DateTime ToDate, string Group, string Type, string Brand)
            {
            string conn = clsBranches.GetSyncServerConnString();
            List<OrderList> L = new List<OrderList>();
            List<InventoryS> InvS;
            System.Linq.Expressions.Expression<Func<InventoryS, bool>> predicate = PredicateBuilder.True<InventoryS>();
            OrderList OL;

            using (InterBranchDataContext DC = new InterBranchDataContext(conn))
                {
                InvS = new List<InventoryS>();
                if (Group != "*" && Group != "")
                    predicate = predicate.And(I => I.InvGroup.ToUpper().Trim() == Group.ToUpper().Trim());
                if (Type != "*" && Type != "")
                    predicate = predicate.And(I => I.InvType.ToUpper().Trim() == Type.ToUpper().Trim());
                if (Brand != "*" && Brand != "")
                    predicate = predicate.And(I => I.InvBrand.ToUpper().Trim() == Brand.ToUpper().Trim());

                // Only the filtered items load here. Branch stock, branch connection and alias
                // records are read through navigation properties while looping, so the loop stays
                // inside the using block where the context is open.
                InvS = DC.InventoryS.Where(predicate).ToList();

                foreach (InventoryS Inv in InvS)
                    {
                    if (Inv.IsAlias == true)
                        {
                        // Expired stock records and branches not flagged for suggested orders are
                        // skipped. Sold is fetched for each alias through a helper that opens a
                        // fresh context every time.
                        foreach (BranchInventoryS BrInv in Inv.BranchInventoryS.Where(x => x.BranchConnection.AllowSuggestedOrders && !x.Expired))
                            {
                            foreach (BranchInventoryAliaS BrAlias in BrInv.BranchInventoryAliaS)
                                {
                                OL = new OrderList();
                                OL.ItemCode = Inv.ItemCode;
                                OL.Description = Inv.Description;
                                OL.IsAlias = Inv.IsAlias;
                                OL.Supplier = Inv.Supplier;
                                OL.BranchID = BrInv.BranchID;
                                OL.BranchName = BrInv.BranchConnection.BranchName;
                                OL.InvGroup = Inv.InvGroup;
                                OL.InvType = Inv.InvType;
                                OL.InvBrand = Inv.InvBrand;
                                OL.Alias = BrAlias.Alias;
                                OL.Colour = BrAlias.Colour;
                                OL.Size = BrAlias.Size;
                                OL.OH = BrAlias.OnHandQty;
                                OL.Sold = GetAliasItemSalesQty(FromDate, ToDate, BrAlias.Alias, BrInv.BranchID);
                                L.Add(OL);
                                }
                            }
                        }
                    else
                        {
                        // Non-alias items give one row per qualifying branch, with "NA" in the
                        // alias fields and the on-hand quantity taken from the branch stock
                        // record.
                        foreach (BranchInventoryS BrInv in Inv.BranchInventoryS.Where(x => x.BranchConnection.AllowSuggestedOrders && !x.Expired))
                            {
                            OL = new OrderList();
                            OL.ItemCode = Inv.ItemCode;
                            OL.Description = Inv.Description;
                            OL.IsAlias = Inv.IsAlias;
                            OL.Supplier = Inv.Supplier;
                            OL.BranchID = BrInv.BranchID;
                            OL.BranchName = BrInv.BranchConnection.BranchName;
                            OL.InvGroup = Inv.InvGroup;
                            OL.InvType = Inv.InvType;
                            OL.InvBrand = Inv.InvBrand;
                            OL.Alias = "NA";
                            OL.Colour = "NA";
                            OL.Size = "NA";
                            OL.OH = BrInv.OnHandQty;
                            OL.Sold = ItemSalesQty(FromDate, ToDate, Inv.ItemCode, BrInv.BranchID);
                            L.Add(OL);
                            }
                        }
                    }
                }
            return L;
            }

        /// <summary>
        /// Builds its rows by the same steps as GetAliasSales: the same optional filters, the same
        /// branch and expiry checks, and the same split between alias and non-alias items.
        /// </summary>
        public static List<OrderList> GetColourSizeStats(DateTime FromDate, DateTime ToDate, string Group, string Type, string Brand)
            {
            string conn = clsBranches.GetSyncServerConnString();
            List<OrderList> L = new List<OrderList>();
            List<InventoryS> InvS;
            System.Linq.Expressions.Expression<Func<InventoryS, bool>> predicate = PredicateBuilder.True<InventoryS>();
            OrderList OL;

            using (InterBranchDataContext DC = new InterBranchDataContext(conn))
                {
                InvS = new List<InventoryS>();
                if (Group != "*" && Group != "")
                    predicate = predicate.And(I => I.InvGroup.ToUpper().Trim() == Group.ToUpper().Trim());
                if (Type != "*" && Type != "")
                    predicate = predicate.And(I => I.InvType.ToUpper().Trim() == Type.ToUpper().Trim());
                if (Brand != "*" && Brand != "")
                    predicate = predicate.And(I => I.InvBrand.ToUpper().Trim() == Brand.ToUpper().Trim());

                InvS = DC.InventoryS.Where(predicate).ToList();

                foreach (InventoryS Inv in InvS)
                    {
                    if (Inv.IsAlias == true)
                        {
                        foreach (BranchInventoryS BrInv in Inv.BranchInventoryS.Where(x => x.BranchConnection.AllowSuggestedOrders && !x.Expired))
                            {
                            foreach (BranchInventoryAliaS BrAlias in BrInv.BranchInventoryAliaS)
                                {
                                OL = new OrderList();
                                OL.ItemCode = Inv.ItemCode;
                                OL.Description = Inv.Description;
                                OL.IsAlias = Inv.IsAlias;
                                OL.Supplier = Inv.Supplier;
                                OL.BranchID = BrInv.BranchID;
                                OL.BranchName = BrInv.BranchConnection.BranchName;
                                OL.InvGroup = Inv.InvGroup;
                                OL.InvType = Inv.InvType;
                                OL.InvBrand = Inv.InvBrand;
                                OL.Alias = BrAlias.Alias;
                                OL.Colour = BrAlias.Colour;
                                OL.Size = BrAlias.Size;
                                OL.OH = BrAlias.OnHandQty;
                                // Each alias row costs its own set of sales and credit queries, so
                                // run time grows with the number of aliases across branches.
                                OL.Sold = GetAliasItemSalesQty(FromDate, ToDate, BrAlias.Alias, BrInv.BranchID);
                                L.Add(OL);
                                }
                            }
                        }
                    else
                        {
                        foreach (BranchInventoryS BrInv in Inv.BranchInventoryS.Where(x => x.BranchConnection.AllowSuggestedOrders && !x.Expired))
                            {
                            OL = new OrderList();
                            OL.ItemCode = Inv.ItemCode;
                            OL.Description = Inv.Description;
                            OL.IsAlias = Inv.IsAlias;
                            OL.Supplier = Inv.Supplier;
                            OL.BranchID = BrInv.BranchID;
                            OL.BranchName = BrInv.BranchConnection.BranchName;
                            OL.InvGroup = Inv.InvGroup;
                            OL.InvType = Inv.InvType;
                            OL.InvBrand = Inv.InvBrand;
                            OL.Alias = "NA";
                            OL.Colour = "NA";
                            OL.Size = "NA";
                            OL.OH = BrInv.OnHandQty;
                            OL.Sold = ItemSalesQty(FromDate, ToDate, Inv.ItemCode, BrInv.BranchID);
                            L.Add(OL);
                            }
                        }
                    }
                }
            return L;
            }

        /// <summary>
        /// Counts weekdays from startD to endD, counting both ends. Whole weeks add five days each,
        /// and the weekday-number difference corrects for the partial week. For Monday to Friday,
        /// TotalDays is 4, 4*5 = 20, minus (1 - 5)*2 = -8 gives 28, 28/7 = 4, and adding 1 gives 5.
        /// For Saturday to Sunday, 5 - 12 = -7, -7/7 = -1, and adding 1 gives 0.
        /// </summary>
        public static double GetBusinessDays(DateTime startD, DateTime endD)
            {
            // TotalDays is a double, so this is not integer division. A time of day on either
            // argument makes the count fractional: Monday midnight to Friday noon gives about
            // 5.36.
            double calcBusinessDays =
                1 + ((endD - startD).TotalDays * 5 -
                ((int)startD.DayOfWeek - (int)endD.DayOfWeek) * 2) / 7;

            // Saturday end: Monday to Saturday gives 1 + (25 + 10)/7 = 6 from the formula, and
            // this step brings it to 5.
            if (endD.DayOfWeek == DayOfWeek.Saturday) calcBusinessDays--;
            // Sunday start: Sunday to Friday gives 1 + (25 + 10)/7 = 6 from the formula, and this
            // step reduces it to 5.
            if (startD.DayOfWeek == DayOfWeek.Sunday) calcBusinessDays--;

            return calcBusinessDays;
            }
        #endregion
        }
    }
