// Stands in for Microsoft SQL Server's wire protocol (TDS 7.4): packets, tokens and data types.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using NpgsqlTypes;

namespace SqlServerStandIn
{
    class Param
    {
        public string Name;
        public byte Status;
        public object Value;
        public Type Clr;
        public NpgsqlDbType PgType;
        public bool ByRef => (Status & 1) != 0;
        public bool Default => (Status & 2) != 0;
    }

    class Col
    {
        public string Name;
        public Type T;
        public int Scale;
        public bool Max;

        public static Col Of(string name, Type t, IEnumerable<object> values)
        {
            var c = new Col { Name = name, T = t };
            foreach (var v in values)
            {
                if (v is decimal d) c.Scale = Math.Max(c.Scale, (decimal.GetBits(d)[3] >> 16) & 0xff);
                else if (v is string s && s.Length > 4000) c.Max = true;
                else if (v is byte[] b && b.Length > 8000) c.Max = true;
            }
            return c;
        }
    }

    class TdsReader
    {
        readonly byte[] b;
        public int Pos;
        public TdsReader(byte[] b, int pos = 0) { this.b = b; Pos = pos; }
        public bool End => Pos >= b.Length;
        public byte Peek() => b[Pos];
        public byte U8() => b[Pos++];
        public ushort U16() { Pos += 2; return BitConverter.ToUInt16(b, Pos - 2); }
        public int I32() { Pos += 4; return BitConverter.ToInt32(b, Pos - 4); }
        public long I64() { Pos += 8; return BitConverter.ToInt64(b, Pos - 8); }
        public byte[] Bytes(int n) { var r = new byte[n]; Buffer.BlockCopy(b, Pos, r, 0, n); Pos += n; return r; }
        public string Str(int chars) { Pos += chars * 2; return Encoding.Unicode.GetString(b, Pos - chars * 2, chars * 2); }
        public string BStr() => Str(U8());
        /// <summary>
        /// Only the total length of the ALL_HEADERS block is read and jumped over, so a transaction
        /// descriptor sent there is ignored in this stub, while SQL Server uses it to bind the
        /// request to a transaction.
        /// </summary>
        public void SkipAllHeaders() { if (b.Length >= 4) Pos += I32(); }
        long UInt(int n) { long v = 0; for (int i = 0; i < n; i++) v |= (long)b[Pos + i] << (8 * i); Pos += n; return v; }

        public Param ReadParam()
        {
            var p = new Param { Name = BStr(), Status = U8() };
            p.Value = TypedValue(p);
            return p;
        }

        object Set(Param p, Type clr, NpgsqlDbType t, object v) { p.Clr = clr; p.PgType = t; return v; }

