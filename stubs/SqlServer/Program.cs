// Stand-in for SQL Server: SQL Server can't be had here. A small TDS server on 127.0.0.1:1433 that
// hands the SQL itself to SQLite: the database named at login is the file <data folder>/<name>.db,
// made from <schema folder>/<name>.sql when new. Written from the public TDS protocol.
// Runs as: dotnet run --project stubs/SqlServer -- <data folder> <schema folder>
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

// Accepts TDS connections on the loopback port and serves each one on its own background thread,
// where a Session answers prelogin and login and runs SQL batches and sp_executesql calls. Unlike
// SQL Server, the SQL itself is run by SQLite on the file picked by the login's database name, so
// statements SQLite can't parse come back as errors.
string dataFolder = args[0], schemaFolder = args[1];
Directory.CreateDirectory(dataFolder);
TcpListener listener = new TcpListener(IPAddress.Loopback, 1433);
listener.Start();
Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:1433");
while (true)
{
    TcpClient client = listener.AcceptTcpClient();
    new Thread(() =>
    {
        try
        {
            using (client)
                new Session(client.GetStream(), dataFolder, schemaFolder).Run();
        }
        catch (Exception ex)
        {
            Console.Error.WriteLine(ex);
        }
    }) { IsBackground = true }.Start();
}

class Session(Stream stream, string dataFolder, string schemaFolder)
{
    const int PacketSize = 4096;
    const byte Prelogin = 0x12, Login7 = 0x10, SqlBatch = 0x01, Rpc = 0x03, Attention = 0x06;
    const ushort DoneMore = 0x1, DoneError = 0x2, DoneCount = 0x10, DoneAttention = 0x20;
    static readonly object creating = new object();
    SqliteConnection db;

    public void Run()
    {
        byte[] body;
        byte type;
        while ((body = ReadMessage(out type)) != null)
        {
            MemoryStream reply = new MemoryStream();
            BinaryWriter w = new BinaryWriter(reply, Encoding.Unicode);
            switch (type)
            {
                case Prelogin:
                    // VERSION, ENCRYPTION (not supported), INSTOPT, MARS; offsets count from the start.
                    w.Write(new byte[] { 0, 0, 21, 0, 6, 1, 0, 27, 0, 1, 2, 0, 28, 0, 1, 4, 0, 29, 0, 1, 0xFF });
                    w.Write(new byte[] { 15, 0, 7, 208, 0, 0, 2, 0, 0 });
                    break;
                case Login7:
                    Login(body, w);
                    break;
                case SqlBatch:
                    Execute(Encoding.Unicode.GetString(body, AllHeaders(body), body.Length - AllHeaders(body)), [], false, w);
                    break;
                case Rpc:
                    RunRpc(body, w);
                    break;
                case Attention:
                    Done(w, 0xFD, DoneAttention, 0, 0);
                    break;
                default:
                    continue;
            }
            Send(reply.ToArray());
        }
        db?.Dispose();
    }

    byte[] ReadMessage(out byte type)
    {
        MemoryStream message = new MemoryStream();
        byte[] header = new byte[8];
        type = 0;
        do
        {
            if (!ReadFully(header))
                return null;
            type = header[0];
            byte[] data = new byte[(header[2] << 8 | header[3]) - 8];
            if (!ReadFully(data))
                return null;
            message.Write(data);
        } while ((header[1] & 1) == 0);
        return message.ToArray();
    }

    bool ReadFully(byte[] buffer)
    {
        try
        {
            stream.ReadExactly(buffer);
            return true;
        }
        catch (Exception ex) when (ex is EndOfStreamException || ex is IOException)
        {
            return false;
        }
    }

