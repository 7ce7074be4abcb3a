// Part of the SQL Server stand-in (see Program.cs): writes TDS tokens (Tds) and reads RPC
// parameter values (TdsReader). MariaDB's column types are sent as these SQL Server types:
// TINYINT(1)/BOOLEAN -> bit; TINYINT UNSIGNED -> tinyint; TINYINT, SMALLINT -> smallint; INT,
// MEDIUMINT -> int; BIGINT, INT UNSIGNED -> bigint from a table column, int when computed
// (COUNT(*), LAST_INSERT_ID(), CAST AS SIGNED); DECIMAL(p,0) computed (SUM of ints) -> int; other
// DECIMAL -> decimal; FLOAT -> real; DOUBLE -> float; DATE, DATETIME, TIMESTAMP -> datetime; BLOB,
// BINARY -> varbinary; text and everything else -> nvarchar. A value that does not fit its type
// ends the result with an error, as SQL Server's arithmetic overflow does.
using System;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Text;
using MySqlConnector;

class Tds
{
    // SQL_Latin1_General_CP1_CI_AS
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static readonly DateTime Epoch = new DateTime(1900, 1, 1);

    readonly MemoryStream ms = new MemoryStream();

    public byte[] ToArray() => ms.ToArray();
    public void Bytes(params byte[] b) => ms.Write(b, 0, b.Length);
    public void U8(int v) => ms.WriteByte((byte)v);
    public void U16(int v) => Bytes((byte)v, (byte)(v >> 8));
    public void U32(long v) => Bytes(BitConverter.GetBytes((uint)v));
    public void U64(long v) => Bytes(BitConverter.GetBytes(v));
    public void BText(string s) { U8(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsText(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    public void EnvChange(int type, string now, string old)
    {
        U8(0xE3); U16(3 + 2 * (now.Length + old.Length)); U8(type); BText(now); BText(old);
    }

    public void EnvChangeBytes(int type, byte[] now, byte[] old)
    {
        U8(0xE3); U16(3 + now.Length + old.Length); U8(type); U8(now.Length); Bytes(now); U8(old.Length); Bytes(old);
    }

    // LOGINACK: TDS 7.4, "Microsoft SQL Server" 10.50.1600 (SQL Server 2008 R2, so LINQ to SQL
    // writes its 2008 dialect).
    public void LoginAck()
    {
        const string prog = "Microsoft SQL Server";
        // The acknowledgement always names TDS 7.4 and version 10.50.1600, whatever TDS version
        // the client's LOGIN7 asked for, while SQL Server answers with the version it agrees on.
        U8(0xAD); U16(10 + 2 * prog.Length); U8(1); Bytes(0x74, 0, 0, 4); BText(prog); Bytes(10, 50, 0x06, 0x40);
    }

    public void Error(int number, string message, int severity = 16)
    {
        const string server = "SqlServerStandIn";
        U8(0xAA); U16(4 + 1 + 1 + 2 + 2 * message.Length + 1 + 2 * server.Length + 1 + 4);
        // State is always 1, the procedure name empty and the line number 1, while SQL Server
        // reports the real state and the line in the batch.
        U32(number); U8(1); U8(severity); UsText(message); BText(server); BText(""); U32(1);
    }

    public void Done(int token, int status, int command, long count)
    {
        U8(token); U16(status); U16(command); U64(count);
    }

    public void ReturnStatus(int v) { U8(0x79); U32(v); }

    enum T { Bit, Int1, Int2, Int4, Int8, Real, Float, Decimal, DateTime, NVarChar, NVarCharMax, VarBinary, VarBinaryMax }

    // COLMETADATA, the rows (ROW tokens) and a DONE counting them.
    public void Rows(MySqlDataReader r, int done)
    {
        var schema = r.GetColumnSchema();
        var types = new T[r.FieldCount];
        var scales = new int[r.FieldCount];
        U8(0x81); U16(r.FieldCount);
        for (int i = 0; i < r.FieldCount; i++)
        {
            var c = schema[i];
            Type dt = c.DataType;
            long size = c.ColumnSize ?? 0;
            int precision = Math.Clamp(c.NumericPrecision ?? 18, 1, 38);
            scales[i] = Math.Min(c.NumericScale ?? 0, precision);
            bool computed = string.IsNullOrEmpty(c.BaseTableName) || string.IsNullOrEmpty(c.BaseColumnName);
            T t = dt == typeof(bool) ? T.Bit : dt == typeof(byte) ? T.Int1 : dt == typeof(sbyte) || dt == typeof(short) ? T.Int2
                : dt == typeof(int) || dt == typeof(ushort) ? T.Int4
                : dt == typeof(uint) || dt == typeof(long) || dt == typeof(ulong) ? (computed ? T.Int4 : T.Int8)
                : dt == typeof(decimal) ? (scales[i] == 0 && computed ? T.Int4 : T.Decimal)
                : dt == typeof(float) ? T.Real : dt == typeof(double) ? T.Float
                : dt == typeof(DateTime) || dt == typeof(DateOnly) ? T.DateTime
                : dt == typeof(byte[]) ? (size > 0 && size <= 8000 ? T.VarBinary : T.VarBinaryMax)
                : size > 0 && size <= 4000 ? T.NVarChar : T.NVarCharMax;
            types[i] = t;
            // Every column is flagged nullable, even a NOT NULL table column, which SQL Server
            // reports as non-nullable.
            U32(0); U16(0x0009); // user type; flags: nullable, updateability unknown
            switch (t)
            {
                case T.Bit: U8(0x68); U8(1); break;
                case T.Int1: U8(0x26); U8(1); break;
                case T.Int2: U8(0x26); U8(2); break;
                case T.Int4: U8(0x26); U8(4); break;
                case T.Int8: U8(0x26); U8(8); break;
                case T.Real: U8(0x6D); U8(4); break;
                case T.Float: U8(0x6D); U8(8); break;
                // Decimal columns always declare the 17-byte length, the largest, while SQL Server
                // uses 5, 9, 13 or 17 bytes by precision.
                case T.Decimal: U8(0x6A); U8(17); U8(precision); U8(scales[i]); break;
                case T.DateTime: U8(0x6F); U8(8); break;
                // Short text columns are declared with the full 8000-byte limit, not their own
                // length as SQL Server declares it, and Row rejects a longer value.
                case T.NVarChar: U8(0xE7); U16(8000); Bytes(Collation); break;
                case T.NVarCharMax: U8(0xE7); U16(0xFFFF); Bytes(Collation); break;
                case T.VarBinary: U8(0xA5); U16(8000); break;
                case T.VarBinaryMax: U8(0xA5); U16(0xFFFF); break;
            }
            string name = c.ColumnName ?? "";
            BText(name.Length > 128 ? name.Substring(0, 128) : name);
        }
        long rows = 0;
        while (r.Read())
        {
            long mark = ms.Length; // a value that does not fit takes its whole row back: ERROR follows
            try { Row(r, types, scales); }
            catch { ms.SetLength(mark); throw; }
            rows++;
        }
        Done(done, 0x11, 0xC1, rows);
    }

    void Row(MySqlDataReader r, T[] types, int[] scales)
    {
        U8(0xD1);
        for (int i = 0; i < types.Length; i++)
        {
            object v = r.IsDBNull(i) ? null : r.GetValue(i);
            switch (types[i])
            {
                case T.Bit: if (v == null) U8(0); else { U8(1); U8(Convert.ToBoolean(v) ? 1 : 0); } break;
                case T.Int1: if (v == null) U8(0); else { U8(1); U8(Convert.ToByte(v)); } break;
                case T.Int2: if (v == null) U8(0); else { U8(2); U16(Convert.ToInt16(v)); } break;
                case T.Int4: if (v == null) U8(0); else { U8(4); U32(Convert.ToInt32(v)); } break;
                case T.Int8: if (v == null) U8(0); else { U8(8); U64(Convert.ToInt64(v)); } break;
                case T.Real: if (v == null) U8(0); else { U8(4); Bytes(BitConverter.GetBytes(Convert.ToSingle(v))); } break;
                case T.Float: if (v == null) U8(0); else { U8(8); Bytes(BitConverter.GetBytes(Convert.ToDouble(v))); } break;
                case T.Decimal: if (v == null) U8(0); else Decimal(Convert.ToDecimal(v), scales[i]); break;
                case T.DateTime: if (v == null) U8(0); else DateTime(v is DateOnly d ? d.ToDateTime(TimeOnly.MinValue) : Convert.ToDateTime(v)); break;
                case T.NVarChar:
                    if (v == null) U16(0xFFFF);
                    else { var b = Encoding.Unicode.GetBytes(Text(v)); if (b.Length > 8000) throw new OverflowException("Text longer than its column"); U16(b.Length); Bytes(b); }
                    break;
                case T.VarBinary:
                    if (v == null) U16(0xFFFF); else { var b = (byte[])v; U16(b.Length); Bytes(b); }
                    break;
                case T.NVarCharMax: Plp(v == null ? null : Encoding.Unicode.GetBytes(Text(v))); break;
                case T.VarBinaryMax: Plp((byte[])v); break;
            }
        }
    }

    static string Text(object v) => v is byte[] b ? Encoding.UTF8.GetString(b) : Convert.ToString(v, CultureInfo.InvariantCulture);

    void Plp(byte[] b)
    {
        if (b == null) { U64(-1); return; }
        U64(b.Length);
        if (b.Length > 0) { U32(b.Length); Bytes(b); }
        U32(0);
    }

    void Decimal(decimal v, int scale)
    {
        string digits = Math.Abs(decimal.Round(v, scale)).ToString("F" + scale, CultureInfo.InvariantCulture).Replace(".", "");
        var bytes = BigInteger.Parse(digits).ToByteArray();
        U8(17); U8(v < 0 ? 0 : 1);
        var d = new byte[16];
        Array.Copy(bytes, d, Math.Min(bytes.Length, 16));
        Bytes(d);
    }

    void DateTime(DateTime v)
    {
        int days = (v.Date - Epoch).Days;
        long ticks = (long)Math.Round(v.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
        if (ticks >= 300L * 86400) { days++; ticks = 0; }
        U8(8); U32(days); U32(ticks);
    }
}

// Reads the values of an RPC's parameters (TYPE_INFO then the value).
class TdsReader
{
    readonly byte[] m;
    int at;

    public TdsReader(byte[] m, int at) { this.m = m; this.at = at; }

    public bool End => at >= m.Length;
    public int Peek() => m[at];
    public int U8() => m[at++];
    public int U16() { at += 2; return BitConverter.ToUInt16(m, at - 2); }
    public int I32() { at += 4; return BitConverter.ToInt32(m, at - 4); }
    byte[] Take(int n) { var b = new byte[n]; Array.Copy(m, at, b, 0, n); at += n; return b; }
    public string Text(int chars) => Encoding.Unicode.GetString(Take(chars * 2));

    public object Value()
    {
        int type = U8();
        switch (type)
        {
            case 0x1F: return null;
            case 0x30: case 0x32: case 0x34: case 0x38: case 0x7F: case 0x3B: case 0x3E: case 0x3A: case 0x3D: case 0x3C: case 0x7A:
                int fixedLength = type == 0x30 || type == 0x32 ? 1 : type == 0x34 ? 2 : type == 0x7F || type == 0x3E || type == 0x3D || type == 0x3C ? 8 : 4;
                return Fixed(type, Take(fixedLength));
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
            {
                U8();
                int n = U8();
                return n == 0 ? null : Fixed(type, Take(n));
            }
            case 0x6A: case 0x6C:
            {
                U8();
                U8();
                int scale = U8(), n = U8();
                if (n == 0) return null;
                int sign = U8();
                var big = new BigInteger(Take(n - 1), isUnsigned: true);
                decimal d = (decimal)big / (decimal)BigInteger.Pow(10, scale);
                return sign == 0 ? -d : d;
            }
            case 0x28:
            {
                int n = U8();
                return n == 0 ? null : new DateTime(1, 1, 1).AddDays(Int(Take(3)));
            }
            case 0x29: case 0x2A: case 0x2B:
            {
                int scale = U8(), n = U8();
                if (n == 0) return null;
                int timeLength = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                var time = TimeSpan.FromTicks(Int(Take(timeLength)) * (long)Math.Pow(10, 7 - scale));
                if (type == 0x29) return time;
                var dt = new DateTime(1, 1, 1).AddDays(Int(Take(3))) + time;
                if (type == 0x2B) at += 2; // offset (the value is UTC): not kept
                return dt;
            }
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
            {
                int max = U16();
                bool text = type != 0xA5 && type != 0xAD;
                if (text) at += 5;
                byte[] b;
                if (max == 0xFFFF) b = Plp();
                else { int n = U16(); b = n == 0xFFFF ? null : Take(n); }
                // Non-Unicode strings are decoded as Latin-1 whatever collation the skipped five
                // bytes name, while SQL Server uses the collation's code page.
                return b == null || !text ? b : type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
            }
            case 0x23: case 0x63: case 0x22:
            {
                I32();
                if (type != 0x22) at += 5;
                int n = I32();
                if (n == -1) return null;
                var b = Take(n);
                return type == 0x22 ? b : type == 0x63 ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
            }
            default: throw new InvalidOperationException("Unsupported parameter type 0x" + type.ToString("X2"));
        }
    }

    byte[] Plp()
    {
        ulong total = BitConverter.ToUInt64(Take(8), 0);
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        for (int n; (n = I32()) != 0;) ms.Write(Take(n), 0, n);
        return ms.ToArray();
    }

    static long Int(byte[] b) { long v = 0; for (int i = b.Length - 1; i >= 0; i--) v = v << 8 | b[i]; return v; }

    static object Fixed(int type, byte[] b)
    {
        switch (type)
        {
            case 0x30: return b[0];
            case 0x32: return b[0] != 0;
            case 0x68: return b[0] != 0;
            // A uniqueidentifier parameter is passed to MariaDB as text in Guid's string form, not
            // as a Guid.
            case 0x24: return new Guid(b).ToString();
            case 0x3B: return BitConverter.ToSingle(b, 0);
            case 0x3E: return BitConverter.ToDouble(b, 0);
            case 0x6D: return b.Length == 4 ? BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
            case 0x3C: case 0x7A: case 0x6E:
                long money = b.Length == 4 ? BitConverter.ToInt32(b, 0) : (long)BitConverter.ToInt32(b, 0) << 32 | BitConverter.ToUInt32(b, 4);
                return money / 10000m;
            case 0x3A: case 0x3D: case 0x6F:
                if (b.Length == 4) return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2));
                return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) * 10 / 3.0));
            default: // integers
                return b.Length == 1 ? b[0] : b.Length == 2 ? BitConverter.ToInt16(b, 0) : b.Length == 4 ? BitConverter.ToInt32(b, 0) : (object)BitConverter.ToInt64(b, 0);
        }
    }
}
