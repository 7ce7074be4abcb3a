using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    /// <summary>
    /// A branch database (this branch's own by default, any branch's through a connection string).
    /// Every branch database has the same tables; BranchTablesDataContext maps the same entities.
    /// </summary>
    [Database(Name = "NewDataSQL")]
    public class MelvinixDataContext : DataContext
    {
        private static MappingSource mappingSource = new AttributeMappingSource();

        public MelvinixDataContext() : base(global::melvinix.Properties.Settings.Default.NewDataSQLConnectionString, mappingSource)
        {
        }

        public MelvinixDataContext(string connection) : base(connection, mappingSource)
        {
        }

        public Table<Inventory> Inventories
        {
            get
            {
                return this.GetTable<Inventory>();
            }
        }

        public Table<GRVHeader> GRVHeaders
        {
            get
            {
                return this.GetTable<GRVHeader>();
            }
        }

        public Table<CashUpSR> CashUpSRs
        {
            get
            {
                return this.GetTable<CashUpSR>();
            }
        }

        public Table<Code> Codes
        {
            get
            {
                return this.GetTable<Code>();
            }
        }
    }
}
