// Tests of clsIBTBranch.CreateIBT: a transfer (IBT) made from a sales order in this branch's database.
using System;
using System.Collections.Generic;
using MelvinixDataLib;
using PribeNia.Classes;
using Xunit;

/// <summary>
/// CreateIBT is run against one branch database built by Setup. The tests read back the transfer
/// header and lines it saves and slot Num1 of the IWT number pool. They cover a good save, an
/// unknown customer, and a line that fails after the header was submitted. In each failure nothing
/// is saved and the pool number is given back, so the next transfer gets it.
/// </summary>
public class CreateIBTTests
{
    const string Db = "Melvinix";

    /// <summary>
    /// Customer BR2 supplies the header's name, address and VAT data, and Parameters gives the IWT
    /// prefix and start 100. The IWT pool row holds no numbers, yet the first transfer gets IWT100,
    /// so the pool is filled from these fields during CreateIBT. Returns the connection string.
    /// </summary>
    static string Setup()
    {
        string conn = TestDb.Create(Db, "branch");
        TestDb.Exec(Db, "INSERT INTO Customer (CustomerNumber, CustomerName, Address1, Address2, Address3, Address4, AddressCode, Vatable, VatNumber) VALUES ('BR2', 'Branch Two', '1 Main Rd', 'Parow', 'Cape Town', 'WC', '7500', 1, '4123456789')");
        TestDb.Exec(Db, "INSERT INTO Parameters (OrderNumberPrefix, OrderNumberStart, WarehouseTransferPrefix, WarehouseTransferStart) VALUES ('PO', 500, 'IWT', 100)");
        TestDb.Exec(Db, "INSERT INTO NumberPool (NUMBERTYPE) VALUES ('IWT')");
        // The on-hand quantities 7 and 3.5 come back as each line's OHAvailable.
        foreach (object[] part in new[] { new object[] { "P1", 7.0 }, new object[] { "P2", 3.5 } })
            TestDb.Exec(Db, "INSERT INTO Inventory (PartNumber, OnHandQty, SpecialPriceFromDate, SpecialPriceToDate) VALUES (@p0, @p1, @p2, @p2)", part[0], part[1], new DateTime(2024, 1, 1));
        return conn;
    }

    static OrderHeader Header()
    {
        // 300 exclusive + 45 VAT = 345 inclusive.
        return new OrderHeader { OrderNumber = "SO77", Exclusive = 300, VAT = 45, Inclusive = 345, Notes = "deliver Monday" };
    }

    static List<OrderLine> Lines()
    {
        // P1 is a plain item; P2 is an alias line with colour, size and alias code, in another
        // warehouse.
        return new List<OrderLine>
        {
            new OrderLine { PartNumber = "P1", Description = "Bolt", Quantity = 2, Price = 50, Total = 100, TAX = 15, Warehouse = "MAIN", IsAlias = false },
            new OrderLine { PartNumber = "P2", Description = "Shirt", Quantity = 4, Price = 50, Total = 200, TAX = 15, Warehouse = "W2", IsAlias = true, Colour = "RED", Size = "L", AliasItemcode = "P2-RED-L" },
        };
    }

