// Tests of clsBranchCashUps.GetBranchCashUps: the central cash-ups (this installation's
// Melvinix database) filled from a branch's takings in its own database, found through the group
// database.
using System;
using System.Linq;
using MelvinixDataLib;
using PribeNia;
using Xunit;

/// <summary>
/// GetBranchCashUps is checked against three fresh databases. The group database lists branch 5,
/// the takings of branch 5 sit in BranchB, and the results are stored in CashUpSR of Melvinix. Each
/// test seeds takings with Take, calls the method for a date range and branch 5, then reads both
/// the returned records and the stored rows. Stored days come back as they are. Days that have
/// takings but no stored record get a new summary.
/// </summary>
public class CashUpsTests
{
    static void MakeDatabases()
    {
        TestDb.Create("TelvoZo", "group");
        TestDb.Create("Melvinix", "branch");
        TestDb.Create("BranchB", "branch");
        TestDb.Exec("TelvoZo", "INSERT INTO BranchConnections (ID, BranchCode, BranchName, ConnectionString, ConnectionStringLocal, DNSUrl) VALUES (5, 'BRB', 'Bravo', @p0, @p0, '')", TestDb.Conn("BranchB"));
    }

    /// <summary>
    /// DateTime.Parse keeps the time of day, so a late taking such as 23:30 still tests that it
    /// lands on its own calendar day.
    /// </summary>
    static void Take(string when, string type, string tender, double amount)
    {
        TestDb.Exec("BranchB", "INSERT INTO Takings (TakingDate, TakingType, Tender, Amount) VALUES (@p0, @p1, @p2, @p3)", DateTime.Parse(when), type, tender, amount);
    }

    [Fact]
    public void GetBranchCashUps_AddsOneRecordPerDayWithTakings()
    {
        MakeDatabases();
        // A completed record is stored for branch 5 on 3/4, a day with no takings; it is returned
        // unchanged (Completed, Cash 70).
        TestDb.Exec("Melvinix", "INSERT INTO CashUpSR (BranchId, CUDate, Completed, Cash, TotalA, TotalB) VALUES (5, @p0, 1, 70, 70, 70)", new DateTime(2024, 3, 4));
        // A row for branch 6 on 3/6 is never returned for branch 5, yet it counts in the table
        // total checked at the end.
        TestDb.Exec("Melvinix", "INSERT INTO CashUpSR (BranchId, CUDate, Cash, TotalA, TotalB) VALUES (6, @p0, 1, 1, 1)", new DateTime(2024, 3, 6));
        Take("2024-03-05 09:00", "CashSale", "Cash", 100);
        Take("2024-03-05 12:30", "CashSale", "CreditCard", 80);
        Take("2024-03-05 16:00", "AccPayment", "BankTransfer", 40);
        Take("2024-03-06 10:00", "Refund", "Cash", 20);           // a day whose total is below zero
        Take("2024-03-07 10:00", "CashSale", "Cash", 200);
        Take("2024-03-07 11:00", "Refund", "Cash", 50);
        Take("2024-03-07 15:00", "PaymentReversal", "CreditCard", 10);
        Take("2024-03-09 08:00", "AccPayment", "Cash", 30);
        Take("2024-03-09 23:30", "GiftcardSale", "CreditCard", 25);

        DateTime from = new DateTime(2024, 3, 4), to = new DateTime(2024, 3, 10);
        var cus = clsBranchCashUps.GetBranchCashUps(from, to, 5).OrderBy(x => x.CUDate).ToList();

        // Day 6 (only a 20 refund) and day 8 (no takings) get no record, and day 4 is the stored
        // one.
        Assert.Equal(new[] { 4, 5, 7, 9 }, cus.Select(x => x.CUDate.Day));
        Assert.True(cus.All(x => x.BranchId == 5 && x.CUDate.TimeOfDay == TimeSpan.Zero));
        Assert.True(cus[0].Completed);
        Assert.Equal(70, cus[0].Cash);
        CashUpSR d5 = cus[1], d7 = cus[2], d9 = cus[3];
        // Day 5 worked: Cash 100, Card 80, BankEFT 40; AccPayments 40 from the account payment;
        // Sales 180 from the two cash sales; TotalA = 100 + 80 + 40 = 220, equal to TotalB, so
        // Variance is 0.
        Assert.Equal(new double[] { 100, 80, 40, 40, 180, 0, 220, 220, 0 }, new[] { d5.Cash, d5.Card, d5.BankEFT, d5.AccPayments, d5.Sales, d5.RefundAndCredit, d5.TotalA, d5.TotalB, d5.Variance });
        // Day 7 worked: Cash 200 − 50 = 150, Card −10 from the payment reversal, RefundAndCredit
        // −50 − 10 = −60, TotalA 150 − 10 = 140.
        Assert.Equal(new double[] { 150, -10, 0, 0, 200, -60, 140, 140 }, new[] { d7.Cash, d7.Card, d7.BankEFT, d7.AccPayments, d7.Sales, d7.RefundAndCredit, d7.TotalA, d7.TotalB });
        // Day 9: the gift-card sale adds 25 to Card and to both voucher totals but nothing to
        // Sales, so Sales is 0 and TotalA is 30 + 25 = 55.
        Assert.Equal(new double[] { 30, 25, 30, 0, 25, 25, 55 }, new[] { d9.Cash, d9.Card, d9.AccPayments, d9.Sales, d9.VouchersA, d9.VouchersB, d9.TotalA });
        Assert.False(d9.Completed);
        Assert.Equal("", d9.Notes);

        // A second call finds every day filled and adds nothing.
        Assert.Equal(4, clsBranchCashUps.GetBranchCashUps(from, to, 5).Count);
        // Five rows in all: the stored day of branch 5, its three new days and the branch 6 row.
        Assert.Equal(5L, Convert.ToInt64(TestDb.Scalar("Melvinix", "SELECT COUNT(*) FROM CashUpSR")));
    }

