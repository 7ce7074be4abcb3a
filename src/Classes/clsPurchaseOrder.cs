/*
 * Turns an incoming transfer into a purchase order and answers whether an order or goods receipt
 * already exists for a transfer. CreatePO reserves an order number from the PORDER pool, builds
 * one order line per transfer line at a rounded-up per-unit cost, rebuilds the header totals from
 * those lines and compares them with the transfer's totals. It then saves header and lines
 * together, raises on-order quantities with direct SQL in the same transaction and marks the pool
 * number used. The lookup
 * methods match the transfer number against StockList or a goods receipt's InvoiceNo, with or
 * without an "IBT" prefix.
 */
using DevExpress.XtraEditors;
using MelvinixDataLib;
using MelvinixTransfers;
using System;
using System.Collections.Generic;
using System.Linq;
using static PribeNia.Classes.clsNumberPool;

namespace PribeNia.Classes
{
    public static partial class clsPurchaseOrder
    {

        /// <summary>
        /// Rounds a per-unit cost UP (ceiling) to 2 decimal places.
        /// A per-unit cost should drop no fractional cents. The cost is
        /// never rounded down; a value already exact at two decimal
        /// places is left unchanged.
        /// </summary>
        private static double RoundUpCost(double cost)
        {
            // Working in decimal makes the multiply by 100 exact: 10.001 becomes 1000.1, ceiling
            // 1001, giving 10.01, while 12.34 becomes exactly 1234 and stays 12.34.
            return (double)(Math.Ceiling((decimal)cost * 100M) / 100M);
        }

