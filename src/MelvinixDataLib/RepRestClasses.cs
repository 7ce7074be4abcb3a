/*
 * Result rows of the branch sales analysis (clsBranchSales.GetBranchSupplierSales): one row per
 * branch and item, with one child row per colour and size variant of the item.
 */
using System.Collections.Generic;

namespace MelvinixDataLib.RepRestClasses
{
    /// <summary>
    /// Sales and stock of one item at one branch over a date range. Quantities are net of credit
    /// notes; StockCover is days of stock in blocks of 30 days.
    /// </summary>
    public class SalesBySupplierInfo
    {
        public string Supplier { get; set; }
        public string BranchCode { get; set; }
        public string ItemCode { get; set; }
        public string Description { get; set; }
        public double SalesQty { get; set; }
        public double AvgDailySales { get; set; }
        public double CurrentStock { get; set; }
        public double CurrentConsStock { get; set; }
        public double DaysStock { get; set; }
        public double StockCover { get; set; }
        public string Action { get; set; }
        public double TotalCost { get; set; }
        public double TotalSales { get; set; }
        public double TransferQty { get; set; }
        public int TransferToBranchID { get; set; }
        public double StockVal { get; set; }
        /// <summary>The item's colour and size variants; empty until they are added.</summary>
        public List<SalesBySupplierInfoAlias> Aliases { get; set; } = new List<SalesBySupplierInfoAlias>();
    }

    /// <summary>
    /// The same figures as SalesBySupplierInfo for one colour and size variant of the item.
    /// </summary>
    public class SalesBySupplierInfoAlias
    {
        public string AliasItemCode { get; set; }
        public string Colour { get; set; }
        public string Size { get; set; }
        public double SalesQty { get; set; }
        public double AvgDailySales { get; set; }
        public double CurrentStock { get; set; }
        public double CurrentConsStock { get; set; }
        public double DaysStock { get; set; }
        public double StockCover { get; set; }
        public string Action { get; set; }
        public double TotalCost { get; set; }
        public double TotalSales { get; set; }
        public double TransferQty { get; set; }
        public int TransferToBranchID { get; set; }
        public double StockVal { get; set; }
    }
}
