// Stand-in for SQL Server: TDS 7.4 packets and tokens (reading requests, writing responses).
using System.Numerics;
using System.Text;

namespace SqlServer;

/// <summary>Reads the body of one request message.</summary>
sealed class TdsReader
{
    private readonly byte[] _b;
    public int Pos;

    public TdsReader(byte[] b, int pos = 0)
    {
        _b = b;
        Pos = pos;
    }

    public bool End => Pos >= _b.Length;
    public byte Byte() => _b[Pos++];
    public ushort UShort() { var v = BitConverter.ToUInt16(_b, Pos); Pos += 2; return v; }
    public int Int() { var v = BitConverter.ToInt32(_b, Pos); Pos += 4; return v; }
    public long Long() { var v = BitConverter.ToInt64(_b, Pos); Pos += 8; return v; }
    public byte[] Bytes(int n) { var v = _b.AsSpan(Pos, n).ToArray(); Pos += n; return v; }
    public string Chars(int count) { var v = Encoding.Unicode.GetString(_b, Pos, count * 2); Pos += count * 2; return v; }
    public string BVarChar() => Chars(Byte());

    /// <summary>Skips ALL_HEADERS (TDS 7.2+) at the start of SQL batch, RPC and transaction requests.</summary>
    public void SkipAllHeaders()
    {
        // The headers, including any transaction descriptor, are skipped without being read,
        // whereas SQL Server uses them to tie the request to a transaction.
        var total = BitConverter.ToInt32(_b, Pos);
        Pos += total;
    }

    /// <summary>Reads the TYPE_INFO and the value of one RPC parameter; null for NULL.</summary>
    public object TypedValue(out byte type)
    {
        type = Byte();
        switch (type)
        {
            case 0x30: return Byte();
            case 0x32: return Byte() != 0;
            case 0x34: return (short)UShort();
            case 0x38: return Int();
            case 0x7F: return Long();
            case 0x3B: return Fixed(0x6D, 4);
            case 0x3E: return Fixed(0x6D, 8);
            case 0x3D: return Fixed(0x6F, 8);
            case 0x26:
            case 0x68:
            case 0x6D:
            case 0x6E:
            case 0x6F:
            case 0x24:
                Byte();
                var len = Byte();
                return len == 0 ? null : Fixed(type, len);
            case 0x37:
            case 0x3F:
            case 0x6A:
            case 0x6C:
                Byte();
                Byte();
                var scale = Byte();
                var dlen = Byte();
                if (dlen == 0)
                {
                    return null;
                }
                var positive = Byte() == 1;
                var m = new BigInteger(Bytes(dlen - 1), isUnsigned: true);
                var d = (decimal)m / (decimal)BigInteger.Pow(10, scale);
                return positive ? d : -d;
            case 0x28:
                return Byte() == 0 ? null : Date();
            case 0x29:
            case 0x2A:
            case 0x2B:
                var tscale = Byte();
                var tlen = Byte();
                if (tlen == 0)
                {
                    return null;
                }
                var tbytes = type == 0x29 ? tlen : type == 0x2A ? tlen - 3 : tlen - 5;
                var raw = new byte[8];
                Array.Copy(Bytes(tbytes), raw, tbytes);
                var time = TimeSpan.FromTicks(BitConverter.ToInt64(raw) * (long)Math.Pow(10, 7 - tscale));
                if (type == 0x29)
                {
                    return time;
                }
                var dt = Date().Add(time);
                if (type == 0x2B)
                {
                    UShort();
                    return DateTime.SpecifyKind(dt, DateTimeKind.Utc);
                }
                return dt;
            case 0xA5:
            case 0xAD:
            case 0xA7:
            case 0xAF:
            case 0xE7:
            case 0xEF:
                var max = UShort();
                var enc = type == 0xA7 || type == 0xAF ? AnsiEncoding(Bytes(5)) : Encoding.Unicode;
                if (type == 0xE7 || type == 0xEF)
                {
                    Bytes(5);
                }
                byte[] data;
                if (max == 0xFFFF)
                {
                    data = Plp();
                }
                else
                {
                    var vlen = UShort();
                    data = vlen == 0xFFFF ? null : Bytes(vlen);
                }
                return data == null || type == 0xA5 || type == 0xAD ? data : enc.GetString(data);
            case 0x22:
            case 0x23:
            case 0x63:
                Int();
                var lenc = type == 0x22 ? null : type == 0x63 ? Encoding.Unicode : AnsiEncoding(Bytes(5));
                if (type == 0x63)
                {
                    Bytes(5);
                }
                var llen = Int();
                if (llen == -1)
                {
                    return null;
                }
                var ldata = Bytes(llen);
                return type == 0x22 ? ldata : lenc.GetString(ldata);
            case 0xF1:
                if (Byte() != 0)
                {
                    BVarChar();
                    BVarChar();
                    Chars(UShort());
                }
                var xml = Plp();
                return xml == null ? null : Encoding.Unicode.GetString(xml);
            // Type bytes outside this switch, such as sql_variant or table-valued parameters,
            // raise NotSupportedException in this stub, while SQL Server accepts them.
            default:
                throw new NotSupportedException($"Тип параметра 0x{type:X2} не поддерживается");
        }
    }

