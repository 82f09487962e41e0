// Part of the Oracle.DataAccess stand-in (see OracleConnection.cs): parameters and their types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Oracle.DataAccess.Types;
using System.Globalization;

namespace Oracle.DataAccess.Client
{
    /// <summary>
    /// ODP.NET's OracleDbType also has BFile, Byte, LongRaw, IntervalDS, IntervalYM, RefCursor,
    /// Single, TimeStampLTZ, TimeStampTZ, XmlType, BinaryDouble and BinaryFloat, which this stub
    /// leaves out. The members it keeps carry the same numbers as in ODP.NET.
    /// </summary>
    public enum OracleDbType
    {
        Blob = 102,
        Char = 104,
        Clob = 105,
        Date = 106,
        Decimal = 107,
        Double = 108,
        Long = 109,
        Int16 = 111,
        Int32 = 112,
        Int64 = 113,
        NChar = 117,
        NClob = 116,
        NVarchar2 = 119,
        Raw = 120,
        TimeStamp = 123,
        Varchar2 = 126,
    }

    public sealed class OracleParameter : DbParameter, ICloneable
    {
        OracleDbType? _oracleDbType;
        string _parameterName = "";

        public OracleParameter()
        {
            Direction = ParameterDirection.Input;
            SourceColumn = "";
        }

        public OracleParameter(string parameterName, object obj) : this()
        {
            ParameterName = parameterName;
            Value = obj;
        }

        public OracleParameter(string parameterName, OracleDbType oraType) : this()
        {
            ParameterName = parameterName;
            OracleDbType = oraType;
        }

        public OracleParameter(string parameterName, OracleDbType oraType, ParameterDirection direction) : this(parameterName, oraType)
        {
            Direction = direction;
        }

        public OracleParameter(string parameterName, OracleDbType oraType, object obj, ParameterDirection direction) : this(parameterName, oraType, direction)
        {
            Value = obj;
        }

        public OracleParameter(string parameterName, OracleDbType oraType, int size) : this(parameterName, oraType)
        {
            Size = size;
        }

        public OracleParameter(string parameterName, OracleDbType oraType, int size, object obj, ParameterDirection direction) : this(parameterName, oraType, obj, direction)
        {
            Size = size;
        }

        public OracleDbType OracleDbType
        {
            get { return _oracleDbType ?? TurTahmin(Value); }
            set { _oracleDbType = value; }
        }

        public override DbType DbType
        {
            get
            {
                switch (OracleDbType)
                {
                    case OracleDbType.Blob:
                    case OracleDbType.Raw: return DbType.Binary;
                    case OracleDbType.Date:
                    case OracleDbType.TimeStamp: return DbType.DateTime;
                    case OracleDbType.Decimal: return DbType.Decimal;
                    case OracleDbType.Double: return DbType.Double;
                    case OracleDbType.Int16: return DbType.Int16;
                    case OracleDbType.Int32: return DbType.Int32;
                    case OracleDbType.Int64: return DbType.Int64;
                    default: return DbType.String;
                }
            }
            set
            {
                switch (value)
                {
                    case DbType.Binary: OracleDbType = OracleDbType.Blob; break;
                    case DbType.Date:
                    case DbType.DateTime: OracleDbType = OracleDbType.Date; break;
                    case DbType.Decimal: OracleDbType = OracleDbType.Decimal; break;
                    case DbType.Double: OracleDbType = OracleDbType.Double; break;
                    case DbType.Int16: OracleDbType = OracleDbType.Int16; break;
                    case DbType.Int32: OracleDbType = OracleDbType.Int32; break;
                    case DbType.Int64: OracleDbType = OracleDbType.Int64; break;
                    default: OracleDbType = OracleDbType.Varchar2; break;
                }
            }
        }

        public override ParameterDirection Direction { get; set; }
        public override bool IsNullable { get; set; }

        public override string ParameterName
        {
            get { return _parameterName; }
            set { _parameterName = value ?? ""; }
        }

        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }

