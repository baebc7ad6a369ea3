// SQL Server stand-in for running and testing the site here; it is not SQL Server.
// It speaks the part of SQL Server's wire protocol (TDS 7.4) that System.Data.SqlClient uses:
// PRELOGIN (answers that it supports no encryption), LOGIN7 (any login), SQL batches and RPC
// sp_executesql calls, and runs the statements on SQLite. Results go back as nvarchar(max) text.
// Only the T-SQL that SQLite lacks is rewritten, outside string literals: N'..', select top N,
// '+' beside a string literal, and insert ... values(..) without a column list.
// Usage: TdsSqlite <port> <database file> [T-SQL schema run when the file is new]
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

static class Program
{
    public static string ConnectionString;
    public static readonly object Gate = new object();

    static void Main(string[] args)
    {
        bool isNew = !File.Exists(args[1]);
        ConnectionString = new SqliteConnectionStringBuilder { DataSource = args[1] }.ToString();
        if (isNew && args.Length > 2)
        {
            // Only an int identity(seed, step) primary key in the schema script is mapped, to an
            // SQLite autoincrement key, and its seed and step are dropped. Ids start at 1 and go
            // one past the largest ever used, whereas SQL Server starts at the seed and adds the
            // step.
            string script = Regex.Replace(File.ReadAllText(args[2]),
                @"\bint\s+identity\s*\(\s*\d+\s*,\s*\d+\s*\)\s+(not\s+null\s+)?primary\s+key", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
            using var db = new SqliteConnection(ConnectionString);
            db.Open();
            foreach (string statement in TSql.Rewrite(script, db))
                new SqliteCommand(statement, db).ExecuteNonQuery();
        }
        var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
        listener.Start();
        Console.WriteLine("TdsSqlite listening on 127.0.0.1:" + args[0]);
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
        }
    }
}

// Turns T-SQL into SQLite statements, one string each.
static class TSql
{
    static bool IsWord(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#';

    static bool LiteralFollows(string s, int i)
    {
        while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
        if (i < s.Length && (s[i] == 'N' || s[i] == 'n')) i++;
        return i < s.Length && s[i] == '\'';
    }

    static int EndOfLiteral(string s, int i)
    {
        for (i++; i < s.Length; i++)
            if (s[i] == '\'') { if (i + 1 < s.Length && s[i + 1] == '\'') i++; else return i + 1; }
        return s.Length;
    }

    public static List<string> Rewrite(string sql, SqliteConnection db)
    {
        var statements = new List<string>();
        var sb = new StringBuilder();
        string limit = null;
        int i = 0;
        while (i <= sql.Length)
        {
            char c = i < sql.Length ? sql[i] : ';';
            if (c == ';')
            {
                string s = sb.ToString().Trim();
                if (s.Length > 0) statements.Add(AddColumnList(s, db) + (limit == null ? "" : " limit " + limit));
                sb.Clear(); limit = null; i++;
                continue;
            }
            if (c == '\'')
            {
                int end = EndOfLiteral(sql, i);
                sb.Append(sql, i, end - i); i = end;
                continue;
            }
            if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
            {
                int end = sql.IndexOf('\n', i);
                i = end < 0 ? sql.Length : end;
                continue;
            }
            if (c == '[')
            {
                int end = sql.IndexOf(']', i);
                end = end < 0 ? sql.Length : end + 1;
                sb.Append(sql, i, end - i); i = end;
                continue;
            }
            bool wordStart = i == 0 || !IsWord(sql[i - 1]);
            if ((c == 'N' || c == 'n') && wordStart && i + 1 < sql.Length && sql[i + 1] == '\'')
            {
                i++;
                continue;
            }
            if (c == '+')
            {
                string before = sb.ToString().TrimEnd();
                if (LiteralFollows(sql, i + 1) || before.EndsWith("'"))
                {
                    sb.Append("||"); i++;
                    continue;
                }
            }
            if (wordStart && (c == 't' || c == 'T'))
            {
                var top = Regex.Match(sql.Substring(i), @"^top\s+(\d+)\b", RegexOptions.IgnoreCase);
                if (top.Success && Regex.IsMatch(sb.ToString(), @"\bselect\s+$", RegexOptions.IgnoreCase))
                {
                    limit = top.Groups[1].Value; i += top.Length;
                    continue;
                }
            }
            sb.Append(c); i++;
        }
        return statements;
    }

    // insert into T values(...) takes every column but identity and computed ones, as SQL Server does.
    static string AddColumnList(string statement, SqliteConnection db)
    {
        var m = Regex.Match(statement, @"^insert\s+into\s+([\w\[\]]+)\s*values\s*\(", RegexOptions.IgnoreCase);
        if (!m.Success) return statement;
        var columns = new List<string>();
        using (var reader = new SqliteCommand("select name, type, pk, hidden from pragma_table_xinfo(@t)", db) { Parameters = { new SqliteParameter("@t", m.Groups[1].Value.Trim('[', ']')) } }.ExecuteReader())
            while (reader.Read())
                if (reader.GetInt32(3) == 0 && !(reader.GetInt32(2) == 1 && reader.GetString(1).Equals("INTEGER", StringComparison.OrdinalIgnoreCase)))
                    columns.Add("[" + reader.GetString(0) + "]");
        if (columns.Count == 0) return statement;
        return "insert into " + m.Groups[1].Value + " (" + string.Join(",", columns) + ") values(" + statement.Substring(m.Length);
    }
}

// One client connection: reads TDS messages and answers them.
class Session
{
    const byte Reply = 0x04;
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    readonly NetworkStream stream;
    readonly SqliteConnection db = new SqliteConnection(Program.ConnectionString);
    int packetSize = 4096;

