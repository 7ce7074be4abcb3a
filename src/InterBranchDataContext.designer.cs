#pragma warning disable 1591

namespace PribeNia
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="TelvoZo")]
	public class InterBranchDataContext : System.Data.Linq.DataContext
	{
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		public InterBranchDataContext() :
				base(global::melvinix.Properties.Settings.Default.TelvoZoConnectionString, mappingSource)
		{
		}
		public InterBranchDataContext(string connection) :
				base(connection, mappingSource)
		{
		}
		public InterBranchDataContext(System.Data.IDbConnection connection) :
				base(connection, mappingSource)
		{
		}
		public InterBranchDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) :
				base(connection, mappingSource)
		{
		}
		public InterBranchDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) :
				base(connection, mappingSource)
		{
		}
		public System.Data.Linq.Table<BranchConnection> BranchConnections
		{
			get
			{
				return this.GetTable<BranchConnection>();
			}
		}
		public System.Data.Linq.Table<BranchCreditor> BranchCreditors
		{
			get
			{
				return this.GetTable<BranchCreditor>();
			}
		}
		public System.Data.Linq.Table<InventoryS> InventoryS
		{
			get
			{
				return this.GetTable<InventoryS>();
			}
		}
		public System.Data.Linq.Table<BranchInventoryS> BranchInventoryS
		{
			get
			{
				return this.GetTable<BranchInventoryS>();
			}
		}
		public System.Data.Linq.Table<BranchInventoryAliaS> BranchInventoryAliaS
		{
			get
			{
				return this.GetTable<BranchInventoryAliaS>();
			}
		}
		public System.Data.Linq.Table<BranchSale> BranchSales
		{
			get
			{
				return this.GetTable<BranchSale>();
			}
		}
		public System.Data.Linq.Table<BranchCredit> BranchCredits
		{
			get
			{
				return this.GetTable<BranchCredit>();
			}
		}
		public System.Data.Linq.Table<BranchDebtor> BranchDebtors
		{
			get
			{
				return this.GetTable<BranchDebtor>();
			}
		}
	}
}
#pragma warning restore 1591
