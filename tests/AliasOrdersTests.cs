// Tests of the alias order screen (frmGetAliasOrders) started as src/Program.cs does, on
// a group database made here (two branches allowing suggested orders and one that does not, an
// alias item in two colours and two sizes at both, a plain item, sales and credits this month) and
// this branch's codes for the filter control; results read from its grid and its print preview.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PribeNia;
using Xunit;

public class AliasOrdersTests : IDisposable
{
    static readonly DateTime Month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
    static readonly string Day = Month.ToString("yyyy-MM-dd 10:00"), LastMonth = Month.AddDays(-1).ToString("yyyy-MM-dd 10:00");

    public void Dispose() { Ui.CloseAll(); }

    static void Seed()
    {
        TestDb.Create("Melvinix", "branch");
        foreach (string[] c in new[] { new[] { "InventoryDivision", "D1" }, new[] { "InventoryGroup", "SHOES" }, new[] { "InventoryGroup", "BAGS" },
            new[] { "InventoryType", "SPORT" }, new[] { "InventoryCategory", "ZOOM" } })
            TestDb.Exec("Melvinix", "INSERT INTO Code (CodeType, Code, Active) VALUES (@p0, @p1, 1)", c[0], c[1]);
        TestDb.Exec("Melvinix", "INSERT INTO Code (CodeType, Code, Active) VALUES ('InventoryGroup', 'OLD', 0)");

        TestDb.Create("TelvoZo", "group");
        TestDb.Exec("TelvoZo", "INSERT INTO BranchConnections (ID, BranchCode, BranchName, AllowSuggestedOrders) VALUES " +
            "(1, 'NORTH', 'North', 1), (2, 'EAST', 'East', 1), (3, 'WEST', 'West', 0)");
        BranchSalesTests.Item("SHOE1", "Runner", true, "SHOES", "SPORT", "ZOOM");
        BranchSalesTests.Item("PLAIN1", "Bag", false, "BAGS", "LEATHER", "ACME");
        for (int b = 1; b <= 3; b++)
        {
            double m = b == 2 ? 10 : 1;
            BranchSalesTests.Stock(b, "SHOE1", 0, 30, 50);
            BranchSalesTests.Variant(b, "SHOE1-RED-8", "RED", "8", 1 * m, 1);
            BranchSalesTests.Variant(b, "SHOE1-RED-9", "RED", "9", 2 * m, 1);
            BranchSalesTests.Variant(b, "SHOE1-BLU-8", "BLU", "8", 3 * m, 1);
            BranchSalesTests.Variant(b, "SHOE1-BLU-9", "BLU", "9", 4 * m, 1);
        }
        BranchSalesTests.Stock(1, "PLAIN1", 6, 10, 20); BranchSalesTests.Stock(2, "PLAIN1", 8, 10, 20); BranchSalesTests.Stock(3, "PLAIN1", 9, 10, 20);
        // Net sold this month: NORTH RED-8 5 - 1, EAST RED-8 2, EAST BLU-9 7 - 2 (50 last month left
        // out), NORTH PLAIN1 3, EAST PLAIN1 -1; WEST's sales are not shown.
        BranchSalesTests.Sale(1, "SHOE1", "SHOE1-RED-8", Day, 5, 25, 40); BranchSalesTests.Credit(1, "SHOE1", "SHOE1-RED-8", Day, 1);
        BranchSalesTests.Sale(2, "SHOE1", "SHOE1-RED-8", Day, 2, 25, 40);
        BranchSalesTests.Sale(2, "SHOE1", "SHOE1-BLU-9", Day, 7, 25, 40); BranchSalesTests.Credit(2, "SHOE1", "SHOE1-BLU-9", Day, 2);
        BranchSalesTests.Sale(2, "SHOE1", "SHOE1-BLU-9", LastMonth, 50, 25, 40);
        BranchSalesTests.Sale(1, "PLAIN1", null, Day, 3, 10, 20); BranchSalesTests.Credit(2, "PLAIN1", null, Day, 1);
        BranchSalesTests.Sale(3, "PLAIN1", null, Day, 9, 10, 20);
    }

    static T C<T>(Form f, string name) where T : Control { return (T)f.Controls.Find(name, true)[0]; }

