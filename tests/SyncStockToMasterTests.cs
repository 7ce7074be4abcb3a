// Tests of the screen frmSyncStockToMaster: started as src/Program.cs does, it copies a
// GRV's items from this branch (Melvinix) to the master branch named in the group database.
// The first test also drives one button and one message box through the DevExpress stand-in.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PribeNia;
using Xunit;

/// <summary>
/// Both tests build fresh group and branch databases, open the screen on GRV100, and check the
/// master database through M() after each Sync click.
/// </summary>
public class SyncStockToMasterTests
{
    /// <summary>The group database listing this branch and the master, and both branch databases.</summary>
    static void Databases()
    {
        TestDb.Create("TelvoZo", "group");
        TestDb.Create("Melvinix", "branch");
        TestDb.Create("MasterB", "branch");
        string sql = "INSERT INTO BranchConnections (BranchCode, BranchName, IsMaster, ConnectionString, ConnectionStringLocal, DNSUrl) VALUES (@p0, @p1, @p2, @p3, @p3, '')";
        TestDb.Exec("TelvoZo", sql, "MEL", "Melvinix Branch", false, TestDb.Conn("Melvinix"));
        // Only the row with IsMaster true is the master, and the test expects the screen to show
        // its name. Both connection strings point at the same database.
        TestDb.Exec("TelvoZo", sql, "MAS", "Master Branch", true, TestDb.Conn("MasterB"));
    }

    /// <summary>
    /// Every item starts with OnHandQty 7. The more and values arguments add extra columns and
    /// their values to the insert, each string starting with a comma.
    /// </summary>
    static void Item(string db, string part, double cost, double selling, bool lotSize, string more = "", string values = "")
    {
        TestDb.Exec(db, "INSERT INTO Inventory (PartNumber, Description, StandardCost, LastReceivedCost, UnitPrice, LotSize, OnHandQty, SpecialPriceFromDate, SpecialPriceToDate" + more + ") VALUES (@p0, @p0, @p1, @p1, @p2, @p3, 7, @p4, @p4" + values + ")",
            part, cost, selling, lotSize, new DateTime(2024, 1, 1));
    }

    static void Alias(string db, string part, string alias, double cost)
    {
        // AltSelling is always twice the cost, for example 6 gives 12. That makes copied alias
        // prices easy to check.
        TestDb.Exec(db, "INSERT INTO InventoryAlias (Itemcode, Alias, AltCost, AltSelling, OnHandQty, LastReceivedDate, LastSellingDate) VALUES (@p0, @p1, @p2, @p2 * 2, 7, @p3, @p3)", part, alias, cost, new DateTime(2024, 1, 1));
        TestDb.Exec(db, "INSERT INTO InventoryAliasWarehouse (Alias, WareHouse, OnHandQty) VALUES (@p0, 'WH1', 7)", alias);
    }

    /// <summary>
    /// All lines go on the single GRV100 on Melvinix, in the order given, and the screen's grid
    /// shows them in that order.
    /// </summary>
    static void Grv(params string[] parts)
    {
        TestDb.Exec("Melvinix", "INSERT INTO GRVHeader (GRVNumber) VALUES ('GRV100')");
        foreach (string p in parts) TestDb.Exec("Melvinix", "INSERT INTO GRVLine (GRVNumber, PartNumber, Description) VALUES ('GRV100', @p0, @p0)", p);
    }

    static object M(string sql) { return TestDb.Scalar("MasterB", sql); }

    /// <summary>
    /// Searches child controls too and takes the first control with that name.
    /// </summary>
    static T Find<T>(Form form, string name) where T : Control { return (T)form.Controls.Find(name, true)[0]; }

    /// <summary>Opens the screen as the start does and lets its Load run.</summary>
    static frmSyncStockToMaster Open()
    {
        frmSyncStockToMaster form = new frmSyncStockToMaster();
        // GRVNumber is set before Show, so the Load handler already has it.
        form.GRVNumber = "GRV100";
        form.Show();
        Ui.Pump();
        return form;
    }

    /// <summary>Clicks Sync to Master and waits for the run to end.</summary>
    static void Sync(frmSyncStockToMaster form)
    {
        Label done = Find<Label>(form, "lblMessage");
        // The label is cleared first, so the wait below cannot be satisfied by the text a previous
        // run left behind.
        done.Text = "";
        Find<Button>(form, "btnSyncToMaster").PerformClick();
        Ui.PumpUntil(() => done.Text == "Completed Synchronizing Database");
        Ui.Pump();
    }

