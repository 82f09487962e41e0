// Part of the Oracle.DataAccess stand-in (see OracleConnection.cs): readers and adapters over
// MySqlConnector's.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Linq;
using Oracle.DataAccess.Types;
using MySqlConnector;

namespace Oracle.DataAccess.Client
{
    public sealed class OracleDataReader : DbDataReader
    {
        readonly DbDataReader _r;
        readonly string[] _adlar;
        readonly OracleConnection _kapatilacak;
        readonly string _sql;
        readonly bool _anahtar;

        internal OracleDataReader(MySqlDataReader r, OracleConnection kapatilacak, string sql, CommandBehavior behavior, bool tamponla)
        {
            if (tamponla)
            {
                // Inside a TransactionScope every connection shares one MariaDB connection, so the
                // rows are read at once and the connection is free for the next command.
                using (r)
                {
                    _adlar = Enumerable.Range(0, r.FieldCount).Select(r.GetName).ToArray();
                    var dt = new DataTable();
                    for (int i = 0; i < r.FieldCount; i++)
                        dt.Columns.Add("c" + i, r.GetFieldType(i));
                    var satir = new object[r.FieldCount];
                    while (r.Read())
                    {
                        r.GetValues(satir);
                        dt.Rows.Add(satir);
                    }
                    _r = dt.CreateDataReader();
                }
            }
            else
                _r = r;
            _kapatilacak = kapatilacak;
            _sql = sql;
            _anahtar = (behavior & CommandBehavior.KeyInfo) != 0;
        }

        // Oracle gives unquoted names in upper case.
        string OracleAdi(string ad)
        {
            return _sql.Contains("\"" + ad + "\"") ? ad : ad.ToUpperInvariant();
        }

        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public override int Depth { get { return _r.Depth; } }
        public override int FieldCount { get { return _r.FieldCount; } }
        public override bool HasRows { get { return _r.HasRows; } }
        public override bool IsClosed { get { return _r.IsClosed; } }
        public override int RecordsAffected { get { return _r.RecordsAffected; } }

        public override bool Read()
        {
            try { return _r.Read(); }
            catch (MySqlException ex) { throw OracleException.From(ex); }
        }

        public override bool NextResult()
        {
            try { return _r.NextResult(); }
            catch (MySqlException ex) { throw OracleException.From(ex); }
        }

        public override void Close()
        {
            _r.Close();
            _kapatilacak?.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }

        // Without KeyInfo Oracle reports no keys, so a DataTable loaded from a join keeps its rows.
        public override DataTable GetSchemaTable()
        {
            var t = _r.GetSchemaTable();
            if (_adlar != null && t != null)
                for (int i = 0; i < t.Rows.Count; i++)
                    t.Rows[i][SchemaTableColumn.ColumnName] = _adlar[i];
            if (t == null)
                return null;
            foreach (DataRow row in t.Rows)
            {
                row[SchemaTableColumn.ColumnName] = OracleAdi((string)row[SchemaTableColumn.ColumnName]);
                if (!_anahtar)
                {
                    row[SchemaTableColumn.IsKey] = false;
                    row[SchemaTableColumn.IsUnique] = false;
                }
            }
            return t;
        }

        public override string GetName(int ordinal) { return OracleAdi(_adlar?[ordinal] ?? _r.GetName(ordinal)); }

        public override int GetOrdinal(string name)
        {
            if (_adlar == null)
                return _r.GetOrdinal(name);
            int i = Array.FindIndex(_adlar, a => string.Equals(a, name, StringComparison.OrdinalIgnoreCase));
            if (i < 0) throw new IndexOutOfRangeException(name);
            return i;
        }
        /// <summary>
        /// Gives MariaDB's type name, or the .NET type name once rows are buffered, where ODP.NET
        /// gives Oracle type names.
        /// </summary>
        public override string GetDataTypeName(int ordinal) { return _r.GetDataTypeName(ordinal); }
        public override Type GetFieldType(int ordinal) { return _r.GetFieldType(ordinal); }
        public override bool IsDBNull(int ordinal) { return _r.IsDBNull(ordinal); }