    static frmGetAliasOrders Start()
    {
        frmGetAliasOrders f = new frmGetAliasOrders();
        f.Show();
        Ui.Pump();
        return f;
    }

    static void Click(Form f, string button)
    {
        C<Button>(f, button).PerformClick();
        Ui.Pump(100);
    }

    static List<string> GetData(Form f, string group = "*")
    {
        C<ComboBox>(f, "cmbGroups").SelectedItem = group;
        Click(f, "btnGetData");
        Ui.PumpUntil(() => !C<Control>(f, "pgpProcessStock").Visible);
        return Grid(f);
    }

    static List<string> Grid(Form f)
    {
        return Ui.Rows(C<DataGridView>(f, "gridControl1")).Select(r => string.Join(" ", r["BranchName"], r["ItemCode"], r["Alias"], r["Colour"], r["Size"], r["OH"], r["Sold"]))
            .OrderBy(x => x).ToList();
    }

    /// <summary>Chooses a grouping option, prints, and returns the preview's text.</summary>
    static string Print(Form f, int option)
    {
        ((RadioButton)C<Control>(f, "rgGrouping").Controls[option]).PerformClick();
        Click(f, "btnPrint");
        Form preview = Application.OpenForms.Cast<Form>().Last(x => x.Name == "PrintPreviewFormEx");
        string text = ((DevExpress.XtraPrinting.PrintPreviewFormEx)preview).Preview.Text;
        preview.Close();
        return text;
    }

    /// <summary>The preview's data rows as "ItemCode Description Colour Size OH Sold", sorted.</summary>
    static List<string> Rows(string preview)
    {
        return preview.Split('\n').Select(l => Regex.Split(l.Trim(), @"\s{2,}")).Where(p => p.Length == 13 && p[0] != "ItemCode")
            .Select(p => string.Join(" ", p[0], p[1], p[9], p[10], p[11], p[12])).OrderBy(x => x).ToList();
    }

    [Fact]
    public void GetDataCombineSplitAndPrint()
    {
        Seed();
        frmGetAliasOrders f = Start();
        Assert.Equal(Month, C<DateTimePicker>(f, "deFrom").Value.Date);
        Assert.Equal(Month.AddMonths(1).AddDays(-1), C<DateTimePicker>(f, "deTo").Value.Date);
        Assert.Equal(new object[] { "*", "BAGS", "SHOES" }, C<ComboBox>(f, "cmbGroups").Items.Cast<object>());

        Assert.Equal(new[] { "East PLAIN1 NA NA NA 8 -1", "East SHOE1 SHOE1-BLU-8 BLU 8 30 0", "East SHOE1 SHOE1-BLU-9 BLU 9 40 5",
            "East SHOE1 SHOE1-RED-8 RED 8 10 2", "East SHOE1 SHOE1-RED-9 RED 9 20 0", "North PLAIN1 NA NA NA 6 3",
            "North SHOE1 SHOE1-BLU-8 BLU 8 3 0", "North SHOE1 SHOE1-BLU-9 BLU 9 4 0", "North SHOE1 SHOE1-RED-8 RED 8 1 4",
            "North SHOE1 SHOE1-RED-9 RED 9 2 0" }, GetData(f));

        List<string> shoes = GetData(f, "SHOES");
        Assert.Equal(8, shoes.Count);
        Assert.All(shoes, r => Assert.Contains(" SHOE1 ", r));

        // Size Only is chosen before Combine, so Combine groups by size.
        ((RadioButton)C<Control>(f, "rgGrouping").Controls[7]).PerformClick();
        Click(f, "btnCombineOrder");
        Assert.Equal(new[] { "ALL SHOE1 SHOE1-BLU-8 BLU 8 33 0", "ALL SHOE1 SHOE1-BLU-9 BLU 9 44 5",
            "ALL SHOE1 SHOE1-RED-8 RED 8 11 6", "ALL SHOE1 SHOE1-RED-9 RED 9 22 0" }, Grid(f));
        Assert.True(C<Button>(f, "btnSplit").Visible);

        string preview = Print(f, 7);
        Assert.Equal(new[] { "NA NA NA 8 44 6", "NA NA NA 9 66 5" }, Rows(preview));
        Assert.Contains("DateFrom: " + Month, preview);
        Assert.Contains("DateTo: " + Month.AddMonths(1).AddDays(-1), preview);
        Assert.Contains("GTBSelection: SHOES - * - *", preview);

        Click(f, "btnSplit");
        Assert.Equal(shoes, Grid(f));
        Assert.True(C<Button>(f, "btnCombineOrder").Visible);

        // A new load without Combine prints no rows of the last combined load.
        GetData(f, "BAGS");
        preview = Print(f, 7);
        Assert.Contains("GTBSelection: BAGS - * - *", preview);
        Assert.Empty(Rows(preview));
    }