    private static Encoding AnsiEncoding(byte[] collation)
    {
        // Only LCID 0x0419 maps to code page 1251, and every other collation is decoded as 1252,
        // unlike SQL Server, which takes the code page from the collation itself.
        return Encoding.GetEncoding((collation[0] | (collation[1] << 8)) == 0x0419 ? 1251 : 1252);
    }

    private DateTime Date()
    {
        var b = Bytes(3);
        return new DateTime((b[0] | (b[1] << 8) | (b[2] << 16)) * TimeSpan.TicksPerDay);
    }

    private object Fixed(byte type, int len)
    {
        switch (type)
        {
            case 0x26:
                return len == 1 ? Byte() : len == 2 ? (short)UShort() : len == 4 ? Int() : (object)Long();
            case 0x68:
                return Byte() != 0;
            case 0x6D:
                return len == 4 ? BitConverter.ToSingle(Bytes(4)) : (object)BitConverter.ToDouble(Bytes(8));
            case 0x6E:
                return len == 4 ? Int() / 10000m : ((long)Int() << 32 | (uint)Int()) / 10000m;
            case 0x6F:
                var baseDate = new DateTime(1900, 1, 1);
                if (len == 4)
                {
                    var days = UShort();
                    return baseDate.AddDays(days).AddMinutes(UShort());
                }
                var d = Int();
                var ticks = (uint)Int();
                return baseDate.AddDays(d).AddMilliseconds((long)(ticks / 0.3 + 0.5));
            default:
                return new Guid(Bytes(16));
        }
    }

    /// <summary>Reads a PLP value (chunks after an 8-byte total length); null for PLP NULL.</summary>
    public byte[] Plp()
    {
        var total = (ulong)Long();
        if (total == ulong.MaxValue)
        {
            return null;
        }
        var ms = new MemoryStream();
        while (true)
        {
            var chunk = Int();
            if (chunk == 0)
            {
                return ms.ToArray();
            }
            ms.Write(_b, Pos, chunk);
            Pos += chunk;
        }
    }
}

/// <summary>Packet framing over the client's socket.</summary>
sealed class TdsStream
{
    private readonly Stream _s;
    private byte _packetId;
    public int PacketSize = 4096;
    public ushort Spid;

    public TdsStream(Stream s)
    {
        _s = s;
    }

    /// <summary>Reads packets up to end-of-message; null when the client has gone.</summary>
    public byte[] Read(out byte type, out byte status)
    {
        var ms = new MemoryStream();
        var header = new byte[8];
        type = 0;
        status = 0;
        while (true)
        {
            if (!Fill(header))
            {
                return null;
            }
            type = header[0];
            status |= header[1];
            var len = (header[2] << 8) | header[3];
            var body = new byte[len - 8];
            if (!Fill(body))
            {
                return null;
            }
            ms.Write(body);
            if ((header[1] & 1) != 0)
            {
                return ms.ToArray();
            }
        }
    }

    private bool Fill(byte[] buf)
    {
        var got = 0;
        while (got < buf.Length)
        {
            var n = _s.Read(buf, got, buf.Length - got);
            if (n <= 0)
            {
                return false;
            }
            got += n;
        }
        return true;
    }

    /// <summary>Sends a message; with end false, a part of it (the client reads its tokens at once).</summary>
    public void Send(byte type, byte[] payload, bool end = true)
    {
        var max = PacketSize - 8;
        var offset = 0;
        do
        {
            var n = Math.Min(max, payload.Length - offset);
            var last = end && offset + n >= payload.Length;
            var len = n + 8;
            _s.Write(new byte[] { type, (byte)(last ? 1 : 0), (byte)(len >> 8), (byte)len, (byte)(Spid >> 8), (byte)Spid, ++_packetId, 0 });
            _s.Write(payload, offset, n);
            offset += n;
        }
        while (offset < payload.Length);
        _s.Flush();
    }
}

