// Stand-in for Oracle's ODP.NET client (Oracle.DataAccess.dll), which is not served and whose
// server can't be had. Only the members that the project calls are here. Each hands on to
// MySqlConnector and a local MariaDB whose sessions run with sql_mode=ORACLE; an Oracle user's
// schema is a MariaDB database of the same name.
//
// What it translates (everything else goes to MariaDB as written; see OracleSql.cs):
// - the TNS "Data Source=(DESCRIPTION=...(HOST=h)(PORT=p)...);User Id=u;Password=pw;" into a
//   MariaDB connection to server h, port p, user u, database u;
// - ":NAME" binds into MariaDB parameters, by name (BindByName) or by position;
//   INSERT ... RETURNING x INTO :p sets p from the returned row;
// - a PL/SQL block with binds: its binds become session variables, set before the block and
//   read back after it into the Output/InputOutput parameters; "RETURN;" leaves the block;
//   "LOCK TABLE t IN EXCLUSIVE MODE [WAIT n]" becomes a named lock held to the end of the block;
// - DDL: a trigger on INSERT OR UPDATE OR DELETE with REFERENCING NEW AS N OLD AS O becomes one
//   trigger per event (UPDATE OF's column list is dropped); NVARCHAR2, FORCE VIEW, ENABLE
//   VALIDATE, NOORDER, a MAXVALUE past BIGINT, an index name with a schema; a primary key keeps
//   its name in the index comment; TYPE ... IS RECORD becomes ROW(...);
//   a table's VARCHAR2 of 2000 or more becomes CLOB (MariaDB's 65535-byte row limit); sessions
//   run with innodb_strict_mode off, so a table over InnoDB's 8126-byte row size is still made;
//   a VARCHAR2 length's BYTE/CHAR unit is dropped;
//   a number glued to the keyword after it ("TUR=2ORDER BY") gets a space;
//   a dotless ı in an unquoted name becomes I (Oracle upper-cases such names);
//   CREATE GLOBAL TEMPORARY TABLE ... ON COMMIT ... ROWS becomes a plain table;
//   a foreign key's NUMBER column first takes the size of the column it points at (InnoDB
//   finds no parent row across DECIMALs of other sizes, Oracle compares the values);
// - statements MariaDB writes otherwise: WITH that refers to itself (RECURSIVE), INSERT ALL,
//   DELETE without FROM or with an alias, (+) outer joins, FULL [OUTER] JOIN (a LEFT and a
//   RIGHT JOIN under UNION ALL), START WITH ... CONNECT BY on one
//   table, "SELECT a INTO a FROM t" (column before variable), "--comment", the column name SQL,
//   a backslash in a string literal (plain text in Oracle), a number written against a following
//   AND/OR ("5AND");
// - functions MariaDB lacks or takes otherwise: TO_DATE, TRUNC, MONTHS_BETWEEN, TO_NUMBER, TO_CHAR of a number,
//   REGEXP_SUBSTR from a position, REGEXP_REPLACE of "x*" by nothing (MariaDB stops at the
//   first empty match), NLS_UPPER/NLS_LOWER/NLS_INITCAP (Turkish i), the MD5 of
//   DBMS_OBFUSCATION_TOOLKIT; and the dictionary views the code reads (USER_/ALL_ TABLES,
//   OBJECTS, TAB_COLS, CONSTRAINTS, CONS_COLUMNS, INDEXES, TRIGGERS, ALL_USERS): stored functions
//   and views created once in the database ORA_SOZLUK;
// - MariaDB errors into OracleException with Oracle's numbers (unique key 1, missing table 942,
//   child record 2292, parent key 2291, NULL into NOT NULL 1400, ...);
// - a TransactionScope: every connection opened inside one ambient transaction shares one
//   MariaDB connection and transaction, committed or rolled back with the scope.
// - ALTER SESSION SET NLS_x = 'v' into the session variable @NLS_x (MariaDB's own conversions
//   do not read it);
// - PL/SQL (OraclePlSql.cs): an index-by table (TYPE t IS TABLE OF x INDEX BY ...) becomes a JSON
//   text, v(i) := e a JSON_SET and v(i) a JSON_VALUE read back as x; EXECUTE IMMEDIATE s
//   [INTO ...] [USING ...] and OPEN c FOR s [USING ...] on a REF CURSOR, where s is a literal or
//   a variable given one before, become the static statement and a declared cursor, :1, :2 ...
//   taking the USING values in order; "c %NOTFOUND" loses its space;
// - Oracle's date arithmetic: date - date is the days between them (with the fraction of a day),
//   date + n and date - n add or take n days; a side is a date when it is SYSDATE, a date
//   function, a PL/SQL variable, parameter or collection element declared DATE, or a column
//   that is a date in every table of the schema.
// Not translated: other collection methods (COUNT, DELETE, EXISTS ...), a cursor opened from a
// string built at run time, CONNECT BY over joins.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using System.Transactions;
using IsolationLevel = System.Data.IsolationLevel;
using MySqlConnector;

