// Stands in for Microsoft SQL Server: a TDS listener on 127.0.0.1 that hands every request on to PostgreSQL.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn
{
    static class Program
    {
        static void Main()
        {
            // The listener uses only the loopback address, on port 14330 unless configured
            // otherwise. A default SQL Server instance uses port 1433.
            int port = int.Parse(ConfigurationManager.AppSettings["Port"] ?? "14330");
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SqlServerStandIn listening on 127.0.0.1:" + port);
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
            }
        }
    }

    class Proc
    {
        public string Name, Ret;
        public bool Set;
        public int NDefaults;
        public string[] ArgNames, ArgTypes, Modes;
        public string Mode(int i) => Modes.Length > i ? Modes[i] : "i";
        public bool IsIn(int i) => Mode(i) == "i" || Mode(i) == "b" || Mode(i) == "v";
        public string ArgName(int i) => ArgNames.Length > i ? ArgNames[i] : "";
    }

    class Session
    {
        readonly TcpClient tcp;
        readonly Stream s;
        NpgsqlConnection pg;
        NpgsqlTransaction tx;
        string loginDb;
        long txId;
        /// <summary>
        /// These options are removed from the SQL and so have no effect. In SQL Server, NOCOUNT ON
        /// drops the row counts and FMTONLY ON returns column metadata without rows.
        /// </summary>
        static readonly Regex SetOption = new Regex(@"\bSET\s+(FMTONLY|NO_BROWSETABLE|NOCOUNT|XACT_ABORT)\s+(ON|OFF)\b\s*;?", RegexOptions.IgnoreCase);

        public Session(TcpClient tcp) { this.tcp = tcp; s = tcp.GetStream(); }

        public void Run()
        {
            try
            {
                while (true)
                {
                    var m = TdsWriter.ReadMessage(s, out byte type, out byte status);
                    if (m == null) break;
                    var w = new TdsWriter();
                    if ((status & 0x08) != 0 && tx != null) Rollback();
                    switch (type)
                    {
                        case 0x12: PreLogin(w); break;
                        case 0x10: if (!Login(m, w)) { w.Send(s); return; } break;
                        case 0x01: Request(w, TdsWriter.DoneToken, null, () => Batch(m, w)); break;
                        case 0x03: Rpc(m, w); break;
                        case 0x0E: Request(w, TdsWriter.DoneToken, null, () => Tm(m, w)); break;
                        case 0x06: w.Done(TdsWriter.DoneToken, 0x20, 0, 0); break;
                    }
                    w.Send(s);
                }
            }
            catch (Exception e) { Console.WriteLine("session ended: " + e.Message); }
            finally { pg?.Dispose(); tcp.Close(); }
        }

        void PreLogin(TdsWriter w)
        {
            byte[][] data = { new byte[] { 11, 0, 0, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int off = data.Length * 5 + 1;
            for (int i = 0; i < data.Length; i++)
            {
                w.U8(i); w.U8(off >> 8); w.U8(off); w.U8(0); w.U8(data[i].Length);
                off += data[i].Length;
            }
            w.U8(0xFF);
            foreach (var d in data) w.Raw(d);
        }

        bool Login(byte[] m, TdsWriter w)
        {
            var r = new TdsReader(m, 8);
            int packetSize = r.I32();
            r.Pos = 68; int ib = r.U16(), cch = r.U16();
            r.Pos = ib; loginDb = r.Str(cch);
            // An empty database name opens the PostgreSQL database postgres, and Open lowercases
            // every name. SQL Server would use the login's default database instead.
            if (loginDb == "") loginDb = "postgres";
            try { Open(); }
            catch (Exception e)
            {
                w.Error(4060, 14, "Cannot open database \"" + loginDb + "\" requested by the login. The login failed. " + e.Message, null);
                w.Done(TdsWriter.DoneToken, 2, 0, 0);
                return false;
            }
            w.EnvChange(1, loginDb, "master");
            w.EnvChangeBin(7, TdsWriter.Collation, new byte[0]);
            w.EnvChange(2, "us_english", "");
            w.LoginAck();
            w.EnvChange(4, packetSize.ToString(CultureInfo.InvariantCulture), "4096");
            w.Done(TdsWriter.DoneToken, 0, 0, 0);
            return true;
        }

        void Open()
        {
            pg?.Dispose();
            var b = new NpgsqlConnectionStringBuilder(ConfigurationManager.AppSettings["PostgreSql"]) { Database = loginDb.ToLowerInvariant() };
            pg = new NpgsqlConnection(b.ConnectionString);
            pg.Open();
        }

        void Rollback()
        {
            try { tx.Rollback(); } catch { }
            tx = null;
        }

        // Runs one request; a PostgreSQL connection lost while idle (database re-created) is opened again once.
        void Request(TdsWriter w, int doneToken, string proc, Action body, int doneStatus = 0)
        {
            long mark = w.Ms.Length;
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    if (pg.State != ConnectionState.Open) { tx = null; Open(); }
                    body();
                    return;
                }
                catch (Exception e)
                {
                    bool lost = pg.State != ConnectionState.Open;
                    if (lost) tx = null;
                    if (lost && attempt == 0) { w.Ms.SetLength(mark); continue; }
                    var msg = e is PostgresException pe ? pe.MessageText : e.Message;
                    Console.WriteLine((proc ?? "batch") + ": " + msg);
                    // Every failure goes out as error 50000 at severity 16 with the PostgreSQL
                    // message. SQL Server would send its own error number and severity instead.
                    w.Error(50000, 16, msg, proc);
                    w.Done(doneToken, doneStatus | 2, 0, 0);
                    return;
                }
            }
        }

        void Batch(byte[] m, TdsWriter w)
        {
            var r = new TdsReader(m);
            r.SkipAllHeaders();
            var sql = SetOption.Replace(r.Str((m.Length - r.Pos) / 2), "");
            if (sql.Trim().Trim(';').Trim() == "") { w.Done(TdsWriter.DoneToken, 0, 0, 0); return; }
            using (var cmd = new NpgsqlCommand(sql, pg))
            using (var rd = cmd.ExecuteReader())
            {
                Results(rd, w, TdsWriter.DoneToken);
                rd.Close();
                int n = rd.RecordsAffected;
                w.Done(TdsWriter.DoneToken, n >= 0 ? 0x10 : 0, 0xC3, Math.Max(n, 0));
            }
        }

        void Results(NpgsqlDataReader rd, TdsWriter w, int doneToken)
        {
            do
            {
                if (rd.FieldCount == 0) continue;
                var rows = new List<object[]>();
                var types = new Type[rd.FieldCount];
                for (int i = 0; i < types.Length; i++) types[i] = ClrOf(rd.GetFieldType(i));
                while (rd.Read())
                {
                    var a = new object[rd.FieldCount];
                    rd.GetValues(a);
                    for (int i = 0; i < a.Length; i++) a[i] = Norm(a[i], types[i]);
                    rows.Add(a);
                }
                var cols = new List<Col>();
                for (int i = 0; i < types.Length; i++) cols.Add(Col.Of(rd.GetName(i), types[i], rows.Select(x => x[i])));
                w.Result(cols, rows);
                w.Done(doneToken, 0x11, 0xC1, rows.Count);
            } while (rd.NextResult());
        }

        static readonly Type[] Served = { typeof(int), typeof(short), typeof(long), typeof(byte), typeof(bool), typeof(decimal), typeof(double), typeof(float), typeof(DateTime), typeof(Guid), typeof(byte[]), typeof(string) };
        /// <summary>
        /// Field types outside Served are sent as strings, and uint is sent as long. SQL Server
        /// would send a column in its declared type.
        /// </summary>
        static Type ClrOf(Type t) => t == typeof(uint) ? typeof(long) : Served.Contains(t) ? t : typeof(string);

        static object Norm(object v, Type t)
        {
            if (v == null || v is DBNull || v.GetType() == t) return v;
            if (t == typeof(long)) return Convert.ToInt64(v);
            if (t == typeof(DateTime) && v is DateTimeOffset o) return o.LocalDateTime;
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        void Tm(byte[] m, TdsWriter w)
        {
            var r = new TdsReader(m);
            r.SkipAllHeaders();
            int type = r.U16();
            var old = BitConverter.GetBytes(txId);
            if (type == 5)
            {
                if (tx != null) Rollback();
                tx = pg.BeginTransaction();
                w.EnvChangeBin(8, BitConverter.GetBytes(++txId), new byte[0]);
            }
            else if (type == 7 || type == 8)
            {
                string name = r.End ? "" : r.BStr();
                if (type == 8 && name != "" && tx != null) tx.Rollback(name);
                else
                {
                    var t = tx; tx = null;
                    if (t != null) { if (type == 7) t.Commit(); else t.Rollback(); }
                    w.EnvChangeBin(type == 7 ? 9 : 10, new byte[0], old);
                }
            }
            else if (type == 9 && tx != null) tx.Save(r.BStr());
            w.Done(TdsWriter.DoneToken, 0, 0, 0);
        }

        void Rpc(byte[] m, TdsWriter w)
        {
            var r = new TdsReader(m);
            r.SkipAllHeaders();
            var calls = new List<(string name, int id, List<Param> ps)>();
            while (!r.End)
            {
                int nl = r.U16();
                int id = nl == 0xFFFF ? r.U16() : 0;
                string name = nl == 0xFFFF ? null : r.Str(nl);
                r.U16();
                var ps = new List<Param>();
                while (!r.End)
                {
                    byte b = r.Peek();
                    if (b == 0xFF || b == 0xFE || b == 0x80) { r.Pos++; break; }
                    ps.Add(r.ReadParam());
                }
                calls.Add((name, id, ps));
            }
            for (int i = 0; i < calls.Count; i++)
            {
                var c = calls[i];
                int more = i < calls.Count - 1 ? 1 : 0;
                var parts = (c.name ?? "").Split('.').Select(x => x.Trim().Trim('[', ']', '"')).ToArray();
                string proc = parts.Last();
                Request(w, TdsWriter.DoneProc, c.name, () =>
                {
                    if (c.id == 10 || proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)) ExecuteSql(c.ps, w);
                    else if (proc.StartsWith("sp_procedure_params", StringComparison.OrdinalIgnoreCase)) ProcParams(c.ps, w);
                    else CallProc(proc, c.ps, w);
                    w.Done(TdsWriter.DoneProc, more, 0xE0, 0);
                }, more);
            }
        }

        static NpgsqlParameter PgParam(string name, Param p)
        {
            var v = p.Value ?? DBNull.Value;
            return new NpgsqlParameter(name, v is DBNull ? NpgsqlDbType.Unknown : p.PgType) { Value = v };
        }

        void ReturnValues(List<Param> ps, TdsWriter w, Func<Param, (Type, object)> value)
        {
            // The return status is always 0. SQL Server returns the value of the procedure's
            // RETURN statement.
            w.ReturnStatus(0);
            for (int i = 0; i < ps.Count; i++)
            {
                if (!ps[i].ByRef) continue;
                var (t, v) = value(ps[i]);
                w.ReturnValue(i, ps[i].Name, Col.Of("", t, new[] { v }), v);
            }
        }

        void ExecuteSql(List<Param> ps, TdsWriter w)
        {
            using (var cmd = new NpgsqlCommand(SetOption.Replace(ps[0].Value as string ?? "", ""), pg))
            {
                foreach (var p in ps.Skip(2)) cmd.Parameters.Add(PgParam(p.Name.TrimStart('@'), p));
                using (var rd = cmd.ExecuteReader())
                {
                    Results(rd, w, TdsWriter.DoneInProc);
                    rd.Close();
                    if (rd.RecordsAffected >= 0) w.Done(TdsWriter.DoneInProc, 0x11, 0xC3, rd.RecordsAffected);
                }
            }
            ReturnValues(ps, w, p => (p.Clr, p.Value));
        }

        Proc FindProc(string name)
        {
            // Only schema dbo is searched, and names are matched without regard to case. Rpc drops
            // any schema or database written in the call, whereas SQL Server resolves the name
            // against them.
            const string q = @"select p.proname::text, p.prorettype::regtype::text, p.proretset, p.pronargdefaults::int,
 coalesce(p.proargnames, array[]::text[]), coalesce(p.proargmodes::text[], array[]::text[]),
 array(select format_type(t, null) from unnest(coalesce(p.proallargtypes, p.proargtypes::oid[])) with ordinality u(t, o) order by o)
from pg_proc p join pg_namespace n on n.oid = p.pronamespace
where n.nspname = 'dbo' and lower(p.proname) = lower(@n) order by p.pronargs desc limit 1";
            using (var cmd = new NpgsqlCommand(q, pg))
            {
                cmd.Parameters.AddWithValue("n", name);
                using (var rd = cmd.ExecuteReader())
                {
                    if (!rd.Read()) return null;
                    return new Proc
                    {
                        Name = rd.GetString(0), Ret = rd.GetString(1), Set = rd.GetBoolean(2), NDefaults = rd.GetInt32(3),
                        ArgNames = (string[])rd[4], Modes = (string[])rd[5], ArgTypes = (string[])rd[6]
                    };
                }
            }
        }

        void CallProc(string name, List<Param> ps, TdsWriter w)
        {
            var f = FindProc(name) ?? throw new InvalidOperationException("Could not find stored procedure '" + name + "'.");
            var sql = new StringBuilder("SELECT * FROM dbo.\"" + f.Name + "\"(");
            var cmd = new NpgsqlCommand("", pg);
            var given = new HashSet<int>();
            foreach (var p in ps)
            {
                string pn = p.Name.TrimStart('@');
                int i = Array.FindIndex(f.ArgNames, a => a.Equals(pn, StringComparison.OrdinalIgnoreCase));
                if (i < 0) throw new InvalidOperationException(p.Name + " is not a parameter for procedure " + name + ".");
                if (!f.IsIn(i) || p.Default) continue;
                if (given.Count > 0) sql.Append(", ");
                sql.Append("\"" + f.ArgNames[i] + "\" => @a" + i + "::" + f.ArgTypes[i]);
                cmd.Parameters.Add(PgParam("a" + i, p));
                given.Add(i);
            }
            sql.Append(')');
            cmd.CommandText = sql.ToString();
            int nIn = Enumerable.Range(0, f.ArgTypes.Length).Count(f.IsIn), k = 0;
            for (int i = 0; i < f.ArgTypes.Length; i++)
            {
                if (!f.IsIn(i)) continue;
                if (k++ < nIn - f.NDefaults && !given.Contains(i))
                    throw new InvalidOperationException("Procedure or function '" + name + "' expects parameter '@" + f.ArgName(i) + "', which was not supplied.");
            }
            using (cmd)
            {
                if (f.Ret == "void") cmd.ExecuteNonQuery();
                else if (f.Ret == "refcursor") Cursors(cmd, w);
                else if (!f.Set && ps.Any(p => p.ByRef) && f.Modes.Any(x => x == "o" || x == "b"))
                {
                    var outs = new Dictionary<string, (Type, object)>(StringComparer.OrdinalIgnoreCase);
                    using (var rd = cmd.ExecuteReader())
                        if (rd.Read())
                            for (int i = 0; i < rd.FieldCount; i++) outs[rd.GetName(i)] = (ClrOf(rd.GetFieldType(i)), Norm(rd.GetValue(i), ClrOf(rd.GetFieldType(i))));
                    ReturnValues(ps, w, p => outs.TryGetValue(p.Name.TrimStart('@'), out var o) ? o : (p.Clr, p.Value));
                    return;
                }
                else using (var rd = cmd.ExecuteReader()) Results(rd, w, TdsWriter.DoneInProc);
            }
            ReturnValues(ps, w, p => (p.Clr, p.Value));
        }

        // A function returning refcursor(s): every cursor is one result set, fetched in the same transaction.
        void Cursors(NpgsqlCommand cmd, TdsWriter w)
        {
            bool own = tx == null;
            var t = own ? pg.BeginTransaction() : tx;
            try
            {
                var names = new List<string>();
                using (var rd = cmd.ExecuteReader())
                    while (rd.Read()) if (!rd.IsDBNull(0)) names.Add(rd.GetString(0));
                foreach (var n in names)
                    using (var f = new NpgsqlCommand("FETCH ALL FROM \"" + n.Replace("\"", "\"\"") + "\"", pg))
                    using (var rd = f.ExecuteReader()) Results(rd, w, TdsWriter.DoneInProc);
                if (own) t.Commit();
            }
            catch
            {
                if (own) try { t.Rollback(); } catch { }
                throw;
            }
        }

        // What SqlCommandBuilder.DeriveParameters asks for (sys.sp_procedure_params_100_managed), answered from pg_proc.
        void ProcParams(List<Param> ps, TdsWriter w)
        {
            string name = ps.FirstOrDefault(p => p.Name.Equals("@procedure_name", StringComparison.OrdinalIgnoreCase))?.Value as string;
            var f = FindProc(name);
            string[] names = { "PROCEDURE_CATALOG", "PROCEDURE_SCHEMA", "PROCEDURE_NAME", "PARAMETER_NAME", "ORDINAL_POSITION", "PARAMETER_TYPE",
                "PARAMETER_HASDEFAULT", "IS_NULLABLE", "MANAGED_DATA_TYPE", "DATA_TYPE", "CHARACTER_MAXIMUM_LENGTH", "NUMERIC_PRECISION", "NUMERIC_SCALE",
                "TYPE_CATALOG_NAME", "TYPE_SCHEMA_NAME", "TYPE_NAME", "XML_CATALOGNAME", "XML_SCHEMANAME", "XML_SCHEMACOLLECTIONNAME", "SS_DATETIME_PRECISION" };
            Type[] types = { typeof(string), typeof(string), typeof(string), typeof(string), typeof(int), typeof(short), typeof(bool), typeof(bool),
                typeof(short), typeof(short), typeof(int), typeof(short), typeof(short), typeof(string), typeof(string), typeof(string),
                typeof(string), typeof(string), typeof(string), typeof(int) };
            var rows = new List<object[]>();
            Action<string, short, string, bool> add = (pn, dir, pgType, hasDefault) =>
            {
                var (managed, ole, sqlName, len) = SqlType(pgType);
                object n = DBNull.Value;
                // Precision and scale are always 0, string and binary lengths are 0, and every
                // parameter is reported as nullable. SQL Server reports the values each parameter
                // was declared with.
                rows.Add(new object[] { loginDb, "dbo", f.Name, pn, rows.Count, dir, hasDefault, true, managed, ole, len ?? n,
                    (short)0, (short)0, n, n, sqlName, n, n, n, n });
            };
            if (f != null) add("@RETURN_VALUE", 4, "integer", false);
            int nIn = f == null ? 0 : Enumerable.Range(0, f.ArgTypes.Length).Count(f.IsIn), k = 0;
            for (int i = 0; f != null && i < f.ArgTypes.Length; i++)
            {
                var mode = f.Mode(i);
                if (mode == "t") continue;
                bool isIn = f.IsIn(i);
                add("@" + f.ArgName(i), (short)(mode == "i" || mode == "v" ? 1 : 2), f.ArgTypes[i], isIn && k++ >= nIn - f.NDefaults);
            }
            w.Result(names.Select((x, i) => Col.Of(x, types[i], rows.Select(r => r[i]))).ToList(), rows);
            w.Done(TdsWriter.DoneInProc, 0x11, 0xC1, rows.Count);
            w.ReturnStatus(0);
        }

        static (short managed, short ole, string name, object len) SqlType(string pgType)
        {
            switch (pgType)
            {
                case "integer": return (8, 3, "int", null);
                case "smallint": return (16, 2, "smallint", null);
                case "bigint": return (0, 20, "bigint", null);
                case "boolean": return (2, 11, "bit", null);
                case "numeric": return (5, 131, "decimal", null);
                case "double precision": return (6, 5, "float", null);
                case "real": return (13, 4, "real", null);
                case "date":
                case "timestamp without time zone":
                case "timestamp with time zone": return (4, 135, "datetime", null);
                case "uuid": return (14, 72, "uniqueidentifier", null);
                case "bytea": return (21, 128, "varbinary", 0);
                default: return (12, 130, "nvarchar", 0);
            }
        }
    }
}
