// Tests of clsBranches: the sync server's connection string chosen from the two configured
// group strings, branch look-ups in the group database and each branch's working connection string.
using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using PribeNia;
using Xunit;

public class BranchesTests
{
    const string Group = "melvinix.Properties.Settings.WMGroupConnectionString", Local = Group + "Local";

    // Sets the in-memory configured strings (Mono's are read-only: its flag is cleared), runs body,
    // then puts the configured values back.
    static void WithConfig(string group, string local, Action body)
    {
        ConnectionStringSettings g = ConfigurationManager.ConnectionStrings[Group], l = ConfigurationManager.ConnectionStrings[Local];
        string oldG = g.ConnectionString, oldL = l.ConnectionString;
        FieldInfo ro = typeof(ConfigurationElement).GetField("readOnly", BindingFlags.NonPublic | BindingFlags.Instance);
        ro.SetValue(g, false);
        ro.SetValue(l, false);
        try { g.ConnectionString = group; l.ConnectionString = local; body(); }
        finally { g.ConnectionString = oldG; l.ConnectionString = oldL; }
    }

    // The group database with branches 7 "BRA" (Zulu), 8 "BRB  " (Bravo, reached through DNSUrl
    // localhost) and 9 "BRC" (Charlie, not offered for suggested orders); each of BRA and BRB has
    // a creditor for the other.
    static void MakeGroup()
    {
        TestDb.Create("TelvoZo", "group");
        string sql = "INSERT INTO BranchConnections (ID, BranchCode, BranchName, AllowSuggestedOrders, ConnectionString, ConnectionStringLocal, DNSUrl) VALUES (@p0, @p1, @p2, @p3, @p4, @p4, @p5)";
        TestDb.Exec("TelvoZo", sql, 7, "BRA", "Zulu", true, TestDb.Conn("Melvinix"), "");
        TestDb.Exec("TelvoZo", sql, 8, "BRB  ", "Bravo", true, TestDb.Conn("BranchB").Replace("127.0.0.1", "10.9.9.9") + ";Pooling=false", "localhost");
        TestDb.Exec("TelvoZo", sql, 9, "BRC", "Charlie", false, TestDb.Conn("BranchC"), "");
        sql = "INSERT INTO BranchCreditors (BranchID, LinkedBranchCode, CreditorsNumber) VALUES (@p0, @p1, @p2)";
        TestDb.Exec("TelvoZo", sql, 8, "BRA", "CR-A");
        TestDb.Exec("TelvoZo", sql, 8, "BRC", "CR-C");
        TestDb.Exec("TelvoZo", sql, 7, "BRB", "CR-B");
    }

    [Fact]
    public void ResolvesSyncServerBranchesAndTheirConnectionStrings()
    {
        MakeGroup();
        Assert.Equal(TestDb.Conn("TelvoZo"), clsBranches.GetSyncServerConnString());
        Assert.Equal("Bravo", clsBranches.GetBranchConnections(8).BranchName);
        Assert.Equal(8, clsBranches.GetBranchConnections(" BRB ").ID);
        Assert.Equal(new[] { "Bravo", "Zulu" }, clsBranches.GetBranchListGroup().Select(x => x.BranchName));
        Assert.Equal(TestDb.Conn("Melvinix"), clsBranches.GetConnectionString(7));
        // DNSUrl localhost: only the Data Source's address changes; every later segment stays.
        Assert.Equal(TestDb.Conn("BranchB") + ";Pooling=false", clsBranches.GetConnectionString(8));
        Assert.Equal(TestDb.Conn("BranchB") + ";Pooling=false", clsBranches.GetConnectionString("BRB"));
        Assert.Equal("CR-A", clsBranches.GetBranchSupplierNumber("BRB", "BRA"));
        Assert.Equal("CR-B", clsBranches.GetBranchSupplierNumber(" BRA", "BRB "));
        // No creditor linked to the sending branch, or an unknown receiving branch: no supplier number.
        Assert.Equal("", clsBranches.GetBranchSupplierNumber("BRC", "BRA"));
        Assert.Equal("", clsBranches.GetBranchSupplierNumber("NOPE", "BRA"));
    }

    [Fact]
    public void UnknownBranchAndUnresolvedDNSUrlGiveNoConnectionString()
    {
        MakeGroup();
        TestDb.Exec("TelvoZo", "UPDATE BranchConnections SET DNSUrl = 'nohost.invalid' WHERE ID = 8");
        Assert.Null(clsBranches.GetBranchConnections(99));
        Assert.Null(clsBranches.GetBranchConnections("NOPE"));
        Assert.Equal("", clsBranches.GetConnectionString(99));
        Assert.Equal("", clsBranches.GetConnectionString("NOPE"));
        Assert.Equal("", clsBranches.GetConnectionString(8));
    }

    [Fact]
    public void ConnectionStringHelpers()
    {
        TestDb.Create("TelvoZo", "group");
        string conn = TestDb.Conn("TelvoZo"), name = clsBranches.GetDBNameFromConnectionString(conn);
        Assert.Equal(conn, clsBranches.ReplaceConnectionStringDBName(TestDb.Conn("Other"), name));
        Assert.EndsWith("TelvoZo", name);
        Assert.True(clsBranches.CheckDatabaseExists(conn, name));
        Assert.False(clsBranches.CheckDatabaseExists(conn, name + "Missing"));
        Assert.True(clsBranches.IsPortOpen(conn));
        // A four-segment string gets the new address and keeps the rest.
        Assert.Equal("Data Source=127.0.0.1,1433;Initial Catalog=Db;User ID=u;Password=p", clsBranches.BuildConnectionString("Data Source=srv,1433;Initial Catalog=Db;User ID=u;Password=p", IPAddress.Loopback));
        TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
        closed.Start();
        int port = ((IPEndPoint)closed.LocalEndpoint).Port;
        closed.Stop();
        Assert.False(clsBranches.IsPortOpen(conn.Replace("11433", port.ToString())));
    }

    [Fact]
    public void SyncServerFromAnotherMachine_LocalStringOnlyWhenItAnswersAndHoldsTheDatabase()
    {
        MakeGroup();
        string group = TestDb.Conn("GroupServer");
        WithConfig(group, TestDb.Conn("TelvoZo"), () => Assert.Equal(TestDb.Conn("TelvoZo"), clsBranches.GetSyncServerConnString()));
        WithConfig(group, TestDb.Conn("Missing"), () => Assert.Equal(group, clsBranches.GetSyncServerConnString()));
        // A master whose name does not resolve answers no ping.
        WithConfig(group, TestDb.Conn("TelvoZo").Replace("127.0.0.1", "nohost.invalid"), () => Assert.Equal(group, clsBranches.GetSyncServerConnString()));
        WithConfig(" ", TestDb.Conn("TelvoZo"), () => Assert.Equal("NOT CONFIGURED", clsBranches.GetSyncServerConnString()));
    }
}
