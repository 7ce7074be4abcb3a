/*
 * Builds a branch's daily cash-up records for a date range. It first reads the records already
 * stored in the default database, then fills in the days after the latest stored one, using
 * summaries computed from the branch's own connection string. A generated day is inserted only if
 * no record exists yet for that branch and calendar date. The stored records for the range are
 * then re-read, so the returned list includes the new inserts.
 */
using MelvinixDataLib;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PribeNia
{
    public static class clsBranchCashUps
    {
        public static List<CashUpSR> GetBranchCashUps(DateTime DateFrom, DateTime DateTo, int BranchID)
        {
            List<CashUpSR> cashUps = new List<CashUpSR>();
            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                // This first read serves only to find the latest stored cash-up date. The result
                // is not returned.
                cashUps = (from x in dc.CashUpSRs
                           where x.CUDate >= DateFrom && x.CUDate <= DateTo && x.BranchId == BranchID
                           select x).ToList();
            }

            string BranchConnStr = clsBranches.GetConnectionString(BranchID);
            // A null or empty connection string aborts with an exception after the first read,
            // before anything is generated.
            if (string.IsNullOrEmpty(BranchConnStr))
            {
                throw new InvalidOperationException(string.Format("Connection string for Branch ID {0} is missing!", BranchID));
            }

            // Whole days only: 1 Jan 00:00 to 5 Jan 23:59 gives 4, plus one for the first day, so a
            // range of N calendar days allows N passes; the loop stops once the day passes DateTo.
            TimeSpan ts = DateTo - DateFrom;
            int days = ts.Days;
            int missingDays = days + 1;
            DateTime DateToStart;
            // Filling starts the day after the latest stored date, so gaps earlier in the range
            // are never filled. With nothing stored, it starts at DateFrom, keeping DateFrom's
            // time of day.
            if (cashUps.Count > 0)
            {
                DateTime maxDate = cashUps.Max(x => x.CUDate);
                maxDate = maxDate.Date;
                DateToStart = maxDate.AddDays(1);
            }
            else
            {
                DateToStart = DateFrom;
            }
            using (MelvinixDataContext brdc = new MelvinixDataContext(BranchConnStr))
            {
                for (int i = 0; i < missingDays; ++i)
                {
                    if (DateToStart <= DateTo)
                    {
                        // Each pass covers one day less a minute: a start of 3 Jan 00:00 gives a
                        // window up to 3 Jan 23:59.
                        DateTime DateToEnd = DateToStart.AddDays(1);
                        DateToEnd = DateToEnd.AddMinutes(-1);
                        FinancialDLLinq.CashUpSummary cs = new FinancialDLLinq.CashUpSummary();
                        cs = MelvinixDataLib.FinancialDLLinq.GetCashUpSummaryByDateExternal(DateToStart, DateToEnd, BranchConnStr);
                        // Days whose summary total is zero or negative produce no record.
                        if (cs.TotalTotals > 0)
                        {
                            CashUpSR res = new CashUpSR();
                            res.AccPayments = cs.AccPaymentsTotal;
                            res.BankEFT = cs.TotalBankTransfer;
                            res.BranchId = BranchID;
                            res.Card = cs.TotalCreditCard;
                            res.Cash = cs.TotalCash;
                            res.Completed = false;
                            res.CUDate = DateToStart;
                            res.ErrorNotes = "";
                            res.Expenses = 0;
                            res.FinPayments = cs.PFPaymentsTotal;
                            res.LoyaltyPaymentsA = cs.LoyaltyPaymentTotal;
                            // The A and B fields receive identical values, so the Variance
                            // computed below is always zero.
                            res.LoyaltyPaymentsB = cs.LoyaltyPaymentTotal;
                            res.Notes = "";
                            // Refunds and payment reversals are added together and stored as a
                            // negative amount.
                            res.RefundAndCredit = (cs.RefundsTotal + cs.PaymentReversalTotal) * -1;
                            res.Sales = cs.CashSalesTotal;
                            res.TotalA = cs.TotalTotals;
                            res.TotalB = cs.TotalTotals;
                            res.Variance = res.TotalA - res.TotalB;
                            res.VouchersA = cs.GiftcardSalesTotal;
                            res.VouchersB = cs.GiftcardSalesTotal;
                            using (MelvinixDataContext dc = new MelvinixDataContext())
                            {
                                // Only the calendar date is compared, so any existing record on
                                // that day blocks the insert, whatever its time.
                                if (!(dc.CashUpSRs.Any(x => x.CUDate.Date == DateToStart.Date && x.BranchId == BranchID)))
                                {
                                    dc.CashUpSRs.InsertOnSubmit(res);
                                    dc.SubmitChanges();
                                }
                            }
                        }
                    }
                    else
                    {
                        // Once the day passes DateTo, no later pass can qualify, so the loop ends.
                        break;
                    }

                    DateToStart = DateToStart.AddDays(1);
                }
            }
            List<CashUpSR> CUs = new List<CashUpSR>();
            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                // Re-reading the range returns the records inserted above together with the
                // earlier ones.
                CUs = (from x in dc.CashUpSRs
                           where x.CUDate >= DateFrom && x.CUDate <= DateTo && x.BranchId == BranchID
                           select x).ToList();
            }
            return CUs;
        }
    }
}
