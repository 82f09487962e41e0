// Part of the Oracle.DataAccess stand-in (see OracleConnection.cs): a command runs its Oracle SQL
// on MariaDB through MySqlConnector, after OracleSql has translated what MariaDB does not take.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace Oracle.DataAccess.Client
{
    public sealed class OracleCommand : DbCommand
    {
        OracleConnection _connection;
        readonly OracleParameterCollection _parameters = new OracleParameterCollection();

        public OracleCommand()
        {
            CommandType = CommandType.Text;
            CommandText = "";
        }

        public OracleCommand(string commandText) : this()
        {
            CommandText = commandText;
        }

        public OracleCommand(string commandText, OracleConnection connection) : this(commandText)
        {
            _connection = connection;
        }

        /// <summary>Binds parameters by name when true, by position when false (the default).</summary>
        public bool BindByName { get; set; }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        public new OracleConnection Connection
        {
            get { return _connection; }
            set { _connection = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return _connection; }
            set { _connection = (OracleConnection)value; }
        }

        public new OracleParameterCollection Parameters { get { return _parameters; } }
        protected override DbParameterCollection DbParameterCollection { get { return _parameters; } }

        public new OracleTransaction Transaction { get; set; }

        protected override DbTransaction DbTransaction
        {
            get { return Transaction; }
            set { Transaction = (OracleTransaction)value; }
        }

        /// <summary>
        /// Does nothing in this stub, while ODP.NET's Cancel tries to stop the command running on
        /// the connection.
        /// </summary>
        public override void Cancel()
        {
        }

        public override void Prepare()
        {
        }

        public new OracleParameter CreateParameter()
        {
            return new OracleParameter();
        }

        protected override DbParameter CreateDbParameter()
        {
            return CreateParameter();
        }

        public object Clone()
        {
            var c = new OracleCommand(CommandText, _connection)
            {
                CommandType = CommandType,
                BindByName = BindByName,
                CommandTimeout = CommandTimeout,
                Transaction = Transaction,
            };
            foreach (OracleParameter p in _parameters)
                c.Parameters.Add((OracleParameter)p.Clone());
            return c;
        }

        public override int ExecuteNonQuery()
        {
            return Calistir(cmd => cmd.ExecuteNonQuery());
        }

        public override object ExecuteScalar()
        {
            return Calistir(cmd => cmd.ExecuteScalar());
        }

        public new OracleDataReader ExecuteReader()
        {
            return (OracleDataReader)ExecuteDbDataReader(CommandBehavior.Default);
        }

        public new OracleDataReader ExecuteReader(CommandBehavior behavior)
        {
            return (OracleDataReader)ExecuteDbDataReader(behavior);
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return Calistir(cmd =>
            {
                var r = cmd.ExecuteReader(behavior & ~CommandBehavior.CloseConnection);
                return new OracleDataReader(r, (behavior & CommandBehavior.CloseConnection) != 0 ? _connection : null, CommandText ?? "", behavior, _connection.Paylasimli);
            });
        }

        // Translates the command, runs the parts before and after it (binds of a PL/SQL block)
        // and turns MariaDB's errors into OracleException.
        T Calistir<T>(Func<MySqlCommand, T> calistir)
        {
            if (_connection == null)
                throw new InvalidOperationException("Connection must not be null");
            var baglanti = _connection.Fiziksel;
            var ceviri = OracleSql.Cevir(CommandText ?? "", _parameters, BindByName, baglanti);
            try
            {
                foreach (var on in ceviri.Once)
                    Yeni(baglanti, on).ExecuteNonQuery();
                T sonuc;
                try
                {
                    if (ceviri.Donus)
                    {
                        using (var r = Yeni(baglanti, ceviri.Ana).ExecuteReader())
                        {
                            int adet = 0;
                            for (; r.Read(); adet++)
                                for (int i = 0; i < ceviri.Cikislar.Count && i < r.FieldCount; i++)
                                    ceviri.Cikislar[i].CikisDegeri(r.GetValue(i));
                            return typeof(T) == typeof(int) ? (T)(object)adet : default(T);
                        }
                    }
                    sonuc = calistir(Yeni(baglanti, ceviri.Ana));
                }
                finally
                {
                    foreach (var son in ceviri.Sonra)
                        Yeni(baglanti, son).ExecuteNonQuery();
                }
                if (ceviri.CikisOku != null)
                {
                    using (var r = Yeni(baglanti, ceviri.CikisOku).ExecuteReader())
                    {
                        r.Read();
                        for (int i = 0; i < ceviri.Cikislar.Count; i++)
                            ceviri.Cikislar[i].CikisDegeri(r.GetValue(i));
                    }
                }
                return sonuc;
            }
            catch (MySqlException ex)
            {
                throw OracleException.From(ex);
            }
        }

        MySqlCommand Yeni(MySqlConnection baglanti, OracleSql.Komut komut)
        {
            var cmd = new MySqlCommand(komut.Sql, baglanti) { CommandTimeout = CommandTimeout };
            foreach (var p in komut.Parametreler)
                cmd.Parameters.Add(p);
            return cmd;
        }
    }
}