        /// <summary>
        /// BalanceMessage is empty unless the rebuilt totals differ from the transfer's totals; the
        /// order is saved either way. Any exception shows a warning box, saves nothing, puts a
        /// reserved number back in the pool and returns an empty order number.
        /// </summary>
        public static string CreatePO(string ConnectionString, TransfersIBTHeader IBTH, List<TransfersIBTLine> IBTLines,
                                      string SupplierNumber, bool IsConsignment, out string BalanceMessage)
        {
            BalanceMessage = "";
            Supplier supplier = new Supplier();
            string strPONumber = string.Empty;
            int intPoolIndex = 0;

            using (BranchTablesDataContext dc = new BranchTablesDataContext(ConnectionString))
            {
                try
                {
                    // A missing supplier leaves null here, so reading SupplierNumber below throws
                    // and the warning box is shown.
                    supplier = dc.Suppliers.Where(x => x.SupplierNumber == SupplierNumber).FirstOrDefault();
                    clsNumberPool.CheckPool(clsNumberPool.PrefixField.OrderNumberPrefix, clsNumberPool.NumberField.OrderNumberStart,
                                                        clsNumberPool.NumberType.PORDER, ConnectionString);

                    System.Threading.Thread.Sleep(500);

                    strPONumber = clsNumberPool.GetNextItemNumber(ConnectionString, clsNumberPool.NumberType.PORDER);
                    System.Threading.Thread.Sleep(500);

                    // The pool value is split as "number,index"; an empty value from a failed
                    // lookup throws on the index and ends the method with an empty number.
                    string[] poolParts = strPONumber.Split(',');
                    strPONumber = poolParts[0].ToString();
                    intPoolIndex = Convert.ToInt32(poolParts[1].ToString());

                    OrderHeader ohead = new OrderHeader();
                    ohead.OrderNumber = strPONumber;
                    ohead.SupplierNumber = supplier.SupplierNumber;
                    ohead.SupplierName = supplier.SupplierName;
                    ohead.AccountNumber = "";
                    ohead.Address1 = supplier.Address1;
                    ohead.Address2 = supplier.Address2;
                    ohead.Address3 = supplier.Address3;
                    ohead.Address4 = supplier.Address4;
                    ohead.AddressCode = supplier.AddressCode;
                    ohead.User = melvinix.PubClass.PUserName;
                    ohead.Type = "NA";
                    ohead.OrderDate = DateTime.Now;
                    // Header totals start at zero and are filled in from the lines once they have
                    // been built.
                    ohead.SubTotal = 0;
                    ohead.Discount = 0;
                    ohead.Exclusive = 0;
                    ohead.VAT = 0;
                    ohead.Inclusive = 0;
                    ohead.Notes = "";
                    ohead.GRV = false;
                    ohead.Closed = false;
                    ohead.WarehouseShortName = "HUNTING";
                    ohead.NoVat = !supplier.Vatable;
                    ohead.PPO = false;
                    ohead.EDDate = DateTime.Now.AddDays(14);
                    ohead.Cancelled = false;
                    ohead.CancelReason = "";
                    ohead.IsInternational = false;
                    ohead.InternationalCost = 0;
                    ohead.SCurrency = "R";
                    ohead.Completed = false;
                    ohead.ExchRate = 1;
                    ohead.POPO = false;
                    ohead.GRVCount = 0;
                    // StockList stores the transfer number of the first line, so IBTLines must
                    // hold at least one line. ISPOCreatedonIBTNumber later finds the order by this
                    // value.
                    ohead.StockList = IBTLines[0].IBTNumber;
                    ohead.IsConsignment = IsConsignment;
                    ohead.UseAddr2 = false;
                    ohead.DiscountPerc = 0;
                    ohead.InternationalDiscount = 0;

                    List<OrderLine> lstLines = new List<OrderLine>();

                    foreach (TransfersIBTLine Line in IBTLines)
                    {
                        OrderLine oline = new OrderLine();
                        oline.OrderNumber = strPONumber;
                        oline.PartNumber = Line.PartNumber;
                        oline.Description = Line.Description;
                        oline.Quantity = Line.OHTransQty + Line.ConsTransQty;
                        // Per-unit transferred cost, rounded up
                        double qty = Line.OHTransQty + Line.ConsTransQty;
                        // A zero quantity gives price 0 instead of a division by zero. Example:
                        // MarkUpTotal 100 over quantity 3 is 33.333…, rounded up to 33.34, so
                        // Total is 100.02, two cents above the transfer line.
                        double tPrice = qty == 0 ? 0 : RoundUpCost(Line.MarkUpTotal / qty);
                        oline.Price = tPrice;
                        oline.Total = Math.Round(tPrice * qty, 2);
                        // ExchRate is 1, so the international values equal the local ones.
                        oline.IntPrice = oline.Price / ohead.ExchRate;
                        oline.IntTotal = oline.Total / ohead.ExchRate;
                        oline.MovementQty = 0;
                        // Takes the first warehouse row for the part, or null if none exists; the
                        // on-order update below uses this warehouse.
                        oline.Warehouse = dc.InventoryWarehouses.Where(x => x.PartNumber == Line.PartNumber).Select(x => x.WareHouse).FirstOrDefault();
                        oline.GRVComplete = false;
                        oline.GRVQty = 0;
                        oline.InventoryType = dc.Inventories.Where(x => x.PartNumber == Line.PartNumber).Select(x => x.InventoryType).FirstOrDefault();
                        oline.BOQty = 0;
                        oline.BONumber = "";
                        // Line tax applies only when the IBT is vatable
                        oline.TAX = IBTH.Vatable ? Convert.ToDouble(Line.TAX) : 0;
                        oline.IsAlias = Line.IsAlias;
                        oline.Colour = Line.Colour;
                        oline.Size = Line.Size;
                        oline.AliasItemcode = Line.AliasItemcode;
                        oline.OnHandQty = 0;
                        oline.STRatio = 0;
                        oline.InvDaysRatio = 0;
                        oline.OverStock = 0;
                        oline.ROL = 0;
                        oline.ROQ = 0;

                        lstLines.Add(oline);
                    }

                    // Recalculate the header from the order lines so it is
                    // always balanced with the lines' own totals
                    double calcSub = 0, calcVat = 0;
                    // Example: lines of 100.02 at 15 and 50.00 at 0 give SubTotal 150.02 and VAT
                    // 15.003, rounded to 15.00, with Inclusive rounded from the unrounded 165.023
                    // to 165.02.
                    foreach (OrderLine ol in lstLines)
                    {
                        double olTotal = Convert.ToDouble(ol.Total);
                        double olTax = Convert.ToDouble(ol.TAX);
                        calcSub += olTotal;
                        if (olTax > 0) calcVat += olTotal * (olTax / 100);
                    }
                    ohead.SubTotal = Math.Round(calcSub, 2);
                    ohead.Discount = 0;
                    ohead.Exclusive = Math.Round(calcSub, 2);
                    ohead.VAT = Math.Round(calcVat, 2);
                    ohead.Inclusive = Math.Round(calcSub + calcVat, 2);

                    // Report any difference between the IBT totals and the
                    // totals rebuilt from the lines
                    List<string> balDiffs = new List<string>();
                    // Transfer values are rounded to two places first, and differences of up to
                    // half a cent count as equal, which absorbs floating-point noise but not the
                    // rounded-up cents from per-unit pricing.
                    if (Math.Abs(ohead.Exclusive - Math.Round(IBTH.Exclusive, 2)) > 0.005)
                        balDiffs.Add("Exclusive: IBT " + IBTH.Exclusive.ToString("N2") + ", PO " + ohead.Exclusive.ToString("N2"));
                    if (Math.Abs(ohead.VAT - Math.Round(IBTH.VAT, 2)) > 0.005)
                        balDiffs.Add("VAT: IBT " + IBTH.VAT.ToString("N2") + ", PO " + ohead.VAT.ToString("N2"));
                    if (Math.Abs(ohead.Inclusive - Math.Round(IBTH.Inclusive, 2)) > 0.005)
                        balDiffs.Add("Inclusive: IBT " + IBTH.Inclusive.ToString("N2") + ", PO " + ohead.Inclusive.ToString("N2"));
                    if (balDiffs.Count > 0)
                        BalanceMessage = "Purchase Order " + strPONumber +
                            " was created from the IBT's lines, but its totals differ from IBT " + IBTH.IBTNumber + ":\r\n\r\n" +
                            string.Join("\r\n", balDiffs) +
                            "\r\n\r\nThe IBT was probably processed before its totals were recalculated. Check the PO against the IBT.";

                    // Header and lines go in a single SubmitChanges, in the transaction that the
                    // on-order updates below commit, so all are saved together or not at all.
                    dc.Connection.Open();
                    dc.Transaction = dc.Connection.BeginTransaction();
                    dc.OrderHeaders.InsertOnSubmit(ohead);
                    dc.OrderLines.InsertAllOnSubmit(lstLines);
                    dc.SubmitChanges();

                    // Update Inventory OnOrderQty per line
                    foreach (OrderLine ol in lstLines)
                    {
                        // ExecuteCommand passes the {0}-style values as SQL parameters and runs
                        // each statement straight away, in the transaction of the SubmitChanges
                        // above. A null Warehouse would match no InventoryWarehouse row and cannot be
                        // sent as a parameter, so only the Inventory total rises.
                        if (ol.Warehouse != null)
                            dc.ExecuteCommand("UPDATE InventoryWarehouse set OnOrderQty = OnOrderQty + {0} WHERE PartNumber = {1} AND WareHouse = {2} ", ol.Quantity, ol.PartNumber, ol.Warehouse);
                        dc.ExecuteCommand("UPDATE Inventory set OnOrderQty = OnOrderQty + {0}, LastActionDate = GETDATE() WHERE PartNumber = {1}", ol.Quantity, ol.PartNumber);

                        // Alias items also get their own on-order quantity raised
                        if (ol.IsAlias)
                        {
                            dc.ExecuteCommand("UPDATE InventoryAlias SET OnOrderQty = OnOrderQty + {0} WHERE Alias = {1}", ol.Quantity, ol.AliasItemcode);
                        }
                    }

                    // The pool number is marked used only after the order and every on-order
                    // update have gone through.
                    dc.Transaction.Commit();
                    clsNumberPool.SetAsUsedPoolNumber(intPoolIndex, clsNumberPool.NumberType.PORDER, ConnectionString);
                }
                catch (Exception ex)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show((ex.InnerException ?? ex).Message, "Inter Branch", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    if (intPoolIndex > 0)
                        clsNumberPool.CancelPoolNumber(strPONumber, intPoolIndex, clsNumberPool.NumberType.PORDER, ConnectionString);
                    strPONumber = string.Empty;
                }
            }

            return strPONumber;
        }