        object TypedValue(Param p)
        {
            byte ty = U8();
            int n;
            switch (ty)
            {
                case 0x30: return Set(p, typeof(short), NpgsqlDbType.Smallint, (short)U8());
                case 0x32: return Set(p, typeof(bool), NpgsqlDbType.Boolean, U8() != 0);
                case 0x34: return Set(p, typeof(short), NpgsqlDbType.Smallint, (short)U16());
                case 0x38: return Set(p, typeof(int), NpgsqlDbType.Integer, I32());
                case 0x7F: return Set(p, typeof(long), NpgsqlDbType.Bigint, I64());
                case 0x3E: return Set(p, typeof(double), NpgsqlDbType.Double, BitConverter.Int64BitsToDouble(I64()));
                case 0x3B: return Set(p, typeof(float), NpgsqlDbType.Real, BitConverter.ToSingle(Bytes(4), 0));
                case 0x3D: return Set(p, typeof(DateTime), NpgsqlDbType.Timestamp, DateTimeV(8));
                case 0x3A: return Set(p, typeof(DateTime), NpgsqlDbType.Timestamp, DateTimeV(4));
                case 0x3C: return Set(p, typeof(decimal), NpgsqlDbType.Numeric, Money(8));
                case 0x7A: return Set(p, typeof(decimal), NpgsqlDbType.Numeric, Money(4));
                case 0x26:
                    n = U8();
                    var it = n == 8 ? typeof(long) : n == 4 ? typeof(int) : typeof(short);
                    var ip = n == 8 ? NpgsqlDbType.Bigint : n == 4 ? NpgsqlDbType.Integer : NpgsqlDbType.Smallint;
                    n = U8();
                    return Set(p, it, ip, n == 0 ? DBNull.Value : n == 1 ? (short)U8() : n == 2 ? (short)U16() : n == 4 ? I32() : (object)I64());
                case 0x68: U8(); n = U8(); return Set(p, typeof(bool), NpgsqlDbType.Boolean, n == 0 ? DBNull.Value : (object)(U8() != 0));
                case 0x6D:
                    n = U8();
                    var ft = n == 4 ? typeof(float) : typeof(double);
                    var fp = n == 4 ? NpgsqlDbType.Real : NpgsqlDbType.Double;
                    n = U8();
                    return Set(p, ft, fp, n == 0 ? DBNull.Value : n == 4 ? BitConverter.ToSingle(Bytes(4), 0) : (object)BitConverter.Int64BitsToDouble(I64()));
                case 0x6E: U8(); n = U8(); return Set(p, typeof(decimal), NpgsqlDbType.Numeric, n == 0 ? DBNull.Value : Money(n));
                case 0x6F: U8(); n = U8(); return Set(p, typeof(DateTime), NpgsqlDbType.Timestamp, n == 0 ? DBNull.Value : DateTimeV(n));
                case 0x6A:
                case 0x6C:
                    U8(); U8(); byte scale = U8(); n = U8();
                    if (n == 0) return Set(p, typeof(decimal), NpgsqlDbType.Numeric, DBNull.Value);
                    bool pos = U8() == 1;
                    var m = new int[4];
                    for (int i = 0; i < n - 1; i++) m[i / 4] |= b[Pos++] << (8 * (i % 4));
                    return Set(p, typeof(decimal), NpgsqlDbType.Numeric, new decimal(m[0], m[1], m[2], !pos, scale));
                case 0x24: U8(); n = U8(); return Set(p, typeof(Guid), NpgsqlDbType.Uuid, n == 0 ? DBNull.Value : (object)new Guid(Bytes(16)));
                case 0x28: n = U8(); return Set(p, typeof(DateTime), NpgsqlDbType.Date, n == 0 ? DBNull.Value : (object)new DateTime(1, 1, 1).AddDays(UInt(3)));
                case 0x29:
                    scale = U8(); n = U8();
                    return Set(p, typeof(TimeSpan), NpgsqlDbType.Time, n == 0 ? DBNull.Value : (object)Time(n, scale));
                case 0x2A:
                case 0x2B:
                    scale = U8(); n = U8();
                    if (n == 0) return Set(p, typeof(DateTime), NpgsqlDbType.Timestamp, DBNull.Value);
                    var tm = Time(n - (ty == 0x2B ? 5 : 3), scale);
                    var dt = new DateTime(1, 1, 1).AddDays(UInt(3)) + tm;
                    // The offset is added to the stored UTC time and then dropped, so a
                    // datetimeoffset parameter arrives as a plain timestamp in this stub, whereas
                    // SQL Server keeps the offset with the value.
                    if (ty == 0x2B) dt = dt.AddMinutes((short)U16());
                    return Set(p, typeof(DateTime), NpgsqlDbType.Timestamp, dt);
                case 0xA5:
                case 0xAD:
                    n = U16();
                    var bin = n == 0xFFFF ? Plp() : Var16();
                    return Set(p, typeof(byte[]), NpgsqlDbType.Bytea, (object)bin ?? DBNull.Value);
                case 0xA7:
                case 0xAF:
                case 0xE7:
                case 0xEF:
                    n = U16(); Pos += 5;
                    var raw = n == 0xFFFF ? Plp() : Var16();
                    return Set(p, typeof(string), NpgsqlDbType.Unknown, raw == null ? DBNull.Value : (object)Text(raw, ty));
                case 0x22:
                case 0x23:
                case 0x63:
                    I32(); if (ty != 0x22) Pos += 5;
                    n = I32();
                    var lob = n == -1 ? null : Bytes(n);
                    if (ty == 0x22) return Set(p, typeof(byte[]), NpgsqlDbType.Bytea, (object)lob ?? DBNull.Value);
                    return Set(p, typeof(string), NpgsqlDbType.Unknown, lob == null ? DBNull.Value : (object)Text(lob, ty));
                default:
                    // Any type code not listed above fails the whole request in this stub, whereas
                    // SQL Server also accepts further parameter types, such as xml or table-valued
                    // parameters.
                    throw new InvalidDataException("Parameter " + p.Name + ": TDS type 0x" + ty.ToString("X2") + " is not served by this server.");
            }
        }

        /// <summary>
        /// Non-Unicode text is always decoded as Latin-1 here and the collation bytes skipped
        /// before the value are ignored, unlike SQL Server, which decodes varchar and text by the
        /// code page of the collation sent.
        /// </summary>
        static string Text(byte[] raw, byte ty) => ty == 0xE7 || ty == 0xEF || ty == 0x63 ? Encoding.Unicode.GetString(raw) : Encoding.GetEncoding(28591).GetString(raw);

