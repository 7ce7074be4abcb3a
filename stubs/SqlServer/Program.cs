// SQL Server stand-in (not SQL Server): a small TDS 7.4 server for Mono's System.Data.SqlClient
// and LINQ to SQL. It accepts the program's SQL Server connections on 127.0.0.1 (--port, default
// 11433) and hands each statement, after TSql.Rewrite, to MariaDB (--mariadb host:port, default
// 127.0.0.1:13306) on a MariaDB connection of its own per client connection, with the login's user,
// password and database, in sql_mode MSSQL. It answers with the results typed as SQL Server types
// (Tds.cs). Only what the program sends is carried: PRELOGIN without TLS, LOGIN7, SQL batches,
// RPC sp_executesql, connection reset, transaction-manager requests and attention.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using MySqlConnector;

class Program
{
    static void Main(string[] args)
    {
        int port = 11433;
        string maria = "127.0.0.1:13306";
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--port") port = int.Parse(args[i + 1]);
            else if (args[i] == "--mariadb") maria = args[i + 1];
        }
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port + ", MariaDB at " + maria);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => new Session(client, maria).Run()) { IsBackground = true }.Start();
        }
    }
}

class Session
{
    const byte SqlBatch = 1, Rpc = 3, Attention = 6, TransactionManager = 14, Login7 = 16, PreLogin = 18;
    static readonly bool Trace = Environment.GetEnvironmentVariable("SQLSTANDIN_TRACE") == "1";
    static long nextTransaction;

    readonly TcpClient client;
    readonly Stream net;
    readonly string maria;
    MySqlConnection db;
    int packetSize = 4096;
    byte[] transaction; // descriptor of the open transaction, or null

    public Session(TcpClient client, string maria)
    {
        this.client = client;
        this.maria = maria;
        client.NoDelay = true;
        net = client.GetStream();
    }