    [Fact]
    public void CreateIBT_SavesHeaderAndLinesUnderPoolNumber()
    {
        string conn = Setup();

        string ibt = clsIBTBranch.CreateIBT(conn, Header(), Lines(), "BR2", "HQ", "anna");

        // The first number from start 100, with prefix IWT.
        Assert.Equal("IWT100", ibt);
        // The issued slot reads "0" afterwards.
        Assert.Equal("0", TestDb.Scalar(Db, "SELECT Num1 FROM NumberPool WHERE NUMBERTYPE = 'IWT'"));
        // The customer fields come from the BR2 row, and the totals, order number and notes from
        // Header. They are followed by the requesting branch code and the user name passed in.
        Assert.Equal("Branch Two|1 Main Rd|Parow|Cape Town|WC|7500|4123456789|1|300|45|345|SO77|deliver Monday|HQ|anna",
            TestDb.Scalar(Db, "SELECT CONCAT_WS('|', CustomerName, Address1, Address2, Address3, Address4, AddressCode, VATNumber, Vatable, Exclusive, VAT, Inclusive, OrderNumber, Notes, RequestBranchCode, UserName) FROM TransfersIBTHeader WHERE IBTNumber = @p0", ibt));
        // Quantity 2 lands in OHTransQty and Price in UnitCost, and MarkUpTotal equals Total. The
        // unset colour and alias code read as blanks, and OHAvailable 7 is P1's on-hand stock.
        Assert.Equal("P1|Bolt|2|50|100|100|15|MAIN|0|||7",
            TestDb.Scalar(Db, "SELECT CONCAT_WS('|', PartNumber, Description, OHTransQty, UnitCost, Total, MarkUpTotal, TAX, Warehouse, IsAlias, IFNULL(Colour, ''), IFNULL(AliasItemcode, ''), OHAvailable) FROM TransfersIBTLine WHERE IBTNumber = @p0 AND PartNumber = 'P1'", ibt));
        // P2 keeps its alias data and gets its on-hand 3.5.
        Assert.Equal("P2|Shirt|4|50|200|200|15|W2|1|RED|L|P2-RED-L|3.5",
            TestDb.Scalar(Db, "SELECT CONCAT_WS('|', PartNumber, Description, OHTransQty, UnitCost, Total, MarkUpTotal, TAX, Warehouse, IsAlias, Colour, Size, AliasItemcode, OHAvailable) FROM TransfersIBTLine WHERE IBTNumber = @p0 AND PartNumber = 'P2'", ibt));
    }

    [Fact]
    public void CreateIBT_UnknownCustomer_SavesNothingAndLeavesNumberUnused()
    {
        string conn = Setup();

        // An empty string means no transfer was made.
        Assert.Equal("", clsIBTBranch.CreateIBT(conn, Header(), Lines(), "NOSUCH", "HQ", "anna"));

        Assert.Equal(0L, Convert.ToInt64(TestDb.Scalar(Db, "SELECT COUNT(*) FROM TransfersIBTHeader")));
        Assert.Equal(0L, Convert.ToInt64(TestDb.Scalar(Db, "SELECT COUNT(*) FROM TransfersIBTLine")));
        // The number goes back to the pool.
        Assert.Equal("IWT100", TestDb.Scalar(Db, "SELECT Num1 FROM NumberPool WHERE NUMBERTYPE = 'IWT'"));
    }

    [Fact]
    public void CreateIBT_LineFails_NothingSaved_NextTransferTakesTheNumber()
    {
        string conn = Setup();
        List<OrderLine> bad = Lines();
        // A null quantity makes saving the second line fail.
        bad[1].Quantity = null;

        // The header was submitted before the line failed; neither stays, and the number is free.
        Assert.Equal("", clsIBTBranch.CreateIBT(conn, Header(), bad, "BR2", "HQ", "anna"));
        // Neither the header nor the first line remains.
        Assert.Equal("0|0", TestDb.Scalar(Db, "SELECT CONCAT_WS('|', (SELECT COUNT(*) FROM TransfersIBTHeader), (SELECT COUNT(*) FROM TransfersIBTLine))"));
        Assert.Equal("IWT100", TestDb.Scalar(Db, "SELECT Num1 FROM NumberPool WHERE NUMBERTYPE = 'IWT'"));

        // The retry takes IWT100 again and saves one header with two lines.
        Assert.Equal("IWT100", clsIBTBranch.CreateIBT(conn, Header(), Lines(), "BR2", "HQ", "anna"));
        Assert.Equal("1|2", TestDb.Scalar(Db, "SELECT CONCAT_WS('|', (SELECT COUNT(*) FROM TransfersIBTHeader), (SELECT COUNT(*) FROM TransfersIBTLine WHERE IBTNumber = 'IWT100'))"));
        Assert.Equal("0", TestDb.Scalar(Db, "SELECT Num1 FROM NumberPool WHERE NUMBERTYPE = 'IWT'"));

        // The next refill fills only the used slot, with the number after the last one issued.
        clsNumberPool.CheckPool(clsNumberPool.PrefixField.WarehouseTransferPrefix, clsNumberPool.NumberField.WarehouseTransferStart, clsNumberPool.NumberType.IWT, conn);
        // Worked: filling the pool put IWT100 to IWT129 in its 30 slots and moved the start to
        // 130. Once IWT100 is used, the refill puts IWT130 in slot 1 only.
        Assert.Equal("IWT130", TestDb.Scalar(Db, "SELECT Num1 FROM NumberPool WHERE NUMBERTYPE = 'IWT'"));
    }
}
