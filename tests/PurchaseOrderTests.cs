// Tests of clsPurchaseOrder: a purchase order raised from a transfer on a receiving
// branch database of its own, and the order and goods-receipt look-ups.
using System;
using System.Collections.Generic;
using MelvinixTransfers;
using PribeNia.Classes;
using Xunit;

/// <summary>
/// Each test rebuilds the BranchR database through Branch() and calls clsPurchaseOrder with its
/// connection string, then reads the saved rows back through R() to check what was written.
/// </summary>
public class PurchaseOrderTests
{
    /// <summary>
    /// Every helper here reads and writes this one database name, so each test starts by calling
    /// Branch(), which drops and recreates it.
    /// </summary>
    const string Db = "BranchR";

    /// <summary>
    /// A receiving branch with supplier S1, item P1 (warehouses MAIN and SHOP, alias P1-RED), item
    /// Q1 (warehouse MAIN), an empty PORDER pool and its Parameters row (prefix PO, start 100).
    /// </summary>
    static string Branch()
    {
        string conn = TestDb.Create(Db, "branch");
        TestDb.Exec(Db, "INSERT INTO Supplier (SupplierNumber, SupplierName, Address1, Vatable) VALUES ('S1', 'North Branch', 'Main Rd', 1)");
        foreach (string p in new[] { "P1", "Q1" })
            TestDb.Exec(Db, "INSERT INTO Inventory (PartNumber, Description, InventoryType, OnOrderQty, SpecialPriceFromDate, SpecialPriceToDate) VALUES (@p0, 'Item', 'RIFLE', 1, @p1, @p1)", p, new DateTime(2024, 1, 1));
        TestDb.Exec(Db, "INSERT INTO InventoryWarehouse (PartNumber, WareHouse, OnOrderQty) VALUES ('P1', 'MAIN', 2), ('P1', 'SHOP', 0), ('Q1', 'MAIN', 0)");
        TestDb.Exec(Db, "INSERT INTO InventoryAlias (Itemcode, Alias, OnOrderQty, LastReceivedDate, LastSellingDate) VALUES ('P1', 'P1-RED', 4, @p0, @p0)", new DateTime(2024, 1, 1));
        TestDb.Exec(Db, "INSERT INTO Parameters (BranchCode, OrderNumberPrefix, OrderNumberStart) VALUES ('R', 'PO', 100)");
        TestDb.Exec(Db, "INSERT INTO NumberPool (NUMBERTYPE) VALUES ('PORDER')");
        return conn;
    }

    /// <summary>
    /// UnitCost is markUpTotal shared over both quantities: 100 over 2 + 1 units gives 33.333….
    /// Passing an alias sets IsAlias, AliasItemcode and a RED colour, and leaving it out clears all
    /// three.
    /// </summary>
    static TransfersIBTLine Line(string part, double ohQty, double consQty, double markUpTotal, double tax, string alias = null)
    {
        return new TransfersIBTLine { IBTNumber = "IBT7", PartNumber = part, Description = "Item " + part, OHTransQty = ohQty, ConsTransQty = consQty,
            UnitCost = markUpTotal / (ohQty + consQty), MarkUpTotal = markUpTotal, TAX = tax, IsAlias = alias != null, AliasItemcode = alias, Colour = alias == null ? null : "RED" };
    }

    static object R(string sql, params object[] args) { return TestDb.Scalar(Db, sql, args); }

    /// <summary>
    /// Reads the first number slot of the PORDER pool, so a test can tell whether the reserved
    /// order number was used or handed back.
    /// </summary>
    static string Slot1() { return (string)R("SELECT Num1 FROM NumberPool WHERE NUMBERTYPE = 'PORDER'"); }