    public Session(TcpClient client) { stream = client.GetStream(); }

    public void Run()
    {
        try
        {
            db.Open();
            while (true)
            {
                byte[] message = ReadMessage(out byte type);
                if (message == null) break;
                switch (type)
                {
                    case 0x12: PreLogin(); break;
                    case 0x10: Login(message); break;
                    case 0x01: Batch(message); break;
                    case 0x03: Rpc(message); break;
                    // The attention is acknowledged at once and nothing is cancelled, since a
                    // batch always runs to its end before the next message is read. SQL Server
                    // would stop the running batch.
                    case 0x06: { var w = new BinaryWriter(new MemoryStream()); Done(w, 0xFD, 0x20, 0); Send(w); break; }
                    // Bulk load and transaction manager requests, which SQL Server serves, get
                    // this error instead, so a transaction begun through SqlClient fails here.
                    default: { var w = new BinaryWriter(new MemoryStream()); Error(w, "TdsSqlite: unsupported message type " + type); Done(w, 0xFD, 0x02, 0); Send(w); break; }
                }
            }
        }
        catch (Exception e) when (e is not IOException)
        {
            Console.Error.WriteLine("TdsSqlite: connection closed: " + e.Message);
        }
        catch (IOException) { }
        finally { stream.Dispose(); db.Dispose(); }
    }

    byte[] ReadMessage(out byte type)
    {
        type = 0;
        var body = new MemoryStream();
        while (true)
        {
            byte[] header = ReadExact(8);
            if (header == null) return null;
            type = header[0];
            body.Write(ReadExact((header[2] << 8 | header[3]) - 8));
            if ((header[1] & 0x01) != 0) return body.ToArray();
        }
    }

    byte[] ReadExact(int count)
    {
        var buffer = new byte[count];
        for (int read = 0; read < count;)
        {
            int n = stream.Read(buffer, read, count - read);
            if (n == 0) return null;
            read += n;
        }
        return buffer;
    }

    void Send(BinaryWriter w)
    {
        byte[] data = ((MemoryStream)w.BaseStream).ToArray();
        int chunk = packetSize - 8, id = 1;
        for (int offset = 0; offset == 0 || offset < data.Length; offset += chunk)
        {
            int n = Math.Min(chunk, data.Length - offset);
            bool last = offset + n >= data.Length;
            stream.Write(new byte[] { Reply, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0x33, (byte)id++, 0 });
            stream.Write(data, offset, n);
        }
    }

    void PreLogin()
    {
        // options: VERSION, ENCRYPTION = not supported, MARS = off
        var w = new BinaryWriter(new MemoryStream());
        w.Write(new byte[] { 0x00, 0, 16, 0, 6, 0x01, 0, 22, 0, 1, 0x04, 0, 23, 0, 1, 0xFF });
        w.Write(new byte[] { 16, 0, 0x07, 0xD0, 0, 0, 0x02, 0x00 });
        Send(w);
    }

