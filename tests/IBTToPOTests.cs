// Tests of the screen frmIBTToPO: started as src/Program.cs does, it turns transfer IBT7
// of this branch (Melvinix, code MEL) into a purchase order on the receiving branch (BranchR, code
// REC) that the group database (TelvoZo) names.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PribeNia;
using Xunit;

/// <summary>
/// frmIBTToPO is driven as a user would drive it. Databases builds the group, this-branch and
/// receiving-branch databases. Open shows the screen for a transfer and waits for its background
/// check. BoxAnswers records the message boxes the screen raises. The tests read text boxes by name
/// with Find, click the create button, wait for the PO number, then check BranchR's tables through
/// Rb.
/// </summary>
public class IBTToPOTests : IDisposable
{
    /// <summary>
    /// Name of the receiving branch's test database.
    /// </summary>
    const string R = "BranchR";

    /// <summary>
    /// xUnit builds a new instance for each test and disposes it, so no form from one test stays
    /// open into the next.
    /// </summary>
    public void Dispose() { Ui.CloseAll(); }

    /// <summary>
    /// The three databases; transfer IBT7 to customer C1 of two lines: LOT1 (LotSize, alias
    /// LOT1-RED-L with a warehouse row, colour RED, size L) and PLN1, both missing on BranchR.
    /// </summary>
    static void Databases(string customerBranch)
    {
        TestDb.Create("TelvoZo", "group");
        TestDb.Create("Melvinix", "branch");
        TestDb.Create(R, "branch");
        // Each branch uses the same string for ConnectionString and ConnectionStringLocal, with an
        // empty DNSUrl.
        string sql = "INSERT INTO BranchConnections (BranchCode, BranchName, ConnectionString, ConnectionStringLocal, DNSUrl) VALUES (@p0, @p1, @p2, @p2, '')";
        TestDb.Exec("TelvoZo", sql, "MEL", "Melvinix Branch", TestDb.Conn("Melvinix"));
        TestDb.Exec("TelvoZo", sql, "REC", "Receiving Branch", TestDb.Conn(R));
        // INSERT ... SELECT attaches the creditor row to REC's generated ID, making MEL a supplier
        // of REC under creditor CRMEL.
        TestDb.Exec("TelvoZo", "INSERT INTO BranchCreditors (BranchID, LinkedBranchCode, CreditorsNumber, CreditorsName) SELECT ID, 'MEL', 'CRMEL', 'Melvinix Supplies' FROM BranchConnections WHERE BranchCode = 'REC'");

        // MEL is this branch's own code, the one REC's creditor row links to.
        TestDb.Exec("Melvinix", "INSERT INTO Parameters (BranchCode) VALUES ('MEL')");
        // customerBranch sets C1's BranchCode, which leads from the transfer's customer to a
        // receiving branch; an empty code leaves the customer unlinked.
        TestDb.Exec("Melvinix", "INSERT INTO Customer (CustomerNumber, CustomerName, BranchCode) VALUES ('C1', 'Receiving Branch', @p0)", customerBranch);
        TestDb.Exec("Melvinix", "INSERT INTO TransfersIBTHeader (IBTNumber, CustomerNumber, Vatable, Exclusive, VAT, Inclusive) VALUES ('IBT7', 'C1', 1, 70, 10.5, 80.5)");
        // LOT1 is transferred as 2 and PLN1 as 3; only LOT1 is an alias line.
        TestDb.Exec("Melvinix", "INSERT INTO TransfersIBTLine (IBTNumber, PartNumber, Description, Warehouse, OHTransQty, UnitCost, Total, MarkUpTotal, TAX, IsAlias, Colour, Size, AliasItemcode) VALUES "
            + "('IBT7', 'LOT1', 'Jacket', 'WH1', 2, 20, 40, 40, 15, 1, 'RED', 'L', 'LOT1-RED-L'), ('IBT7', 'PLN1', 'Knife', 'WH1', 3, 10, 30, 30, 15, 0, NULL, NULL, NULL)");
        DateTime d = new DateTime(2024, 1, 1);
        // LOT1 has LotSize 1; PLN1 has LotSize 0 and LabourTime 30, which the copy to BranchR must
        // keep.
        TestDb.Exec("Melvinix", "INSERT INTO Inventory (PartNumber, Description, StandardCost, UnitPrice, LotSize, InventoryType, OnHandQty, SpecialPriceFromDate, SpecialPriceToDate, LabourTime) VALUES ('LOT1', 'Jacket', 20, 50, 1, 'CLOTH', 9, @p0, @p0, 0), ('PLN1', 'Knife', 10, 25, 0, 'BLADE', 9, @p0, @p0, 30)", d);
        TestDb.Exec("Melvinix", "INSERT INTO InventoryWarehouse (PartNumber, WareHouse, OnHandQty, LastReceivedCost) VALUES ('LOT1', 'WH1', 9, 20), ('PLN1', 'WH1', 9, 10)");
        TestDb.Exec("Melvinix", "INSERT INTO InventoryAlias (Itemcode, Alias, AliasBarcode, Colour, Size, AltCost, AltSelling, OnHandQty, LastReceivedDate, LastSellingDate) VALUES ('LOT1', 'LOT1-RED-L', '600', 'RED', 'L', 20, 50, 9, @p0, @p0)", d);
        TestDb.Exec("Melvinix", "INSERT INTO InventoryAliasWarehouse (Alias, WareHouse, OnHandQty) VALUES ('LOT1-RED-L', 'WH1', 9)");
        // Colour and size rows for LOT1, inserted without a column list.
        TestDb.Exec("Melvinix", "INSERT INTO InventoryColour VALUES ('LOT1', 'RED', 'Red'); INSERT INTO InventorySize VALUES ('LOT1', 'L', 'Large')");

        // CRMEL in BranchR's Supplier table matches the creditor number. The empty PORDER pool,
        // with prefix PO and start 300, lets the order get a number.
        TestDb.Exec(R, "INSERT INTO Supplier (SupplierNumber, SupplierName, Vatable) VALUES ('CRMEL', 'Melvinix Supplies', 1)");
        TestDb.Exec(R, "INSERT INTO Parameters (BranchCode, OrderNumberPrefix, OrderNumberStart) VALUES ('REC', 'PO', 300)");
        TestDb.Exec(R, "INSERT INTO NumberPool (NUMBERTYPE) VALUES ('PORDER')");
    }