    public void Run()
    {
        try
        {
            byte type, status;
            byte[] msg;
            while ((msg = Read(out type, out status)) != null)
            {
                var w = new Tds();
                bool loggedIn = true;
                try
                {
                    if ((status & 0x18) != 0) Reset(w, (status & 0x10) != 0);
                    switch (type)
                    {
                        case PreLogin: PreLoginAnswer(w); break;
                        case Login7: loggedIn = Login(msg, w); break;
                        case SqlBatch: Execute(Encoding.Unicode.GetString(msg, Headers(msg), msg.Length - Headers(msg)), null, w, false); break;
                        case Rpc: RpcCall(msg, w); break;
                        case TransactionManager: TransactionRequest(msg, w); break;
                        // Attention is acknowledged at once with a DONE carrying the attention
                        // bit. Messages are handled one at a time on this thread, so no statement
                        // is running to cancel, whereas SQL Server cancels the request in
                        // progress.
                        case Attention: w.Done(0xFD, 0x20, 0, 0); break;
                        default: throw new InvalidOperationException("Unsupported TDS message type " + type);
                    }
                }
                catch (Exception e) when (!(e is IOException || e is SocketException))
                {
                    w = new Tds();
                    w.Error(50000, e.Message);
                    w.Done(0xFD, 2, 0, 0);
                    loggedIn = type != Login7;
                }
                Send(w);
                if (!loggedIn) return;
            }
        }
        catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException) { }
        catch (Exception e) { Console.WriteLine("session ended: " + e); }
        finally
        {
            db?.Dispose();
            client.Close();
        }
    }

    // One whole message: its packets' payloads joined; status of its first packet.
    byte[] Read(out byte type, out byte status)
    {
        var body = new MemoryStream();
        type = status = 0;
        var h = new byte[8];
        for (bool first = true; ; first = false)
        {
            if (!Fill(h)) return null;
            if (first) { type = h[0]; status = h[1]; }
            var p = new byte[(h[2] << 8 | h[3]) - 8];
            if (!Fill(p)) return null;
            body.Write(p, 0, p.Length);
            if ((h[1] & 1) != 0) return body.ToArray();
        }
    }

    bool Fill(byte[] b)
    {
        for (int n = 0, r; n < b.Length; n += r)
            if ((r = net.Read(b, n, b.Length - n)) <= 0) return false;
        return true;
    }

    // Sends the reply as tabular-result packets of the negotiated size.
    void Send(Tds w)
    {
        byte[] all = w.ToArray();
        var packets = new MemoryStream();
        int at = 0, id = 1;
        do
        {
            int n = Math.Min(packetSize - 8, all.Length - at);
            // Every packet of every session carries SPID 51 in its header, where SQL Server writes
            // each session's own SPID. The packet id counts from 1 and the window byte stays 0.
            packets.Write(new byte[] { 4, (byte)(at + n == all.Length ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 51, (byte)id++, 0 });
            packets.Write(all, at, n);
            at += n;
        } while (at < all.Length);
        packets.WriteTo(net);
        net.Flush();
    }

    // Offset past ALL_HEADERS (TDS 7.2 and later put them before batches, RPCs and TM requests).
    static int Headers(byte[] m) => m.Length >= 4 ? BitConverter.ToInt32(m, 0) : 0;

    void PreLoginAnswer(Tds w)
    {
        // VERSION 10.50.1600, ENCRYPTION = 2 (not supported: no TLS at all), INSTOPT, THREADID, MARS.
        w.Bytes(0, 0, 26, 0, 6, 1, 0, 32, 0, 1, 2, 0, 33, 0, 1, 3, 0, 34, 0, 4, 4, 0, 38, 0, 1, 0xFF,
            10, 50, 0x06, 0x40, 0, 0, 2, 0, 0, 0, 0, 0, 0);
    }

    bool Login(byte[] m, Tds w)
    {
        string Field(int at) => Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, at), BitConverter.ToUInt16(m, at + 2) * 2);
        int requested = BitConverter.ToInt32(m, 8);
        string user = Field(40), database = Field(68);
        var pw = new byte[BitConverter.ToUInt16(m, 46) * 2];
        Array.Copy(m, BitConverter.ToUInt16(m, 44), pw, 0, pw.Length);
        for (int i = 0; i < pw.Length; i++) { int b = pw[i] ^ 0xA5; pw[i] = (byte)((b << 4 | b >> 4) & 0xFF); }
        var host = maria.Split(':');
        var cs = new MySqlConnectionStringBuilder
        {
            Server = host[0], Port = uint.Parse(host[1]), UserID = user, Password = Encoding.Unicode.GetString(pw),
            Database = database.Equals("master", StringComparison.OrdinalIgnoreCase) ? "" : database,
            Pooling = false, UseAffectedRows = false, AllowUserVariables = true, GuidFormat = MySqlGuidFormat.None,
            ConvertZeroDateTime = true, DefaultCommandTimeout = 300,
        };
        try
        {
            db = new MySqlConnection(cs.ConnectionString);
            db.Open();
            using (var c = new MySqlCommand("SET SESSION sql_mode = 'MSSQL,STRICT_TRANS_TABLES'", db)) c.ExecuteNonQuery();
        }
        catch (MySqlException e)
        {
            w.Error(e.ErrorCode == MySqlErrorCode.UnknownDatabase ? 4060 : 18456, e.Message, 14);
            w.Done(0xFD, 2, 0, 0);
            return false;
        }
        if (requested >= 512 && requested <= 32767) packetSize = requested;
        w.EnvChange(1, database == "" ? "master" : database, "master");
        w.EnvChangeBytes(7, Tds.Collation, new byte[0]);
        w.LoginAck();
        w.EnvChange(4, packetSize.ToString(), "4096");
        w.Done(0xFD, 0, 0, 0);
        return true;
    }

    // A pooled connection taken up again: an open transaction is rolled back (unless asked not to).
    void Reset(Tds w, bool keepTransaction)
    {
        if (transaction != null && !keepTransaction) EndTransaction(w, "ROLLBACK", 10);
        // Only the open transaction is dealt with here. The MariaDB session keeps its variables,
        // temporary tables and settings, while SQL Server's reset clears that session state before
        // acknowledging.
        w.EnvChangeBytes(18, new byte[0], new byte[0]);
    }

    void RpcCall(byte[] m, Tds w)
    {
        var r = new TdsReader(m, Headers(m));
        int nameLength = r.U16();
        string name = nameLength == 0xFFFF ? "#" + r.U16() : r.Text(nameLength);
        r.U16(); // option flags
        var values = new List<KeyValuePair<string, object>>();
        while (!r.End && r.Peek() != 0x80 && r.Peek() != 0xFF)
        {
            string pname = r.Text(r.U8());
            r.U8(); // status flags
            values.Add(new KeyValuePair<string, object>(pname, r.Value()));
        }
        if (name == "#10" || name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            var ps = new List<MySqlParameter>();
            // The parameter declarations (the second value) are skipped unchecked and values are
            // bound by name. No RETURNVALUE is sent for output parameters, unlike SQL Server,
            // which checks the declarations and returns output values.
            for (int i = 2; i < values.Count; i++) ps.Add(new MySqlParameter(values[i].Key, values[i].Value ?? DBNull.Value));
            Execute(values.Count > 0 ? values[0].Value as string : "", ps, w, true);
        }
        else if (name.Equals("sp_reset_connection", StringComparison.OrdinalIgnoreCase))
        {
            Reset(w, false);
            w.Done(0xFE, 0, 0, 0);
        }
        else
        {
            w.Error(2812, "Could not find stored procedure '" + name + "' (the SQL Server stand-in only runs sp_executesql).");
            w.Done(0xFE, 2, 0, 0);
        }
    }

    // Runs one batch (or sp_executesql's statement) on MariaDB and writes its results.
    void Execute(string tsql, List<MySqlParameter> ps, Tds w, bool inProc)
    {
        byte done = inProc ? (byte)0xFF : (byte)0xFD;
        string sql = TSql.Rewrite(tsql);
        if (Trace) Console.WriteLine("T-SQL: " + tsql + "\nSQL:   " + sql);
        bool failed = false;
        try
        {
            using (var c = new MySqlCommand(sql, db))
            {
                if (ps != null) c.Parameters.AddRange(ps.ToArray());
                using (var r = c.ExecuteReader())
                {
                    int counted = -1;
                    do
                    {
                        if (r.RecordsAffected != counted)
                        {
                            w.Done(done, 0x11, 0xC5, r.RecordsAffected - Math.Max(counted, 0));
                            counted = r.RecordsAffected;
                        }
                        if (r.FieldCount > 0) w.Rows(r, done);
                    } while (r.NextResult());
                    if (r.RecordsAffected != counted) w.Done(done, 0x11, 0xC5, r.RecordsAffected - Math.Max(counted, 0));
                }
            }
        }
        catch (Exception e)
        {
            if (Trace) Console.WriteLine("error: " + e.Message);
            // The error number is MariaDB's own (or 50000), not the number SQL Server would give
            // for the same failure.
            w.Error(e is MySqlException me ? me.Number : 50000, e.Message);
            failed = true;
        }
        if (inProc)
        {
            w.ReturnStatus(0);
            w.Done(0xFE, (ushort)(failed ? 2 : 0), 0, 0);
        }
        else w.Done(0xFD, (ushort)(failed ? 2 : 0), 0, 0);
    }

    void TransactionRequest(byte[] m, Tds w)
    {
        var r = new TdsReader(m, Headers(m));
        int request = r.U16();
        bool failed = false;
        try
        {
            if (request == 5) Begin(w, r.U8());
            else if (request == 7 || request == 8)
            {
                string name = r.Text(r.U8());
                int flags = r.End ? 0 : r.U8();
                if (request == 8 && name != "") Sql("ROLLBACK TO SAVEPOINT " + Name(name));
                else EndTransaction(w, request == 7 ? "COMMIT" : "ROLLBACK", (byte)(request == 7 ? 9 : 10));
                if ((flags & 1) != 0) Begin(w, r.U8());
            }
            else if (request == 9) Sql("SAVEPOINT " + Name(r.Text(r.U8())));
            else throw new InvalidOperationException("Unsupported transaction request " + request);
        }
        catch (Exception e)
        {
            w.Error(e is MySqlException me ? me.Number : 50000, e.Message);
            failed = true;
        }
        w.Done(0xFD, (ushort)(failed ? 2 : 0), 0, 0);
    }

    static string Name(string n) => "`" + n.Replace("`", "``") + "`";

    void Begin(Tds w, int isolation)
    {
        string level = isolation == 1 ? "READ UNCOMMITTED" : isolation == 4 ? "REPEATABLE READ" : isolation >= 8 ? "SERIALIZABLE" : "READ COMMITTED";
        Sql("SET TRANSACTION ISOLATION LEVEL " + level);
        Sql("START TRANSACTION");
        transaction = BitConverter.GetBytes(Interlocked.Increment(ref nextTransaction));
        w.EnvChangeBytes(8, transaction, new byte[0]);
    }

    void EndTransaction(Tds w, string sql, byte envType)
    {
        Sql(sql);
        if (transaction != null) w.EnvChangeBytes(envType, new byte[0], transaction);
        transaction = null;
    }

    void Sql(string sql)
    {
        using (var c = new MySqlCommand(sql, db)) c.ExecuteNonQuery();
    }
}
