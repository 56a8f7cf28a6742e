// Stands in for Microsoft SQL Server: the TDS 7.x wire format that System.Data.SqlClient speaks
// (packets, pre-login and login7 answers, RPC parameter values, result tokens).
using System.Buffers.Binary;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

/// <summary>Reads and writes TDS messages (one or more packets up to end-of-message).</summary>
sealed class TdsWire
{
    readonly Stream stream;
    public int PacketSize = 4096;

    public TdsWire(Stream stream) { this.stream = stream; }

    public int ReadMessage(out byte[] data, out byte firstStatus)
    {
        var ms = new MemoryStream();
        var header = new byte[8];
        int type = -1;
        firstStatus = 0;
        data = null;
        while (true)
        {
            if (!ReadExact(header)) return -1;
            int length = (header[2] << 8) | header[3];
            if (type < 0) { type = header[0]; firstStatus = header[1]; }
            var body = new byte[Math.Max(0, length - 8)];
            if (!ReadExact(body)) return -1;
            ms.Write(body, 0, body.Length);
            if ((header[1] & 0x01) != 0) break;
        }
        data = ms.ToArray();
        return type;
    }

    bool ReadExact(byte[] buffer)
    {
        int done = 0;
        while (done < buffer.Length)
        {
            int n = stream.Read(buffer, done, buffer.Length - done);
            if (n <= 0) return false;
            done += n;
        }
        return true;
    }

    public void WriteMessage(byte type, byte[] data)
    {
        int max = PacketSize - 8, offset = 0;
        byte id = 1;
        do
        {
            int n = Math.Min(max, data.Length - offset);
            bool last = offset + n >= data.Length;
            var header = new byte[] { type, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0x35, id++, 0 };
            stream.Write(header, 0, 8);
            stream.Write(data, offset, n);
            offset += n;
        } while (offset < data.Length);
        stream.Flush();
    }
}

/// <summary>Builds the token stream of one answer.</summary>
sealed class TokenWriter
{
    public const byte DoneFinal = 0x00, DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
    readonly MemoryStream ms = new MemoryStream();
    readonly BinaryWriter w;

    public TokenWriter() { w = new BinaryWriter(ms, Encoding.Unicode); }
    public byte[] ToArray() => ms.ToArray();
    public bool IsEmpty => ms.Length == 0;

    public void Byte(byte b) => w.Write(b);
    public void UShort(int v) => w.Write((ushort)v);
    public void Int(int v) => w.Write(v);
    public void Long(long v) => w.Write(v);
    public void Bytes(byte[] b) => w.Write(b);
    public void BVarChar(string s) { s ??= ""; w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }
    public void UsVarChar(string s) { s ??= ""; w.Write((ushort)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }

    public void EnvChange(byte type, string newValue, string oldValue)
    {
        var nv = Encoding.Unicode.GetBytes(newValue); var ov = Encoding.Unicode.GetBytes(oldValue);
        Byte(0xE3); UShort(3 + nv.Length + ov.Length); Byte(type);
        Byte((byte)newValue.Length); Bytes(nv); Byte((byte)oldValue.Length); Bytes(ov);
    }

    public void EnvChangeBinary(byte type, byte[] newValue, byte[] oldValue)
    {
        Byte(0xE3); UShort(3 + newValue.Length + oldValue.Length); Byte(type);
        Byte((byte)newValue.Length); Bytes(newValue); Byte((byte)oldValue.Length); Bytes(oldValue);
    }

    public void LoginAck()
    {
        const string prog = "Microsoft SQL Server";
        // The acknowledgement always names TDS 7.3 and one fixed server build, whatever version
        // the client asked for, while SQL Server answers with the version it agrees on and its own
        // build.
        Byte(0xAD); UShort(1 + 4 + 1 + prog.Length * 2 + 4);
        Byte(1);
        Bytes(new byte[] { 0x73, 0x0B, 0x00, 0x03 }); // TDS 7.3 (SQL Server 2008)
        BVarChar(prog);
        Bytes(new byte[] { 10, 0, 0x06, 0x40 }); // 10.00.1600
    }

    public void Message(bool error, int number, byte state, byte severity, string text, string server, int line)
    {
        var body = new TokenWriter();
        body.Int(number); body.Byte(state); body.Byte(severity); body.UsVarChar(text);
        // The procedure name is always empty here, whereas SQL Server names the procedure in which
        // the message arose.
        body.BVarChar(server); body.BVarChar(""); body.Int(line);
        var b = body.ToArray();
        Byte(error ? (byte)0xAA : (byte)0xAB); UShort(b.Length); Bytes(b);
    }

    public void Done(byte token, int status, int curCmd, long count)
    {
        Byte(token); UShort(status); UShort(curCmd); Long(count);
    }

    public void ReturnStatus(int value) { Byte(0x79); Int(value); }

    // ---- result sets ----

    public void ColMetadata(IList<Column> columns)
    {
        Byte(0x81); UShort(columns.Count);
        foreach (var c in columns)
        {
            // Each column is sent with user type 0 and flagged nullable and updatable, whatever
            // its source declares, whereas SQL Server reports each column's own nullability and
            // user type.
            Int(0); UShort(0x0001 | 0x0008); // nullable, read/write
            Byte(c.Type);
            switch (c.Type)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x24: Byte(c.Length); break;
                // DECIMALN columns always announce length 17 and precision 38 here, while SQL
                // Server sends the declared precision and the length that goes with it.
                case 0x6A: Byte(17); Byte(38); Byte(c.Scale); break;
                case 0xE7: UShort(0xFFFF); Bytes(Collation); break;
                case 0xA5: UShort(0xFFFF); break;
                case 0x28: break;
                // TIMEN columns always announce scale 7 here, whereas SQL Server sends the
                // declared scale of the column.
                case 0x29: Byte(7); break;
            }
            BVarChar(c.Name);
        }
    }