    /// <summary>
    /// Searches child controls at every depth and casts the first match; a missing name throws on
    /// the empty array.
    /// </summary>
    static T Find<T>(Form form, string name) where T : Control { return (T)form.Controls.Find(name, true)[0]; }

    /// <summary>Opens the screen as the start does and lets its Load and background check finish.</summary>
    static frmIBTToPO Open(string ibt)
    {
        // IBTNumber is set before Show, because Show raises Load.
        frmIBTToPO form = new frmIBTToPO();
        form.IBTNumber = ibt;
        form.Show();
        // While the check for an existing order runs, no order can be raised.
        Assert.False(Find<Control>(form, "pgpProcessing").Visible && Find<Button>(form, "btnCreatePurchaseOrder").Enabled);
        // Waits for the progress panel to hide; the extra Pump then handles messages queued as the
        // check ended.
        Ui.PumpUntil(() => !Find<Control>(form, "pgpProcessing").Visible);
        Ui.Pump();
        return form;
    }

    /// <summary>
    /// Scalar query against BranchR.
    /// </summary>
    static object Rb(string sql, params object[] args) { return TestDb.Scalar(R, sql, args); }

    [Fact]
    public void CreatePurchaseOrder_CopiesTheMissingItemsAndRaisesThePO()
    {
        Databases("REC");
        // Disposed at the end of the block, after both openings of the screen.
        using (BoxAnswers boxes = new BoxAnswers())
        {
            frmIBTToPO form = Open("IBT7");
            // Header fields: the transfer number, this branch's name, the receiving branch's name,
            // and REC's creditor number and name for MEL.
            Assert.Equal("IBT7", Find<TextBox>(form, "textEdit1").Text);
            Assert.Equal("Melvinix Branch", Find<TextBox>(form, "txtMasterBranch").Text);
            Assert.Equal("Receiving Branch", Find<TextBox>(form, "textEdit2").Text);
            Assert.Equal("CRMEL", Find<TextBox>(form, "textEdit6").Text);
            Assert.Equal("Melvinix Supplies", Find<TextBox>(form, "textEdit5").Text);
            Button create = Find<Button>(form, "btnCreatePurchaseOrder");
            Assert.True(create.Enabled);

            create.PerformClick();
            TextBox po = Find<TextBox>(form, "txtPONumber");
            // The order is raised in the background; the PO number box filling marks its end.
            Ui.PumpUntil(() => po.Text != "");
            Ui.Pump();
            Assert.Equal(po.Text, Rb("SELECT OrderNumber FROM OrderHeader"));
            // The last box raised is the confirmation before the order.
            Assert.Equal("Continue to create a new Purchase Order on receiving branch?", boxes.Texts.Last());
            // The order goes to creditor CRMEL, and its StockList holds the transfer number.
            Assert.Equal("CRMEL|IBT7", Rb("SELECT CONCAT_WS('|', SupplierNumber, StockList) FROM OrderHeader"));
            // The order quantities are the transfer's OHTransQty values.
            Assert.Equal("LOT1 2,PLN1 3", Rb("SELECT GROUP_CONCAT(CONCAT_WS(' ', PartNumber, Quantity) ORDER BY PartNumber) FROM OrderLine WHERE OrderNumber = @p0", po.Text));
            // Both items are copied with their warehouse rows. LOT1 also gets its alias, the alias
            // warehouse row, its colour and its size.
            Assert.Equal("LOT1,PLN1|LOT1 WH1,PLN1 WH1|LOT1-RED-L|LOT1-RED-L WH1|RED|L",
                Rb("SELECT CONCAT_WS('|', (SELECT GROUP_CONCAT(PartNumber ORDER BY PartNumber) FROM Inventory), (SELECT GROUP_CONCAT(CONCAT_WS(' ', PartNumber, WareHouse) ORDER BY PartNumber) FROM InventoryWarehouse), "
                + "(SELECT GROUP_CONCAT(Alias) FROM InventoryAlias WHERE Itemcode = 'LOT1'), (SELECT GROUP_CONCAT(CONCAT_WS(' ', Alias, WareHouse)) FROM InventoryAliasWarehouse), (SELECT GROUP_CONCAT(ColourCode) FROM InventoryColour WHERE Itemcode = 'LOT1'), (SELECT GROUP_CONCAT(Size) FROM InventorySize WHERE Itemcode = 'LOT1'))"));
            // PLN1's labour time of 30 is copied with the item.
            Assert.Equal(30, Convert.ToInt32(Rb("SELECT LabourTime FROM Inventory WHERE PartNumber = 'PLN1'")));
            // No box text mentions a password.
            Assert.DoesNotContain(boxes.Texts, t => t.Contains("Password"));
            string number = po.Text;
            form.Close();

            // The same transfer again: the order is found and the button is disabled.
            form = Open("IBT7");
            Assert.Equal("Purchase order already created. - " + number, boxes.Texts.Last());
            Assert.False(Find<Button>(form, "btnCreatePurchaseOrder").Enabled);
            // The order found is shown in the PO number box.
            Assert.Equal(number, Find<TextBox>(form, "txtPONumber").Text);
        }
    }

