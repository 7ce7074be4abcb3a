// Tests of the document number pool (Classes/clsNumberPool.cs) on a branch database of its own.
using PribeNia.Classes;
using Xunit;
using NP = PribeNia.Classes.clsNumberPool;

/// <summary>
/// The number pool is one NumberPool row per NUMBERTYPE, with slots Num1 to Num30. Each slot reads
/// "0" when empty, a bare number when free, or "number,INUSE" when reserved. CheckPool fills empty
/// slots from the prefix and start in Parameters and moves the start past the numbers it issued.
/// GetNextItemNumber reserves the lowest free number and returns "number,slot". SetAsUsedPoolNumber
/// empties a slot, and CancelPoolNumber puts a number back as free.
/// </summary>
public class NumberPoolTests
{
    const string Db = "Melvinix";

    /// <summary>
    /// Reads slot Num{i} of the row for type.
    /// </summary>
    static string Slot(string type, int i)
    {
        return (string)TestDb.Scalar(Db, "SELECT Num" + i + " FROM NumberPool WHERE NUMBERTYPE = @p0", type);
    }

    /// <summary>
    /// Reads a start column from the single Parameters row.
    /// </summary>
    static int Start(string column)
    {
        return System.Convert.ToInt32(TestDb.Scalar(Db, "SELECT " + column + " FROM Parameters"));
    }

    /// <summary>
    /// Refill of the purchase-order numbers.
    /// </summary>
    static void CheckPO(string conn)
    {
        NP.CheckPool(NP.PrefixField.OrderNumberPrefix, NP.NumberField.OrderNumberStart, NP.NumberType.PORDER, conn);
    }

    [Fact]
    public void PoolCycle_RefillReserveUseCancel()
    {
        string conn = TestDb.Create(Db, "branch");
        TestDb.Exec(Db, "INSERT INTO Parameters (OrderNumberPrefix, OrderNumberStart) VALUES ('PO', 500)");
        // Slots 1 and 4 hold free numbers, slot 3 is reserved, slots 2 and 5 are empty, and slots
        // 6 to 30 default to empty.
        TestDb.Exec(Db, "INSERT INTO NumberPool (NUMBERTYPE, Num1, Num2, Num3, Num4, Num5) VALUES ('PORDER', 'PO420', '0', 'PO410,INUSE', 'PO415', '0')");

        CheckPO(conn);
        // The refill goes in slot order: slots 2 and 5 to 30 are 27 empty slots, which get PO500
        // to PO526.
        Assert.Equal("PO500", Slot("PORDER", 2));
        Assert.Equal("PO501", Slot("PORDER", 5));
        Assert.Equal("PO502", Slot("PORDER", 6));
        Assert.Equal("PO526", Slot("PORDER", 30));
        Assert.Equal("PO420", Slot("PORDER", 1));
        Assert.Equal("PO410,INUSE", Slot("PORDER", 3));
        // 500 + 27 = 527.
        Assert.Equal(527, Start("OrderNumberStart"));

        // PO415 is the lowest free number, below 420 and 500 to 526, and slot 4 becomes reserved.
        Assert.Equal("PO415,4", NP.GetNextItemNumber(conn, NP.NumberType.PORDER));
        Assert.Equal("PO415,INUSE", Slot("PORDER", 4));
        Assert.Equal("PO420,1", NP.GetNextItemNumber(conn, NP.NumberType.PORDER));
        Assert.Equal("PO420,INUSE", Slot("PORDER", 1));

        // Marks slot 4's number used: the slot empties, ready for the next refill.
        NP.SetAsUsedPoolNumber(4, NP.NumberType.PORDER, conn);
        Assert.Equal("0", Slot("PORDER", 4));
        CheckPO(conn);
        Assert.Equal("PO527", Slot("PORDER", 4));
        // One number was issued, so the start goes from 527 to 528.
        Assert.Equal(528, Start("OrderNumberStart"));

        // The reserved PO420 returns to slot 1 as free, so it is handed out again.
        NP.CancelPoolNumber("PO420", 1, NP.NumberType.PORDER, conn);
        Assert.Equal("PO420", Slot("PORDER", 1));
        Assert.Equal("PO420,1", NP.GetNextItemNumber(conn, NP.NumberType.PORDER));
    }

