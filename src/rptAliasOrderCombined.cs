using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace PribeNia
{
    /// <summary>
    /// The order list frmGetAliasOrders prints: its date range and group/type/brand selection as
    /// parameters, one detail line per OrderList row, grouped either on ItemCode or on Description
    /// (the form shows one pair of group bands and hides the other).
    /// </summary>
    public class rptAliasOrderCombined : XtraReport
    {
        public GroupHeaderBand GroupHeaderItemcode;
        public GroupFooterBand GroupFooterItemcode;
        public GroupHeaderBand GroupHeaderDescr;
        public GroupFooterBand GroupFooterDescr;
        public DetailBand Detail;

        public rptAliasOrderCombined()
        {
            this.Parameters.Add(new Parameter { Name = "DateFrom", Description = "Date From" });
            this.Parameters.Add(new Parameter { Name = "DateTo", Description = "Date To" });
            this.Parameters.Add(new Parameter { Name = "GTBSelection", Description = "Group - Type - Brand" });
            this.GroupHeaderItemcode = new GroupHeaderBand { Name = "GroupHeaderItemcode", GroupField = "ItemCode" };
            this.GroupFooterItemcode = new GroupFooterBand { Name = "GroupFooterItemcode" };
            this.GroupHeaderDescr = new GroupHeaderBand { Name = "GroupHeaderDescr", GroupField = "Description", Level = 1 };
            this.GroupFooterDescr = new GroupFooterBand { Name = "GroupFooterDescr", Level = 1 };
            this.Detail = new DetailBand { Name = "Detail" };
            this.Detail.Fields.AddRange(new[] { "ItemCode", "Description", "IsAlias", "Supplier", "BranchName",
                "InvGroup", "InvType", "InvBrand", "Alias", "Colour", "Size", "OH", "Sold" });
            this.Bands.AddRange(new Band[] { this.GroupHeaderItemcode, this.GroupHeaderDescr, this.Detail,
                this.GroupFooterDescr, this.GroupFooterItemcode });
        }
    }
}