    /// <summary>
    /// The counts come in this order: items, warehouse rows, aliases, alias warehouse rows,
    /// colours, sizes.
    /// </summary>
    const string Counts = "SELECT CONCAT_WS('|', (SELECT COUNT(*) FROM Inventory), (SELECT COUNT(*) FROM InventoryWarehouse), (SELECT COUNT(*) FROM InventoryAlias), (SELECT COUNT(*) FROM InventoryAliasWarehouse), (SELECT COUNT(*) FROM InventoryColour), (SELECT COUNT(*) FROM InventorySize))";

    [Fact]
    public void SyncToMasterCopiesTheGrvItems()
    {
        Databases();
        Item("Melvinix", "NEW1", 15, 40, true, ", Clearance, SpecialPrice, LabourItem, LabourTime", ", 0, 0, 1, 45");
        TestDb.Exec("Melvinix", "INSERT INTO InventoryWarehouse (PartNumber, WareHouse, OnHandQty, LastReceivedCost) VALUES ('NEW1', 'WH1', 7, 15)");
        Alias("Melvinix", "NEW1", "NEW1-RED-L", 15);
        TestDb.Exec("Melvinix", "INSERT INTO InventoryColour VALUES ('NEW1', 'RED', 'Red'); INSERT INTO InventorySize VALUES ('NEW1', 'L', 'Large')");
        Item("Melvinix", "OLD1", 12, 30, false, ", Clearance, SpecialPrice", ", 0, 0");
        Item("MasterB", "OLD1", 10, 20, false);
        // GONE has no inventory row on this branch: nothing to copy, and the run goes on past it.
        Grv("NEW1", "GONE", "OLD1");
        BoxAnswers boxes = new BoxAnswers();
        try
        {
            frmSyncStockToMaster form = Open();
            Assert.Equal("GRV100", Find<TextBox>(form, "textEdit1").Text);
            Assert.Equal("Master Branch", Find<TextBox>(form, "txtMasterBranch").Text);
            Assert.Equal(new[] { "NEW1", "GONE", "OLD1" }, Ui.Rows(Find<DataGridView>(form, "gridControl1")).Select(r => r["PartNumber"]));

            boxes.Reply = "No";
            Find<Button>(form, "btnSyncToMaster").PerformClick();
            Ui.Pump();
            // Answering No leaves the master with only its own OLD1 row.
            Assert.Equal("1|0|0|0|0|0", M(Counts));
            Assert.Equal("Continue to synchronise Inventory, Cost and Selling to Master Branch?", boxes.Texts.Last());

            boxes.Reply = "Yes";
            Sync(form);
            // The GRV has three lines, but the counter shows 2 of 2, because GONE has no item row
            // on the branch.
            Assert.Equal("2 of 2", form.lblCount.Text);
            // NEW1 arrives along with one row in each related table.
            Assert.Equal("2|1|1|1|1|1", M(Counts));
            // Cost, selling price and labour time are copied, but the on-hand quantity arrives as
            // 0 instead of 7.
            Assert.Equal("0|15|40|45", M("SELECT CONCAT_WS('|', OnHandQty, StandardCost, UnitPrice, LabourTime) FROM Inventory WHERE PartNumber = 'NEW1'"));
            Assert.Equal("0|0|0", M("SELECT CONCAT_WS('|', w.OnHandQty, a.OnHandQty, aw.OnHandQty) FROM InventoryWarehouse w, InventoryAlias a, InventoryAliasWarehouse aw WHERE w.PartNumber = 'NEW1' AND a.Alias = 'NEW1-RED-L' AND aw.Alias = 'NEW1-RED-L'"));
            Assert.Equal("RED|L", M("SELECT CONCAT_WS('|', (SELECT ColourCode FROM InventoryColour WHERE Itemcode = 'NEW1'), (SELECT Size FROM InventorySize WHERE Itemcode = 'NEW1'))"));
            // The existing OLD1 takes the branch's 12 for both costs and 30 for selling.
            Assert.Equal("12|12|30", M("SELECT CONCAT_WS('|', StandardCost, LastReceivedCost, UnitPrice) FROM Inventory WHERE PartNumber = 'OLD1'"));

            Sync(form);
            // A second run adds no duplicate rows.
            Assert.Equal("2|1|1|1|1|1", M(Counts));
            // There are three confirmations: the one answered No and the two answered Yes.
            Assert.Equal(3, boxes.Captions.Count(c => c == "Confirmation"));
            Assert.DoesNotContain("Item Merge", boxes.Captions);
            // The load's check box names the master's server, not its password.
            Assert.Contains("Branch Server - 127.0.0.1", boxes.Texts);
            // None of the recorded box texts contains the word Password.
            Assert.DoesNotContain(boxes.Texts, t => t.Contains("Password"));
        }
        finally
        {
            boxes.Dispose();
            Ui.CloseAll();
        }
    }