        public override void ResetDbType()
        {
            _oracleDbType = null;
        }

        public object Clone()
        {
            return new OracleParameter
            {
                _oracleDbType = _oracleDbType,
                ParameterName = ParameterName,
                Direction = Direction,
                IsNullable = IsNullable,
                Size = Size,
                SourceColumn = SourceColumn,
                SourceColumnNullMapping = SourceColumnNullMapping,
                Value = Value is ICloneable c ? c.Clone() : Value,
            };
        }

        /// <summary>The name as it stands in the SQL: without a leading colon, upper case.</summary>
        internal string BagAdi
        {
            get { return ParameterName.TrimStart(':').Trim().ToUpperInvariant(); }
        }

        /// <summary>The value as MariaDB gets it.</summary>
        internal object GirisDegeri()
        {
            var v = Value;
            if (v == null || v is DBNull)
                return DBNull.Value;
            if (v is string s && s.Length == 0)
                return DBNull.Value; // Oracle stores '' as NULL
            switch (OracleDbType)
            {
                case OracleDbType.Date:
                case OracleDbType.TimeStamp:
                    if (v is string ds)
                        return DateTime.Parse(ds, CultureInfo.CurrentCulture);
                    return v;
                case OracleDbType.Varchar2:
                case OracleDbType.NVarchar2:
                case OracleDbType.Char:
                case OracleDbType.NChar:
                case OracleDbType.Clob:
                case OracleDbType.NClob:
                    if (v is DateTime || v is byte[])
                        return v;
                    return Convert.ToString(v, CultureInfo.InvariantCulture);
                default:
                    if (v is bool b)
                        return b ? 1 : 0;
                    if (v is Enum)
                        return Convert.ToInt64(v);
                    return v;
            }
        }

        /// <summary>Sets an out-bind's value read back from MariaDB, typed as the parameter says.</summary>
        internal void CikisDegeri(object v)
        {
            if (v == null || v is DBNull)
            {
                Value = DBNull.Value;
                return;
            }
            try
            {
                // Each case stores a plain .NET value here (short, int, long, decimal, double,
                // DateTime or the raw object). ODP.NET instead gives an output parameter with a
                // set OracleDbType an ODP.NET type, such as OracleDecimal or OracleString.
                switch (OracleDbType)
                {
                    case OracleDbType.Int16: Value = Convert.ToInt16(v, CultureInfo.InvariantCulture); return;
                    case OracleDbType.Int32: Value = Convert.ToInt32(v, CultureInfo.InvariantCulture); return;
                    case OracleDbType.Int64: Value = Convert.ToInt64(v, CultureInfo.InvariantCulture); return;
                    // In ODP.NET, OracleDbType.Long is Oracle's LONG character type. Here, a
                    // whole-number double below 9e18 or a whole decimal read for it is stored as a
                    // C# long. Any other value breaks out to the text and decimal handling after
                    // the try.
                    case OracleDbType.Long:
                        // A whole number comes back as long, as the callers read it.
                        if ((v is double db && db == Math.Floor(db) && Math.Abs(db) < 9e18) || (v is decimal dc && dc == decimal.Floor(dc)))
                        {
                            Value = Convert.ToInt64(v, CultureInfo.InvariantCulture);
                            return;
                        }
                        break;
                    case OracleDbType.Decimal: Value = Convert.ToDecimal(v, CultureInfo.InvariantCulture); return;
                    case OracleDbType.Double: Value = Convert.ToDouble(v, CultureInfo.InvariantCulture); return;
                    case OracleDbType.Date:
                    case OracleDbType.TimeStamp: Value = Convert.ToDateTime(v, CultureInfo.InvariantCulture); return;
                    case OracleDbType.Blob:
                    case OracleDbType.Raw: Value = v; return;
                }
            }
            catch (FormatException)
            {
            }
            catch (InvalidCastException)
            {
            }
            if (v is byte[] bytes)
                v = System.Text.Encoding.UTF8.GetString(bytes);
            Value = v is decimal d ? OracleTurler.Sade(d) : v;
        }