    public void Row(IList<Column> columns, object[] values)
    {
        Byte(0xD1);
        for (int i = 0; i < columns.Count; i++) Value(columns[i], values[i]);
    }

    static readonly DateTime SqlEpoch = new DateTime(1900, 1, 1);

    void Value(Column c, object v)
    {
        bool isNull = v == null || v is DBNull;
        switch (c.Type)
        {
            case 0x26:
                if (isNull) { Byte(0); break; }
                Byte(c.Length);
                if (c.Length == 1) Byte(Convert.ToByte(v));
                else if (c.Length == 2) w.Write(Convert.ToInt16(v));
                else if (c.Length == 4) w.Write(Convert.ToInt32(v));
                else w.Write(Convert.ToInt64(v));
                break;
            case 0x68:
                if (isNull) { Byte(0); break; }
                Byte(1); Byte(Convert.ToBoolean(v) ? (byte)1 : (byte)0);
                break;
            case 0x6D:
                if (isNull) { Byte(0); break; }
                Byte(c.Length);
                if (c.Length == 4) w.Write(Convert.ToSingle(v)); else w.Write(Convert.ToDouble(v));
                break;
            case 0x24:
                if (isNull) { Byte(0); break; }
                Byte(16); Bytes(((Guid)v).ToByteArray());
                break;
            case 0x6F:
            {
                if (isNull) { Byte(0); break; }
                var d = ToDateTime(v);
                int days = (d.Date - SqlEpoch).Days;
                long ticks = (long)Math.Round((d.TimeOfDay.Ticks / 10000.0) * 0.3, MidpointRounding.AwayFromZero);
                if (ticks >= 25920000) { days++; ticks -= 25920000; }
                Byte(8); Int(days); Int((int)ticks);
                break;
            }
            case 0x28:
            {
                if (isNull) { Byte(0); break; }
                int days = (int)(ToDateTime(v).Date.Ticks / TimeSpan.TicksPerDay);
                Byte(3); Byte((byte)days); Byte((byte)(days >> 8)); Byte((byte)(days >> 16));
                break;
            }
            case 0x29:
            {
                if (isNull) { Byte(0); break; }
                long ticks = v is TimeOnly t ? t.Ticks : ((TimeSpan)v).Ticks;
                Byte(5); for (int i = 0; i < 5; i++) Byte((byte)(ticks >> (8 * i)));
                break;
            }
            case 0x6A:
            {
                if (isNull) { Byte(0); break; }
                decimal m = Convert.ToDecimal(v);
                var bits = decimal.GetBits(m);
                int scale = (bits[3] >> 16) & 0xFF;
                var mag = new BigInteger((uint)bits[0]) | (new BigInteger((uint)bits[1]) << 32) | (new BigInteger((uint)bits[2]) << 64);
                mag *= BigInteger.Pow(10, c.Scale - scale);
                var raw = new byte[16];
                mag.TryWriteBytes(raw, out _, isUnsigned: true);
                Byte(17); Byte(m < 0 ? (byte)0 : (byte)1); Bytes(raw);
                break;
            }
            case 0xE7:
                if (isNull) { Long(-1); break; }
                Plp(Encoding.Unicode.GetBytes(v is string s ? s : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)));
                break;
            case 0xA5:
                if (isNull) { Long(-1); break; }
                Plp((byte[])v);
                break;
        }
    }

    void Plp(byte[] data)
    {
        Long(data.Length);
        if (data.Length > 0) { Int(data.Length); Bytes(data); }
        Int(0);
    }

    static DateTime ToDateTime(object v) => v switch
    {
        DateTime d => d,
        DateTimeOffset o => o.LocalDateTime,
        DateOnly d => d.ToDateTime(TimeOnly.MinValue),
        _ => Convert.ToDateTime(v),
    };
}