        byte[] Var16() { int n = U16(); return n == 0xFFFF ? null : Bytes(n); }

        byte[] Plp()
        {
            if ((ulong)I64() == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            for (int n; (n = I32()) != 0;) ms.Write(Bytes(n), 0, n);
            return ms.ToArray();
        }

        TimeSpan Time(int n, int scale)
        {
            long v = UInt(n);
            for (int i = scale; i < 7; i++) v *= 10;
            return new TimeSpan(v);
        }

        DateTime DateTimeV(int n)
        {
            if (n == 4) { int d = U16(); int min = U16(); return new DateTime(1900, 1, 1).AddDays(d).AddMinutes(min); }
            int days = I32(); uint ticks = (uint)I32();
            return new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds((long)(ticks / 0.3 + 0.5));
        }

        decimal Money(int n)
        {
            long v = n == 4 ? I32() : ((long)I32() << 32) | (uint)I32();
            return v / 10000m;
        }
    }

    class TdsWriter
    {
        public readonly MemoryStream Ms = new MemoryStream();
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        public void U8(int v) => Ms.WriteByte((byte)v);
        public void U16(int v) { U8(v); U8(v >> 8); }
        public void I32(int v) { U16(v); U16(v >> 16); }
        public void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
        public void Raw(byte[] b) => Ms.Write(b, 0, b.Length);
        public void UStr(string s) => Raw(Encoding.Unicode.GetBytes(s));
        public void BStr(string s) { s = s ?? ""; if (s.Length > 255) s = s.Substring(0, 255); U8(s.Length); UStr(s); }
        public void UsStr(string s) { U16(s.Length); UStr(s); }

        int tokenStart;
        void Begin(int token) { U8(token); U16(0); tokenStart = (int)Ms.Position; }
        void End()
        {
            int len = (int)Ms.Position - tokenStart;
            var buf = Ms.GetBuffer();
            buf[tokenStart - 2] = (byte)len; buf[tokenStart - 1] = (byte)(len >> 8);
        }

        public void EnvChange(int type, string nv, string ov) { Begin(0xE3); U8(type); BStr(nv); BStr(ov); End(); }
        public void EnvChangeBin(int type, byte[] nv, byte[] ov) { Begin(0xE3); U8(type); U8(nv.Length); Raw(nv); U8(ov.Length); Raw(ov); End(); }

        public void LoginAck()
        {
            Begin(0xAD); U8(1); Raw(new byte[] { 0x74, 0, 0, 4 }); BStr("Microsoft SQL Server"); Raw(new byte[] { 11, 0, 0, 0 }); End();
        }

        public void Error(int number, int cls, string msg, string proc)
        {
            // Each error carries a fixed state and line number of 1 and the server name
            // SqlServerStandIn, whereas SQL Server reports the real state, the real line and its
            // own name.
            Begin(0xAA); I32(number); U8(1); U8(cls); UsStr(msg ?? ""); BStr("SqlServerStandIn"); BStr(proc ?? ""); I32(1); End();
        }

        public const int DoneToken = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
        public void Done(int token, int status, int curCmd, long count) { U8(token); U16(status); U16(curCmd); I64(count); }
        public void ReturnStatus(int v) { U8(0x79); I32(v); }

        public void Result(List<Col> cols, List<object[]> rows)
        {
            U8(0x81); U16(cols.Count);
            foreach (var c in cols) { I32(0); U16(1); TypeInfo(c); BStr(c.Name); }
            foreach (var r in rows)
            {
                U8(0xD1);
                for (int i = 0; i < cols.Count; i++) Value(cols[i], r[i]);
            }
        }

        public void ReturnValue(int ordinal, string name, Col c, object v)
        {
            U8(0xAC); U16(ordinal); BStr(name); U8(1); I32(0); U16(1); TypeInfo(c); Value(c, v);
        }