        static OracleDbType TurTahmin(object v)
        {
            if (v is int) return OracleDbType.Int32;
            if (v is long) return OracleDbType.Int64;
            if (v is short) return OracleDbType.Int16;
            if (v is decimal) return OracleDbType.Decimal;
            if (v is double || v is float) return OracleDbType.Double;
            if (v is DateTime) return OracleDbType.Date;
            if (v is byte[]) return OracleDbType.Blob;
            return OracleDbType.Varchar2;
        }
    }

    public sealed class OracleParameterCollection : DbParameterCollection
    {
        readonly List<OracleParameter> _liste = new List<OracleParameter>();

        public new OracleParameter this[int index]
        {
            get { return _liste[index]; }
            set { _liste[index] = value; }
        }

        public new OracleParameter this[string parameterName]
        {
            get { return _liste[IndexOf(parameterName)]; }
            set { _liste[IndexOf(parameterName)] = value; }
        }

        public override int Count { get { return _liste.Count; } }
        public override object SyncRoot { get { return ((ICollection)_liste).SyncRoot; } }

        public OracleParameter Add(OracleParameter param)
        {
            _liste.Add(param);
            return param;
        }

        public OracleParameter Add(string name, object val)
        {
            return Add(new OracleParameter(name, val));
        }

        public OracleParameter Add(string name, OracleDbType dbType)
        {
            return Add(new OracleParameter(name, dbType));
        }

        public OracleParameter Add(string name, OracleDbType dbType, ParameterDirection direction)
        {
            return Add(new OracleParameter(name, dbType, direction));
        }

        public OracleParameter Add(string name, OracleDbType dbType, object val, ParameterDirection dir)
        {
            return Add(new OracleParameter(name, dbType, val, dir));
        }

        public OracleParameter Add(string name, OracleDbType dbType, int size)
        {
            return Add(new OracleParameter(name, dbType, size));
        }

        public override int Add(object value)
        {
            _liste.Add((OracleParameter)value);
            return _liste.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (var v in values)
                Add(v);
        }

        public override void Clear()
        {
            _liste.Clear();
        }

        public override bool Contains(object value)
        {
            return _liste.Contains(value as OracleParameter);
        }

        public override bool Contains(string value)
        {
            return IndexOf(value) >= 0;
        }

        public override void CopyTo(Array array, int index)
        {
            ((ICollection)_liste).CopyTo(array, index);
        }

        public override IEnumerator GetEnumerator()
        {
            return _liste.GetEnumerator();
        }

        public override int IndexOf(object value)
        {
            return _liste.IndexOf(value as OracleParameter);
        }

        public override int IndexOf(string parameterName)
        {
            string ad = (parameterName ?? "").TrimStart(':').ToUpperInvariant();
            return _liste.FindIndex(p => p.BagAdi == ad);
        }

        public override void Insert(int index, object value)
        {
            _liste.Insert(index, (OracleParameter)value);
        }

        public override void Remove(object value)
        {
            _liste.Remove(value as OracleParameter);
        }

        public override void RemoveAt(int index)
        {
            _liste.RemoveAt(index);
        }

        public override void RemoveAt(string parameterName)
        {
            _liste.RemoveAt(IndexOf(parameterName));
        }

        protected override DbParameter GetParameter(int index)
        {
            return _liste[index];
        }

        protected override DbParameter GetParameter(string parameterName)
        {
            return _liste[IndexOf(parameterName)];
        }

        protected override void SetParameter(int index, DbParameter value)
        {
            _liste[index] = (OracleParameter)value;
        }

        protected override void SetParameter(string parameterName, DbParameter value)
        {
            _liste[IndexOf(parameterName)] = (OracleParameter)value;
        }

        internal IEnumerable<OracleParameter> Liste { get { return _liste; } }
    }
}