    [Fact]
    public void CreatePO_OneLineOf100Over3Units_PricedUpToTheCentAndSaved()
    {
        string conn = Branch();
        TransfersIBTHeader ibt = new TransfersIBTHeader { IBTNumber = "IBT7", Vatable = true, Exclusive = 100, VAT = 15, Inclusive = 115 };
        string balance;
        // The true argument is the consignment flag, which shows up later as IsConsignment 1 on
        // the header.
        string po = clsPurchaseOrder.CreatePO(conn, ibt, new List<TransfersIBTLine> { Line("P1", 2, 1, 100, 15, "P1-RED") }, "S1", true, out balance);

        // The pool was empty: CheckPool filled it from PO100 and the lowest number was taken.
        Assert.Equal("PO100", po);
        Assert.Equal(po, R("SELECT OrderNumber FROM OrderHeader"));
        // Price 100 / 3 = 33.333… rounds up to 33.34, and Total 33.34 × 3 = 100.02. The warehouse
        // is MAIN, the first of P1's two rows, and the type comes from the item row.
        Assert.Equal("33.34|100.02|3|MAIN|RIFLE|15|1|P1-RED", R("SELECT CONCAT_WS('|', Price, Total, Quantity, Warehouse, InventoryType, TAX, IsAlias, AliasItemcode) FROM OrderLine WHERE OrderNumber = @p0", po));
        // S1 is vatable, so the order is not flagged as having no VAT.
        Assert.Equal("S1|North Branch|Main Rd|100.02|100.02|15|115.02|IBT7|1|HUNTING|0", R("SELECT CONCAT_WS('|', SupplierNumber, SupplierName, Address1, SubTotal, Exclusive, VAT, Inclusive, StockList, IsConsignment, WarehouseShortName, NoVat) FROM OrderHeader"));
        Assert.Contains("Purchase Order " + po, balance);
        // The header's VAT is 15% of 100.02 = 15.003, which shows as 15.00 and equals the IBT's
        // 15. That is why only the Exclusive and Inclusive lines appear in the message.
        Assert.Contains("Exclusive: IBT 100.00, PO 100.02", balance);
        Assert.Contains("Inclusive: IBT 115.00, PO 115.02", balance);
        Assert.DoesNotContain("VAT:", balance);
        // On-order quantities rise by the line's 3: the first warehouse row, the item, the alias.
        Assert.Equal("5|0|4|7", R("SELECT CONCAT_WS('|', (SELECT OnOrderQty FROM InventoryWarehouse WHERE PartNumber = 'P1' AND WareHouse = 'MAIN'), (SELECT OnOrderQty FROM InventoryWarehouse WHERE PartNumber = 'P1' AND WareHouse = 'SHOP'), (SELECT OnOrderQty FROM Inventory WHERE PartNumber = 'P1'), (SELECT OnOrderQty FROM InventoryAlias WHERE Alias = 'P1-RED'))"));
        // Once PO100 has been used, the pool's first slot reads 0.
        Assert.Equal("0", Slot1());
    }

    [Fact]
    public void CreatePO4_OrderAtTheLinesUnitCostWith15PercentVat()
    {
        string conn = Branch();
        List<TransfersIBTLine> lines = new List<TransfersIBTLine> { Line("P1", 3, 0, 30, 0, "P1-RED"), Line("Q1", 1, 1, 15, 0) };
        // This overload takes no transfer header and gives no balance message, and the lines carry
        // their own IBT number.
        string po = clsPurchaseOrder.CreatePO(conn, lines, "S1", false);

        Assert.Equal("PO100", po);
        // P1 prices at 30 / 3 = 10 and Q1 at 15 / 2 = 7.5. The subtotal of 45 gets 15% VAT, 6.75,
        // for 51.75 inclusive. StockList comes from the lines' IBTNumber.
        Assert.Equal("S1|45|45|6.75|51.75|IBT7|0|0", R("SELECT CONCAT_WS('|', SupplierNumber, SubTotal, Exclusive, VAT, Inclusive, StockList, IsConsignment, NoVat) FROM OrderHeader WHERE OrderNumber = @p0", po));
        // Both lines are saved with TAX 15 even though they were built with tax 0. Q1's quantity
        // of 2 is its on-hand plus its consignment units.
        Assert.Equal("P1 10 30 3 15 MAIN,Q1 7.5 15 2 15 MAIN", R("SELECT GROUP_CONCAT(CONCAT_WS(' ', PartNumber, Price, Total, Quantity, TAX, Warehouse) ORDER BY PartNumber) FROM OrderLine WHERE OrderNumber = @p0", po));
        // P1 rises by 3 in MAIN, on the item and on the alias (5, 4, 7). Q1 rises by 2 in its
        // warehouse (0 to 2) and on the item (1 to 3).
        Assert.Equal("5|4|7|2|3", R("SELECT CONCAT_WS('|', (SELECT OnOrderQty FROM InventoryWarehouse WHERE PartNumber = 'P1' AND WareHouse = 'MAIN'), (SELECT OnOrderQty FROM Inventory WHERE PartNumber = 'P1'), (SELECT OnOrderQty FROM InventoryAlias WHERE Alias = 'P1-RED'), (SELECT OnOrderQty FROM InventoryWarehouse WHERE PartNumber = 'Q1'), (SELECT OnOrderQty FROM Inventory WHERE PartNumber = 'Q1'))"));
        Assert.Equal("0", Slot1());
    }

