// Test helper: makes the databases a test needs (stubs/SqlServer/servers.sh createdb, from db/) and
// runs SQL through the SQL Server stand-in, as the program does.
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;

static class TestDb
{
    public static readonly string Repo = FindRepo();
    static readonly string Prefix = Environment.GetEnvironmentVariable("TEST_DB_PREFIX") ?? "";

    public static string Conn(string db)
    {
        return "Data Source=127.0.0.1,11433;Initial Catalog=" + Prefix + db + ";User ID=melvinix;Password=melvinix;Connect Timeout=15";
    }

    /// <summary>Drops and creates database db from db/KIND.sql (group or branch); returns its connection string.</summary>
    public static string Create(string db, string kind)
    {
        Process p = Process.Start(new ProcessStartInfo("bash", "\"" + Repo + "/stubs/SqlServer/servers.sh\" createdb " + Prefix + db + " " + kind) { UseShellExecute = false });
        p.WaitForExit();
        if (p.ExitCode != 0) throw new InvalidOperationException("createdb " + db + " failed");
        SqlConnection.ClearAllPools();
        return Conn(db);
    }

    /// <summary>Runs sql with @p0, @p1, ... bound to args; returns the rows affected.</summary>
    public static int Exec(string db, string sql, params object[] args)
    {
        using (SqlConnection con = new SqlConnection(Conn(db)))
        using (SqlCommand cmd = Command(con, sql, args))
            return cmd.ExecuteNonQuery();
    }

    /// <summary>The first column of the first row of sql, or null.</summary>
    public static object Scalar(string db, string sql, params object[] args)
    {
        using (SqlConnection con = new SqlConnection(Conn(db)))
        using (SqlCommand cmd = Command(con, sql, args))
        {
            object o = cmd.ExecuteScalar();
            return o is DBNull ? null : o;
        }
    }

    static SqlCommand Command(SqlConnection con, string sql, object[] args)
    {
        con.Open();
        SqlCommand cmd = new SqlCommand(sql, con);
        for (int i = 0; i < args.Length; i++)
            cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
        return cmd;
    }

    static string FindRepo()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(dir, "stubs"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
        return dir;
    }
}
