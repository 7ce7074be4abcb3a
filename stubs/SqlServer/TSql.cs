// Part of the SQL Server stand-in (see Program.cs): rewrites the few T-SQL forms that the program
// and LINQ to SQL send and that MariaDB (in sql_mode MSSQL) lacks. Everything else passes as sent.
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

static class TSql
{
    const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;

    public static string Rewrite(string sql)
    {
        // String literals are set aside so that nothing inside them is rewritten.
        var literals = new List<string>();
        string s = Regex.Replace(sql, @"N?'(?:[^']|'')*'", m => { literals.Add(m.Value); return "\u0001" + (literals.Count - 1) + "\u0002"; });

        s = Regex.Replace(s, @"(\[master\]|\bmaster)\s*\.\s*(\[dbo\]|dbo)\s*\.\s*(\[sysdatabases\]|sysdatabases\b)",
            "(SELECT SCHEMA_NAME AS name FROM information_schema.SCHEMATA) AS sysdatabases", I);
        s = Regex.Replace(s, @"(\[dbo\]|\bdbo)\s*\.\s*", "", I);
        s = Regex.Replace(s, @"\bGETDATE\s*\(\s*\)", "NOW(3)", I);
        s = Regex.Replace(s, @"\bSCOPE_IDENTITY\s*\(\s*\)|@@IDENTITY\b", "LAST_INSERT_ID()", I);
        s = Converts(s);
        s = Tops(s);
        s = Separate(s);

        return Regex.Replace(s, "\u0001(\\d+)\u0002", m => literals[int.Parse(m.Groups[1].Value)]);
    }

    // Index just past the ')' closing the '(' before 'from', or -1.
    static int Close(string s, int from)
    {
        int depth = 1;
        for (int i = from; i < s.Length; i++)
        {
            if (s[i] == '[') { i = s.IndexOf(']', i); if (i < 0) return -1; }
            else if (s[i] == '(') depth++;
            else if (s[i] == ')' && --depth == 0) return i + 1;
        }
        return -1;
    }

    // CONVERT(type, x[, style]) -> CAST(x AS type'), innermost first (the last one holds no other).
    static string Converts(string s)
    {
        var re = new Regex(@"\bCONVERT\s*\(\s*(\w+)\s*(\(\s*(\w+)\s*(?:,\s*(\d+)\s*)?\))?\s*,", I);
        var all = re.Matches(s);
        for (int k = all.Count - 1; k >= 0; k--)
        {
            Match m = re.Match(s, all[k].Index);
            int end = Close(s, m.Index + m.Length);
            if (end < 0) continue;
            string args = s.Substring(m.Index + m.Length, end - 1 - (m.Index + m.Length));
            int comma = TopComma(args);
            string expr = comma < 0 ? args : args.Substring(0, comma);
            string t = m.Groups[1].Value.ToLowerInvariant(), p = m.Groups[3].Value, q = m.Groups[4].Value;
            string to;
            switch (t)
            {
                case "int": case "bigint": case "smallint": case "tinyint": to = "CAST(" + expr + " AS SIGNED)"; break;
                case "bit": to = "(CAST(" + expr + " AS SIGNED) <> 0)"; break;
                case "date": to = "CAST(" + expr + " AS DATE)"; break;
                case "time": to = "CAST(" + expr + " AS TIME)"; break;
                case "datetime": case "datetime2": case "smalldatetime": to = "CAST(" + expr + " AS DATETIME(3))"; break;
                case "float": case "real": to = "CAST(" + expr + " AS DOUBLE)"; break;
                case "money": case "smallmoney": to = "CAST(" + expr + " AS DECIMAL(19,4))"; break;
                case "decimal": case "numeric":
                    to = "CAST(" + expr + " AS DECIMAL(" + (p == "" ? "18" : p) + "," + (q == "" ? "0" : q) + "))"; break;
                case "varbinary": case "binary": case "image": to = "CAST(" + expr + " AS BINARY)"; break;
                default: to = "CAST(" + expr + " AS CHAR)"; break; // nvarchar, varchar, nchar, char, ntext, text
            }
            s = s.Substring(0, m.Index) + to + s.Substring(end);
        }
        return s;
    }

    static int TopComma(string s)
    {
        int depth = 0;
        for (int i = 0; i < s.Length; i++)
        {
            if (s[i] == '(') depth++;
            else if (s[i] == ')') depth--;
            else if (s[i] == ',' && depth == 0) return i;
        }
        return -1;
    }

    // SELECT [DISTINCT] TOP (n) ... -> SELECT [DISTINCT] ... LIMIT n, at the end of that SELECT
    // (its closing parenthesis, a ';' or the end of the text); innermost first.
    static string Tops(string s)
    {
        var re = new Regex(@"\bSELECT(\s+DISTINCT)?\s+TOP\s*(?:\(\s*([\w@]+)\s*\)|([\w@]+))", I);
        var all = re.Matches(s);
        for (int k = all.Count - 1; k >= 0; k--)
        {
            Match m = re.Match(s, all[k].Index);
            string n = m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value;
            int depth = 0, i = m.Index + m.Length;
            for (; i < s.Length; i++)
            {
                if (s[i] == '[') { int j = s.IndexOf(']', i); if (j < 0) break; i = j; }
                else if (s[i] == '(') depth++;
                else if (s[i] == ')' && --depth < 0) break;
                else if (s[i] == ';' && depth == 0) break;
            }
            string head = "SELECT" + m.Groups[1].Value;
            s = s.Substring(0, m.Index) + head + s.Substring(m.Index + m.Length, i - m.Index - m.Length).TrimEnd()
                + " LIMIT " + n + (i < s.Length && s[i] != ')' ? " " : "") + s.Substring(i);
        }
        return s;
    }

    // T-SQL needs no ';' between statements; MariaDB does. LINQ to SQL follows an INSERT ... VALUES,
    // an UPDATE or a DELETE with a SELECT (of the new identity): a ';' goes before that SELECT.
    static string Separate(string s)
    {
        var sb = new StringBuilder();
        string kind = null;
        int depth = 0, last = 0;
        foreach (Match m in Regex.Matches(s, @"\[[^\]]*\]|\b(INSERT|UPDATE|DELETE|SELECT|VALUES)\b|[();]", I))
        {
            string v = m.Value.ToUpperInvariant();
            if (v[0] == '[') continue;
            if (v == "(") depth++;
            else if (v == ")") depth--;
            else if (v == ";") kind = null;
            else if (depth == 0)
            {
                if (v == "SELECT" && (kind == "VALUES" || kind == "UPDATE" || kind == "DELETE"))
                {
                    sb.Append(s, last, m.Index - last).Append("; ");
                    last = m.Index;
                    kind = v;
                }
                else if (kind == null || (kind == "INSERT" && v == "VALUES")) kind = v;
            }
        }
        return sb.Append(s, last, s.Length - last).ToString();
    }
}