    [Fact]
    public void CreatePO_CostRoundsUpOnlyPastTheCent_BalanceMessageOnlyForRealDifferences()
    {
        string conn = Branch();
        // 30 over 3 stays 10.00; 10.001 rounds up to 10.01; a line of no quantity is priced 0.
        List<TransfersIBTLine> lines = new List<TransfersIBTLine> { Line("P1", 2, 1, 30, 15), Line("Q1", 1, 0, 10.001, 15), Line("Q1", 0, 0, 5, 15) };
        // The IBT's Exclusive 40.0149 is 0.0049 away from the order's 40.01, and its VAT 6.0015
        // shows as 6.00. Both stay under half a cent.
        TransfersIBTHeader ibt = new TransfersIBTHeader { IBTNumber = "IBT7", Vatable = true, Exclusive = 40.0149, VAT = 6.0015, Inclusive = 46.01 };
        string balance;
        string po = clsPurchaseOrder.CreatePO(conn, ibt, lines, "S1", false, out balance);

        // Lines are listed by ID, which is the order they were given in. The third line has no
        // units, yet it is saved at price 0.
        Assert.Equal("10 30,10.01 10.01,0 0", R("SELECT GROUP_CONCAT(CONCAT_WS(' ', Price, Total) ORDER BY ID) FROM OrderLine WHERE OrderNumber = @p0", po));
        // VAT 15% of 40.01 is 6.0015: 6.00, Inclusive 46.0115: 46.01. Within half a cent: no message.
        Assert.Equal("40.01|6|46.01", R("SELECT CONCAT_WS('|', Exclusive, VAT, Inclusive) FROM OrderHeader WHERE OrderNumber = @p0", po));
        Assert.Equal("", balance);

        // A transfer that is not vatable gives its lines no tax: VAT and Inclusive now differ.
        ibt.Vatable = false;
        // The same lines and the same IBT number are used again, and a second order number is
        // taken from the pool.
        string po2 = clsPurchaseOrder.CreatePO(conn, ibt, lines, "S1", false, out balance);
        Assert.NotEqual(po, po2);
        Assert.Equal("40.01|0|40.01", R("SELECT CONCAT_WS('|', Exclusive, VAT, Inclusive) FROM OrderHeader WHERE OrderNumber = @p0", po2));
        Assert.Equal("0,0,0", R("SELECT GROUP_CONCAT(TAX ORDER BY ID) FROM OrderLine WHERE OrderNumber = @p0", po2));
        // Exclusive is left out of the message because it still agrees within half a cent. The
        // IBT's VAT 6.0015 is shown rounded to 6.00.
        Assert.Equal("Purchase Order " + po2 + " was created from the IBT's lines, but its totals differ from IBT IBT7:\r\n\r\nVAT: IBT 6.00, PO 0.00\r\nInclusive: IBT 46.01, PO 40.01"
            + "\r\n\r\nThe IBT was probably processed before its totals were recalculated. Check the PO against the IBT.", balance);
    }