    [Fact]
    public void GetBranchCashUps_FillsTheLastDaysOfTheRange()
    {
        MakeDatabases();
        // Stored placeholders for days 4 to 6 of branch 5.
        for (int d = 4; d <= 6; d++)
            TestDb.Exec("Melvinix", "INSERT INTO CashUpSR (BranchId, CUDate, Cash, TotalA, TotalB) VALUES (5, @p0, 1, 1, 1)", new DateTime(2024, 3, d));
        Take("2024-03-07 09:00", "CashSale", "Cash", 10);
        Take("2024-03-08 09:00", "CashSale", "Cash", 20);
        // The 3/15 taking lies only in the second range, whose other days have no takings.
        Take("2024-03-15 09:00", "CashSale", "Cash", 30);
        // Five days with the first three stored, then five days with none stored.
        Assert.Equal(new[] { 4, 5, 6, 7, 8 }, clsBranchCashUps.GetBranchCashUps(new DateTime(2024, 3, 4), new DateTime(2024, 3, 8), 5).Select(x => x.CUDate.Day).OrderBy(x => x));
        Assert.Equal(new[] { 15 }, clsBranchCashUps.GetBranchCashUps(new DateTime(2024, 3, 11), new DateTime(2024, 3, 15), 5).Select(x => x.CUDate.Day));
    }

    [Fact]
    public void GetBranchCashUps_StoresNoSecondRecordForADay()
    {
        MakeDatabases();
        // The stored row's CUDate is midnight of 3/5.
        TestDb.Exec("Melvinix", "INSERT INTO CashUpSR (BranchId, CUDate, Cash, TotalA, TotalB) VALUES (5, @p0, 9, 9, 9)", new DateTime(2024, 3, 5));
        Take("2024-03-05 09:00", "CashSale", "Cash", 100);
        // The range starts after the stored record's time, so the day is summarised again.
        Assert.Empty(clsBranchCashUps.GetBranchCashUps(new DateTime(2024, 3, 5, 6, 0, 0), new DateTime(2024, 3, 7), 5));
        // A sum of 9 shows the stored row untouched and no second row for 3/5.
        Assert.Equal(9.0, TestDb.Scalar("Melvinix", "SELECT SUM(Cash) FROM CashUpSR"));
    }

    [Fact]
    public void GetBranchCashUps_UnknownBranchRaises()
    {
        MakeDatabases();
        // Branch 99 is not in the group database, and the exception message names the id.
        var ex = Assert.Throws<InvalidOperationException>(() => clsBranchCashUps.GetBranchCashUps(new DateTime(2024, 3, 4), new DateTime(2024, 3, 10), 99));
        Assert.Contains("99", ex.Message);
        // Nothing reaches CashUpSR before the failure.
        Assert.Equal(0L, Convert.ToInt64(TestDb.Scalar("Melvinix", "SELECT COUNT(*) FROM CashUpSR")));
    }
}
