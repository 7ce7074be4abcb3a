/*
 * Returns the central cash-up records for one branch over a date range, first filling gaps from
 * the branch's own database. It reads the stored records and resolves the branch connection string
 * through clsBranches. It then steps forward one day at a time from the day after the latest
 * stored record, summarising each day's takings on the branch database and inserting a record for
 * any day with a positive total. The range is read again at the end so the result includes the new
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelvinixDataLib;

namespace PribeNia
{
    public static class clsBranchCashUps
    {
        public static List<CashUpSR> GetBranchCashUps(DateTime DateFrom, DateTime DateTo, int BranchID)
        {
            List<CashUpSR> CUs = new List<CashUpSR>();

            using (MelvinixDataContext ctx = new MelvinixDataContext())
            {
                // Both ends of the range are inclusive and compare against the full CUDate value,
                // time included.
                CUs = ctx.CashUpSRs.Where(x=> x.CUDate >= DateFrom && x.CUDate <= DateTo && x.BranchId == BranchID).ToList();
            }

            //fetch remote database
            string ConnectionString = clsBranches.GetConnectionString(BranchID);
            if (string.IsNullOrEmpty(ConnectionString))
            {
                // GetConnectionString returns an empty string when no branch row matches BranchID,
                // so an unknown branch stops here before any remote work.
                throw new System.InvalidOperationException(string.Format("Connection string for Branch ID {0} is missing!", BranchID));
            }

            TimeSpan tsDateDiff= DateTo-DateFrom;            
            // One pass for each day of the range, both ends included: a range nine days long allows
            // nine passes, and the loop stops early once the day passes DateTo.
            int numDaysNoCashUp = tsDateDiff.Days + 1;

            DateTime DateToStart;

            if (CUs.Count > 0)
            {
                // Days earlier than the latest stored record are not revisited; only days after it
                // are rebuilt.
                DateToStart = CUs.Max(x => x.CUDate).Date;
                DateToStart = DateToStart.AddDays(1);
            }
            else
            {
                DateToStart = DateFrom;
            }
            
            using (MelvinixDataContext rctx = new MelvinixDataContext(ConnectionString))
            {
            for (int i = 0; i < numDaysNoCashUp; i++)
            {
                if (DateToStart > DateTo)
                {
                    break;
                }

                DateTime DateToEnd = DateToStart.AddDays(1);
                // The summary window runs from the start of the day to 23:59 on that same day.
                DateToEnd = DateToEnd.AddMinutes(-1);

                FinancialDLLinq.CashUpSummary cs = new FinancialDLLinq.CashUpSummary();


                cs = FinancialDLLinq.GetCashUpSummaryByDateExternal(DateToStart, DateToEnd, ConnectionString);


                //Check no cashups
                if (cs.TotalTotals > 0)
                {
                    // Only days whose TotalTotals is above zero get a record; other days are
                    // skipped but still advance the day counter.
                    CashUpSR cu = new CashUpSR();
                    cu.AccPayments = cs.AccPaymentsTotal;
                    cu.BankEFT = cs.TotalBankTransfer;
                    cu.BranchId = BranchID;
                    cu.Card = cs.TotalCreditCard;
                    cu.Cash = cs.TotalCash;
                    cu.Completed = false;
                    cu.CUDate = DateToStart;
                    cu.ErrorNotes = "";
                    cu.Expenses = 0;
                    cu.FinPayments = cs.PFPaymentsTotal;
                    cu.LoyaltyPaymentsA = cs.LoyaltyPaymentTotal;
                    cu.LoyaltyPaymentsB = cs.LoyaltyPaymentTotal;
                    cu.Notes = "";
                    // Refunds and reversals are stored as a negative amount, so 50 in refunds plus
                    // 10 in reversals becomes -60.
                    cu.RefundAndCredit = (cs.RefundsTotal + cs.PaymentReversalTotal) * -1;
                    cu.Sales = cs.CashSalesTotal;
                    cu.TotalA = cs.TotalTotals;
                    cu.TotalB = cs.TotalTotals;
                    // TotalA and TotalB come from the same value, so a rebuilt record always has
                    // zero variance and is left not Completed.
                    cu.Variance = cu.TotalA - cu.TotalB;
                    cu.VouchersA = cs.GiftcardSalesTotal;
                    cu.VouchersB = cs.GiftcardSalesTotal;
                    using (MelvinixDataContext ctx = new MelvinixDataContext())
                    {
                        // Checking the date again just before inserting stops a second record
                        // being saved for a day that already has one.
                        if (!ctx.CashUpSRs.Any(x=> x.CUDate.Date == DateToStart.Date && x.BranchId == BranchID))
                        {
                            ctx.CashUpSRs.InsertOnSubmit(cu);
                            ctx.SubmitChanges();
                        }
                    }
                }
                DateToStart = DateToStart.AddDays(1);
            }

            List<CashUpSR> CUsEnd = new List<CashUpSR>();
            using (MelvinixDataContext ctx = new MelvinixDataContext())
            {
                // Reading the range again returns the stored rows together with any inserted in
                // the loop.
                CUsEnd = ctx.CashUpSRs.Where(x => x.CUDate >= DateFrom && x.CUDate <= DateTo && x.BranchId == BranchID).ToList();
            }

            return CUsEnd;
         }
        }
       
    }
}