    [Fact]
    public void CreatePO_UnknownSupplier_WarningBoxAndNothingSaved()
    {
        string conn = Branch();
        List<string> boxes;
        using (BoxAnswers answers = new BoxAnswers())
        {
            string balance;
            // No order number is returned, and the reserved one goes back to the pool.
            Assert.Equal("", clsPurchaseOrder.CreatePO(conn, new TransfersIBTHeader { IBTNumber = "IBT7" }, new List<TransfersIBTLine> { Line("P1", 3, 0, 30, 15) }, "NOSUCH", false, out balance));
            Assert.Equal("", clsPurchaseOrder.CreatePO(conn, new List<TransfersIBTLine> { Line("P1", 3, 0, 30, 15) }, "NOSUCH", false));
            boxes = answers.Texts;
        }
        // The pool slot holds PO100 again after both calls.
        Assert.Equal("PO100", Slot1());

        Assert.Equal(2, boxes.Count);
        // Both overloads show one box each, and the test expects each box's text to contain
        // "Object reference".
        Assert.All(boxes, b => Assert.Contains("Object reference", b));
        Assert.Equal(0L, Convert.ToInt64(R("SELECT (SELECT COUNT(*) FROM OrderHeader) + (SELECT COUNT(*) FROM OrderLine)")));
        // The on-order quantities keep their starting values of 2 and 1, so no part of the order
        // was written.
        Assert.Equal("2|1", R("SELECT CONCAT_WS('|', (SELECT OnOrderQty FROM InventoryWarehouse WHERE PartNumber = 'P1' AND WareHouse = 'MAIN'), (SELECT OnOrderQty FROM Inventory WHERE PartNumber = 'P1'))"));
    }

    [Fact]
    public void LookUps_ByStockListWithOrWithoutPrefix_ThroughTheGRV_AndTheGRVOfAnOrder()
    {
        string conn = Branch();
        // PO51 belongs to supplier S2. PO55 has an empty StockList, so it can only be reached
        // through the GRV.
        TestDb.Exec(Db, "INSERT INTO OrderHeader (OrderNumber, SupplierNumber, StockList) VALUES ('PO50', 'S1', 'IBT7'), ('PO51', 'S2', 'IBT8'), ('PO55', 'S1', '')");
        // The GRV's invoice and order numbers carry outer spaces. The look-ups below still match
        // them.
        TestDb.Exec(Db, "INSERT INTO GRVHeader (GRVNumber, SupplierNumber, InvoiceNo, OrderNumber) VALUES ('GRV3', 'S1', ' IBT9 ', 'PO55 ')");
        string po;

        Assert.True(clsPurchaseOrder.ISPOCreatedonIBTNumber(conn, "S1", "IBT7", out po));
        Assert.Equal("PO50", po);
        // A trailing space on the supplier and a bare 7 without the IBT prefix still find PO50.
        Assert.True(clsPurchaseOrder.ISPOCreatedonIBTNumber(conn, "S1 ", "7", out po));
        Assert.Equal("PO50", po);
        // Another transfer, or the transfer's order under another supplier: none.
        Assert.False(clsPurchaseOrder.ISPOCreatedonIBTNumber(conn, "S1", "IBT6", out po));
        Assert.Equal("", po);
        // IBT8's order exists, but under S2, so nothing is found for S1.
        Assert.False(clsPurchaseOrder.ISPOCreatedonIBTNumber(conn, "S1", "IBT8", out po));

        // Only a GRV names transfer 9: its order is found and gets the number in its StockList.
        Assert.True(clsPurchaseOrder.ISPOCreatedonIBTNumber(conn, "S1", "9", out po));
        Assert.Equal("PO55", po);
        // The StockList takes the number exactly as it was passed, 9, without the IBT prefix.
        Assert.Equal("9", R("SELECT StockList FROM OrderHeader WHERE OrderNumber = 'PO55'"));
        // This is now found either way: IBT9 also reaches PO55.
        Assert.True(clsPurchaseOrder.ISPOCreatedonIBTNumber(conn, "S1", "IBT9", out po));
        Assert.Equal("PO55", po);

        string grv;
        Assert.True(clsPurchaseOrder.ISGRVCreatedOnIBTNumber(conn, "S1", "PO55", out grv));
        Assert.Equal("GRV3", grv);
        Assert.False(clsPurchaseOrder.ISGRVCreatedOnIBTNumber(conn, "S1", "PO50", out grv));
        // When no GRV is found, the out value is NA rather than an empty string.
        Assert.Equal("NA", grv);
        // The GRV exists, but for supplier S1, so asking under S2 finds nothing.
        Assert.False(clsPurchaseOrder.ISGRVCreatedOnIBTNumber(conn, "S2", "PO55", out grv));
    }
}
