/*
 * Gives LINQ to SQL access to the transfer tables over the configured connection string or a
 * supplied one, exposing transfer headers as a queryable table.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MelvinixTransfers
{
    /// <summary>
    /// The transfer tables of a branch database (this branch's own by default).
    /// </summary>
    [Database(Name = "NewDataSQL")]
    public class TransfersDataContext : DataContext
    {
        /// <summary>
        /// Shared by every context, so the attribute mapping is read once per type rather than per
        /// instance.
        /// </summary>
        private static MappingSource mappingSource = new AttributeMappingSource();

        public TransfersDataContext() : base(global::melvinix.Properties.Settings.Default.NewDataSQLConnectionString, mappingSource)
        {
        }

        public TransfersDataContext(string connection) : base(connection, mappingSource)
        {
        }

        public Table<TransfersIBTHeader> TransfersIBTHeaders
        {
            get
            {
                return this.GetTable<TransfersIBTHeader>();
            }
        }
    }
}