        /// <summary>
        /// Result columns are described from the CLR type alone: every decimal goes out with
        /// precision 38, every DateTime as an 8-byte datetime and every unmatched type as nvarchar,
        /// whereas SQL Server describes each column by its declared type.
        /// </summary>
        void TypeInfo(Col c)
        {
            var t = c.T;
            if (t == typeof(int)) { U8(0x26); U8(4); }
            else if (t == typeof(short)) { U8(0x26); U8(2); }
            else if (t == typeof(long)) { U8(0x26); U8(8); }
            else if (t == typeof(byte)) { U8(0x26); U8(1); }
            else if (t == typeof(bool)) { U8(0x68); U8(1); }
            else if (t == typeof(decimal)) { U8(0x6A); U8(17); U8(38); U8(c.Scale); }
            else if (t == typeof(double)) { U8(0x6D); U8(8); }
            else if (t == typeof(float)) { U8(0x6D); U8(4); }
            else if (t == typeof(DateTime)) { U8(0x6F); U8(8); }
            else if (t == typeof(Guid)) { U8(0x24); U8(16); }
            else if (t == typeof(byte[])) { U8(0xA5); U16(c.Max ? 0xFFFF : 8000); }
            else { U8(0xE7); U16(c.Max ? 0xFFFF : 8000); Raw(Collation); }
        }

        void Value(Col c, object v)
        {
            var t = c.T;
            bool nul = v == null || v is DBNull;
            if (t == typeof(byte[]) || t == typeof(string))
            {
                byte[] b = nul ? null : v as byte[] ?? Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                if (!c.Max) { if (b == null) U16(0xFFFF); else { U16(b.Length); Raw(b); } }
                else if (b == null) I64(-1);
                else { I64(b.Length); if (b.Length > 0) { I32(b.Length); Raw(b); } I32(0); }
                return;
            }
            if (nul) { U8(0); return; }
            if (t == typeof(int)) { U8(4); I32((int)v); }
            else if (t == typeof(short)) { U8(2); U16((short)v); }
            else if (t == typeof(long)) { U8(8); I64((long)v); }
            else if (t == typeof(byte)) { U8(1); U8((byte)v); }
            else if (t == typeof(bool)) { U8(1); U8((bool)v ? 1 : 0); }
            else if (t == typeof(double)) { U8(8); I64(BitConverter.DoubleToInt64Bits((double)v)); }
            else if (t == typeof(float)) { U8(4); Raw(BitConverter.GetBytes((float)v)); }
            else if (t == typeof(Guid)) { U8(16); Raw(((Guid)v).ToByteArray()); }
            else if (t == typeof(decimal))
            {
                var d = Math.Round((decimal)v, c.Scale) + new decimal(0, 0, 0, false, (byte)c.Scale);
                var bits = decimal.GetBits(d);
                U8(17); U8(bits[3] < 0 ? 0 : 1); I32(bits[0]); I32(bits[1]); I32(bits[2]); I32(0);
            }
            else if (t == typeof(DateTime))
            {
                var dt = (DateTime)v;
                int days = (dt.Date - new DateTime(1900, 1, 1)).Days;
                long ticks = (long)Math.Round(dt.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                if (ticks >= 300L * 86400) { days++; ticks -= 300L * 86400; }
                U8(8); I32(days); I32((int)ticks);
            }
        }

        public static byte[] ReadMessage(Stream s, out byte type, out byte status)
        {
            type = status = 0;
            var ms = new MemoryStream();
            for (bool first = true; ; first = false)
            {
                var h = ReadExact(s, 8);
                if (h == null) return null;
                if (first) { type = h[0]; status = h[1]; }
                var body = ReadExact(s, ((h[2] << 8) | h[3]) - 8);
                if (body == null) return null;
                ms.Write(body, 0, body.Length);
                if ((h[1] & 1) != 0) return ms.ToArray();
            }
        }

        static byte[] ReadExact(Stream s, int n)
        {
            var b = new byte[n];
            for (int got = 0, k; got < n; got += k)
                if ((k = s.Read(b, got, n - got)) <= 0) return null;
            return b;
        }

        public void Send(Stream s)
        {
            // Packets are cut at a fixed 4096 bytes, header included, in this stub, while SQL
            // Server uses the packet size negotiated at login.
            const int max = 4096 - 8;
            var data = Ms.ToArray();
            int off = 0, id = 1;
            do
            {
                int n = Math.Min(max, data.Length - off);
                bool last = off + n == data.Length;
                var pkt = new byte[n + 8];
                pkt[0] = 4; pkt[1] = (byte)(last ? 1 : 0); pkt[2] = (byte)((n + 8) >> 8); pkt[3] = (byte)(n + 8);
                pkt[4] = 0; pkt[5] = 51; pkt[6] = (byte)id++;
                Buffer.BlockCopy(data, off, pkt, 8, n);
                s.Write(pkt, 0, pkt.Length);
                off += n;
            } while (off < data.Length);
            s.Flush();
            Ms.SetLength(0);
        }
    }
}