enum ColKind { Int1, Int2, Int4, Int8, Bit, Decimal, Float4, Float8, NVarChar, NVarCharMax, DateTime2, Date, Time, Binary, Guid }

sealed class Column
{
    public string Name;
    public ColKind Kind;
    public int Length;
    public byte Precision;
    public byte Scale;
}

/// <summary>Builds a token stream (the body of a tabular result message).</summary>
sealed class TdsWriter
{
    public const byte Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
    public const ushort DoneMore = 0x1, DoneError = 0x2, DoneCount = 0x10, DoneAttn = 0x20;
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    private readonly MemoryStream _m = new MemoryStream();

    public int Length => (int)_m.Length;
    public byte[] ToArray() => _m.ToArray();
    public void Byte(byte v) => _m.WriteByte(v);
    public void UShort(int v) => _m.Write(BitConverter.GetBytes((ushort)v));
    public void Int(int v) => _m.Write(BitConverter.GetBytes(v));
    public void Long(long v) => _m.Write(BitConverter.GetBytes(v));
    public void Bytes(byte[] v) => _m.Write(v);
    public void BVarChar(string s) { Byte((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsVarChar(string s) { UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    /// <summary>Writes a token whose body is prefixed by its USHORT length.</summary>
    private void Sized(byte token, Action<TdsWriter> body)
    {
        var w = new TdsWriter();
        body(w);
        Byte(token);
        UShort(w.Length);
        Bytes(w.ToArray());
    }

    public void Message(bool error, int number, byte cls, string text, string server)
    {
        if (text.Length > 4000)
        {
            text = text.Substring(0, 4000);
        }
        Sized(error ? (byte)0xAA : (byte)0xAB, w =>
        {
            w.Int(number);
            // State, procedure name and line number are fixed at 1, empty and 1, whereas SQL
            // Server sends the values of the statement that raised the message.
            w.Byte(1);
            w.Byte(cls);
            w.UsVarChar(text);
            w.BVarChar(server);
            w.BVarChar("");
            w.Int(1);
        });
    }

    public void EnvChange(byte type, string newValue, string oldValue)
    {
        Sized(0xE3, w =>
        {
            w.Byte(type);
            w.BVarChar(newValue);
            w.BVarChar(oldValue);
        });
    }

    public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
    {
        Sized(0xE3, w =>
        {
            w.Byte(type);
            w.Byte((byte)newValue.Length);
            w.Bytes(newValue);
            w.Byte((byte)oldValue.Length);
            w.Bytes(oldValue);
        });
    }

    public void LoginAck(string program, byte major, byte minor, ushort build)
    {
        Sized(0xAD, w =>
        {
            w.Byte(1);
            // The TDS version acknowledged is always 7.4, whatever the client asked for, while SQL
            // Server answers an older client with that client's lower version.
            w.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            w.BVarChar(program);
            w.Bytes(new byte[] { major, minor, (byte)(build >> 8), (byte)build });
        });
    }

    public void DoneToken(byte token, ushort status, ushort curCmd, long count)
    {
        Byte(token);
        UShort(status);
        UShort(curCmd);
        Long(count);
    }

    public void ReturnStatus(int value)
    {
        Byte(0x79);
        Int(value);
    }

    public void ColMetadata(IList<Column> cols)
    {
        Byte(0x81);
        UShort(cols.Count);
        foreach (var c in cols)
        {
            // Every column goes out with user type 0 and flagged nullable, unlike SQL Server,
            // which reports each column's real type details and nullability.
            Int(0);
            UShort(0x0009); // nullable, updatable unknown
            switch (c.Kind)
            {
                case ColKind.Int1: Byte(0x26); Byte(1); break;
                case ColKind.Int2: Byte(0x26); Byte(2); break;
                case ColKind.Int4: Byte(0x26); Byte(4); break;
                case ColKind.Int8: Byte(0x26); Byte(8); break;
                case ColKind.Bit: Byte(0x68); Byte(1); break;
                case ColKind.Decimal: Byte(0x6A); Byte(17); Byte(c.Precision); Byte(c.Scale); break;
                case ColKind.Float4: Byte(0x6D); Byte(4); break;
                case ColKind.Float8: Byte(0x6D); Byte(8); break;
                case ColKind.NVarChar: Byte(0xE7); UShort(c.Length * 2); Bytes(Collation); break;
                case ColKind.NVarCharMax: Byte(0xE7); UShort(0xFFFF); Bytes(Collation); break;
                case ColKind.DateTime2: Byte(0x2A); Byte(7); break;
                case ColKind.Date: Byte(0x28); break;
                case ColKind.Time: Byte(0x29); Byte(7); break;
                case ColKind.Binary: Byte(0xA5); UShort(0xFFFF); break;
                case ColKind.Guid: Byte(0x24); Byte(16); break;
            }
            BVarChar(c.Name);
        }
    }

    public void Row(IList<Column> cols, object[] values)
    {
        Byte(0xD1);
        for (var i = 0; i < cols.Count; i++)
        {
            Value(cols[i], values[i]);
        }
    }

    private void Value(Column c, object v)
    {
        var isNull = v == null || v is DBNull;
        switch (c.Kind)
        {
            case ColKind.Int1:
            case ColKind.Int2:
            case ColKind.Int4:
            case ColKind.Int8:
                var size = c.Kind == ColKind.Int1 ? 1 : c.Kind == ColKind.Int2 ? 2 : c.Kind == ColKind.Int4 ? 4 : 8;
                Byte((byte)(isNull ? 0 : size));
                if (!isNull)
                {
                    _m.Write(BitConverter.GetBytes(Convert.ToInt64(v)), 0, size);
                }
                break;
            case ColKind.Bit:
                Byte((byte)(isNull ? 0 : 1));
                if (!isNull)
                {
                    Byte((byte)(Convert.ToBoolean(v) ? 1 : 0));
                }
                break;
            case ColKind.Decimal:
                if (isNull)
                {
                    Byte(0);
                    break;
                }
                var d = decimal.Round(Convert.ToDecimal(v), c.Scale);
                var bits = decimal.GetBits(d);
                var scaled = ((new BigInteger((uint)bits[2]) << 64) | (new BigInteger((uint)bits[1]) << 32) | (uint)bits[0])
                    * BigInteger.Pow(10, c.Scale - ((bits[3] >> 16) & 0xFF));
                var mantissa = new byte[16];
                scaled.TryWriteBytes(mantissa, out _, isUnsigned: true);
                Byte(17);
                Byte((byte)(d < 0 ? 0 : 1));
                Bytes(mantissa);
                break;
            case ColKind.Float4:
                Byte((byte)(isNull ? 0 : 4));
                if (!isNull)
                {
                    Bytes(BitConverter.GetBytes(Convert.ToSingle(v)));
                }
                break;
            case ColKind.Float8:
                Byte((byte)(isNull ? 0 : 8));
                if (!isNull)
                {
                    Bytes(BitConverter.GetBytes(Convert.ToDouble(v)));
                }
                break;
            case ColKind.NVarChar:
                if (isNull)
                {
                    UShort(0xFFFF);
                    break;
                }
                var sb = Encoding.Unicode.GetBytes(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                UShort(sb.Length);
                Bytes(sb);
                break;
            case ColKind.NVarCharMax:
                Plp(isNull ? null : Encoding.Unicode.GetBytes(v is string s ? s : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)));
                break;
            case ColKind.Binary:
                Plp(isNull ? null : (byte[])v);
                break;
            case ColKind.DateTime2:
                if (isNull)
                {
                    Byte(0);
                    break;
                }
                var dt = (DateTime)v;
                Byte(8);
                _m.Write(BitConverter.GetBytes(dt.TimeOfDay.Ticks), 0, 5);
                _m.Write(BitConverter.GetBytes((int)(dt.Date.Ticks / TimeSpan.TicksPerDay)), 0, 3);
                break;
            case ColKind.Date:
                if (isNull)
                {
                    Byte(0);
                    break;
                }
                Byte(3);
                _m.Write(BitConverter.GetBytes((int)(((DateTime)v).Date.Ticks / TimeSpan.TicksPerDay)), 0, 3);
                break;
            case ColKind.Time:
                if (isNull)
                {
                    Byte(0);
                    break;
                }
                Byte(5);
                _m.Write(BitConverter.GetBytes(((TimeSpan)v).Ticks), 0, 5);
                break;
            case ColKind.Guid:
                Byte((byte)(isNull ? 0 : 16));
                if (!isNull)
                {
                    Bytes(((Guid)v).ToByteArray());
                }
                break;
        }
    }

    private void Plp(byte[] data)
    {
        if (data == null)
        {
            Long(-1);
            return;
        }
        Long(data.Length);
        if (data.Length > 0)
        {
            Int(data.Length);
            Bytes(data);
        }
        Int(0);
    }
}
