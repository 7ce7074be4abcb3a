using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using ferox.Classes;
using System.Net;
using System.Configuration;


namespace PribeNia
{
    public static class clsBranches
    {
        #region Branch Conencitons helper methods
        /// <summary>
        /// This methon returns a BranchConnection object from the DataContext matching the ID parameter sent in. 
        /// If no results found then it returns null.
        /// </summary>
        /// <param name="ID">The id of the BranchConnection record to return</param>
        /// <returns>BranchConnection</returns>
        public static BranchConnection GetBranchConnections(int ID)
        {
            try
            {
                InterBranchDataContext dcIbrn = new InterBranchDataContext(GetSyncServerConnString());
                BranchConnection brntUpdate = new BranchConnection();
                // FirstOrDefault yields null when no record has this ID.
                brntUpdate = (from Branch in dcIbrn.BranchConnections
                              where Branch.ID == ID
                              select Branch).FirstOrDefault();
                return brntUpdate;
            }
            catch (Exception)
            {
                // This rethrows the exception unchanged, so callers see the original stack.
                throw;
            }
        }

        /// <summary>
        /// This methon returns a List of  BranchConnection objects from the DataContext in the order of Branch Name
        /// </summary>

        /// <returns>List Of BranchConnection</returns>
        public static List<BranchConnection> GetBranchListGroup()
        {
            try
            {
                InterBranchDataContext dcIbrn = new InterBranchDataContext(GetSyncServerConnString());
                List<BranchConnection> brntUpdate = new List<BranchConnection>();
                // Only branches flagged for suggested orders are returned, sorted by name.
                brntUpdate = (dcIbrn.BranchConnections.Where(x => x.AllowSuggestedOrders == true).OrderBy(x => x.BranchName)).ToList();
                return brntUpdate;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// This methon returns a BranchConnection object from the DataContext matching the BranchCode parameter sent in. 
        /// If no results found then it returns null.
        /// </summary>
        /// <param name="BranchCode">The Branch Code of the BranchConnection record to return</param>
        /// <returns>BranchConnection</returns>
        public static BranchConnection GetBranchConnections(string BranchCode)
        {
            try
            {
                InterBranchDataContext dcIbrn = new InterBranchDataContext(GetSyncServerConnString());
                BranchConnection brntUpdate = new BranchConnection();
                // Both sides are trimmed, so codes stored with padding still match. When there is
                // no match, FirstOrDefault returns null and the object created above is discarded.
                brntUpdate = (from Branch in dcIbrn.BranchConnections
                              where Branch.BranchCode.Trim() == BranchCode.Trim()
                              select Branch).FirstOrDefault();
                return brntUpdate;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// This methon returns the DB Connection String for a branch and determines which of the Connection String or Connection String Local should be used. 
        /// </summary>
        /// <param name="BranchID">The Branch ID to return the connection string for.</param>
        /// <returns>Connection String</returns>
        public static string GetConnectionString(int BranchID)
        {
            string ReturnConnString = "";
            BranchConnection brn = new BranchConnection();
            brn = GetBranchConnections(BranchID);
            string brnConnString = string.Empty;
            if (brn != null)
            {
                brnConnString = GetBranchServerConnString(brn);
                //DatatBase name
                string DBName = brn == null ? "" : brn.DatabaseName;
                //DNS URL
                string DNSUrl = brn == null ? "" : brn.DNSUrl;
                ReturnConnString = brnConnString;

                // When the DNS name resolves, its address replaces the host in the string chosen
                // above, unless that is the local one.
                if (DNSUrl != "" && brnConnString != brn.ConnectionStringLocal)
                {
                    IPAddress DNSIPAddress = null;

                    if (NETDNS.GetResolvedConnecionIPAddress(DNSUrl, ref DNSIPAddress))
                    {
                        ReturnConnString = BuildConnectionString(brnConnString, DNSIPAddress);
                    }
                }
            }
            return ReturnConnString;
        }

        /// <summary>
        /// This methon returns the DB Connection String for a branch and determines which of the Connection String or Connection String Local should be used. 
        /// </summary>
        /// <param name="BranchCode">The Branch Code to return the connection string for.</param>
        /// <returns>Connection String</returns>
        public static string GetConnectionString(string BranchCode)
        {
            string ReturnConnString = string.Empty;
            BranchConnection Brn = new BranchConnection();
            Brn = GetBranchConnections(BranchCode);
            string brnConnString = string.Empty;
            if (Brn != null)
            {
                brnConnString = GetBranchServerConnString(Brn);
                //DatatBase name
                string DBName = Brn == null ? "" : Brn.DatabaseName;
                //DNS URL
                string DNSUrl = Brn == null ? "" : Brn.DNSUrl;
                ReturnConnString = brnConnString;

                if (DNSUrl != "" && brnConnString != Brn.ConnectionStringLocal)
                {
                    IPAddress DNSIPAddress = null;

                    if (NETDNS.GetResolvedConnecionIPAddress(DNSUrl, ref DNSIPAddress))
                    {
                        ReturnConnString = BuildConnectionString(brnConnString, DNSIPAddress);
                    }
                }
            }
            return ReturnConnString;
        }

        /// <summary>
        /// This method builds a new connectionstring by checking the IP address in the connectionstring and the ip adress passed in.
        /// If the IP address passed in is different that the IP address in the connection string then a new connection string is built
        /// with the IP address passed in.
        /// </summary>
        /// <param name="ConnString">ConnectinoString to check and compare</param>
        /// <param name="ip">IP Adress to compare against connectionstring</param>
        /// <returns></returns>
        public static string BuildConnectionString(string ConnString, IPAddress ip)
        {
            string ReturnString = ConnString;
            string sIP = ip.ToString();
            string[] connsplitstring = ConnString.Split(';');
            // Substring(12) skips the 12 characters of "Data Source=", so the first segment must
            // start with exactly that key and carry a ",port" part, or the split below has no
            // second element.
            string DataSourceString = connsplitstring[0].Substring(12);
            string[] sourcesplitstring = DataSourceString.Split(',');
            DataSourceString = sourcesplitstring[0];
            string port = sourcesplitstring[1];
            // The comparison is textual, so a host given by name never equals the address text,
            // and the string is always rebuilt in that case.
            int CompareResult = DataSourceString.CompareTo(sIP);
            if (CompareResult != 0)
            {
                string NewDataSourceString = "Data Source=" + sIP + "," + port + ";";
                // Every segment after the first is copied. For example, "Data Source=srv,1433;
                // Initial Catalog=Db;User ID=u;Password=p" with a different address becomes "Data
                // Source=<ip>,1433;Initial Catalog=Db;User ID=u;Password=p".
                string NewConnectionString = NewDataSourceString
                    + string.Join(";", connsplitstring, 1, connsplitstring.Length - 1);
                ReturnString = NewConnectionString;
            }
            return ReturnString;
        }

        /// <summary>
        /// This methon returns the SupplierId on the Branch Creditors that matches the Branch passed in. 
        /// </summary>
        /// <param name="ToBCode">The Branch Code to return the SupplierId for.</param>
        /// <param name="FromBranchCode">The Branch Code that must match on the Branch Creditors.</param>
        /// <returns>SupplierId</returns>
        public static string GetBranchSupplierNumber(string ToBCode, string FromBranchCode)
        {
            string sSupplierId = string.Empty;
            using (InterBranchDataContext dcIbrn = new InterBranchDataContext(GetSyncServerConnString()))
            {
                BranchConnection UpdateRecord = new BranchConnection();
                // When ToBCode names no branch, or the branch has no creditor linked to
                // FromBranchCode, the SupplierId stays empty.
                UpdateRecord = (from x in dcIbrn.BranchConnections
                                where x.BranchCode.Trim() == ToBCode.Trim()
                                select x).FirstOrDefault();
                List<BranchCreditor> CreditorList = new List<BranchCreditor>();
                CreditorList = UpdateRecord == null ? new List<BranchCreditor>() : UpdateRecord.BranchCreditors.ToList();
                BranchCreditor oCreditor = new BranchCreditor();
                // All creditors of the branch are loaded first and filtered in memory. When
                // several are linked to the same code, the first one wins.
                oCreditor = (from x in CreditorList
                             where x.LinkedBranchCode.Trim() == FromBranchCode.Trim()
                             select x).FirstOrDefault();
                sSupplierId = oCreditor == null ? string.Empty : oCreditor.CreditorsNumber;
            }
            return sSupplierId;
        }

        /// <summary>
        /// Check if a Database exists on the server it is connecting to.
        /// </summary>
        /// <param name="conString">conString parameter</param>
        /// <param name="dataBase">dataBase parameter</param>
        public static bool CheckDatabaseExists(string conString, string dataBase)
        {
            //Save the database name to look up
            string dbName = dataBase;

            //Change the connection string to use master
            conString = ReplaceConnectionStringDBName(conString, "master");

            string sqlQuery = "SELECT * FROM master.dbo.sysdatabases WHERE name = @name";
            bool hasData = false;
            using (SqlConnection objConnection = new SqlConnection(conString))
            {
                objConnection.Open();
                using (SqlCommand objCommand = new SqlCommand(sqlQuery, objConnection))
                {
                    // A null name is sent as DBNull. "name = NULL" matches no row, so the result
                    // is then false.
                    objCommand.Parameters.Add("@name", SqlDbType.NVarChar, 128).Value = (object)dbName ?? DBNull.Value;
                    using (SqlDataReader objSQLData = objCommand.ExecuteReader())
                    {
                        // Only the presence of a row matters; no column is read.
                        hasData = objSQLData.HasRows;
                    }
                }
                objConnection.Close();
            }

            return hasData;
        }

        /// <summary>
        /// Builds a new Connection string with the DB name sent in.
        /// </summary>
        /// <param name="ConnString">Connection string to update</param>
        /// <param name="dbName">New DB Name to use</param>
        /// <returns></returns>
        public static string ReplaceConnectionStringDBName(string ConnString, string dbName)
        {
            string ReturnConnString = ConnString;
            string[] connsplitstring = ConnString.Split(';');
            string DBString = "Initial Catalog=" + dbName;
            // The second segment is replaced whatever key it holds, and the rest is copied in
            // order. For example, "A;Initial Catalog=Old;B" with "master" gives "A;Initial
            // Catalog=master;B". A one-segment input gives "A;Initial Catalog=master;".
            string NewConnectionString = connsplitstring[0].ToString()
                + ";" + DBString + ";";
            for (int i = 2; i < connsplitstring.Length; i++)
            {
                // The last segment gets no trailing separator, so an input ending in ";" keeps
                // exactly one trailing ";" from its empty last segment.
                if (i == connsplitstring.Length - 1)
                {
                    NewConnectionString = NewConnectionString + connsplitstring[i].ToString();
                }
                else
                {
                    NewConnectionString = NewConnectionString + connsplitstring[i].ToString() + ";";
                }
            }
            ReturnConnString = NewConnectionString;
            return ReturnConnString;
        }

        /// <summary>
        /// Returns the database name from the connection string sent in.
        /// </summary>
        /// <param name="ConnString">Branch's connection string</param>
        /// <returns>strings</returns>
        public static string GetDBNameFromConnectionString(string ConnString)
        {
            //get DBName   Initialcatalog=
            string[] connsplitstring = ConnString.Split(';');
            // Substring(16) skips the 16 characters of "Initial Catalog=", so the catalog must be
            // the second segment, which is where ReplaceConnectionStringDBName puts it.
            string DBNameString = connsplitstring[1].Substring(16, (connsplitstring[1].ToString().Length - 16));
            return DBNameString;
        }
       

       public static string GetSyncServerConnString()
        {
            string sSyncServerString = string.Empty;
            string MyIP = NETDNS.GetLocalIP();
            string SyncServerConnnStringWAN = NETDNS.GetWMConnectionString("ferox.Properties.Settings.WMGroupConnectionString");
            if (string.IsNullOrWhiteSpace(SyncServerConnnStringWAN))
            {
                // Callers receive this text in place of a connection string when the WAN entry is
                // blank.
                sSyncServerString = "NOT CONFIGURED";
            }
            else
            {
                // Other Connection String
                //Check the IP address in the Synce Server Connection String
                string SyncServerWANIp = NETDNS.GetIPFromConnectionString(NETDNS.GetWMConnectionString("ferox.Properties.Settings.WMGroupConnectionString"));
                //See if the Server Local IP is the same as the Sync Server own IP
                string SyncServerLANIp = NETDNS.GetIPFromConnectionString(NETDNS.GetWMConnectionString("ferox.Properties.Settings.WMGroupConnectionStringLocal"));

                // if the WAN IP is the same as the local IP then this is the Sync Server and 
                // can automatically use the Local Connection String
                if (NETDNS.CompareIP(MyIP, SyncServerLANIp))
                {
                    sSyncServerString = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.WMGroupConnectionStringLocal"].ConnectionString;
                    // CheckDatabaseExists throws if the server cannot be opened. Such a failure
                    // reaches the caller and does not fall back to the WAN string.
                    if (!CheckDatabaseExists(sSyncServerString, GetDBNameFromConnectionString(sSyncServerString)))
                    {
                        sSyncServerString = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.WMGroupConnectionString"].ConnectionString;
                    }
                }
                else // This is not the sync server.  check the local IP and the Sync Server Local IP are the same.  
                {
                    // If they are in the same network connect using the Sync Server LAN IP
                    sSyncServerString = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.WMGroupConnectionStringLocal"].ConnectionString;
                    string IP = NETDNS.GetIPFromConnectionString(sSyncServerString);
                    string message = string.Empty;
                    // The 3000 ms ping decides between LAN and WAN before any SQL connection is
                    // tried. CheckDatabaseExists opens a connection, so it runs only after the
                    // host has answered.
                    bool bresult = NETDNS.PingWithResponse(3000, IP, ref message);
                    if (bresult)
                    {
                        if (!CheckDatabaseExists(sSyncServerString, GetDBNameFromConnectionString(sSyncServerString)))
                        {
                            sSyncServerString = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.WMGroupConnectionString"].ConnectionString;
                        }
                    }
                    else
                    {
                        // If the IP did not resolve with the low ping timeout then it timed out in the WAN
                        // If a ping is not possible the use the SyncServer WAN Connection string
                        sSyncServerString = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings.WMGroupConnectionString"].ConnectionString;
                    }
                }
            }
        return sSyncServerString;
        }

        /// <summary>
        /// This method determines if the BranchConnection UseLocal option is set and checks the 
        /// branch localip against my IP.  This will ensire that it chooses the LocalConnectionString
        /// when connecting to a local branch.  
        /// </summary>
        /// <param name="BranchConn">BranchConnection object</param>
        /// <returns>Connection String</returns>
        public static string GetBranchServerConnString(BranchConnection BranchConn)
        {
            string ReturnConnString = string.Empty;
            string myIP = NETDNS.GetLocalIP();

            // A match means this machine holds the branch's LAN address. The local string is then
            // used only when the sync server also sits at that address.
            if (NETDNS.CompareIP(myIP, NETDNS.GetIPFromConnectionString(BranchConn.ConnectionStringLocal)))
            {
                // This calls GetSyncServerConnString, so each call may ping and query the sync
                // server again.
                if (NETDNS.CompareIP(NETDNS.GetIPFromConnectionString(GetSyncServerConnString()), NETDNS.GetIPFromConnectionString(BranchConn.ConnectionStringLocal)))
                {
                    ReturnConnString = BranchConn.ConnectionStringLocal;
                }
                else
                {
                    if (BranchConn.DNSUrl != string.Empty)
                    {
                        IPAddress DNSIPAddress = null;
                        // Looks up the name and checks if the IP address is local
                        if (FeroxDataLib.NETDNS.GetResolvedConnecionIPAddress(BranchConn.DNSUrl, ref DNSIPAddress))
                        {
                            // build the connection string with the DNSIP address
                            ReturnConnString = FeroxDataLib.NETDNS.BuildConnectionString(BranchConn.ConnectionString, DNSIPAddress);
                        }

                    }
                    else
                    {
                        ReturnConnString = BranchConn.ConnectionString;
                    }
                }
            }
            else
            {
                //check if DNS URL entered in BranchConn Object
                if (BranchConn.DNSUrl != string.Empty)
                {
                    IPAddress ip = null;
                    if (FeroxDataLib.NETDNS.GetResolvedConnecionIPAddress(BranchConn.DNSUrl, ref ip))
                    {
                        ReturnConnString = FeroxDataLib.NETDNS.BuildConnectionString(BranchConn.ConnectionString, ip);
                    }
                }
                else
                {
                    ReturnConnString = BranchConn.ConnectionString;
                }
            }

            return ReturnConnString;
        }

        /// <summary>
        /// This method returns a YES / NO if the port is open to PING or 1 SECOND for the DATABAAS
        /// </summary>
        /// <param name="ConnectionString">Connection String for Database</param>
        /// <returns>bool</returns>
        public static bool IsPortOpen(string ConnectionString)
        {
            bool SendMessage = false;
            // returns just the DataSource=localhost;
            string[] connsplitstring = ConnectionString.Split(';');
            // takes the string localhost as the result
            string DataSourceString = connsplitstring[0].Substring(12);
            string[] sourcesplitstring = DataSourceString.Split(',');
            DataSourceString = sourcesplitstring[0];
            // The data source must carry a numeric ",port" part, or Convert.ToInt32 throws.
            int port = Convert.ToInt32(sourcesplitstring[1]);

            SendMessage = FeroxDataLib.NETDNS.PingHost(DataSourceString, port);
            return SendMessage;
        }

        #endregion
    }
}
