/*
 * Turns a set of transfer lines into a saved purchase order for one supplier. A PORDER number is
 * reserved from clsNumberPool, then an OrderHeader and one OrderLine per transfer line are built,
 * and totals and 15% VAT are worked out from the lines. Header and lines are inserted in one
 * transaction together with increases to the on-order quantities. The pool slot is marked used
 * after commit, or cancelled in the catch.
 */
using MelvinixTransfers;
using MelvinixDataLib;
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace PribeNia.Classes
{
    /// <summary>
    /// Builds a supplier purchase order from transfer lines, for a supplier given by its number.
    /// </summary>
    public static partial class clsPurchaseOrder
    {
        /// <summary>
        /// Returns the order number. An error is shown to the user instead of thrown; nothing is
        /// then saved, a reserved number goes back to the pool and the return value is empty.
        /// </summary>
        public static string CreatePO(string ConnectionString, List<TransfersIBTLine> IBTLines, string SupplierNumber, bool IsConsignment)
        {
            int ThisID = 0;
            string strPOrderNum = string.Empty;
            double dSubTotal=0, dVat=0, dTotal=0;
            Supplier thisSupplier = new Supplier();
            using (BranchTablesDataContext thisDC = new BranchTablesDataContext(ConnectionString))
            {
                try
                {
                    // An unknown supplier number gives null here, and the header initializer below
                    // then throws. The catch shows the error and returns the reserved number to
                    // the pool.
                    thisSupplier = thisDC.Suppliers.Where(x => x.SupplierNumber == SupplierNumber).FirstOrDefault();

                    // This is the same reservation sequence as CreateIBT: refill the PORDER pool,
                    // reserve a slot, then split "number,slot". An empty pool answer makes
                    // poolParts[1] throw while ThisID is still 0, so nothing is cancelled.
                    clsNumberPool.CheckPool(clsNumberPool.PrefixField.OrderNumberPrefix, clsNumberPool.NumberField.OrderNumberStart, clsNumberPool.NumberType.PORDER, ConnectionString);
                    System.Threading.Thread.Sleep(500);
                    strPOrderNum = clsNumberPool.GetNextItemNumber(ConnectionString, clsNumberPool.NumberType.PORDER);
                    System.Threading.Thread.Sleep(500);
                    string[] poolParts = strPOrderNum.Split(',');
                    strPOrderNum = poolParts[0].ToString();
                    ThisID = Convert.ToInt32(poolParts[1].ToString());

                    // Totals start at zero and are filled in once the lines are built. StockList
                    // takes the first line's IBTNumber, so an empty IBTLines list throws here,
                    // after a number was reserved. Currency, exchange rate, warehouse short name
                    // and a delivery date fourteen days ahead are fixed values.
                    OrderHeader orderHeader = new OrderHeader()
                    {
                        OrderNumber = strPOrderNum,
                        SupplierNumber = thisSupplier.SupplierNumber,
                        SupplierName = thisSupplier.SupplierName,
                        AccountNumber = "",
                        Address1 = thisSupplier.Address1,
                        Address2 = thisSupplier.Address2,
                        Address3 = thisSupplier.Address3,
                        Address4 = thisSupplier.Address4,
                        AddressCode = thisSupplier.AddressCode,
                        User = melvinix.PubClass.PUserName,
                        Type = "NA",
                        OrderDate = DateTime.Now,
                        SubTotal = 0,
                        Discount = 0,
                        Exclusive = 0,
                        VAT = 0,
                        Inclusive = 0,
                        Notes = "",
                        GRV = false,
                        Closed = false,
                        WarehouseShortName = "HUNTING",
                        NoVat = !thisSupplier.Vatable,
                        PPO = false,
                        EDDate = DateTime.Now.AddDays(14),
                        Cancelled = false,
                        CancelReason = "",
                        IsInternational = false,
                        InternationalCost = 0.0,
                        SCurrency = "R",
                        Completed = false,
                        ExchRate = 1.0,
                        POPO = false,
                        GRVCount = 0,
                        StockList = IBTLines[0].IBTNumber,
                        IsConsignment = IsConsignment,
                        UseAddr2 = false,
                        DiscountPerc = 0,
                        InternationalDiscount = 0
                    };

                    List<OrderLine> OrderLines = new List<OrderLine>();
                    OrderLine OrderLine;

                    foreach (TransfersIBTLine Line in IBTLines)
                    {
                        // Quantity adds the on-hand and consignment transfer quantities. Example:
                        // UnitCost 12.50, OHTransQty 3 and ConsTransQty 1 give Quantity 4 and
                        // Total 50.00. IntPrice and IntTotal divide by ExchRate, which is 1.0, so
                        // they equal Price and Total. Warehouse and InventoryType come from the
                        // first matching inventory rows and may be null, and each line costs two
                        // extra queries.
                        OrderLine = new OrderLine
                        {
                            OrderNumber = strPOrderNum,
                            PartNumber = Line.PartNumber,
                            Description = Line.Description,
                            Quantity = Line.OHTransQty + Line.ConsTransQty,
                            Price = Line.UnitCost,
                            Total = Math.Round( Line.UnitCost * (Line.OHTransQty + Line.ConsTransQty),2),
                            IntPrice = Line.UnitCost / orderHeader.ExchRate,
                            IntTotal = Math.Round(Line.UnitCost * (Line.OHTransQty + Line.ConsTransQty), 2) / orderHeader.ExchRate,
                            MovementQty = 0,
                            Warehouse = thisDC.InventoryWarehouses.Where(x => x.PartNumber == Line.PartNumber).Select(x => x.WareHouse).FirstOrDefault(),
                            GRVComplete = false,
                            GRVQty = 0,
                            InventoryType = thisDC.Inventories.Where(x => x.PartNumber == Line.PartNumber).Select(x => x.InventoryType).FirstOrDefault(),
                            BOQty = 0,
                            BONumber = "",
                            TAX = 15,
                            IsAlias = Line.IsAlias,
                            Colour = Line.Colour,
                            Size = Line.Size,
                            AliasItemcode = Line.AliasItemcode,
                            OnHandQty = 0,
                            STRatio = 0,
                            InvDaysRatio = 0,
                            OverStock = 0,
                            ROL = 0,
                            ROQ = 0
                        };
                        OrderLines.Add(OrderLine);
                    }
                    // SubTotal and Exclusive are both the rounded sum of the line totals, with no
                    // discount. VAT is 15% of SubTotal: for 200.00, 200.00 * 1.15 - 200.00 rounds
                    // to 30.00 and Inclusive is 230.00.
                    orderHeader.SubTotal = Math.Round((double)OrderLines.Sum(x => x.Total),2);
                    dSubTotal = orderHeader.SubTotal;
                    orderHeader.Discount = 0;
                    orderHeader.Exclusive = Math.Round((double)OrderLines.Sum(x => x.Total), 2);
                    orderHeader.VAT = Math.Round(orderHeader.SubTotal * 1.15 - orderHeader.SubTotal, 2);
                    dVat = orderHeader.VAT;
                    orderHeader.Inclusive = orderHeader.SubTotal + orderHeader.VAT;
                    dTotal = orderHeader.Inclusive;
                    thisDC.Connection.Open();
                    thisDC.Transaction = thisDC.Connection.BeginTransaction();
                    thisDC.OrderHeaders.InsertOnSubmit(orderHeader);
                    thisDC.OrderLines.InsertAllOnSubmit(OrderLines);

                    // On-order quantities are raised only after the order is saved. These updates
                    // run as separate commands in the order's transaction, so a failure partway
                    // leaves neither the order nor any raised quantity.
                    thisDC.SubmitChanges();

                    foreach (OrderLine OLine in OrderLines)
                    {
                        // ExecuteCommand sends {0}, {1} and {2} as SQL parameters. The warehouse
                        // row is updated only when the line found a warehouse, and the alias row
                        // only for alias lines. The Inventory row is updated for every line, which
                        // also stamps LastActionDate.
                        if (OLine.Warehouse != null) thisDC.ExecuteCommand("UPDATE InventoryWarehouse set OnOrderQty = OnOrderQty + {0} WHERE PartNumber = {1} AND WareHouse = {2} ", OLine.Quantity, OLine.PartNumber, OLine.Warehouse);
                        thisDC.ExecuteCommand("UPDATE Inventory set OnOrderQty = OnOrderQty + {0}, LastActionDate = GETDATE() WHERE PartNumber = {1}", OLine.Quantity, OLine.PartNumber);
                        if (OLine.IsAlias) { thisDC.ExecuteCommand("UPDATE InventoryAlias SET OnOrderQty = OnOrderQty + {0} WHERE Alias = {1}", OLine.Quantity, OLine.AliasItemcode); }
                    }
                    thisDC.Transaction.Commit();
                    // The slot is marked used only once the order is committed, so a save that
                    // fails does not consume a pool number.
                    clsNumberPool.SetAsUsedPoolNumber(ThisID, clsNumberPool.NumberType.PORDER, ConnectionString);
                }
                catch (Exception ex)
                {
                    // The inner exception's message is shown when there is one, otherwise the
                    // exception's own message.
                    XtraMessageBox.Show((ex.InnerException ?? ex).Message, "Inter Branch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    if (ThisID > 0)
                        clsNumberPool.CancelPoolNumber(strPOrderNum, ThisID, clsNumberPool.NumberType.PORDER, ConnectionString);
                    strPOrderNum = string.Empty;
                }
            }
            return strPOrderNum;
        }
    }
}