        /// <summary>
        /// Looks first for an order whose StockList holds the transfer number. Failing that, it
        /// looks for a goods receipt whose InvoiceNo holds it and writes the number into that
        /// receipt's order StockList, so the next call finds the order on the first check.
        /// </summary>
        public static bool ISPOCreatedonIBTNumber(string ConnectionString, string SupplierNumber, string IBTNumber, out string PONumber)
        {
            bool exists = false;
            PONumber = string.Empty;

            using (BranchTablesDataContext dc = new BranchTablesDataContext(ConnectionString))
            {
                // Both sides are trimmed, and both "1234" and "IBT1234" style values match the
                // same transfer number.
                exists = dc.OrderHeaders.Any(x => x.SupplierNumber.Trim() == SupplierNumber.Trim()
                                            && (x.StockList.Trim() == IBTNumber.Trim()
                                               || x.StockList.Trim() == "IBT" + IBTNumber.Trim()));
                if (!exists)
                {
                    exists = dc.GRVHeaders.Any(x => x.SupplierNumber.Trim() == SupplierNumber.Trim()
                                                && (x.InvoiceNo.Trim() == IBTNumber.Trim()
                                                   || x.InvoiceNo.Trim() == "IBT" + IBTNumber.Trim()));
                    if (exists)
                    {
                        GRVHeader gh = dc.GRVHeaders.Where(x => x.SupplierNumber.Trim() == SupplierNumber.Trim()
                                                        && (x.InvoiceNo.Trim() == IBTNumber.Trim()
                                                           || x.InvoiceNo.Trim() == "IBT" + IBTNumber.Trim())).FirstOrDefault();

                        // Runs immediately, outside any SubmitChanges, and stores the number
                        // without the "IBT" prefix.
                        dc.ExecuteCommand("UPDATE OrderHeader set StockList = {0} WHERE OrderNumber = {1}", IBTNumber.Trim(), gh.OrderNumber.Trim());

                        PONumber = gh.OrderNumber.Trim();
                    }
                }
                else
                {
                    OrderHeader oh = dc.OrderHeaders.Where(x => x.SupplierNumber.Trim() == SupplierNumber.Trim()
                                                    && (x.StockList.Trim() == IBTNumber.Trim()
                                                        || x.StockList.Trim() == "IBT" + IBTNumber.Trim())).FirstOrDefault();
                    // This branch returns the order number untrimmed, unlike the goods receipt
                    // branch.
                    PONumber = oh.OrderNumber;
                }
            }

            return exists;
        }

        /// <summary>
        /// Matches goods receipts on trimmed order and supplier numbers; GRVNumber stays "NA" when
        /// none exists.
        /// </summary>
        public static bool ISGRVCreatedOnIBTNumber(string ConnectionString, string SupplierNumber, string PONumber, out string GRVNumber)
        {
            bool blnResult = false;
            GRVNumber = "NA";

            using (BranchTablesDataContext dc = new BranchTablesDataContext(ConnectionString))
            {
                blnResult = dc.GRVHeaders.Any(x => x.OrderNumber.Trim() == PONumber.Trim() && x.SupplierNumber.Trim() == SupplierNumber.Trim());

                if (blnResult)
                {
                    GRVHeader gh = dc.GRVHeaders.Where(x => x.OrderNumber.Trim() == PONumber.Trim() && x.SupplierNumber.Trim() == SupplierNumber.Trim()).FirstOrDefault();
                    GRVNumber = gh.GRVNumber.Trim();
                }
            }
            return blnResult;
        }
    }
}