/// <summary>A result column as SQL Server would describe it.</summary>
sealed class Column
{
    public string Name;
    public byte Type;    // TDS type: INTN, BITN, FLTN, DATETIMN, DATEN, TIMEN, DECIMALN, GUID, NVARCHAR(max), VARBINARY(max)
    public byte Length;
    public byte Scale;
}

/// <summary>A typed parameter value read from an RPC request.</summary>
sealed class TdsParam
{
    public string Name;
    public string SqlType; // int, bigint, smallint, tinyint, bit, decimal, float, real, datetime, date, uniqueidentifier, nvarchar, varbinary, time
    public object Value;   // null for NULL
}

/// <summary>Reads the payload of requests.</summary>
sealed class TdsReader
{
    readonly byte[] b;
    public int Pos;
    public TdsReader(byte[] data, int pos = 0) { b = data; Pos = pos; }
    public bool More => Pos < b.Length;
    public bool PeekBatchEnd() => b[Pos] == 0xFF || b[Pos] == 0xFE;
    public byte Byte() => b[Pos++];
    public ushort UShort() { var v = BinaryPrimitives.ReadUInt16LittleEndian(b.AsSpan(Pos)); Pos += 2; return v; }
    public int Int() { var v = BinaryPrimitives.ReadInt32LittleEndian(b.AsSpan(Pos)); Pos += 4; return v; }
    public long Long() { var v = BinaryPrimitives.ReadInt64LittleEndian(b.AsSpan(Pos)); Pos += 8; return v; }
    public byte[] Bytes(int n) { var r = b.AsSpan(Pos, n).ToArray(); Pos += n; return r; }
    public string Unicode(int chars) { var s = Encoding.Unicode.GetString(b, Pos, chars * 2); Pos += chars * 2; return s; }
    public string BVarChar() => Unicode(Byte());
    public string UsVarChar() => Unicode(UShort());
    public string Rest() => Encoding.Unicode.GetString(b, Pos, b.Length - Pos);

    public void SkipAllHeaders()
    {
        if (b.Length - Pos < 4) return;
        int total = BinaryPrimitives.ReadInt32LittleEndian(b.AsSpan(Pos));
        if (total >= 4 && total <= b.Length - Pos) Pos += total;
    }

    byte[] ReadPlp()
    {
        long total = Long();
        if (total == -1) return null;
        var ms = new MemoryStream();
        while (true)
        {
            int n = Int();
            if (n == 0) break;
            ms.Write(b, Pos, n); Pos += n;
        }
        return ms.ToArray();
    }

    static readonly DateTime SqlEpoch = new DateTime(1900, 1, 1);