        public override object GetValue(int ordinal)
        {
            var v = _r.GetValue(ordinal);
            return v is decimal d ? OracleTurler.Sade(d) : v;
        }

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++)
                values[i] = GetValue(i);
            return n;
        }

        public override bool GetBoolean(int ordinal) { return Convert.ToBoolean(_r.GetValue(ordinal)); }
        public override byte GetByte(int ordinal) { return Convert.ToByte(_r.GetValue(ordinal)); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return _r.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return Convert.ToChar(_r.GetValue(ordinal)); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return _r.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override DateTime GetDateTime(int ordinal) { return Convert.ToDateTime(_r.GetValue(ordinal)); }
        public override decimal GetDecimal(int ordinal) { return OracleTurler.Sade(Convert.ToDecimal(_r.GetValue(ordinal))); }
        public override double GetDouble(int ordinal) { return Convert.ToDouble(_r.GetValue(ordinal)); }
        public override float GetFloat(int ordinal) { return Convert.ToSingle(_r.GetValue(ordinal)); }
        public override Guid GetGuid(int ordinal) { return (Guid)_r.GetValue(ordinal); }
        public override short GetInt16(int ordinal) { return Convert.ToInt16(_r.GetValue(ordinal)); }
        public override int GetInt32(int ordinal) { return Convert.ToInt32(_r.GetValue(ordinal)); }
        public override long GetInt64(int ordinal) { return Convert.ToInt64(_r.GetValue(ordinal)); }
        public override string GetString(int ordinal) { return Convert.ToString(_r.GetValue(ordinal)); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
    }

    public sealed class OracleDataAdapter : DbDataAdapter
    {
        public OracleDataAdapter()
        {
        }

        public OracleDataAdapter(OracleCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OracleDataAdapter(string selectCommandText, OracleConnection selectConnection)
        {
            SelectCommand = new OracleCommand(selectCommandText, selectConnection);
        }

        public OracleDataAdapter(string selectCommandText, string selectConnectionString)
        {
            SelectCommand = new OracleCommand(selectCommandText, new OracleConnection(selectConnectionString));
        }

        public new OracleCommand SelectCommand
        {
            get { return (OracleCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }

        public new OracleCommand InsertCommand
        {
            get { return (OracleCommand)base.InsertCommand; }
            set { base.InsertCommand = value; }
        }

        public new OracleCommand UpdateCommand
        {
            get { return (OracleCommand)base.UpdateCommand; }
            set { base.UpdateCommand = value; }
        }

        public new OracleCommand DeleteCommand
        {
            get { return (OracleCommand)base.DeleteCommand; }
            set { base.DeleteCommand = value; }
        }
    }

    public sealed class OracleException : DbException
    {
        readonly int _number;

        internal OracleException(int number, string message, Exception inner = null) : base(message, inner)
        {
            _number = number;
        }

        /// <summary>The Oracle error number, such as 1 for a unique key or 2292 for a child record.</summary>
        public int Number { get { return _number; } }

        public override int ErrorCode { get { return _number; } }

        /// <summary>Turns a MariaDB error into Oracle's number and an "ORA-nnnnn: " message.</summary>
        internal static OracleException From(MySqlException ex)
        {
            // errno 150: the table a foreign key names is missing.
            int number = ex.Number == 1005 && ex.Message.Contains("errno: 150") ? 942 : OracleNumara(ex.Number);
            // The text after the prefix is MariaDB's own message, not Oracle's wording for the
            // error.
            return new OracleException(number, $"ORA-{number:00000}: {ex.Message}", ex);
        }

        static int OracleNumara(int mariaDb)
        {
            switch (mariaDb)
            {
                case 1062: return 1;       // unique constraint violated
                case 1146: return 942;     // table or view does not exist
                case 1451:
                case 1217: return 2292;    // child record found
                case 1452:
                case 1216: return 2291;    // parent key not found
                case 1048:
                case 1364: return 1400;    // cannot insert NULL
                case 1406: return 12899;   // value too large for column
                case 1054: return 904;     // invalid identifier
                case 1052: return 918;     // column ambiguously defined
                case 1064: return 900;     // invalid SQL statement
                case 1050:
                case 1061: return 955;     // name is already used by an existing object
                case 1060: return 1430;    // column being added already exists
                case 1091: return 2443;    // cannot drop nonexistent constraint
                case 1205: return 30006;   // resource busy; acquire with WAIT timeout expired
                case 1213: return 60;      // deadlock detected
                case 1045: return 1017;    // invalid username/password
                case 1049: return 1918;    // user does not exist
                case 1305: return 4067;    // function or procedure does not exist
                case 1329: return 1403;    // no data found
                case 1172: return 1422;    // exact fetch returns more than requested
                case 1365: return 1476;    // divisor is equal to zero
                case 1264:
                case 1366: return 1722;    // invalid number
                case 1292: return 1830;    // date format picture ends before converting
                case 4091: return 2289;    // sequence does not exist
                // Any other MariaDB code passes through unchanged, so Number and the ORA- prefix
                // then carry MariaDB's number instead of Oracle's.
                default: return mariaDb;
            }
        }
    }
}