    [Fact]
    public void NotConfiguredForInterBranch_ButtonDisabled()
    {
        // Customer C1 has an empty branch code.
        Databases("");
        using (BoxAnswers boxes = new BoxAnswers())
        {
            frmIBTToPO form = Open("IBT7");
            Assert.Equal("This customer is not configured to be part of the inter-branch processes. Please contact your adminstrator to assist.", boxes.Texts.Last());
            Assert.False(Find<Button>(form, "btnCreatePurchaseOrder").Enabled);
            // The receiving branch name stays blank.
            Assert.Equal("", Find<TextBox>(form, "textEdit2").Text);
            form.Close();

            // A branch code that the group database does not list.
            TestDb.Exec("Melvinix", "UPDATE Customer SET BranchCode = 'XYZ'");
            form = Open("IBT7");
            // The message names the unknown code XYZ, and the creditor number stays blank.
            Assert.Equal("XYZ is not configured to be part of the inter-branch processes. Please contact your adminstrator to assist.", boxes.Texts.Last());
            Assert.Equal("", Find<TextBox>(form, "textEdit6").Text);
            form.Close();

            // The receiving branch has no creditor for this branch.
            TestDb.Exec("Melvinix", "UPDATE Customer SET BranchCode = 'REC'");
            // Removing every creditor row leaves REC with no creditor for MEL.
            TestDb.Exec("TelvoZo", "DELETE FROM BranchCreditors");
            form = Open("IBT7");
            // The message names both codes, and the button stays disabled.
            Assert.Equal("MEL is not configured as a supplier of REC. Please contact your adminstrator to assist.", boxes.Texts.Last());
            Assert.False(Find<Button>(form, "btnCreatePurchaseOrder").Enabled);
        }
        // None of the three cases raised an order.
        Assert.Equal(0L, Convert.ToInt64(Rb("SELECT COUNT(*) FROM OrderHeader")));
    }

