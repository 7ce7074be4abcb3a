// The program's data contexts and SqlCommands through the SQL Server stand-in and MariaDB (issues 3, 4).
using System;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Linq;
using MelvinixDataLib;
using PribeNia;
using Xunit;

public class DataLayerTests
{
    [Fact]
    public void GroupQueryAndBranchInsertReadBack()
    {
        TestDb.Create("GroupD", "group");
        TestDb.Exec("GroupD", "INSERT INTO BranchConnections (BranchCode, BranchName, AllowSuggestedOrders) VALUES ('B2','Zeta',1), ('B1','Alpha',1), ('B3','Mid',0)");
        using (InterBranchDataContext ib = new InterBranchDataContext(TestDb.Conn("GroupD")))
            Assert.Equal(new[] { "Alpha", "Zeta" }, ib.BranchConnections.Where(b => b.AllowSuggestedOrders == true).OrderBy(b => b.BranchName).Select(b => b.BranchName).ToArray());

        TestDb.Create("BranchD", "branch");
        OrderLine line = new OrderLine { OrderNumber = "PO1", PartNumber = "P1", Quantity = 3, Price = 2.5, Total = 7.5, IsAlias = true, Warehouse = "MAIN" };
        using (BranchTablesDataContext dc = new BranchTablesDataContext(TestDb.Conn("BranchD")))
        {
            dc.OrderLines.InsertOnSubmit(line);
            dc.SubmitChanges();
        }
        Assert.True(line.ID > 0);
        using (BranchTablesDataContext dc = new BranchTablesDataContext(TestDb.Conn("BranchD")))
        {
            OrderLine back = dc.OrderLines.Single(x => x.ID == line.ID);
            Assert.Equal(7.5, back.Total);
            Assert.True(back.IsAlias);
            Assert.Equal("MAIN", back.Warehouse);
        }
    }

    [Fact]
    public void CheckDatabaseExistsTellsAnExistingDatabaseFromAMissingOne()
    {
        string conn = TestDb.Create("BranchX", "branch");
        Assert.True(clsBranches.CheckDatabaseExists(conn, clsBranches.GetDBNameFromConnectionString(conn)));
        Assert.False(clsBranches.CheckDatabaseExists(conn, "NoSuchDatabase"));
    }

    [Fact]
    public void SubmitChangesUpdatesTheRowAndRefusesAStaleOne()
    {
        string conn = TestDb.Create("BranchU", "branch");
        TestDb.Exec("BranchU", "INSERT INTO Inventory (PartNumber, Description, UnitPrice, SpecialPriceFromDate, SpecialPriceToDate) VALUES ('P1', 'Rifle', 10, '2024-01-01', '2024-01-31')");
        using (MelvinixDataContext a = new MelvinixDataContext(conn))
        using (MelvinixDataContext b = new MelvinixDataContext(conn))
        {
            Inventory first = a.Inventories.Single(x => x.PartNumber == "P1");
            Inventory stale = b.Inventories.Single(x => x.PartNumber == "P1");
            first.UnitPrice = 12.5;
            a.SubmitChanges();
            Assert.Equal(12.5, TestDb.Scalar("BranchU", "SELECT UnitPrice FROM Inventory WHERE PartNumber = 'P1'"));

            stale.Description = "Stale";
            Assert.Throws<ChangeConflictException>(() => b.SubmitChanges());
        }
        Assert.Equal("Rifle", TestDb.Scalar("BranchU", "SELECT Description FROM Inventory WHERE PartNumber = 'P1'"));
    }

    [Fact]
    public void ExecuteCommandBindsItsValuesAndGetDateAndReportsErrors()
    {
        string conn = TestDb.Create("BranchE", "branch");
        TestDb.Exec("BranchE", "INSERT INTO Inventory (PartNumber, OnOrderQty, LastActionDate, SpecialPriceFromDate, SpecialPriceToDate) VALUES ('P1', 2, '2000-01-01', '2024-01-01', '2024-01-31'), ('P2', 2, '2000-01-01', '2024-01-01', '2024-01-31')");
        using (BranchTablesDataContext dc = new BranchTablesDataContext(conn))
        {
            Assert.Equal(1, dc.ExecuteCommand("UPDATE Inventory set OnOrderQty = OnOrderQty + {0}, LastActionDate = GETDATE() WHERE PartNumber = {1}", 3.0, "P1"));
            SqlException error = Assert.Throws<SqlException>(() => dc.ExecuteCommand("UPDATE Inventory SET NoSuchColumn = {0}", 1));
            Assert.Contains("NoSuchColumn", error.Message);
        }
        Assert.Equal(5.0, TestDb.Scalar("BranchE", "SELECT OnOrderQty FROM Inventory WHERE PartNumber = 'P1'"));
        Assert.Equal(DateTime.Today, ((DateTime)TestDb.Scalar("BranchE", "SELECT LastActionDate FROM Inventory WHERE PartNumber = 'P1'")).Date);
        Assert.Equal(2.0, TestDb.Scalar("BranchE", "SELECT OnOrderQty FROM Inventory WHERE PartNumber = 'P2'"));
    }
}
