/*
 * Finds branch connection details in the inter-branch database and builds working connection
 * strings from them. GetSyncServerConnString picks the central database: the local master when
 * this machine is that master or can ping it and the database exists there, otherwise the group
 * server. Branch lookups use that string, and GetConnectionString swaps in a DNS-resolved address
 * when the branch has a DNSUrl, unless the branch's local string was chosen. The string helpers
 * assume a fixed layout: segment 0 is "Data Source=server,port" and segment 1 is "Initial
 * Catalog=name".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using System.Data.SqlClient;
using System.Net;
using melvinix.Classes;
using System.Data.Linq;

namespace PribeNia
{
    public static class clsBranches
    {
        /// <summary>
        /// Gets the Branch Group Connection with the given ID.
        /// </summary>
        public static BranchConnection GetBranchConnections(int ID)
        {
            try{
            InterBranchDataContext ibCon = new InterBranchDataContext(GetSyncServerConnString());
            // Returns null when no branch has this ID.
            return ibCon.BranchConnections.Where(Branch => Branch.ID == ID).FirstOrDefault();
            }
            catch (Exception)
            { throw; }
        }

        public static List<BranchConnection> GetBranchListGroup()
        {
            try
            {
                InterBranchDataContext ibCon = new InterBranchDataContext(GetSyncServerConnString());
                List<BranchConnection> connections = new List<BranchConnection>();
                // Only branches with AllowSuggestedOrders set are listed, ordered by BranchName.
                connections = ibCon.BranchConnections.Where(x => x.AllowSuggestedOrders == true)
                    .OrderBy(x => x.BranchName).ToList();
                return connections;
            }
            catch (Exception)
            { throw; }
        }

        public static BranchConnection GetBranchConnections(string BranchCode)
        {
            try
            {
                InterBranchDataContext ibCon = new InterBranchDataContext(GetSyncServerConnString());
                // Both codes are trimmed, so padding in the stored code does not stop a match;
                // returns null when nothing matches.
                return ibCon.BranchConnections.Where(Branch => Branch.BranchCode.Trim() == BranchCode.Trim()).FirstOrDefault();
            }
            catch (Exception)
            { throw; }
        }

        public static string GetConnectionString(int BranchID)
        {
            string SQLConString = "";
            BranchConnection branch = new BranchConnection();
            branch = GetBranchConnections(BranchID);
            string branchConnection = string.Empty;
            string DNS = "";

            // An unknown branch leaves the result as an empty string.
            if (branch != null)
            {
                branchConnection = GetBranchServerConnString(branch);

                DNS = branch == null
                    ? ""
                    : branch.DNSUrl;

                SQLConString = branchConnection;
                // A chosen local string is kept; so is the branch server string if the DNS name
                // fails to resolve.
                if (DNS != "" && branchConnection != MelvinixDataLib.BranchSecret.Reveal(branch.ConnectionStringLocal))
                {
                    IPAddress resolvedIP = null;
                    if (NETDNS.GetResolvedConnecionIPAddress(DNS, ref resolvedIP))
                    { SQLConString = BuildConnectionString(branchConnection, resolvedIP); }
                }
            }
            return SQLConString;
        }

        public static string GetConnectionString(string BranchCode)
        {
            string SQLConString = string.Empty;
            BranchConnection branch = new BranchConnection();
            branch = GetBranchConnections(BranchCode);
            string branchConnection = string.Empty;
            string DNS = "";

            // Follows the same steps as the ID overload, only finding the branch by its code.
            if (branch != null)
            {
                branchConnection = GetBranchServerConnString(branch);

                DNS = branch == null
                    ? ""
                    : branch.DNSUrl;

                SQLConString = branchConnection;
                if (DNS != "" && branchConnection != MelvinixDataLib.BranchSecret.Reveal(branch.ConnectionStringLocal))
                {
                    IPAddress resolvedIP = null;
                    if (NETDNS.GetResolvedConnecionIPAddress(DNS, ref resolvedIP))
                    { SQLConString = BuildConnectionString(branchConnection, resolvedIP); }
                }
            }
            return SQLConString;
        }

        public static string BuildConnectionString(string ConnString, IPAddress ip)
        {
            string NewConn = ConnString;

            string NewIp = ip.ToString();

            string[] sLNew = ConnString.Split(';');
            // Skips the 12 characters of "Data Source=" and splits the rest into server and port,
            // so the string must carry an explicit port after a comma.
            string sOldServer = sLNew[0].Substring(12);
            string[] sSplit = sOldServer.Split(',');
            sOldServer = sSplit[0];
            string sSQLPort = sSplit[1];

            // When the resolved address already matches, the original string is returned
            // untouched.
            if (sOldServer.CompareTo(NewIp) != 0)
            {
                string sAddress = "Data Source=" + NewIp + "," + sSQLPort + ";";
                // The rebuilt string keeps the old port and every segment after the first.
                NewConn = sAddress + string.Join(";", sLNew, 1, sLNew.Length - 1);
            }

            return NewConn;
        }
        

        public static string GetBranchSupplierNumber(string ToBCode, string FromBranchCode)
        {
            string SupplierNumber = string.Empty;
            using (InterBranchDataContext ibCon = new InterBranchDataContext(GetSyncServerConnString()))
            {
                BranchConnection bdata = new BranchConnection();
                 // Finds the receiving branch, then its creditor entry linked to the sending
                 // branch, and returns that entry's CreditorsNumber; an unknown branch or no linked
                 // creditor gives an empty number.
                 bdata = ibCon.BranchConnections.Where(x => x.BranchCode.Trim() == ToBCode.Trim()).FirstOrDefault(); 
                List<BranchCreditor> BC = new List<BranchCreditor>();                
                 BC = bdata == null ? new List<BranchCreditor>() : bdata.BranchCreditors.ToList(); 
                BranchCreditor bcc = new BranchCreditor();
                 bcc = BC.Where(x => x.LinkedBranchCode.Trim() == FromBranchCode.Trim()).FirstOrDefault();

                SupplierNumber = bcc == null ? string.Empty : bcc.CreditorsNumber;
            }
            return SupplierNumber;
        }

        public static bool CheckDatabaseExists(string conString, string dataBase)
        {
            string sqlQuery;
            bool result = false;

            // Pointing the same server at master lets the query see every database on it.
            string strMasterDBConString = ReplaceConnectionStringDBName(conString, "master");
            sqlQuery = "SELECT * FROM master.dbo.sysdatabases WHERE name = @name";
            

            using (SqlConnection tmpConn = new SqlConnection(strMasterDBConString))
            {
                tmpConn.Open();
                using (SqlCommand sqlCmd = new SqlCommand(sqlQuery, tmpConn))
                {
                    // The name is sent as a parameter, and a null name is sent as an empty string.
                    sqlCmd.Parameters.AddWithValue("@name", dataBase ?? string.Empty);
                    using (SqlDataReader dr = sqlCmd.ExecuteReader())
                    {
                        // Any returned row means a database with that name exists.
                        result = dr.HasRows;
                    }
                }

                tmpConn.Close();
            }
            return result;
        }

        public static string ReplaceConnectionStringDBName(string ConnString, string dbName)
        {
            string[] sSplit = ConnString.Split(';');
            string sDbName = "Initial Catalog=" + dbName;
            // Segment 0 is kept and segment 1 is replaced, so segment 1 must be the catalog.
            // Example: "A;Initial Catalog=X;B;C" with "master" gives "A;Initial
            // Catalog=master;B;C".
            string sNewConString = sSplit[0].ToString() + ";" + sDbName + ";";
            for (int i = 2; i < sSplit.Length; i++)
            {
                // The last segment gets no trailing semicolon, which keeps the rebuilt string the
                // same shape as the input.
                if (i == (sSplit.Length - 1))
                {
                    sNewConString += sSplit[i].ToString();
                }
                else
                {
                    sNewConString = sNewConString + sSplit[i].ToString() + ";";
                }
            }
            return sNewConString;
        }

        public static string GetDBNameFromConnectionString(string ConnString)
        {
            string[] sSplit = ConnString.Split(';');
            // Drops the 16 characters of "Initial Catalog=" from segment 1, leaving only the
            // database name.
            return sSplit[1].Substring(16, sSplit[1].ToString().Length - 16);
        }

        public static string GetSyncServerConnString()
        {
            string ret = string.Empty;

            string LocalIP = NETDNS.GetLocalIP();

            if (string.IsNullOrWhiteSpace(NETDNS.GetWMConnectionString("melvinix.Properties.Settings.WMGroupConnectionString"))) //this can cause an error as that string does not always exist
            {
                // When the group string is blank, the literal "NOT CONFIGURED" is returned in
                // place of a connection string.
                ret = "NOT CONFIGURED";
            }
            else
            {
                string BranchGroupConnection = NETDNS.GetIPFromConnectionString(NETDNS.GetWMConnectionString("melvinix.Properties.Settings.WMGroupConnectionString"));
                string Master = NETDNS.GetIPFromConnectionString(NETDNS.GetWMConnectionString("melvinix.Properties.Settings.WMGroupConnectionStringLocal"));

                // When this machine is the local master, its local string is used unless the
                // database is missing there, in which case the group server is used.
                if (NETDNS.CompareIP(LocalIP, Master))
                {
                    ret = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.WMGroupConnectionStringLocal"].ConnectionString;

                    if (!CheckDatabaseExists(ret, GetDBNameFromConnectionString(ret)))
                    {
                        ret = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.WMGroupConnectionString"].ConnectionString;
                    }
                }
                else
                {
                    ret = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.WMGroupConnectionStringLocal"].ConnectionString;
                    string AssumedMasterAddress = NETDNS.GetIPFromConnectionString(ret);

                    string strRespTimeMas = string.Empty;

                    // From any other machine the assumed master must answer a ping with a 3000
                    // timeout and hold the database; otherwise the group server string is used.
                    if (NETDNS.PingWithResponse(3000, AssumedMasterAddress, ref strRespTimeMas))
                    {
                        if (!CheckDatabaseExists(ret, GetDBNameFromConnectionString(ret)))
                        {
                            ret = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.WMGroupConnectionString"].ConnectionString;
                        }
                    }
                    else
                    {
                        ret = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.WMGroupConnectionString"].ConnectionString;
                    }
                }
            }

            return ret;
        }

        public static string GetBranchServerConnString(BranchConnection BranchConn)
        {
            string ret = string.Empty;

            // This branch is treated as the local one when this machine's IP matches the IP in the
            // branch's local connection string.
            if (NETDNS.CompareIP(NETDNS.GetLocalIP(), NETDNS.GetIPFromConnectionString(BranchConn.ConnectionStringLocal)))
            {
                //Local branch
                if (NETDNS.CompareIP(NETDNS.GetIPFromConnectionString(clsBranches.GetSyncServerConnString()), NETDNS.GetIPFromConnectionString(BranchConn.ConnectionStringLocal)))
                {
                    // The local string is used only when the sync server sits on that same
                    // address.
                    ret = BranchConn.ConnectionStringLocal;
                }
                else if (BranchConn.DNSUrl != string.Empty)
                {
                    IPAddress ip = null;
                    if (melvinix.Classes.NETDNS.GetResolvedConnecionIPAddress(BranchConn.DNSUrl, ref ip))
                    {
                        // When the DNS name fails to resolve, ret stays empty.
                        ret = clsBranches.BuildConnectionString(BranchConn.ConnectionString, ip);
                    }
                }
                else
                {
                    ret = BranchConn.ConnectionString;
                }
            }
            else
            {
                // For a remote branch, a DNSUrl takes priority over the stored ConnectionString.
                if (BranchConn.DNSUrl != string.Empty)
                {
                    IPAddress ip = null;
                    if (melvinix.Classes.NETDNS.GetResolvedConnecionIPAddress(BranchConn.DNSUrl, ref ip))
                    {
                        ret = clsBranches.BuildConnectionString(BranchConn.ConnectionString, ip);
                    }
                }
                else
                {
                    ret = BranchConn.ConnectionString;
                }
            }

            // Every path, including an empty one, goes through BranchSecret.Reveal before the
            // string is returned.
            ret = MelvinixDataLib.BranchSecret.Reveal(ret);

            return ret;
        }

        public static bool IsPortOpen(string ConnectionString)
        {
            // Reads server and port from segment 0 in the same way as BuildConnectionString;
            // Convert.ToInt32 throws if the port is not a number.
            string serverNamePort = ConnectionString.Split(';')[0].Substring(12);
            string[] arrSplits = serverNamePort.Split(',');
            string serverName = arrSplits[0];
            int serverPort = Convert.ToInt32(arrSplits[1]);
            return melvinix.Classes.NETDNS.PingHost(serverName, serverPort);
        }
    }
}