    // Tabular results, split into packets no larger than the packet size the login told the client.
    void Send(byte[] data)
    {
        int offset = 0;
        byte id = 1;
        do
        {
            int size = Math.Min(PacketSize - 8, data.Length - offset);
            bool last = offset + size == data.Length;
            stream.Write([0x04, (byte)(last ? 1 : 0), (byte)((size + 8) >> 8), (byte)(size + 8), 0, 0, id++, 0]);
            stream.Write(data, offset, size);
            offset += size;
        } while (offset < data.Length);
        stream.Flush();
    }

    // LOGIN7: no user or password check; the database named picks the SQLite file.
    void Login(byte[] body, BinaryWriter w)
    {
        string database = Encoding.Unicode.GetString(body, BitConverter.ToUInt16(body, 68), BitConverter.ToUInt16(body, 70) * 2);
        string file = Path.Combine(dataFolder, database + ".db");
        lock (creating)
        {
            bool isNew = !File.Exists(file);
            db = new SqliteConnection("Data Source=" + file);
            db.Open();
            if (isNew)
            {
                using SqliteCommand create = db.CreateCommand();
                create.CommandText = File.ReadAllText(Path.Combine(schemaFolder, database + ".sql"));
                create.ExecuteNonQuery();
            }
        }
        Token(w, 0xE3, t => { t.Write((byte)1); BVarChar(t, database); BVarChar(t, "master"); });
        Token(w, 0xE3, t => { t.Write((byte)7); t.Write((byte)5); t.Write(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 }); t.Write((byte)0); });
        // Always reports a 4096-byte packet size, whatever the client asked for in LOGIN7, where
        // SQL Server grants the requested size within its limits.
        Token(w, 0xE3, t => { t.Write((byte)4); BVarChar(t, PacketSize.ToString()); BVarChar(t, PacketSize.ToString()); });
        Token(w, 0xAD, t =>
        {
            t.Write((byte)1);
            // The TDS version the client asked for, high byte first.
            t.Write(new[] { body[7], body[6], body[5], body[4] });
            BVarChar(t, "SQL Server stand-in");
            t.Write(new byte[] { 15, 0, 7, 208 });
        });
        Done(w, 0xFD, 0, 0, 0);
    }

    static int AllHeaders(byte[] body)
    {
        return BitConverter.ToInt32(body, 0);
    }

    // An RPC: sp_executesql (procedure 10) with the statement, its declarations and the parameters.
    // Any other procedure is handed to SQLite as EXEC, which it refuses, since SQLite has none.
    void RunRpc(byte[] body, BinaryWriter w)
    {
        BinaryReader r = new BinaryReader(new MemoryStream(body), Encoding.Unicode);
        r.BaseStream.Position = AllHeaders(body);
        ushort nameLength = r.ReadUInt16();
        // Of the numbered procedures only 10 is known here; SQL Server also runs the others by
        // number, such as sp_prepare (11) and sp_execute (12), which this stub turns into an empty
        // name.
        string procedure = nameLength == 0xFFFF ? (r.ReadUInt16() == 10 ? "sp_executesql" : "")
            : Encoding.Unicode.GetString(r.ReadBytes(nameLength * 2));
        r.ReadUInt16();
        List<KeyValuePair<string, object>> parameters = [];
        while (r.BaseStream.Position < body.Length)
        {
            string name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
            r.ReadByte();
            parameters.Add(new(name, ReadValue(r)));
        }
        if (procedure.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            Execute((string)parameters[0].Value, parameters.Skip(2).ToList(), true, w);
        else
            Execute("EXEC " + procedure, [], true, w);
    }

    static object ReadValue(BinaryReader r)
    {
        byte type = r.ReadByte();
        switch (type)
        {
            case 0x26: // INTN
            case 0x68: // BITN
            case 0x6D: // FLTN
                r.ReadByte();
                byte length = r.ReadByte();
                return length == 0 ? DBNull.Value
                    : type == 0x6D ? (length == 4 ? r.ReadSingle() : r.ReadDouble())
                    : length == 1 ? r.ReadByte() : length == 2 ? r.ReadInt16() : length == 4 ? r.ReadInt32() : r.ReadInt64();
            case 0xE7: // NVARCHAR
            case 0xEF: // NCHAR
                ushort maxLength = r.ReadUInt16();
                r.ReadBytes(5);
                if (maxLength != 0xFFFF)
                {
                    ushort size = r.ReadUInt16();
                    return size == 0xFFFF ? DBNull.Value : Encoding.Unicode.GetString(r.ReadBytes(size));
                }
                // NVARCHAR(MAX): a total length, then chunks up to a zero-length one.
                if (r.ReadUInt64() == ulong.MaxValue)
                    return DBNull.Value;
                MemoryStream text = new MemoryStream();
                for (int chunk = r.ReadInt32(); chunk > 0; chunk = r.ReadInt32())
                    text.Write(r.ReadBytes(chunk));
                return Encoding.Unicode.GetString(text.ToArray());
            default:
                // Parameters of other types, such as datetime, decimal or varbinary, which SQL
                // Server accepts, are refused here.
                throw new NotSupportedException("parameter type 0x" + type.ToString("X2"));
        }
    }

    // Runs the SQL on SQLite. SET statements are accepted and ignored; SET NO_BROWSETABLE ON asks for
    // the key columns and their tables (TABNAME and COLINFO).
    void Execute(string sql, List<KeyValuePair<string, object>> parameters, bool rpc, BinaryWriter w)
    {
        bool keyInfo = Regex.IsMatch(sql, @"\bSET\s+NO_BROWSETABLE\s+ON\b", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"\bSET\s+\w+\s+(ON|OFF)\b\s*;?", "", RegexOptions.IgnoreCase).Trim();
        byte done = rpc ? (byte)0xFF : (byte)0xFD;
        try
        {
            if (sql.Trim(';', ' ', '\r', '\n', '\t') != "")
            {
                using SqliteCommand command = db.CreateCommand();
                command.CommandText = sql;
                foreach (KeyValuePair<string, object> parameter in parameters)
                    command.Parameters.AddWithValue(parameter.Key, parameter.Value);
                using SqliteDataReader reader = command.ExecuteReader();
                do
                {
                    if (reader.FieldCount > 0)
                        WriteResult(reader, keyInfo, w, done);
                } while (reader.NextResult());
                if (reader.RecordsAffected >= 0)
                    Done(w, done, DoneMore | DoneCount, 0xC3, reader.RecordsAffected);
            }
        }
        catch (Exception ex) when (ex is SqliteException || ex is NotSupportedException)
        {
            // Every SQLite constraint failure, NOT NULL, CHECK and foreign key ones included, is
            // reported as error 2627 at severity 14, which SQL Server uses only for primary key
            // and unique violations; all other errors become number 50000 at severity 16.
            bool constraint = ex is SqliteException sqlite && sqlite.SqliteErrorCode == 19;
            Token(w, 0xAA, t =>
            {
                t.Write(constraint ? 2627 : 50000);
                t.Write((byte)1);
                t.Write((byte)(constraint ? 14 : 16));
                UsVarChar(t, ex.Message);
                BVarChar(t, "localhost");
                BVarChar(t, "");
                t.Write(1);
            });
            Done(w, done, DoneMore | DoneError, 0, 0);
        }
        if (rpc)
        {
            w.Write((byte)0x79);
            w.Write(0);
        }
        Done(w, rpc ? (byte)0xFE : (byte)0xFD, 0, 0, 0);
    }

    // COLMETADATA (int columns as INTN, the rest as NVARCHAR), TABNAME and COLINFO when asked, ROWs
    // and a DONE with the row count.
    static void WriteResult(SqliteDataReader reader, bool keyInfo, BinaryWriter w, byte done)
    {
        int count = reader.FieldCount;
        // Declared types, else the first row's types for expressions, as SQLite tells them before reading on.
        string[] declared = Enumerable.Range(0, count).Select(i => reader.GetDataTypeName(i).ToUpperInvariant()).ToArray();
        List<object[]> rows = [];
        while (reader.Read())
        {
            object[] row = new object[count];
            reader.GetValues(row);
            rows.Add(row);
        }
        int[] intWidth = new int[count];
        for (int i = 0; i < count; i++)
        {
            bool isLong = declared[i].Contains("BIGINT") || rows.Any(r => r[i] is long l && (l < int.MinValue || l > int.MaxValue));
            intWidth[i] = declared[i].Contains("INT") ? (isLong ? 8 : 4) : 0;
        }
        DataTable schema = keyInfo ? reader.GetSchemaTable() : null;
        w.Write((byte)0x81);
        w.Write((ushort)count);
        for (int i = 0; i < count; i++)
        {
            w.Write(0);
            w.Write((ushort)0x0009);
            if (intWidth[i] > 0)
            {
                w.Write((byte)0x26);
                w.Write((byte)intWidth[i]);
            }
            else
            {
                w.Write((byte)0xE7);
                w.Write((ushort)8000);
                w.Write(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 });
            }
            BVarChar(w, reader.GetName(i));
        }
        if (schema != null)
        {
            List<string> tables = schema.Rows.Cast<DataRow>().Select(r => r["BaseTableName"] as string)
                .Where(t => !string.IsNullOrEmpty(t)).Distinct().ToList();
            Token(w, 0xA4, t =>
            {
                foreach (string table in tables)
                {
                    t.Write((byte)1);
                    UsVarChar(t, table);
                }
            });
            Token(w, 0xA5, t =>
            {
                for (int i = 0; i < count; i++)
                {
                    DataRow column = schema.Rows[i];
                    string table = column["BaseTableName"] as string, baseName = column["BaseColumnName"] as string;
                    bool isKey = column["IsKey"] is true;
                    bool renamed = !string.IsNullOrEmpty(baseName) && baseName != reader.GetName(i);
                    t.Write((byte)(i + 1));
                    t.Write((byte)(tables.IndexOf(table) + 1));
                    t.Write((byte)((string.IsNullOrEmpty(table) ? 0x04 : 0) | (isKey ? 0x08 : 0) | (renamed ? 0x20 : 0)));
                    if (renamed)
                        BVarChar(t, baseName);
                }
            });
        }
        foreach (object[] row in rows)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < count; i++)
            {
                if (intWidth[i] > 0)
                {
                    if (row[i] is DBNull)
                        w.Write((byte)0);
                    else if (intWidth[i] == 4)
                    {
                        w.Write((byte)4);
                        w.Write(Convert.ToInt32(row[i]));
                    }
                    else
                    {
                        w.Write((byte)8);
                        w.Write(Convert.ToInt64(row[i]));
                    }
                }
                else if (row[i] is DBNull)
                    w.Write((ushort)0xFFFF);
                else
                {
                    byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(row[i], System.Globalization.CultureInfo.InvariantCulture));
                    w.Write((ushort)text.Length);
                    w.Write(text);
                }
            }
        }
        Done(w, done, DoneMore | DoneCount, 0xC1, rows.Count);
    }

    static void Done(BinaryWriter w, byte token, ushort status, ushort command, long rows)
    {
        w.Write(token);
        w.Write(status);
        w.Write(command);
        w.Write(rows);
    }

    static void Token(BinaryWriter w, byte type, Action<BinaryWriter> write)
    {
        MemoryStream body = new MemoryStream();
        write(new BinaryWriter(body, Encoding.Unicode));
        w.Write(type);
        w.Write((ushort)body.Length);
        w.Write(body.ToArray());
    }

    static void BVarChar(BinaryWriter w, string text)
    {
        w.Write((byte)text.Length);
        w.Write(Encoding.Unicode.GetBytes(text));
    }

    static void UsVarChar(BinaryWriter w, string text)
    {
        w.Write((ushort)text.Length);
        w.Write(Encoding.Unicode.GetBytes(text));
    }
}
