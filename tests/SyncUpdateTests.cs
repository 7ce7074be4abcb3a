// Tests of Sync's update methods: each pushes master-data changes onto a branch database
// through the SQL Server stand-in and changes only the rows it names.
using System;
using System.Data.SqlClient;
using PribeNia;
using Xunit;

public class SyncUpdateTests
{
    /// <summary>A branch database with item A1 (alias A1-RED) and item B2.</summary>
    static string Branch()
    {
        string conn = TestDb.Create("BranchB", "branch");
        foreach (string p in new[] { "A1", "B2" })
            TestDb.Exec("BranchB", "INSERT INTO Inventory (PartNumber, Description, StandardCost, LastReceivedCost, UnitPrice, Clearance, SpecialPrice, SpecialPriceFromDate, SpecialPriceToDate, InventoryGroup, InventoryType, InventoryCategory) VALUES (@p0, 'Old', 10, 10, 20, 0, 0, @p1, @p1, 'G', 'T', 'B')", p, new DateTime(2020, 1, 1));
        TestDb.Exec("BranchB", "INSERT INTO InventoryAlias (Itemcode, Alias, AliasBarcode, AltCost, AltSelling, LastReceivedDate, LastSellingDate) VALUES ('A1', 'A1-RED', '111', 5, 9, @p0, @p0)", new DateTime(2020, 1, 1));
        return conn;
    }

    static object B(string sql, params object[] args) { return TestDb.Scalar("BranchB", sql, args); }

    [Fact]
    public void UpdatesChangeOnlyTheMatchingRows()
    {
        string conn = Branch();
        DateTime from = new DateTime(2024, 3, 1), to = new DateTime(2024, 3, 31);
        Sync.UpdateInvCostSelling(conn, "A1", 12.5, 30, true, 25, from, to);
        Sync.UpdateInvAliasCostSelling(conn, "A1", "A1-RED", 6, 11);
        Sync.UpdateInvAliasBarcode(conn, "A1", "A1-RED", "999");
        Sync.UpdateInvDescription(conn, "A1", "New");
        Sync.UpdateInvGTB(conn, "A1", "G", "T", "B");
        // A part number no row has: nothing changes, nothing is raised.
        Sync.UpdateInvCostSelling(conn, "ZZ", 1, 1, false, 1, from, to);
        Sync.UpdateInvAliasCostSelling(conn, "ZZ", "A1-RED", 1, 1);
        Sync.UpdateInvAliasBarcode(conn, "ZZ", "A1-RED", "1");
        Sync.UpdateInvDescription(conn, "ZZ", "x");

        Assert.Equal("12.5|12.5|30|1|25|2024-03-01|2024-03-31|New", B("SELECT CONCAT_WS('|', StandardCost, LastReceivedCost, UnitPrice, Clearance, SpecialPrice, DATE(SpecialPriceFromDate), DATE(SpecialPriceToDate), Description) FROM Inventory WHERE PartNumber = 'A1'"));
        Assert.Equal("10|10|20|0|0|2020-01-01|Old", B("SELECT CONCAT_WS('|', StandardCost, LastReceivedCost, UnitPrice, Clearance, SpecialPrice, DATE(SpecialPriceFromDate), Description) FROM Inventory WHERE PartNumber = 'B2'"));
        Assert.Equal("6|11|999", B("SELECT CONCAT_WS('|', AltCost, AltSelling, AliasBarcode) FROM InventoryAlias WHERE Alias = 'A1-RED'"));
        Assert.Equal(2L, Convert.ToInt64(B("SELECT COUNT(*) FROM Inventory")));
        // All three codes were missing: UpdateInvGTB added one of each kind.
        Assert.Equal(3L, Convert.ToInt64(B("SELECT COUNT(*) FROM Code")));

        // An update that cannot be made (here: no such database) reaches the caller.
        string lost = TestDb.Conn("NoSuchBranch");
        Assert.Throws<SqlException>(() => Sync.UpdateInvCostSelling(lost, "A1", 1, 1, false, 1, from, to));
        Assert.Throws<SqlException>(() => Sync.UpdateInvAliasCostSelling(lost, "A1", "A1-RED", 1, 1));
        Assert.Throws<SqlException>(() => Sync.UpdateInvAliasBarcode(lost, "A1", "A1-RED", "1"));
        Assert.Throws<SqlException>(() => Sync.UpdateInvDescription(lost, "A1", "x"));
    }

    [Fact]
    public void UpdateInvGTBAddsOnlyMissingCodesOfEachKind()
    {
        string conn = Branch();
        TestDb.Exec("BranchB", "INSERT INTO Code (CodeType, Code, Active, CodeText) VALUES ('InventoryGroup', 'RIFLES', 0, 'Old'), ('InventoryCategory', 'BOLT', 1, 'Old')");
        // " rifles " matches RIFLES without case or outer spaces; BOLT is a code of another kind.
        Sync.UpdateInvGTB(conn, "A1", " rifles ", "Bolt", "Acme");
        Sync.UpdateInvGTB(conn, "B2", " rifles ", "Bolt", "acme ");

        Assert.Equal("RIFLES|0|Old", B("SELECT CONCAT_WS('|', Code, Active, CodeText) FROM Code WHERE CodeType = 'InventoryGroup'"));
        Assert.Equal(4L, Convert.ToInt64(B("SELECT COUNT(*) FROM Code")));
        Assert.Equal("Bolt|1|HUNTING||||0||0", B("SELECT CONCAT_WS('|', Code, Active, CodeText, CodeNo1, CodeNo2, CodeNo3, CoreListTarget, LinkGroup, WebLinkID) FROM Code WHERE CodeType = 'InventoryType'"));
        Assert.Equal(DateTime.Now.ToShortDateString(), B("SELECT ModDate FROM Code WHERE CodeType = 'InventoryCategory' AND Code = 'Acme'"));
        // The item gets the values as passed, untrimmed.
        Assert.Equal(" rifles |Bolt|Acme", B("SELECT CONCAT_WS('|', InventoryGroup, InventoryType, InventoryCategory) FROM Inventory WHERE PartNumber = 'A1'"));
        Assert.Equal(" rifles |Bolt|acme ", B("SELECT CONCAT_WS('|', InventoryGroup, InventoryType, InventoryCategory) FROM Inventory WHERE PartNumber = 'B2'"));

        // No brand stops the item update and the error reaches the caller; the codes added before
        // it stay.
        Assert.Throws<NullReferenceException>(() => Sync.UpdateInvGTB(conn, "A1", "Pistols", "Revolver", null));
        Assert.Equal(" rifles |Bolt|Acme", B("SELECT CONCAT_WS('|', InventoryGroup, InventoryType, InventoryCategory) FROM Inventory WHERE PartNumber = 'A1'"));
        Assert.Equal(6L, Convert.ToInt64(B("SELECT COUNT(*) FROM Code")));
    }
}