namespace Oracle.DataAccess.Client
{
    public sealed class OracleConnection : DbConnection
    {
        // One MariaDB connection per ambient transaction and connection string.
        static readonly Dictionary<string, MySqlConnection> Paylasilan = new Dictionary<string, MySqlConnection>();

        string _connectionString = "";
        ConnectionState _state = ConnectionState.Closed;
        MySqlConnection _fiziksel;
        bool _paylasimli;

        public OracleConnection()
        {
        }

        public OracleConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value ?? ""; }
        }

        public override string Database { get { return _fiziksel?.Database ?? ""; } }
        public override string DataSource { get { return _fiziksel?.DataSource ?? ""; } }
        public override string ServerVersion { get { return _fiziksel?.ServerVersion ?? ""; } }
        public override ConnectionState State { get { return _state; } }

        internal MySqlConnection Fiziksel
        {
            get
            {
                if (_state != ConnectionState.Open)
                    throw new InvalidOperationException("Connection must be open for this operation");
                return _fiziksel;
            }
        }

        internal OracleTransaction AcikTransaction { get; set; }

        /// <summary>Opened inside a TransactionScope, on the scope's shared MariaDB connection.</summary>
        internal bool Paylasimli { get { return _paylasimli; } }

        public override void Open()
        {
            if (_state == ConnectionState.Open)
                throw new InvalidOperationException("Connection is already open");
            string cs = MariaDbBaglanti(_connectionString);
            var ambient = Transaction.Current;
            try
            {
                if (ambient != null)
                {
                    _fiziksel = PaylasilanBaglanti(ambient, cs);
                    _paylasimli = true;
                }
                else
                {
                    _fiziksel = YeniBaglanti(cs);
                    _paylasimli = false;
                }
            }
            catch (MySqlException ex)
            {
                throw OracleException.From(ex);
            }
            _state = ConnectionState.Open;
        }

        public override void Close()
        {
            if (_state != ConnectionState.Open)
                return;
            if (AcikTransaction != null)
                AcikTransaction.Rollback();
            if (!_paylasimli)
                _fiziksel.Dispose();
            _fiziksel = null;
            _state = ConnectionState.Closed;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }

        public new OracleTransaction BeginTransaction()
        {
            return (OracleTransaction)BeginDbTransaction(IsolationLevel.ReadCommitted);
        }

        public new OracleTransaction BeginTransaction(IsolationLevel isolationLevel)
        {
            return (OracleTransaction)BeginDbTransaction(isolationLevel);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (_paylasimli)
                throw new InvalidOperationException("Connection is enlisted in a TransactionScope");
            if (isolationLevel == IsolationLevel.Unspecified)
                isolationLevel = IsolationLevel.ReadCommitted;
            AcikTransaction = new OracleTransaction(this, Fiziksel.BeginTransaction(isolationLevel));
            return AcikTransaction;
        }

        public override void ChangeDatabase(string databaseName)
        {
            Fiziksel.ChangeDatabase(databaseName);
        }

        public new OracleCommand CreateCommand()
        {
            return new OracleCommand { Connection = this };
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        /// <summary>
        /// Turns the Oracle connection string (TNS descriptor or host:port/service, User Id,
        /// Password) into MySqlConnector's: the user's schema is the database.
        /// </summary>
        internal static string MariaDbBaglanti(string oracle)
        {
            var b = new MySqlConnectionStringBuilder
            {
                Server = "127.0.0.1",
                Port = 3306,
                AllowUserVariables = true,
                AutoEnlist = false,
                IgnoreCommandTransaction = true,
                CharacterSet = "utf8mb4",
                ConvertZeroDateTime = true,
                TreatTinyAsBoolean = false,
                DefaultCommandTimeout = 0,
            };
            foreach (var parca in Parcala(oracle))
            {
                string ad = parca.Key.Replace(" ", "").ToUpperInvariant();
                string deger = parca.Value.Trim();
                switch (ad)
                {
                    case "DATASOURCE":
                        var host = Regex.Match(deger, @"\(\s*HOST\s*=\s*([^)\s]+)\s*\)", RegexOptions.IgnoreCase);
                        var port = Regex.Match(deger, @"\(\s*PORT\s*=\s*(\d+)\s*\)", RegexOptions.IgnoreCase);
                        if (host.Success)
                        {
                            b.Server = host.Groups[1].Value;
                            if (port.Success) b.Port = uint.Parse(port.Groups[1].Value);
                        }
                        else
                        {
                            // EZConnect: host[:port][/service]
                            var ez = Regex.Match(deger, @"^/*([^:/]+)(?::(\d+))?");
                            if (ez.Success && deger.Length > 0)
                            {
                                b.Server = ez.Groups[1].Value;
                                if (ez.Groups[2].Success) b.Port = uint.Parse(ez.Groups[2].Value);
                            }
                        }
                        break;
                    case "USERID":
                    case "USER":
                    case "UID":
                        b.UserID = deger;
                        b.Database = deger;
                        break;
                    case "PASSWORD":
                    case "PWD":
                        b.Password = deger;
                        break;
                    case "POOLING":
                        b.Pooling = !deger.Equals("false", StringComparison.OrdinalIgnoreCase);
                        break;
                }
            }
            return b.ConnectionString;
        }

        // Splits "a=b;c=(x=y);..." on the semicolons that are outside brackets.
        static IEnumerable<KeyValuePair<string, string>> Parcala(string s)
        {
            int derinlik = 0, bas = 0;
            for (int i = 0; i <= s.Length; i++)
            {
                if (i < s.Length && s[i] == '(') derinlik++;
                else if (i < s.Length && s[i] == ')') derinlik--;
                else if (i == s.Length || (s[i] == ';' && derinlik == 0))
                {
                    string p = s.Substring(bas, i - bas);
                    bas = i + 1;
                    int esit = p.IndexOf('=');
                    if (esit > 0)
                        yield return new KeyValuePair<string, string>(p.Substring(0, esit).Trim(), p.Substring(esit + 1));
                }
            }
        }

        static MySqlConnection YeniBaglanti(string cs)
        {
            var c = new MySqlConnection(cs);
            c.Open();
            try
            {
                // innodb_strict_mode off: a table whose declared columns pass InnoDB's 8126-byte row
                // limit (Oracle has none) is created with a warning; only a row that truly
                // overflows fails.
                using (var cmd = new MySqlCommand("SET SESSION sql_mode='ORACLE', innodb_strict_mode=OFF", c))
                    cmd.ExecuteNonQuery();
                OracleSql.Hazirla(c);
            }
            catch
            {
                c.Dispose();
                throw;
            }
            return c;
        }

        static MySqlConnection PaylasilanBaglanti(Transaction ambient, string cs)
        {
            string anahtar = ambient.TransactionInformation.LocalIdentifier + "|" + cs;
            lock (Paylasilan)
            {
                if (Paylasilan.TryGetValue(anahtar, out var mevcut))
                    return mevcut;
            }
            var c = YeniBaglanti(cs);
            var tx = c.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
            lock (Paylasilan)
                Paylasilan[anahtar] = c;
            ambient.EnlistVolatile(new Katilim(anahtar, c, tx), EnlistmentOptions.None);
            return c;
        }

        // Commits or rolls back the shared MariaDB transaction with the TransactionScope.
        sealed class Katilim : IEnlistmentNotification
        {
            readonly string _anahtar;
            readonly MySqlConnection _baglanti;
            readonly MySqlTransaction _tx;

            public Katilim(string anahtar, MySqlConnection baglanti, MySqlTransaction tx)
            {
                _anahtar = anahtar;
                _baglanti = baglanti;
                _tx = tx;
            }

            public void Prepare(PreparingEnlistment preparingEnlistment)
            {
                preparingEnlistment.Prepared();
            }

            public void Commit(Enlistment enlistment)
            {
                try { _tx.Commit(); }
                finally { Bitir(); }
                enlistment.Done();
            }

            public void Rollback(Enlistment enlistment)
            {
                try { _tx.Rollback(); }
                catch (Exception) { }
                finally { Bitir(); }
                enlistment.Done();
            }

            public void InDoubt(Enlistment enlistment)
            {
                Bitir();
                enlistment.Done();
            }

            void Bitir()
            {
                lock (Paylasilan)
                    Paylasilan.Remove(_anahtar);
                _baglanti.Dispose();
            }
        }
    }

    public sealed class OracleTransaction : DbTransaction
    {
        readonly OracleConnection _connection;
        MySqlTransaction _tx;

        internal OracleTransaction(OracleConnection connection, MySqlTransaction tx)
        {
            _connection = connection;
            _tx = tx;
        }

        public new OracleConnection Connection { get { return _connection; } }
        protected override DbConnection DbConnection { get { return _connection; } }
        public override IsolationLevel IsolationLevel { get { return _tx?.IsolationLevel ?? IsolationLevel.ReadCommitted; } }

        public override void Commit()
        {
            if (_tx == null) throw new InvalidOperationException("Transaction has already been committed or rolled back");
            try { _tx.Commit(); }
            catch (MySqlException ex) { throw OracleException.From(ex); }
            finally { Bitir(); }
        }

        public override void Rollback()
        {
            if (_tx == null) throw new InvalidOperationException("Transaction has already been committed or rolled back");
            try { _tx.Rollback(); }
            finally { Bitir(); }
        }

        void Bitir()
        {
            _tx.Dispose();
            _tx = null;
            if (_connection.AcikTransaction == this)
                _connection.AcikTransaction = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _tx != null)
                Rollback();
            base.Dispose(disposing);
        }
    }
}