    [Fact]
    public void GroupingOptionsRegroupTheCombinedRows()
    {
        Seed();
        // A second item with the same description: description groupings merge it with SHOE1.
        BranchSalesTests.Item("SHOE2", "Runner", true, "SHOES", "SPORT", "ZOOM");
        BranchSalesTests.Stock(1, "SHOE2", 0, 30, 50);
        BranchSalesTests.Variant(1, "SHOE2-RED-8", "RED", "8", 100, 1);
        frmGetAliasOrders f = Start();
        Assert.Equal(11, GetData(f).Count);
        Click(f, "btnCombineOrder");

        string[][] expected =
        {
            new[] { "PLAIN1 Bag NA NA 14 2", "SHOE1 Runner BLU 8 33 0", "SHOE1 Runner BLU 9 44 5", "SHOE1 Runner RED 8 11 6", "SHOE1 Runner RED 9 22 0", "SHOE2 Runner RED 8 100 0" },
            new[] { "PLAIN1 Bag NA NA 14 2", "SHOE1 Runner NA 8 44 6", "SHOE1 Runner NA 9 66 5", "SHOE2 Runner NA 8 100 0" },
            new[] { "PLAIN1 Bag NA NA 14 2", "SHOE1 Runner BLU NA 77 5", "SHOE1 Runner RED NA 33 6", "SHOE2 Runner RED NA 100 0" },
            new[] { "NA Bag NA NA 14 2", "NA Runner BLU 8 33 0", "NA Runner BLU 9 44 5", "NA Runner RED 8 111 6", "NA Runner RED 9 22 0" },
            new[] { "NA Bag NA NA 14 2", "NA Runner NA 8 144 6", "NA Runner NA 9 66 5" },
            new[] { "NA Bag NA NA 14 2", "NA Runner BLU NA 77 5", "NA Runner RED NA 133 6" },
            new[] { "NA NA BLU NA 77 5", "NA NA NA NA 14 2", "NA NA RED NA 133 6" },
            new[] { "NA NA NA 8 144 6", "NA NA NA 9 66 5", "NA NA NA NA 14 2" },
            new[] { "PLAIN1 Bag NA NA 14 2", "SHOE1 Runner BLU 8 33 0", "SHOE1 Runner BLU 9 44 5", "SHOE1 Runner RED 8 11 6", "SHOE1 Runner RED 9 22 0", "SHOE2 Runner RED 8 100 0" },
        };
        for (int option = 0; option < expected.Length; option++)
        {
            string preview = Print(f, option);
            Assert.Equal(expected[option], Rows(preview));
            // Item groupings print the item-code bands, the others the description bands; option 8
            // keeps the bands of the option before it.
            bool byItem = option < 3;
            Assert.Equal(byItem, preview.Contains("ItemCode: SHOE1"));
            Assert.Equal(!byItem, preview.Contains("Description: "));
        }

        // Split shows the branch rows again, and the picked dates are the range: last month has
        // EAST's 50 BLU-9.
        Click(f, "btnSplit");
        Assert.Equal(11, Grid(f).Count);
        C<DateTimePicker>(f, "deFrom").Value = Month.AddMonths(-1);
        C<DateTimePicker>(f, "deTo").Value = Month.AddDays(-1);
        Assert.Contains("East SHOE1 SHOE1-BLU-9 BLU 9 40 50", GetData(f));

        // A failed load shows its error and an empty grid rather than the last rows.
        TestDb.Exec("TelvoZo", "DROP TABLE BranchSales");
        using (BoxAnswers boxes = new BoxAnswers())
        {
            Assert.Empty(GetData(f));
            Assert.Equal(new[] { "Error" }, boxes.Captions);
            Assert.Contains("BranchSales", boxes.Texts[0], StringComparison.OrdinalIgnoreCase);
        }
    }
}