    void Login(byte[] m)
    {
        int requested = BitConverter.ToInt32(m, 8);
        // The database named in the login is only echoed back as the current one, and every
        // session opens the same SQLite file. SQL Server would switch to that database or refuse
        // the login.
        string database = Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, 68), BitConverter.ToUInt16(m, 70) * 2);
        var w = new BinaryWriter(new MemoryStream());
        EnvChange(w, 1, BVarChar(database), BVarChar("master"));
        EnvChange(w, 7, Concat(new byte[] { 5 }, Collation), new byte[] { 0 });
        if (requested >= 512) packetSize = Math.Min(requested, 32767);
        EnvChange(w, 4, BVarChar(packetSize.ToString()), BVarChar("4096"));
        byte[] prog = BVarChar("TdsSqlite");
        w.Write((byte)0xAD);
        w.Write((ushort)(1 + 4 + prog.Length + 4));
        w.Write((byte)1);
        w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        w.Write(prog);
        w.Write(new byte[] { 16, 0, 0x07, 0xD0 });
        Done(w, 0xFD, 0, 0);
        Send(w);
    }

    static int SkipAllHeaders(byte[] m) => BitConverter.ToInt32(m, 0);

    void Batch(byte[] m)
    {
        int start = SkipAllHeaders(m);
        Execute(Encoding.Unicode.GetString(m, start, m.Length - start), new List<SqliteParameter>(), false);
    }

    void Rpc(byte[] m)
    {
        var r = new BinaryReader(new MemoryStream(m));
        r.BaseStream.Position = SkipAllHeaders(m);
        ushort nameLength = r.ReadUInt16();
        string proc = nameLength == 0xFFFF ? "#" + r.ReadUInt16() : Encoding.Unicode.GetString(r.ReadBytes(nameLength * 2));
        r.ReadUInt16();
        var values = new List<SqliteParameter>();
        while (r.BaseStream.Position < m.Length)
        {
            string name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
            r.ReadByte();
            values.Add(new SqliteParameter(name, ReadValue(r) ?? DBNull.Value));
        }
        if (proc != "#10" && !proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            var w = new BinaryWriter(new MemoryStream());
            Error(w, "TdsSqlite: only sp_executesql is supported, not " + proc);
            Done(w, 0xFE, 0x02, 0);
            Send(w);
            return;
        }
        // The declaration list in the second value is skipped. Values keep the types they were
        // sent with instead of being converted to the declared types, as SQL Server does.
        Execute((string)values[0].Value, values.Skip(2).ToList(), true);
    }

    static object ReadValue(BinaryReader r)
    {
        byte type = r.ReadByte();
        switch (type)
        {
            case 0xE7: case 0xEF: case 0xA7: case 0xAF:
            {
                ushort max = r.ReadUInt16();
                r.ReadBytes(5);
                byte[] data;
                if (max == 0xFFFF)
                {
                    if (r.ReadUInt64() == ulong.MaxValue) return null;
                    var buffer = new MemoryStream();
                    for (int n = r.ReadInt32(); n != 0; n = r.ReadInt32()) buffer.Write(r.ReadBytes(n));
                    data = buffer.ToArray();
                }
                else
                {
                    ushort n = r.ReadUInt16();
                    if (n == 0xFFFF) return null;
                    data = r.ReadBytes(n);
                }
                return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
            }
            case 0x63: case 0x23:
            {
                r.ReadInt32(); r.ReadBytes(5);
                int n = r.ReadInt32();
                if (n == -1) return null;
                byte[] data = r.ReadBytes(n);
                return type == 0x63 ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
            }
            case 0x26: case 0x68:
            {
                r.ReadByte();
                byte n = r.ReadByte();
                if (n == 0) return null;
                byte[] data = r.ReadBytes(n);
                return n == 1 ? data[0] : n == 2 ? BitConverter.ToInt16(data) : n == 4 ? BitConverter.ToInt32(data) : BitConverter.ToInt64(data);
            }
            default:
                throw new NotSupportedException("TdsSqlite: parameter type 0x" + type.ToString("X2") + " is not supported");
        }
    }

    void Execute(string sql, List<SqliteParameter> parameters, bool rpc)
    {
        var w = new BinaryWriter(new MemoryStream());
        byte done = rpc ? (byte)0xFF : (byte)0xFD;
        try
        {
            // One lock for all sessions makes batches from different connections run one after
            // another, whereas SQL Server runs them at the same time.
            lock (Program.Gate)
            {
                var statements = TSql.Rewrite(sql, db);
                for (int s = 0; s < statements.Count; s++)
                {
                    var sqlite = new SqliteCommand(statements[s], db);
                    foreach (var p in parameters)
                        if (statements[s].Contains(p.ParameterName, StringComparison.OrdinalIgnoreCase))
                            sqlite.Parameters.Add(new SqliteParameter(p.ParameterName, p.Value));
                    using var reader = sqlite.ExecuteReader();
                    long rows = 0;
                    ushort command = (ushort)(reader.FieldCount > 0 ? 0xC1 : 0);
                    if (reader.FieldCount > 0)
                    {
                        ColumnMetadata(w, reader);
                        for (; reader.Read(); rows++) Row(w, reader);
                    }
                    else rows = Math.Max(reader.RecordsAffected, 0);
                    Done(w, done, (ushort)(0x10 | (!rpc && s < statements.Count - 1 ? 1 : 0)), rows, command);
                }
                if (statements.Count == 0 && !rpc) Done(w, done, 0, 0);
            }
        }
        catch (Exception e) when (e is SqliteException || e is InvalidOperationException || e is NotSupportedException)
        {
            Error(w, e.Message);
            Done(w, done, 0x02, 0);
        }
        if (rpc)
        {
            w.Write((byte)0x79); w.Write(0);
            Done(w, 0xFE, 0, 0);
        }
        Send(w);
    }

    static void ColumnMetadata(BinaryWriter w, SqliteDataReader reader)
    {
        w.Write((byte)0x81);
        w.Write((ushort)reader.FieldCount);
        for (int c = 0; c < reader.FieldCount; c++)
        {
            w.Write(0); w.Write((ushort)0x0001);
            w.Write((byte)0xE7); w.Write((ushort)0xFFFF); w.Write(Collation);
            string name = reader.GetName(c);
            w.Write(BVarChar(name.Length > 128 ? name.Substring(0, 128) : name));
        }
    }

    static void Row(BinaryWriter w, SqliteDataReader reader)
    {
        w.Write((byte)0xD1);
        for (int c = 0; c < reader.FieldCount; c++)
        {
            if (reader.IsDBNull(c)) { w.Write(ulong.MaxValue); continue; }
            byte[] data = Encoding.Unicode.GetBytes(Convert.ToString(reader.GetValue(c), CultureInfo.InvariantCulture));
            w.Write((ulong)data.Length);
            if (data.Length > 0) { w.Write(data.Length); w.Write(data); }
            w.Write(0);
        }
    }

    static void Done(BinaryWriter w, byte token, ushort status, long rows, ushort command = 0)
    {
        w.Write(token); w.Write(status); w.Write(command); w.Write(rows);
    }

    static void Error(BinaryWriter w, string message)
    {
        byte[] text = Encoding.Unicode.GetBytes(message);
        byte[] server = BVarChar("TdsSqlite");
        w.Write((byte)0xAA);
        w.Write((ushort)(4 + 1 + 1 + 2 + text.Length + server.Length + 1 + 4));
        // Every error goes out as number 50000, state 1, severity 16 with SQLite's message, so
        // clients never see the error numbers SQL Server would give for the same failure.
        w.Write(50000); w.Write((byte)1); w.Write((byte)16);
        w.Write((ushort)message.Length); w.Write(text);
        w.Write(server); w.Write((byte)0); w.Write(0);
    }

    static void EnvChange(BinaryWriter w, byte type, byte[] newValue, byte[] oldValue)
    {
        w.Write((byte)0xE3);
        w.Write((ushort)(1 + newValue.Length + oldValue.Length));
        w.Write(type); w.Write(newValue); w.Write(oldValue);
    }

    static byte[] BVarChar(string s) => Concat(new[] { (byte)s.Length }, Encoding.Unicode.GetBytes(s));

    static byte[] Concat(byte[] a, byte[] b) => a.Concat(b).ToArray();
}