    [Fact]
    public void GetNextItemNumber_LowestFreeNumberWins_UsedAndReservedSkipped()
    {
        // There is no Parameters row, since GetNextItemNumber reads only the pool.
        string conn = TestDb.Create(Db, "branch");
        TestDb.Exec(Db, "INSERT INTO NumberPool (NUMBERTYPE, Num1, Num3, Num10, Num11) VALUES ('PORDER', 'PO100', 'PO7,INUSE', 'PO99', 'PO99')");
        TestDb.Exec(Db, "INSERT INTO NumberPool (NUMBERTYPE, Num1) VALUES ('IWT', 'IWT5')");

        // 99 beats 100 by value, not by slot or text; of equal numbers the first slot wins.
        Assert.Equal("PO99,10", NP.GetNextItemNumber(conn, NP.NumberType.PORDER));
        Assert.Equal("PO99,INUSE", Slot("PORDER", 10));
        Assert.Equal("PO99,11", NP.GetNextItemNumber(conn, NP.NumberType.PORDER));
        Assert.Equal("PO100,1", NP.GetNextItemNumber(conn, NP.NumberType.PORDER));
        // The reserved PO7 is skipped even though it is lowest.
        Assert.Equal("PO7,INUSE", Slot("PORDER", 3));
        // The empty slot 2 is never handed out.
        Assert.Equal("0", Slot("PORDER", 2));

        // Only used and reserved slots are left: no number is handed out and nothing changes.
        Assert.Equal("", NP.GetNextItemNumber(conn, NP.NumberType.PORDER));
        Assert.Equal("PO100,INUSE", Slot("PORDER", 1));
        Assert.Equal("PO7,INUSE", Slot("PORDER", 3));
        // The IWT row is untouched.
        Assert.Equal("IWT5", Slot("IWT", 1));
    }

    [Fact]
    public void CheckPool_RefillsOnlyItsTypeFromItsFields_StartAdvancesOnlyByNumbersIssued()
    {
        string conn = TestDb.Create(Db, "branch");
        TestDb.Exec(Db, "INSERT INTO Parameters (OrderNumberPrefix, OrderNumberStart, WarehouseTransferPrefix, WarehouseTransferStart) VALUES ('PO', 500, 'IWT', 100)");
        TestDb.Exec(Db, "INSERT INTO NumberPool (NUMBERTYPE) VALUES ('PORDER')");
        // IWT slot 2 is reserved.
        TestDb.Exec(Db, "INSERT INTO NumberPool (NUMBERTYPE, Num2) VALUES ('IWT', 'IWT90,INUSE')");

        NP.CheckPool(NP.PrefixField.WarehouseTransferPrefix, NP.NumberField.WarehouseTransferStart, NP.NumberType.IWT, conn);
        // The 29 empty slots get IWT100 to IWT128, skipping slot 2.
        Assert.Equal("IWT100", Slot("IWT", 1));
        Assert.Equal("IWT90,INUSE", Slot("IWT", 2));
        Assert.Equal("IWT101", Slot("IWT", 3));
        Assert.Equal("IWT128", Slot("IWT", 30));
        // 100 + 29 = 129.
        Assert.Equal(129, Start("WarehouseTransferStart"));
        // PORDER's start and its empty row are untouched.
        Assert.Equal(500, Start("OrderNumberStart"));
        Assert.Equal("0", Slot("PORDER", 1));

        // A full pool takes no numbers: the start stays.
        NP.CheckPool(NP.PrefixField.WarehouseTransferPrefix, NP.NumberField.WarehouseTransferStart, NP.NumberType.IWT, conn);
        Assert.Equal(129, Start("WarehouseTransferStart"));
        Assert.Equal("IWT100", Slot("IWT", 1));
    }
}