    /// <summary>Reads TYPE_INFO and the value of one RPC parameter.</summary>
    public TdsParam Param()
    {
        var p = new TdsParam { Name = BVarChar() };
        Byte(); // status flags (by-ref / default)
        byte type = Byte();
        switch (type)
        {
            case 0x26: // INTN
            {
                int max = Byte(); int len = Byte();
                p.SqlType = max == 1 ? "tinyint" : max == 2 ? "smallint" : max == 4 ? "int" : "bigint";
                if (len == 1) p.Value = Byte(); else if (len == 2) p.Value = (short)UShort(); else if (len == 4) p.Value = Int(); else if (len == 8) p.Value = Long();
                break;
            }
            case 0x30: p.SqlType = "tinyint"; p.Value = Byte(); break;
            case 0x34: p.SqlType = "smallint"; p.Value = (short)UShort(); break;
            case 0x38: p.SqlType = "int"; p.Value = Int(); break;
            case 0x7F: p.SqlType = "bigint"; p.Value = Long(); break;
            case 0x32: p.SqlType = "bit"; p.Value = Byte() != 0; break;
            case 0x68: // BITN
            {
                Byte(); int len = Byte(); p.SqlType = "bit";
                if (len > 0) p.Value = Byte() != 0;
                break;
            }
            case 0x6D: // FLTN
            {
                int max = Byte(); int len = Byte(); p.SqlType = max == 4 ? "real" : "float";
                if (len == 4) { p.Value = BitConverter.Int32BitsToSingle(Int()); }
                else if (len == 8) { p.Value = BitConverter.Int64BitsToDouble(Long()); }
                break;
            }
            case 0x6E: // MONEYN
            {
                // MONEY values arrive as decimal here, so the money type is lost, which SQL Server
                // keeps.
                Byte(); int len = Byte(); p.SqlType = "decimal";
                if (len == 4) p.Value = Int() / 10000m;
                else if (len == 8) { long hi = (uint)Int(); long lo = (uint)Int(); p.Value = ((hi << 32) | lo) / 10000m; }
                break;
            }
            case 0x6A: case 0x6C: // DECIMALN / NUMERICN
            {
                Byte(); Byte(); int scale = Byte(); int len = Byte(); p.SqlType = "decimal";
                if (len > 0)
                {
                    bool positive = Byte() == 1;
                    var raw = Bytes(len - 1);
                    var mag = new BigInteger(raw, isUnsigned: true);
                    var w = new byte[16];
                    mag.TryWriteBytes(w, out _, isUnsigned: true);
                    p.Value = new decimal(BitConverter.ToInt32(w, 0), BitConverter.ToInt32(w, 4), BitConverter.ToInt32(w, 8), !positive, (byte)scale);
                }
                break;
            }
            case 0x6F: // DATETIMN
            {
                Byte(); int len = Byte(); p.SqlType = "datetime";
                if (len == 8)
                {
                    int days = Int(); uint ticks = (uint)Int();
                    p.Value = SqlEpoch.AddDays(days).AddMilliseconds(Math.Round(ticks * 10.0 / 3.0, MidpointRounding.AwayFromZero));
                }
                else if (len == 4)
                {
                    int days = UShort(); int minutes = UShort();
                    p.Value = SqlEpoch.AddDays(days).AddMinutes(minutes);
                }
                break;
            }
            case 0x28: // DATEN
            {
                int len = Byte(); p.SqlType = "date";
                if (len == 3) { var r = Bytes(3); p.Value = new DateTime((r[0] | (r[1] << 8) | (r[2] << 16)) * TimeSpan.TicksPerDay); }
                break;
            }
            case 0x29: case 0x2A: case 0x2B: // TIMEN / DATETIME2N / DATETIMEOFFSETN
            {
                int scale = Byte(); int len = Byte();
                p.SqlType = type == 0x29 ? "time" : "datetime2";
                if (len > 0)
                {
                    int tlen = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                    var t = Bytes(tlen); long units = 0;
                    for (int i = tlen - 1; i >= 0; i--) units = (units << 8) | t[i];
                    long ticks = units * (long)Math.Pow(10, 7 - scale);
                    if (type == 0x29) { p.Value = new TimeSpan(ticks); break; }
                    var r = Bytes(3);
                    var v = new DateTime((r[0] | (r[1] << 8) | (r[2] << 16)) * TimeSpan.TicksPerDay + ticks);
                    // The offset is added to the UTC time and then dropped, so the value holds
                    // local time with no offset, while SQL Server stores the offset with a
                    // datetimeoffset value.
                    if (type == 0x2B) { short offset = (short)UShort(); v = v.AddMinutes(offset); }
                    p.Value = v;
                }
                break;
            }
            case 0x24: // GUID
            {
                Byte(); int len = Byte(); p.SqlType = "uniqueidentifier";
                if (len == 16) p.Value = new Guid(Bytes(16));
                break;
            }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: // NVARCHAR NCHAR BIGVARCHAR BIGCHAR
            {
                int max = UShort(); Bytes(5); p.SqlType = "nvarchar";
                bool unicode = type == 0xE7 || type == 0xEF;
                byte[] raw;
                if (max == 0xFFFF) raw = ReadPlp();
                else { int len = UShort(); raw = len == 0xFFFF ? null : Bytes(len); }
                if (raw != null) p.Value = unicode ? Encoding.Unicode.GetString(raw) : Encoding.Latin1.GetString(raw);
                break;
            }
            case 0xA5: case 0xAD: // BIGVARBINARY BIGBINARY
            {
                int max = UShort(); p.SqlType = "varbinary";
                if (max == 0xFFFF) p.Value = ReadPlp();
                else { int len = UShort(); if (len != 0xFFFF) p.Value = Bytes(len); }
                break;
            }
            case 0x63: case 0x23: case 0x22: // NTEXT TEXT IMAGE
            {
                Int(); if (type != 0x22) Bytes(5);
                p.SqlType = type == 0x22 ? "varbinary" : "nvarchar";
                int len = Int();
                if (len != -1)
                {
                    var raw = Bytes(len);
                    p.Value = type == 0x22 ? raw : type == 0x63 ? Encoding.Unicode.GetString(raw) : Encoding.Latin1.GetString(raw);
                }
                break;
            }
            // Parameter types not handled above, such as xml, sql_variant or table-valued
            // parameters, throw here, while SQL Server accepts them.
            default:
                throw new NotSupportedException($"parameter type 0x{type:X2} is not supported by the stand-in");
        }
        return p;
    }
}
