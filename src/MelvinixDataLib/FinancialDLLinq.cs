/*
 * Cash-up figures from a branch's own database. GetCashUpSummaryByDateExternal reads the rows of
 * dbo.Takings (db/branch.sql) in a time window and totals them by what the money was for and by how
 * it was paid.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;

namespace MelvinixDataLib
{
    public static class FinancialDLLinq
    {
        /// <summary>
        /// One amount taken in or paid out at the till. TakingType is what it was for: CashSale,
        /// AccPayment, PFPayment, LoyaltyPayment, GiftcardSale, Refund or PaymentReversal. Tender
        /// is how it was paid: Cash, CreditCard or BankTransfer. Amount is entered as a positive
        /// figure; Refund and PaymentReversal rows are money paid out.
        /// </summary>
        [Table(Name = "dbo.Takings")]
        public class Taking
        {
            [Column(IsPrimaryKey = true, IsDbGenerated = true)]
            public int ID { get; set; }
            [Column]
            public DateTime TakingDate { get; set; }
            [Column]
            public string TakingType { get; set; }
            [Column]
            public string Tender { get; set; }
            [Column]
            public double Amount { get; set; }
        }

        /// <summary>
        /// Totals for one window. Each TakingType has its own total, always positive; the tender
        /// totals and TotalTotals are net, with refunds and reversals subtracted.
        /// </summary>
        public class CashUpSummary
        {
            public double TotalTotals { get; set; }
            public double TotalCash { get; set; }
            public double TotalCreditCard { get; set; }
            public double TotalBankTransfer { get; set; }
            public double CashSalesTotal { get; set; }
            public double AccPaymentsTotal { get; set; }
            public double PFPaymentsTotal { get; set; }
            public double LoyaltyPaymentTotal { get; set; }
            public double GiftcardSalesTotal { get; set; }
            public double RefundsTotal { get; set; }
            public double PaymentReversalTotal { get; set; }
        }

        /// <summary>
        /// Sums the takings dated from DateFrom to DateTo, both ends inclusive, in the database of
        /// ConnectionString. A window without takings gives a summary of zeros, never null.
        /// </summary>
        public static CashUpSummary GetCashUpSummaryByDateExternal(DateTime DateFrom, DateTime DateTo, string ConnectionString)
        {
            CashUpSummary cs = new CashUpSummary();
            List<Taking> takings = new List<Taking>();

            using (DataContext ctx = new DataContext(ConnectionString))
            {
                takings = ctx.GetTable<Taking>().Where(x => x.TakingDate >= DateFrom && x.TakingDate <= DateTo).ToList();
            }

            foreach (Taking t in takings)
            {
                // Money paid out counts against its tender and against the overall total.
                bool paidOut = t.TakingType == "Refund" || t.TakingType == "PaymentReversal";
                double net = paidOut ? -t.Amount : t.Amount;

                switch (t.TakingType)
                {
                    case "CashSale": cs.CashSalesTotal += t.Amount; break;
                    case "AccPayment": cs.AccPaymentsTotal += t.Amount; break;
                    case "PFPayment": cs.PFPaymentsTotal += t.Amount; break;
                    case "LoyaltyPayment": cs.LoyaltyPaymentTotal += t.Amount; break;
                    case "GiftcardSale": cs.GiftcardSalesTotal += t.Amount; break;
                    case "Refund": cs.RefundsTotal += t.Amount; break;
                    case "PaymentReversal": cs.PaymentReversalTotal += t.Amount; break;
                }

                switch (t.Tender)
                {
                    case "Cash": cs.TotalCash += net; break;
                    case "CreditCard": cs.TotalCreditCard += net; break;
                    case "BankTransfer": cs.TotalBankTransfer += net; break;
                }

                cs.TotalTotals += net;
            }

            return cs;
        }
    }
}
