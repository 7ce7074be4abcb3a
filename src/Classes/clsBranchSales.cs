/*
 * Reports sales and stock for the group's branches by reading the sync server database through
 * LINQ to SQL. The branch lists pick branches that allow suggested orders. GetBranchSupplierSales
 * loops over those branches and calls GetBranchSales. For each supplied item, GetBranchSales nets
 * invoice quantities against credit note quantities over the date range, derives the daily rate,
 * days of stock and cover, and adds one entry per colour and size variant through
 * GetAliasItemSales. GetAliasSales and GetColourSizeStats flatten filtered inventory into one row
 * per branch and item, or per variant, taking sold quantities from the per-item and per-variant
 * helpers. Every method opens its own data context from the sync connection string, so helpers
 * called inside a loop each run separate queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelvinixDataLib;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using System.Drawing;
using DevExpress.XtraGrid.Views.Grid;
using MelvinixDataLib.RepRestClasses;

namespace PribeNia.Classes
{
    /// <summary>
    /// Holds no state: every call reads afresh from the sync database, and results are plain lists
    /// built in memory.
    /// </summary>
    public static class clsBranchSales
   {
       #region LocalLists

       /// <summary>
       /// Branch identity as used by the sales loops: the connection row's ID and its code,
       /// upper-cased and trimmed.
       /// </summary>
       public class BranchList
       {
           public int BranchID { get; set; }
           public string BranchCode { get; set; }
       }

       /// <summary>
       /// One report row per branch and item, or per branch and colour/size variant for alias
       /// items; non-alias rows carry NA in Alias, Colour and Size. OH is filled from the on-hand
       /// quantity of the item or variant, and Sold from sales less credits over the requested
       /// dates.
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

       #region branchList

       /// <summary>
       /// Returns branches flagged AllowSuggestedOrders, minus the one whose code equals
       /// ExcludedBranchCode. The exclusion compares the stored code with the argument as given,
       /// while the returned code is upper-cased and trimmed; the list is not sorted.
       /// </summary>
       public static List<BranchList> GetBranchListForGroup(string ExcludedBranchCode)
       {
           string con = clsBranches.GetSyncServerConnString();

           List<BranchList> BL = new List<BranchList>();

               using (InterBranchDataContext ctx = new InterBranchDataContext(con))
               {
                   BL = (from br in ctx.BranchConnections
                         where br.AllowSuggestedOrders == true && br.BranchCode != ExcludedBranchCode
                         select new BranchList
                         {
                             BranchCode = br.BranchCode.ToUpper().Trim(),
                             BranchID = br.ID,
                         }).ToList();
               }

           return BL;
       }

       /// <summary>
       /// Same AllowSuggestedOrders filter with no exclusion, ordered by the cleaned branch code,
       /// so callers get branches in alphabetical order.
       /// </summary>
       public static List<BranchList> GetBranchListAllGroup()
       {
           string con = clsBranches.GetSyncServerConnString();

           List<BranchList> BL = new List<BranchList>();

           using (InterBranchDataContext ctx = new InterBranchDataContext(con))
           {
               BL = (from br in ctx.BranchConnections
                     where br.AllowSuggestedOrders == true
                     select new BranchList
                     {
                         BranchCode= br.BranchCode.ToUpper().Trim(),
                         BranchID = br.ID
                     }).OrderBy(x => x.BranchCode).ToList();
           }
          
           return BL;
       }

       #endregion

       /// <summary>
       /// Collects sales rows from every suggested-order branch except the one named by BranchCode,
       /// which is upper-cased and trimmed before the exclusion. Rows are appended branch by branch
       /// in the order GetBranchListForGroup returns, so an item appears once for each branch that
       /// stocks it.
       /// </summary>
       public static List<SalesBySupplierInfo> GetBranchSupplierSales(DateTime FromDate, DateTime ToDate, List<SalesBySupplierInfo> SupplierItemsSupplied, string BranchCode)
       {
           List<SalesBySupplierInfo> SBSL = new List<SalesBySupplierInfo>();

           List<BranchList> BL = GetBranchListForGroup(BranchCode.ToUpper().Trim());

           foreach (BranchList b in BL)
           {
               List<SalesBySupplierInfo> q = new List<SalesBySupplierInfo>();

               q = GetBranchSales(FromDate, ToDate, SupplierItemsSupplied, b.BranchID, b.BranchCode);

               SBSL.AddRange(q);
           }
           
           return SBSL;
       }

       /// <summary>
       /// For one branch, builds a sales row for each supplied item that has a non-expired
       /// inventory record there; items the branch does not stock are left out rather than given
       /// zero rows. Only Supplier, ItemCode and Description are read from the input items.
       /// </summary>
       public static List<SalesBySupplierInfo> GetBranchSales(DateTime FromDate, DateTime ToDate, List<SalesBySupplierInfo> SupplierItemsSupplied, int BranchID, string BranchCode)
       {
           List<SalesBySupplierInfo> SBSL = new List<SalesBySupplierInfo>();

           string con = clsBranches.GetSyncServerConnString();

           //No. of business days
           double BDays = Math.Max(GetBusinessDays(FromDate, ToDate), 1);

                   // BDays is worked out once and divides every average below; a Monday to Friday
                   // range gives 5, and a weekend-only range counts as 1 rather than 0.
                   using (InterBranchDataContext ctx = new InterBranchDataContext(con))
                   {
                       foreach (SalesBySupplierInfo item in SupplierItemsSupplied)
                       {
                           // The Any check guarantees that the FirstOrDefault on the next line
                           // finds a record, so bi is never null below; if several non-expired
                           // rows match, the first one returned is used.
                           if(ctx.BranchInventoryS.Any(x => x.ItemCode == item.ItemCode && x.BranchID == BranchID && x.Expired == false))
                           {
                     
                               BranchInventoryS bi = ctx.BranchInventoryS.Where(x => x.ItemCode == item.ItemCode && x.BranchID == BranchID && x.Expired == false).FirstOrDefault();

                                   double salesQty = 0;
                                   double credQty = 0;

                                   // Sum runs only when matching invoice rows exist, so an item
                                   // with no sales in the range keeps the zero default instead of
                                   // summing an empty set. Both date bounds are inclusive.
                                   if (ctx.BranchSales.Any(x => x.ItemCode == item.ItemCode && x.BranchID == BranchID && x.InvoiceDate >= FromDate && x.InvoiceDate <= ToDate))
                                       salesQty = ctx.BranchSales.Where(x => x.ItemCode == item.ItemCode && x.BranchID == BranchID && x.InvoiceDate >= FromDate && x.InvoiceDate <= ToDate).Sum(x => x.SalesQty); 

                                   // Credit notes are matched by CreditNoteDate over the same
                                   // inclusive range and subtracted from sales, so the net can be
                                   // zero or negative when returns exceed sales.
                                   if (ctx.BranchCredits.Any(x => x.ItemCode == item.ItemCode && x.BranchID == BranchID && x.CreditNoteDate >= FromDate && x.CreditNoteDate <= ToDate))
                                       credQty = ctx.BranchCredits.Where(x => x.ItemCode == item.ItemCode && x.BranchID == BranchID && x.CreditNoteDate >= FromDate && x.CreditNoteDate <= ToDate).Sum(x => x.CreditQty); 

                                   SalesBySupplierInfo s = new SalesBySupplierInfo();
                                   s.Supplier = item.Supplier;
                                   s.BranchCode = BranchCode;
                                   s.ItemCode = item.ItemCode;
                                   s.Description = item.Description;
                                   s.SalesQty = salesQty - credQty;
                                   // A net of zero or less gives an average of zero. Example: 40
                                   // net sold over 20 business days gives 2 per day.
                                   s.AvgDailySales = Convert.ToDouble(s.SalesQty) > 0 ? Convert.ToDouble(s.SalesQty / BDays) : 0;
                                   s.CurrentStock = Convert.ToDouble(bi.OnHandQty);
                                   s.CurrentConsStock = Convert.ToDouble(0);
                                   // Days of stock is on-hand divided by the daily rate, and is
                                   // zero unless both stock and net sales are positive. Continuing
                                   // the example, 60 on hand at 2 per day gives 30 days.
                                   s.DaysStock = Convert.ToDouble(bi.OnHandQty) > 0 && Convert.ToDouble(s.SalesQty) > 0 ? Convert.ToDouble(bi.OnHandQty / (s.SalesQty / BDays)) : 0;
                                   // Cover expresses days of stock in blocks of 30 days: 30 days
                                   // gives 1.0, and 45 days gives 1.5.
                                   s.StockCover = Convert.ToDouble(bi.OnHandQty) > 0 && Convert.ToDouble(s.SalesQty) > 0 ? Convert.ToDouble(((bi.OnHandQty) / (s.SalesQty / BDays)) / 30) : 0;
                                   // The same cover figure is computed again and passed to
                                   // ReportsDL.GetAction to choose the suggested action.
                                   s.Action = ReportsDL.GetAction(Convert.ToDouble(bi.OnHandQty) > 0 && Convert.ToDouble(s.SalesQty) > 0 ? Convert.ToDouble(((bi.OnHandQty) / (s.SalesQty / BDays)) / 30) : 0);
                                   // Cost and sales values multiply the net quantity by the branch
                                   // record's LRCost and Selling, so a negative net gives negative
                                   // values.
                                   s.TotalCost = s.SalesQty * bi.LRCost;
                                   s.TotalSales = s.SalesQty * bi.Selling;
                                   // Transfer fields start as the full on-hand quantity with no
                                   // target branch (ID 0).
                                   s.TransferQty = Convert.ToDouble(bi.OnHandQty);
                                   s.TransferToBranchID = 0;
                                   // Stock value here is not rounded, whereas the variant rows
                                   // below round theirs to a whole number.
                                   s.StockVal = s.CurrentStock * bi.LRCost;

                                   // Each colour/size variant of the branch item gets its own
                                   // child entry with the same calculations, driven by the
                                   // variant's own on-hand quantity and net sales.
                                   if (bi.BranchInventoryAliaS.Count > 0)
                                   {
                                       foreach (BranchInventoryAliaS bal in bi.BranchInventoryAliaS)
                                       {
                                           SalesBySupplierInfoAlias sia = new SalesBySupplierInfoAlias();
                                           sia.AliasItemCode = bal.Alias;
                                           sia.Colour = bal.Colour;
                                           sia.Size = bal.Size;

                                           // Index 0 holds the net quantity, 1 the net cost value
                                           // and 2 the net selling value, as filled by
                                           // GetAliasItemSales.
                                           double[] arrySales = GetAliasItemSales(FromDate, ToDate, bal.Alias, BranchID);

                                           sia.SalesQty = arrySales[0];
                                           sia.AvgDailySales = Convert.ToDouble(arrySales[0]) > 0 ? Convert.ToDouble(arrySales[0] / BDays) : 0;
                                           sia.CurrentStock = Convert.ToDouble(bal.OnHandQty);
                                           sia.CurrentConsStock = 0;
                                           sia.DaysStock = Convert.ToDouble(bal.OnHandQty) > 0 && Convert.ToDouble(arrySales[0]) > 0 ? Convert.ToDouble(bal.OnHandQty / (arrySales[0] / BDays)) : 0;
                                           sia.StockCover = Convert.ToDouble(bal.OnHandQty) > 0 && Convert.ToDouble(arrySales[0]) > 0 ? Convert.ToDouble(((bal.OnHandQty) / (arrySales[0] / BDays)) / 30) : 0;
                                           sia.Action = ReportsDL.GetAction(Convert.ToDouble(bal.OnHandQty) > 0 && Convert.ToDouble(arrySales[0]) > 0 ? Convert.ToDouble(((bal.OnHandQty) / (arrySales[0] / BDays)) / 30) : 0);
                                           // Variant cost and sales totals come from prices on the
                                           // variant's sale rows, not from the parent branch
                                           // record.
                                           sia.TotalCost = arrySales[1];
                                           sia.TotalSales = arrySales[2];
                                           sia.TransferQty = Convert.ToDouble(bal.OnHandQty);
                                           sia.TransferToBranchID = 0;
                                           // Variant stock value uses AltCost and is rounded to a
                                           // whole number; Math.Round defaults to banker's
                                           // rounding, so 2.5 becomes 2.
                                           sia.StockVal = Math.Round(bal.AltCost * sia.CurrentStock, 0);
                                           s.Aliases.Add(sia);
                                       }
                                   }

                                   SBSL.Add(s);
                               }
                           }
                   }
           return SBSL;
       }

       /// <summary>
       /// Returns a three-element array for one variant at one branch: the net quantity (sales less
       /// credits), that net times a unit cost, and that net times a unit selling price. Cost and
       /// selling stay zero when no sales rows fall in the range, so a variant with only credit
       /// notes returns a negative quantity but zero values.
       /// </summary>
       public static double[] GetAliasItemSales(DateTime FromDate, DateTime ToDate, string AliasItemCode, int BranchID)
       {
           double[] retArry = new double[3];
           string con = clsBranches.GetSyncServerConnString();

               using (InterBranchDataContext ctx = new InterBranchDataContext(con))
               {
                   double salesQty = 0;
                   double cost = 0;
                   double selling = 0;

                   double credQty = 0;

                   if (ctx.BranchSales.Any(x => x.AliasItemcode == AliasItemCode && x.BranchID == BranchID && x.InvoiceDate >= FromDate && x.InvoiceDate <= ToDate))
                   {
                       salesQty = ctx.BranchSales.Where(x => x.AliasItemcode == AliasItemCode && x.BranchID == BranchID && x.InvoiceDate >= FromDate && x.InvoiceDate <= ToDate).Sum(x => x.SalesQty);
                       // Unit cost and selling are taken from the first matching sale row, with no
                       // ordering, and applied to the whole net quantity. Example: 10 sold and 2
                       // credited at cost 5 gives a net of 8 and a cost value of 40.
                       cost = ctx.BranchSales.Where(x => x.AliasItemcode == AliasItemCode && x.BranchID == BranchID && x.InvoiceDate >= FromDate && x.InvoiceDate <= ToDate).Select(x => x.Cost).FirstOrDefault();
                       selling = ctx.BranchSales.Where(x => x.AliasItemcode == AliasItemCode && x.BranchID == BranchID && x.InvoiceDate >= FromDate && x.InvoiceDate <= ToDate).Select(x => x.Selling).FirstOrDefault();
                   }

                   if (ctx.BranchCredits.Any(x => x.AliasItemcode == AliasItemCode && x.BranchID == BranchID && x.CreditNoteDate >= FromDate && x.CreditNoteDate <= ToDate))
                       credQty = ctx.BranchCredits.Where(x => x.AliasItemcode == AliasItemCode && x.BranchID == BranchID && x.CreditNoteDate >= FromDate && x.CreditNoteDate <= ToDate).Sum(x => x.CreditQty);

                   retArry[0] = salesQty - credQty;
                   retArry[1] = (salesQty - credQty) * cost;
                   retArry[2] = (salesQty - credQty) * selling;

                   return retArry;
               }
       }

       /// <summary>
       /// Net quantity only, for one variant at one branch, matched on AliasItemcode; GetAliasSales
       /// and GetColourSizeStats call it once per variant row.
       /// </summary>
       public static double GetAliasItemSalesQty(DateTime FromDate, DateTime ToDate, string AliasItemCode, int BranchID)
       {
           string con = clsBranches.GetSyncServerConnString();

               using (InterBranchDataContext ctx = new InterBranchDataContext(con))
               {
                   double salesQty = 0;
                   double credQty = 0;

                   if (ctx.BranchSales.Any(x => x.AliasItemcode == AliasItemCode && x.BranchID == BranchID && x.InvoiceDate >= FromDate && x.InvoiceDate <= ToDate))
                           salesQty = ctx.BranchSales.Where(x => x.AliasItemcode == AliasItemCode && x.BranchID == BranchID && x.InvoiceDate >= FromDate && x.InvoiceDate <= ToDate).Sum(x => x.SalesQty);

                   if (ctx.BranchCredits.Any(x => x.AliasItemcode == AliasItemCode && x.BranchID == BranchID && x.CreditNoteDate >= FromDate && x.CreditNoteDate <= ToDate))
                       credQty = ctx.BranchCredits.Where(x => x.AliasItemcode == AliasItemCode && x.BranchID == BranchID && x.CreditNoteDate >= FromDate && x.CreditNoteDate <= ToDate).Sum(x => x.CreditQty);

                   return salesQty - credQty;
               }
       }

       /// <summary>
       /// Net quantity for an item at one branch, matched on ItemCode rather than AliasItemcode,
       /// using the same inclusive-range netting as GetBranchSales.
       /// </summary>
       public static double ItemSalesQty(DateTime FromDate, DateTime ToDate, string ItemCode, int BranchID)
       {
           string con = clsBranches.GetSyncServerConnString();
          

               using (InterBranchDataContext ctx = new InterBranchDataContext(con))
               {
                   double salesQty = 0;
                   double credQty = 0;

                   if (ctx.BranchSales.Any(x => x.ItemCode == ItemCode && x.BranchID == BranchID && x.InvoiceDate >= FromDate && x.InvoiceDate <= ToDate))
                           salesQty = ctx.BranchSales.Where(x => x.ItemCode == ItemCode && x.BranchID == BranchID && x.InvoiceDate >= FromDate && x.InvoiceDate <= ToDate).Sum(x => x.SalesQty);

                   if (ctx.BranchCredits.Any(x => x.ItemCode == ItemCode && x.BranchID == BranchID && x.CreditNoteDate >= FromDate && x.CreditNoteDate <= ToDate))
                       credQty = ctx.BranchCredits.Where(x => x.ItemCode == ItemCode && x.BranchID == BranchID && x.CreditNoteDate >= FromDate && x.CreditNoteDate <= ToDate).Sum(x => x.CreditQty);

                   return salesQty - credQty;
               }
       
       }

       /// <summary>
       /// Flattens inventory into report rows for every branch that allows suggested orders and
       /// holds a non-expired record. Group, Type and Brand each filter only when they are not "*"
       /// or empty, comparing upper-cased, trimmed values on both sides; the three filters combine
       /// with AND.
       /// </summary>
       public static List<OrderList> GetAliasSales(DateTime FromDate, DateTime ToDate, string Group, string Type, string Brand)
       {
           string con = clsBranches.GetSyncServerConnString();

           List<OrderList> OLL = new List<OrderList>();
           using (InterBranchDataContext ctx = new InterBranchDataContext(con))
           {
              
               // Each predicate starts as always-true, so a filter left unset adds no condition.
               var predGroup = PredicateBuilder.True<InventoryS>();
               var predType = PredicateBuilder.True<InventoryS>();
               var predBrand = PredicateBuilder.True<InventoryS>();

               if (Group != "*" && Group != "")
               {
                   predGroup = predGroup.And(I => I.InvGroup.ToUpper().Trim() == Group.ToUpper().Trim());
               }

               if (Type != "*" && Type != "")
               {
                   predType = predType.And(I => I.InvType.ToUpper().Trim() == Type.ToUpper().Trim());
               }

               if (Brand != "*" && Brand != "")
               {
                   predBrand = predBrand.And(I => I.InvBrand.ToUpper().Trim() == Brand.ToUpper().Trim());
               }

               // ToList materialises the matching items; the branch records and variants reached
               // through navigation properties inside the loop load while the context is still
               // open.
               foreach (InventoryS s in ctx.InventoryS.Where(predGroup).Where(predType).Where(predBrand).ToList())
               {
                   if (s.IsAlias == true)
                   {
                       // Alias items give one row per variant per branch, using the variant's
                       // on-hand quantity and its own net sales; each row runs separate queries
                       // through GetAliasItemSalesQty.
                       foreach (BranchInventoryS bi in s.BranchInventoryS.Where(x =>x.BranchConnection.AllowSuggestedOrders == true && x.Expired == false))
                       {
                           foreach (BranchInventoryAliaS b in bi.BranchInventoryAliaS)
                           {
                               OrderList o = new OrderList();
                               o.ItemCode = s.ItemCode;
                               o.Description = s.Description;
                               o.IsAlias = s.IsAlias;
                               o.Supplier = s.Supplier;
                               o.BranchID = bi.BranchID;
                               o.BranchName = bi.BranchConnection.BranchName;
                               o.InvGroup = s.InvGroup;
                               o.InvType = s.InvType;
                               o.InvBrand = s.InvBrand;
                               o.Alias = b.Alias;
                               o.Colour = b.Colour;
                               o.Size = b.Size;
                               o.OH = b.OnHandQty;
                               o.Sold = GetAliasItemSalesQty(FromDate, ToDate, b.Alias, bi.BranchID);
                               OLL.Add(o);
                           }
                       }
                       // Skips the item-level row, so an alias item appears only through its
                       // variants.
                       continue;
                   }

                   // Non-alias items give one row per branch, with NA in the variant columns and
                   // sales netted over the item code.
                   foreach (BranchInventoryS bi in s.BranchInventoryS.Where(x => x.BranchConnection.AllowSuggestedOrders == true && x.Expired == false))
                   {
                       OrderList o = new OrderList();
                       o.ItemCode = s.ItemCode;
                       o.Description = s.Description;
                       o.IsAlias = s.IsAlias;
                       o.Supplier = s.Supplier;
                       o.BranchID = bi.BranchID;
                       o.BranchName = bi.BranchConnection.BranchName;
                       o.InvGroup = s.InvGroup;
                       o.InvType = s.InvType;
                       o.InvBrand = s.InvBrand;
                       o.Alias = "NA";
                       o.Colour = "NA";
                       o.Size = "NA";
                       o.OH = bi.OnHandQty;
                       o.Sold = ItemSalesQty(FromDate, ToDate, s.ItemCode, bi.BranchID);
                       OLL.Add(o);
                   }
                   
               }
           }

           return OLL;
       }

       /// <summary>
       /// Builds the same rows with the same filters and branch rules as GetAliasSales, so both
       /// calls return identical lists for identical arguments.
       /// </summary>
       public static List<OrderList> GetColourSizeStats(DateTime FromDate, DateTime ToDate, string Group, string Type, string Brand)
       {
           string con = clsBranches.GetSyncServerConnString();

               List<OrderList> OLL = new List<OrderList>();
               using (InterBranchDataContext ctx = new InterBranchDataContext(con))
               {

                   var predGroup = PredicateBuilder.True<InventoryS>();
                   var predType = PredicateBuilder.True<InventoryS>();
                   var predBrand = PredicateBuilder.True<InventoryS>();

                   if (Group != "*" && Group != "")
                   {
                       predGroup = predGroup.And(I => I.InvGroup.ToUpper().Trim() == Group.ToUpper().Trim());
                   }

                   if (Type != "*" && Type != "")
                   {
                       predType = predType.And(I => I.InvType.ToUpper().Trim() == Type.ToUpper().Trim());
                   }

                   if (Brand != "*" && Brand != "")
                   {
                       predBrand = predBrand.And(I => I.InvBrand.ToUpper().Trim() == Brand.ToUpper().Trim());
                   }

                   foreach (InventoryS s in ctx.InventoryS.Where(predGroup).Where(predType).Where(predBrand).ToList())
                   {
                       // Same split as GetAliasSales: one row per variant for alias items,
                       // otherwise a single NA row per branch.
                       if (s.IsAlias == true)
                       {
                           foreach (BranchInventoryS bi in s.BranchInventoryS.Where(x => x.BranchConnection.AllowSuggestedOrders == true && x.Expired == false))
                           {
                               foreach (BranchInventoryAliaS b in bi.BranchInventoryAliaS)
                               {
                                   OrderList o = new OrderList();
                                   o.ItemCode = s.ItemCode;
                                   o.Description = s.Description;
                                   o.IsAlias = s.IsAlias;
                                   o.Supplier = s.Supplier;
                                   o.BranchID = bi.BranchID;
                                   o.BranchName = bi.BranchConnection.BranchName;
                                   o.InvGroup = s.InvGroup;
                                   o.InvType = s.InvType;
                                   o.InvBrand = s.InvBrand;
                                   o.Alias = b.Alias;
                                   o.Colour = b.Colour;
                                   o.Size = b.Size;
                                   o.OH = b.OnHandQty;
                                   o.Sold = GetAliasItemSalesQty(FromDate, ToDate, b.Alias, bi.BranchID);
                                   OLL.Add(o);
                               }
                           }
                           continue;
                       }

                       foreach (BranchInventoryS bi in s.BranchInventoryS.Where(x => x.BranchConnection.AllowSuggestedOrders == true && x.Expired == false))
                       {
                           OrderList o = new OrderList();
                           o.ItemCode = s.ItemCode;
                           o.Description = s.Description;
                           o.IsAlias = s.IsAlias;
                           o.Supplier = s.Supplier;
                           o.BranchID = bi.BranchID;
                           o.BranchName = bi.BranchConnection.BranchName;
                           o.InvGroup = s.InvGroup;
                           o.InvType = s.InvType;
                           o.InvBrand = s.InvBrand;
                           o.Alias = "NA";
                           o.Colour = "NA";
                           o.Size = "NA";
                           o.OH = bi.OnHandQty;
                           o.Sold = ItemSalesQty(FromDate, ToDate, s.ItemCode, bi.BranchID);
                           OLL.Add(o);
                       }
                   
                   }
               }
           return OLL;
       }

        /// <summary>
        /// Estimates the weekdays from startD to endD inclusive. The base term counts five weekdays
        /// per seven days of the span and corrects for the start and end weekdays, with DayOfWeek
        /// running from Sunday 0 to Saturday 6. Example: Monday to Friday of one week gives 1 +
        /// (4*5 - (1-5)*2)/7 = 1 + 28/7 = 5.
        /// </summary>
        public static double GetBusinessDays(DateTime startD, DateTime endD)
        {
            double calcBusinessDays =
                1 + ((endD - startD).TotalDays * 5 -
                ((int)startD.DayOfWeek - (int)endD.DayOfWeek) * 2) / 7;
            // Ending on a Saturday or starting on a Sunday removes the weekend day the formula
            // would otherwise count: Monday to Saturday gives 1 + (25 + 10)/7 = 6, then 5.
            // TotalDays keeps any time of day, so times other than midnight give a fractional
            // result.
            if (endD.DayOfWeek == DayOfWeek.Saturday)
            { calcBusinessDays -= 1; }
            if (startD.DayOfWeek == DayOfWeek.Sunday)
            { calcBusinessDays -= 1; }

            return calcBusinessDays;
        }
    }
}