    [Fact]
    public void ItemAlreadyOnTheReceivingBranch_KeepsItsRowsAndGetsOnlyItsMissingChildRows()
    {
        Databases("REC");
        DateTime d = new DateTime(2024, 1, 1);
        // BranchR already holds LOT1, with its own description and cost, a WH9 warehouse row and
        // colour RED.
        TestDb.Exec(R, "INSERT INTO Inventory (PartNumber, Description, StandardCost, LotSize, SpecialPriceFromDate, SpecialPriceToDate) VALUES ('LOT1', 'Old jacket', 18, 1, @p0, @p0)", d);
        TestDb.Exec(R, "INSERT INTO InventoryWarehouse (PartNumber, WareHouse) VALUES ('LOT1', 'WH9')");
        TestDb.Exec(R, "INSERT INTO InventoryColour VALUES ('LOT1', 'RED', 'Old red')");
        // PLN1 is missing but an alias row for it is there: the copy only refreshes its cost and selling.
        TestDb.Exec("Melvinix", "UPDATE Inventory SET LotSize = 1 WHERE PartNumber = 'PLN1'");
        TestDb.Exec("Melvinix", "INSERT INTO InventoryAlias (Itemcode, Alias, AltCost, AltSelling, LastReceivedDate, LastSellingDate) VALUES ('PLN1', 'PLN1-X', 11, 27, @p0, @p0)", d);
        // Alias PLN1-X exists on both sides; BranchR's costs 1 and 2 are to be replaced.
        TestDb.Exec(R, "INSERT INTO InventoryAlias (Itemcode, Alias, AltCost, AltSelling, LastReceivedDate, LastSellingDate) VALUES ('PLN1', 'PLN1-X', 1, 2, @p0, @p0)", d);
        // GONE is not in this branch's inventory: there is nothing to copy, but it is ordered.
        TestDb.Exec("Melvinix", "INSERT INTO TransfersIBTLine (IBTNumber, PartNumber, Description, OHTransQty, MarkUpTotal, TAX) VALUES ('IBT7', 'GONE', 'Gone', 1, 5, 15)");
        using (BoxAnswers boxes = new BoxAnswers())
        {
            frmIBTToPO form = Open("IBT7");
            Find<Button>(form, "btnCreatePurchaseOrder").PerformClick();
            TextBox po = Find<TextBox>(form, "txtPONumber");
            Ui.PumpUntil(() => po.Text != "");
            Ui.Pump();
            // Three order lines: LOT1, PLN1 and GONE.
            Assert.Equal(3L, Convert.ToInt64(Rb("SELECT COUNT(*) FROM OrderLine WHERE OrderNumber = @p0", po.Text)));
        }
        // BranchR's LOT1 row keeps its description and its cost of 18.
        Assert.Equal("Old jacket|18", Rb("SELECT CONCAT_WS('|', Description, StandardCost) FROM Inventory WHERE PartNumber = 'LOT1'"));
        // LOT1 keeps only WH9, and its WH1 row is not added; PLN1, new to BranchR, gets WH1.
        Assert.Equal("LOT1 WH9,PLN1 WH1", Rb("SELECT GROUP_CONCAT(CONCAT_WS(' ', PartNumber, WareHouse) ORDER BY PartNumber) FROM InventoryWarehouse"));
        // LOT1's missing alias is added at 20 and 50; PLN1-X takes 11 and 27 from this branch.
        Assert.Equal("LOT1-RED-L 20 50,PLN1-X 11 27", Rb("SELECT GROUP_CONCAT(CONCAT_WS(' ', Alias, AltCost, AltSelling) ORDER BY Alias) FROM InventoryAlias"));
        // Only LOT1-RED-L has an alias warehouse row.
        Assert.Equal("LOT1-RED-L WH1", Rb("SELECT GROUP_CONCAT(CONCAT_WS(' ', Alias, WareHouse)) FROM InventoryAliasWarehouse"));
        // The existing RED colour keeps its old description, and the missing size L is added.
        Assert.Equal("RED Old red|L", Rb("SELECT CONCAT_WS('|', (SELECT GROUP_CONCAT(CONCAT_WS(' ', ColourCode, ColourDesc)) FROM InventoryColour), (SELECT GROUP_CONCAT(Size) FROM InventorySize))"));
    }
}
