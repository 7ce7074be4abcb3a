/*
 * Turns an order header and its lines into a saved transfer: one TransfersIBTHeader carrying the
 * customer's address and VAT details, plus one TransfersIBTLine per order line. A transfer number
 * of type IWT is reserved from clsNumberPool first, by CheckPool and then GetNextItemNumber.
 * Header and lines are then inserted in one transaction, and only after that is the pool slot
 * marked used. A failure after the slot is reserved hands the number back through
 * CancelPoolNumber.
 */
using MelvinixDataLib;
using MelvinixTransfers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PribeNia.Classes
{
    public static class clsIBTBranch
    {
        /// <summary>
        /// Returns the transfer number. An empty string means nothing was saved. Any exception
        /// inside is caught, and a reserved number then goes back to the pool.
        /// </summary>
        public static string CreateIBT(string ConnectionString, OrderHeader orderH, List<OrderLine> orderLines, string CustomerNumber,string RequestingBranchCode, string UserName)
        {
            int ThisID = 0;
            string strIBTNum = string.Empty;
            double dSubTotal = 0, dVat = 0, dTotal = 0;
            Customer thisCustomer = new Customer();
            using (BranchTablesDataContext thisDC = new BranchTablesDataContext(ConnectionString))
            {
                try
                {
                    // FirstOrDefault gives null for an unknown customer number. The first property
                    // read in the header initializer then throws, and the catch returns the
                    // reserved number to the pool.
                    thisCustomer = thisDC.Customers.Where(x => x.CustomerNumber == CustomerNumber).FirstOrDefault();
                    // CheckPool refills slots emptied by earlier saves with fresh numbers before
                    // GetNextItemNumber picks one.
                    clsNumberPool.CheckPool(clsNumberPool.PrefixField.WarehouseTransferPrefix, clsNumberPool.NumberField.WarehouseTransferStart, clsNumberPool.NumberType.IWT, ConnectionString);
                    System.Threading.Thread.Sleep(500);
                    strIBTNum = clsNumberPool.GetNextItemNumber(ConnectionString, clsNumberPool.NumberType.IWT);
                    System.Threading.Thread.Sleep(500);
                    // GetNextItemNumber answers "number,slot", so "AB1040,2" gives strIBTNum
                    // "AB1040" and ThisID 2. On failure it answers "", poolParts then has one
                    // element, poolParts[1] throws, and the catch sees ThisID 0 and cancels
                    // nothing.
                    string[] poolParts = strIBTNum.Split(',');
                    strIBTNum = poolParts[0].ToString();
                    ThisID = Convert.ToInt32(poolParts[1].ToString());

                    // Empty customer text fields become "" rather than null. Amounts come straight
                    // from the order header, markup is fixed at zero, and the transfer is stored
                    // as already closed and not processed.
                    TransfersIBTHeader thisIBTHeader = new TransfersIBTHeader()
                    {
                        Address1 = (!string.IsNullOrEmpty(thisCustomer.Address1)) ? thisCustomer.Address1 : "",
                        Address2 = (!string.IsNullOrEmpty(thisCustomer.Address2)) ? thisCustomer.Address2 : "",
                        Address3 = (!string.IsNullOrEmpty(thisCustomer.Address3)) ? thisCustomer.Address3 : "",
                        Address4 = (!string.IsNullOrEmpty(thisCustomer.Address4)) ? thisCustomer.Address4 : "",
                        AddressCode = (!string.IsNullOrEmpty(thisCustomer.AddressCode)) ? thisCustomer.AddressCode : "",
                        CustomerName = (!string.IsNullOrEmpty(thisCustomer.CustomerName)) ? thisCustomer.CustomerName : "",
                        CustomerNumber = (!string.IsNullOrEmpty(thisCustomer.CustomerNumber)) ? thisCustomer.CustomerNumber : "",
                        Exclusive = orderH.Exclusive,
                        IBTDate = DateTime.Now,
                        IBTNumber = strIBTNum,
                        Inclusive = orderH.Inclusive,
                        Markup = 0,
                        MarkupPerc = 0,
                        OrderNumber = orderH.OrderNumber,
                        Processed = false,
                        TransactionClosed = true,
                        UserName = UserName,
                        VAT = orderH.VAT,
                        TransactionCancelled = false,
                        CancelReason = "",
                        IsFromTRequest = false,
                        RequestBranchCode = RequestingBranchCode,
                        BranchGRV = false,
                        BranchGRVNumber = "NA",
                        IsConsignment = false,
                        IsSaved = true,
                        Vatable = thisCustomer.Vatable.Value,
                        VATNumber = thisCustomer.VatNumber,
                        Notes = orderH.Notes
                    };

                    // The header is saved first, in the transaction that the lines commit, so it
                    // cannot exist without lines if the line insert fails.
                    thisDC.Connection.Open();
                    // Assigning the transaction to the data context makes both SubmitChanges calls
                    // below run inside it, so the header and lines stay only once Commit is
                    // reached.
                    thisDC.Transaction = thisDC.Connection.BeginTransaction();
                    thisDC.TransfersIBTHeaders.InsertOnSubmit(thisIBTHeader);
                    thisDC.SubmitChanges();

                    List<TransfersIBTLine> TransfersIBTLines = new List<TransfersIBTLine>();
                    TransfersIBTLine TransfersIBTLine;
                    foreach (MelvinixDataLib.OrderLine thisLine in orderLines)
                    {
                        // Each line keeps the order line's price and total. MarkUpTotal and Total
                        // both take that same line total because markup is zero. OHAvailable is
                        // looked up by part number for every line, and the serial and consignment
                        // fields get fixed defaults.
                        TransfersIBTLine = new TransfersIBTLine
                        {
                            ConsOHAvailable = 0,
                            ConsTransQty = 0,
                            Description = thisLine.Description,
                            IBTNumber = strIBTNum,
                            MarkUpPerc = 0,
                            MarkUpTotal = Convert.ToDouble(thisLine.Total.Value),
                            OHAvailable = MelvinixDataLib.InventoryDL.GetInventoryOHQty(thisLine.PartNumber),
                            OHTransQty = Convert.ToDouble(thisLine.Quantity.Value),
                            PartNumber = thisLine.PartNumber,
                            SerailNumber = "NA",
                            SerialItem = false,
                            TAX = thisLine.TAX,
                            Total = Convert.ToDouble(thisLine.Total.Value),
                            UnitCost = Convert.ToDouble(thisLine.Price.Value),
                            Warehouse = thisLine.Warehouse ,
                            IsAlias = thisLine.IsAlias,
                            Colour = thisLine.Colour,
                            Size = thisLine.Size,
                            AliasItemcode = thisLine.AliasItemcode,
                            CreditQty =0
                        };
                        TransfersIBTLines.Add(TransfersIBTLine);
                    }

                    // Every line carries strIBTNum, which ties it to the header saved above.
                    thisDC.TransfersIBTLines.InsertAllOnSubmit(TransfersIBTLines);
                    thisDC.SubmitChanges();
                    thisDC.Transaction.Commit();

                    // The slot is marked used only after both inserts succeed. On failure its
                    // number is written back, so it is handed out again.
                    clsNumberPool.SetAsUsedPoolNumber(ThisID, clsNumberPool.NumberType.IWT, ConnectionString);
                }
                catch (Exception ex)
                {
                    // ThisID is set only after the pool answer has been parsed, so a reservation
                    // is cancelled only if one was made. CancelPoolNumber writes the plain number
                    // back over its INUSE marker.
                    if (ThisID > 0)
                        clsNumberPool.CancelPoolNumber(strIBTNum, ThisID, clsNumberPool.NumberType.IWT, ConnectionString);
                    strIBTNum = string.Empty;
                }
            }
            return strIBTNum;
        }
    }
}
