/*
 * Builds a stock transfer from a sales order, with its number from the pool (clsNumberPool in
 * clsNumberPool.cs). CreateIBT reads the customer, reserves a transfer number, saves a
 * TransfersIBTHeader and then one TransfersIBTLine per order line in one transaction, and marks the
 * pool number used only after both saves. Pool calls have a fixed order: CheckPool, then
 * GetNextItemNumber, then SetAsUsedPoolNumber with the index taken from the value GetNextItemNumber
 * returned, or CancelPoolNumber when the transfer could not be saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelvinixDataLib;
using MelvinixTransfers;

namespace PribeNia.Classes
{

    public static class clsIBTBranch
    {
        /// <summary>
        /// Copies header totals, notes and order number from orderH, and address, name and VAT
        /// details from the customer found by CustomerNumber. Any exception inside the using block
        /// is caught: nothing is saved, a reserved number goes back to the pool and the returned
        /// number is empty, which is how the caller learns of failure.
        /// </summary>
        public static string CreateIBT(string ConnectionString, OrderHeader orderH, List<OrderLine> orderLines,
                                      string CustomerNumber, string RequestingBranchCode, string UserName)
        {
            Customer customer = new Customer();
            string strIBT = string.Empty;
            int intPoolIndex = 0;

            using (BranchTablesDataContext dc = new BranchTablesDataContext(ConnectionString))
            {
                try
                {
                    // FirstOrDefault gives null when no customer matches; the first address read
                    // below then throws and the catch ends the method.
                    customer = dc.Customers.Where(x => x.CustomerNumber == CustomerNumber).FirstOrDefault();
                    clsNumberPool.CheckPool(clsNumberPool.PrefixField.WarehouseTransferPrefix, clsNumberPool.NumberField.WarehouseTransferStart,
                                            clsNumberPool.NumberType.IWT, ConnectionString);
                    System.Threading.Thread.Sleep(500);
                    // The pool value is expected as "number,index". When the lookup fails it is an
                    // empty string, Split gives a single element, reading the index throws, and
                    // the method returns an empty string.
                    strIBT = clsNumberPool.GetNextItemNumber(ConnectionString, clsNumberPool.NumberType.IWT);
                    System.Threading.Thread.Sleep(500);

                    string[] poolParts = strIBT.Split(',');
                    strIBT = poolParts[0].ToString();
                    // This pool index, not the transfer number, is what SetAsUsedPoolNumber needs
                    // at the end.
                    intPoolIndex = Convert.ToInt32(poolParts[1].ToString());

                    TransfersIBTHeader ibth = new TransfersIBTHeader();
                    ibth.Address1 = customer.Address1 != null ? customer.Address1 : "";
                    ibth.Address2 = customer.Address2 != null ? customer.Address2 : "";
                    ibth.Address3 = customer.Address3 != null ? customer.Address3 : "";
                    ibth.Address4 = customer.Address4 != null ? customer.Address4 : "";
                    ibth.AddressCode = customer.AddressCode != null ? customer.AddressCode : "";
                    ibth.CustomerName = customer.CustomerName != null ? customer.CustomerName : "";
                    ibth.CustomerNumber = customer.CustomerNumber != null ? customer.CustomerNumber : "";
                    ibth.Exclusive = orderH.Exclusive;
                    ibth.IBTDate = DateTime.Now;
                    ibth.IBTNumber = strIBT;
                    ibth.Inclusive = orderH.Inclusive;
                    ibth.Markup = 0;
                    ibth.MarkupPerc = 0;
                    ibth.OrderNumber = orderH.OrderNumber;
                    ibth.Processed = false;
                    ibth.TransactionClosed = true;
                    ibth.UserName = UserName;
                    ibth.VAT = orderH.VAT;
                    // Vatable is nullable here; .Value throws InvalidOperationException when it is
                    // null, and the catch ends the method.
                    ibth.Vatable = customer.Vatable.Value;
                    ibth.TransactionCancelled = false;
                    ibth.CancelReason = "";
                    ibth.IsFromTRequest = false;
                    ibth.RequestBranchCode = RequestingBranchCode;
                    ibth.BranchGRV = false;
                    ibth.BranchGRVNumber = "NA";
                    ibth.IsConsignment = false;
                    ibth.IsSaved = true;
                    ibth.VATNumber = customer.VatNumber;
                    ibth.Notes = orderH.Notes;

                    // The header is submitted before any lines are built, in the transaction that
                    // the lines commit, so a failed line leaves no header behind.
                    dc.Connection.Open();
                    dc.Transaction = dc.Connection.BeginTransaction();
                    dc.TransfersIBTHeaders.InsertOnSubmit(ibth);
                    dc.SubmitChanges();

                    List<TransfersIBTLine> lstLines = new List<TransfersIBTLine>();

                    foreach (OrderLine line in orderLines)
                    {
                        TransfersIBTLine tLine = new TransfersIBTLine();
                        tLine.ConsOHAvailable = 0;
                        tLine.ConsTransQty = 0;
                        tLine.Description = line.Description;
                        tLine.IBTNumber = strIBT;
                        tLine.MarkUpPerc = 0;
                        // MarkUpTotal and Total both take the order line total; CreatePO later
                        // divides MarkUpTotal by the transferred quantity to get a per-unit cost.
                        tLine.MarkUpTotal = Convert.ToDouble(line.Total.Value);
                        // Records the on-hand quantity reported by InventoryDL for the part at the
                        // time of the transfer.
                        tLine.OHAvailable = InventoryDL.GetInventoryOHQty(line.PartNumber);
                        tLine.OHTransQty = Convert.ToDouble(line.Quantity.Value);
                        tLine.PartNumber = line.PartNumber;
                        tLine.SerailNumber = "NA";
                        tLine.SerialItem = false;
                        tLine.TAX = line.TAX;
                        tLine.Total = Convert.ToDouble(line.Total.Value);
                        tLine.UnitCost = Convert.ToDouble(line.Price.Value);
                        tLine.Warehouse = line.Warehouse;
                        tLine.IsAlias = line.IsAlias;
                        tLine.Colour = line.Colour;
                        tLine.Size = line.Size;
                        tLine.AliasItemcode = line.AliasItemcode;
                        tLine.CreditQty = 0;

                        lstLines.Add(tLine);
                    }

                    dc.TransfersIBTLines.InsertAllOnSubmit(lstLines);
                    dc.SubmitChanges();
                    dc.Transaction.Commit();

                    // Reached only when both SubmitChanges calls succeed, so the number is marked
                    // used only after header and lines are saved.
                    clsNumberPool.SetAsUsedPoolNumber(intPoolIndex, clsNumberPool.NumberType.IWT, ConnectionString);
                }
                catch (Exception)
                {
                    if (intPoolIndex > 0)
                        clsNumberPool.CancelPoolNumber(strIBT, intPoolIndex, clsNumberPool.NumberType.IWT, ConnectionString);
                    strIBT = string.Empty;
                }
            }

            return strIBT;
        }

    }
}