    [Fact]
    public void NewItemsAreCopiedWholeExistingOnesOnlyPricedAndLotSizeBringsAliases()
    {
        Databases();
        const string prices = ", Clearance, SpecialPrice";
        // NEWP: new, not LotSize, with nulls the copy replaces; its alias and colour stay behind.
        Item("Melvinix", "NEWP", 15, 40, false);
        TestDb.Exec("Melvinix", "INSERT INTO InventoryWarehouse (PartNumber, WareHouse, OnHandQty) VALUES ('NEWP', 'WH1', 7), ('EXL', 'WH1', 7)");
        Alias("Melvinix", "NEWP", "NEWP-A", 5);
        TestDb.Exec("Melvinix", "INSERT INTO InventoryColour VALUES ('NEWP', 'RED', 'Red'), ('EXL', 'BLUE', 'Blue'); INSERT INTO InventorySize VALUES ('EXL', 'M', 'Medium')");
        // EXL: on the master, LotSize, with one alias the master has (other cost) and one it lacks.
        Item("Melvinix", "EXL", 12, 30, true, prices, ", 1, 25");
        Alias("Melvinix", "EXL", "EXL-A", 6);
        Alias("Melvinix", "EXL", "EXL-B", 7);
        Item("MasterB", "EXL", 10, 20, true);
        Alias("MasterB", "EXL", "EXL-A", 5);
        TestDb.Exec("MasterB", "INSERT INTO InventorySize VALUES ('EXL', 'M', 'Medium')");
        // EXN: on the master, not LotSize, with an alias the master lacks. ERR: no Clearance.
        Item("Melvinix", "EXN", 12, 30, false, prices, ", 0, 0");
        Alias("Melvinix", "EXN", "EXN-A", 5);
        Item("MasterB", "EXN", 10, 20, false);
        Item("Melvinix", "ERR", 12, 30, false, ", SpecialPrice", ", 0");
        Item("MasterB", "ERR", 10, 20, false);
        Grv("NEWP", "EXL", "EXN", "ERR");
        // The default Reply is Yes, so the single Sync click below goes ahead.
        BoxAnswers boxes = new BoxAnswers();
        try
        {
            frmSyncStockToMaster form = Open();
            Sync(form);

            // Columns left null on the branch arrive with fixed values: Units 1, the FA fields NA,
            // quantities 0, and Wholesale and Web prices 1.
            Assert.Equal("1|NA|NA|NA|0|0|0|1|1", M("SELECT CONCAT_WS('|', Units, FAAction, FAType, FAModel, SpecialPrice, OnHandQty, ReOrderQty, WholesalePrice, WebPrice) FROM Inventory WHERE PartNumber = 'NEWP'"));
            // EXL's warehouse row is not copied, because EXL already exists on the master.
            Assert.Equal("NEWP", M("SELECT GROUP_CONCAT(PartNumber) FROM InventoryWarehouse"));
            Assert.Equal("12|12|30|1|25", M("SELECT CONCAT_WS('|', StandardCost, LastReceivedCost, UnitPrice, Clearance, SpecialPrice) FROM Inventory WHERE PartNumber = 'EXL'"));
            // EXL-A keeps the master's on-hand 7 but takes cost 6 and selling 12. EXL-B is added
            // with 7, 14 and on-hand 0. The aliases of the items that are not LotSize are not
            // copied.
            Assert.Equal("EXL-A 6 12 7,EXL-B 7 14 0", M("SELECT GROUP_CONCAT(CONCAT_WS(' ', Alias, AltCost, AltSelling, OnHandQty) ORDER BY Alias) FROM InventoryAlias"));
            Assert.Equal("EXL-A,EXL-B", M("SELECT GROUP_CONCAT(Alias ORDER BY Alias) FROM InventoryAliasWarehouse"));
            // EXL's colour is added, while its size M, already on the master, is not added a
            // second time. NEWP's RED colour stays on the branch.
            Assert.Equal("EXL BLUE|EXL M", M("SELECT CONCAT_WS('|', (SELECT GROUP_CONCAT(Itemcode, ' ', ColourCode) FROM InventoryColour), (SELECT GROUP_CONCAT(Itemcode, ' ', Size) FROM InventorySize))"));
            Assert.Equal("12|30", M("SELECT CONCAT_WS('|', StandardCost, UnitPrice) FROM Inventory WHERE PartNumber = 'EXN'"));
            // ERR's null Clearance stops the run with a message; ERR keeps its master prices.
            Assert.Equal("10|20", M("SELECT CONCAT_WS('|', StandardCost, UnitPrice) FROM Inventory WHERE PartNumber = 'ERR'"));
            Assert.Contains("Item Merge", boxes.Captions);
            // The count stops at the fourth item, ERR.
            Assert.Equal("3 of 4", form.lblCount.Text);
        }
        finally
        {
            boxes.Dispose();
            Ui.CloseAll();
        }
    }
}
