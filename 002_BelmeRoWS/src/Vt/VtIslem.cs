/*
 * Runs text SQL against Oracle and builds schema objects from descriptions. Each static helper
 * opens a fresh VtBaglan, runs one command and closes it. On failure the helper records the
 * statement and message through SqlHataLogla, then rethrows or returns the message. On top of
 * these sit a working-day calculator that steps past holiday ranges, fixed dates and weekends, and
 * two key generators that build one PL/SQL block to choose key values and insert a row, re-running
 * the block on failure. The instance members compare VtObje descriptions with the data dictionary
 * and run CREATE or ALTER scripts. For logged tables they also add a log table, a log sequence and
 * a change trigger, and they collect errors into returned text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Threading.Tasks;
using BelmeRo.Lib.CLib;
using BelmeRo.Lib.Vt;
using Kent.Common;
using Oracle.DataAccess.Client;
using System.Configuration;

namespace BelmeRo.WS.Vt
{
    /// <summary>
    /// Has no fields: each call builds its own VtBaglan or OracleConnection, so calls share no
    /// state. The query helpers, the key generators, VtSequenceOlustur and VtObjeVarMi are static,
    /// while the existence checks and VtObjeOlustur with its script builders are instance methods,
    /// so schema building needs an instance.
    /// </summary>
    public class VtIslem
    {
        /// <summary>
        /// Reports failure as text instead of throwing: null means the statement ran, otherwise the
        /// exception message plus a newline comes back after the statement has been logged. Callers
        /// must test the result for null, not for emptiness.
        /// </summary>
        public static string ExecuteNonQueryWithException(string sql)
        {
            VtBaglan vt = new VtBaglan();
            // Open sits outside the try, so a connection failure reaches the caller as an
            // exception and is neither logged nor turned into a returned message.
            vt.Open();
            vt.CmdIslem.CommandType = CommandType.Text;
            vt.CmdIslem.CommandText = sql;
            try
            {
                vt.CmdIslem.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Closed before logging because SqlHataLogla opens a VtBaglan of its own; the
                // other query helpers below keep the same order of close, log, then rethrow.
                vt.Close();
                SqlHataLogla(sql, ex.Message);
                return $"{ex.Message}{Environment.NewLine}" ;
            }
            vt.Close();
            return null;
        }
        /// <summary>
        /// Herhangi bir kompleks olmayan sql sorgusunu çalıştırır
        /// Çok Önemli NOT : INSERT SQLLERİ İÇİN AUTO ID GENERATE ETMİYOR, İD
        /// İŞLEMLERİ İÇİN VtIslem.VtDorlezaId metodunu kullanınız
        /// </summary>
        public static int ExecuteNonQuery(string sql)
        {
            VtBaglan vt = new VtBaglan();
            vt.Open();
            vt.CmdIslem.CommandType = CommandType.Text;
            vt.CmdIslem.CommandText = sql;
            // -1 only initialises the variable: a failure throws, so on success the method returns
            // whatever ExecuteNonQuery reported for the statement.
            int snuc = -1;
            try { snuc = vt.CmdIslem.ExecuteNonQuery(); }
            catch (Exception ex)
            {
                vt.Close();
                SqlHataLogla(sql, ex.Message);
                // throw ex rethrows the same exception object after logging, so callers catching
                // OracleException still see that type.
                throw ex;
            }
            vt.Close();
            return snuc;
        }
        /// <summary>
        /// Sadece insert, delete, update gibi geriye deger dönmeyecek olan sql için kullanılır.
        /// </summary>
        public static int ExecuteNonQuery(string sql, List<OracleParameter> parameters)
        {
            VtBaglan vt = new VtBaglan();
            vt.Open();
            vt.CmdIslem.CommandType = CommandType.Text;
            vt.CmdIslem.CommandText = sql;
            // BindByName keeps its default here, unlike the reader and scalar overloads, so the
            // list is bound by position and its order must match the order of the placeholders in
            // sql. A null list fails in this loop, before the try, and is therefore not logged.
            foreach (var item in parameters)
            {
                vt.CmdIslem.Parameters.Add(item);
            }
            int snuc = -1;
            try { snuc = vt.CmdIslem.ExecuteNonQuery(); }
            catch (Exception ex)
            {
                vt.Close();
                // The logged text is the SQL followed by each parameter's name and value, so the
                // stored entry shows what was bound when the statement failed.
                SqlHataLogla(GetSqlWithParameters(sql,parameters), ex.Message);
                throw ex;
            }
            vt.Close();
            return snuc;
        }
        /// <summary>
        /// Herhangi bir kompleks olmayan sql select sorgularını çalıştırır
        /// </summary>
        public static DataTable ExecuteReader(string sql)
        {
            // The whole result is copied into the DataTable before the connection is closed, so
            // the returned table stays usable after the call without any open reader.
            DataTable dt = new DataTable();
            VtBaglan vt = new VtBaglan();
            vt.Open();
            vt.CmdIslem.CommandType = CommandType.Text;
            vt.CmdIslem.CommandText = sql;
            try
            {
                // Load reads every row and builds the columns from the reader's schema, including
                // read-only and not-null flags that TableKontrol relaxes afterwards.
                OracleDataReader dr = vt.CmdIslem.ExecuteReader();
                dt.Load(dr);
            }
            catch (Exception ex)
            {
                vt.Close();
                SqlHataLogla(sql, ex.Message);
                throw ex;

            }
            vt.Close();
            // Runs after Close because it only touches the in-memory column settings, not the
            // database.
            TableKontrol(ref dt);
            return dt;
        }

        /// <summary>
        /// Sorgu calistirma projenin sayfa tarafinda dondurdugu ekranin acilmasini biraz geciktiriyordu o yüzden asenkron metot yazıldı
        /// </summary>
        public static async Task<DataTable> ExecuteReaderAsync(string sql)
        {
            // Uses a separate OracleConnection built from OracleConnections.VtBaglantiString
            // rather than VtBaglan, so this path never goes through VtBaglan.Open or its CmdIslem
            // command.
            string ConnetionString = OracleConnections.VtBaglantiString();
            var dt = new DataTable();

            using (var connection = new OracleConnection(ConnetionString))
            {
                // OpenAsync is outside the try, so a connection failure propagates without an
                // entry in the SQL error log.
                await connection.OpenAsync();
                using (var command = new OracleCommand(sql, connection))
                {
                    command.CommandType = CommandType.Text;
                    try
                    {
                        // The cast is needed because ExecuteReaderAsync is declared on DbCommand
                        // and returns a DbDataReader; the using disposes the reader once Load has
                        // read it.
                        using (var reader = (OracleDataReader)await command.ExecuteReaderAsync())
                        {
                            dt.Load(reader);
                        }

                    }
                    catch (Exception ex)
                    {
                        command.Dispose();
                        connection.Dispose();
                        connection.Close();
                        SqlHataLogla(sql, ex.Message);
                        // throw; rethrows the original exception unchanged after the failed
                        // statement has been logged.
                        throw;
                    }
                    command.Dispose();
                    connection.Dispose();
                    connection.Close();
                }
            }

            // As in the synchronous readers, the column flags are relaxed only after the
            // connection scope has ended.
            TableKontrol(ref dt);

            return dt;
        }

        /// <summary>
        /// Makes every column of a freshly loaded table writable and nullable, so callers can edit
        /// rows or add rows with missing values without hitting the constraints that DataTable.Load
        /// inferred from the query; the rows themselves are not touched.
        /// </summary>
        private static void TableKontrol(ref DataTable dt)
        {
            foreach (DataColumn dc in dt.Columns)
            {
                if (dc.ReadOnly)
                    dc.ReadOnly = false;             //Column read only açıldı
                if (dc.AllowDBNull == false)
                    dc.AllowDBNull = true;          // kolon DBNULL değeri alabilmesi için açıldı
                // Type.GetType("System.DateTime") yields the same Type as typeof(DateTime), so
                // this matches every column that was loaded as DateTime.
                if (dc.DataType == Type.GetType("System.DateTime"))
                {
                    // Unspecified stops the DataTable from treating the values as local time when
                    // the table is serialized; switching from the default UnspecifiedLocal to
                    // Unspecified is allowed even though rows are already loaded.
                    dc.DateTimeMode = DataSetDateTime.Unspecified;   // tarihler için hatalı tarih değeri (01.03.9998 ) ataması yapılmış
                }

            }
        }

        /// <summary>
        /// Same flow as the one-argument ExecuteReader, with the parameters attached and BindByName
        /// on, so each parameter's name must match a placeholder in sql and the list order does not
        /// matter. Failures are logged with the bound values appended.
        /// </summary>
        public static DataTable ExecuteReader(string sql, List<OracleParameter> parameters)
        {
            DataTable dt = new DataTable();
            VtBaglan vt = new VtBaglan();
            vt.Open();
            vt.CmdIslem.CommandType = CommandType.Text;
            vt.CmdIslem.CommandText = sql;
            vt.CmdIslem.BindByName = true;
            foreach (var item in parameters)
            {
                vt.CmdIslem.Parameters.Add(item);
            }
            try
            {
                OracleDataReader dr = vt.CmdIslem.ExecuteReader();
                dt.Load(dr);
            }
            catch (Exception ex)
            {
                vt.Close();
                SqlHataLogla(GetSqlWithParameters(sql, parameters), ex.Message);
                throw ex;
            }
            vt.Close();
            TableKontrol(ref dt);
            return dt;
        }
        /// <summary>
        /// Decleare komutları dahil herhangi bir sql sorgusunu çalıştırır.
        /// Tek bir sonuc donderir.
        /// </summary>
        public static object ExecuteScalar(string sql)
        {
            // Returns the first column of the first row, or null when the query returns no rows;
            // conversion is left to callers, which in this class use KentLong, KentInt or
            // KentDate.
            VtBaglan vt = new VtBaglan();
            vt.Open();
            vt.CmdIslem.CommandType = CommandType.Text;
            vt.CmdIslem.CommandText = sql;
            object snuc = null;
            try
            {
                snuc = vt.CmdIslem.ExecuteScalar();
            }
            catch (Exception ex)
            {
                vt.Close();
                SqlHataLogla(sql, ex.Message);
                throw ex;
            }
            vt.Close();

            return snuc;
        }
        /// <summary>
        /// Decleare komutları dahil herhangi bir sql sorgusunu çalıştırır.
        /// Tek bir sonuc donderir.
        /// </summary>
        public static object ExecuteScalar(string sql, List<OracleParameter> parameters)
        {
            VtBaglan vt = new VtBaglan();
            vt.Open();
            vt.CmdIslem.CommandType = CommandType.Text;
            vt.CmdIslem.CommandText = sql;
            // With by-name binding one parameter also serves a placeholder that occurs several
            // times in sql.
            vt.CmdIslem.BindByName = true;
            foreach (var item in parameters)
            {
                vt.CmdIslem.Parameters.Add(item);
            }
            object snuc = null;
            try
            {
                snuc = vt.CmdIslem.ExecuteScalar();
            }
            catch (Exception ex)
            {
                vt.Close();
                SqlHataLogla(GetSqlWithParameters(sql, parameters), ex.Message);
                throw ex;
            }
            vt.Close();
            return snuc;
        }



        /// <summary>
        /// Veritabanı sunucusunun tarihini döndürür
        /// </summary>
        public static DateTime? VtOracleTarih()
        {
            // Takes SYSDATE from the database, so the result follows the database server's clock
            // rather than the web server's; KentDate turns the boxed value into a DateTime?.
            var o = VtIslem.ExecuteScalar("SELECT SYSDATE FROM DUAL");
            return ObjeDonustur.KentDate(o);
        }
        /// <summary>
        /// Looks for an SBTTATIL row whose BSLTARIH to BTSTARIH range contains the day of date and
        /// returns that range's BTSTARIH. TRUNC on both sides compares whole days, so the time of
        /// day is ignored. If several ranges contain the date, the value comes from whichever row
        /// the database returns first; with no match KentDate receives null.
        /// </summary>
        private static DateTime? SbtTatilCheck(DateTime date)
        {
            var sql = $"SELECT BTSTARIH FROM SBTTATIL WHERE TRUNC(:TARIH) BETWEEN TRUNC(BSLTARIH) AND TRUNC(BTSTARIH)";
            VtBaglan vt = new VtBaglan();
            vt.Open();
            vt.CmdIslem.CommandType = CommandType.Text;
            vt.CmdIslem.CommandText = sql;
            // BindByName is left off, but with a single placeholder in the statement the
            // positional bind still reaches :TARIH.
            var tarih = vt.CmdIslem.Parameters.Add(":TARIH", OracleDbType.Date);
            tarih.Value = date;
            object snuc = null;
            try
            {
                snuc = vt.CmdIslem.ExecuteScalar();
            }
            catch (Exception)
            {
                // Unlike the public helpers, a failure here is not written to the SQL error log;
                // the connection is closed and the exception rethrown unchanged.
                vt.Close();
                throw;
            }
            vt.Close();
            return ObjeDonustur.KentDate(snuc);
        }
        /// <summary>
        /// Recognises five fixed month and day pairs in any year: 1 January, 1 May, 19 May, 30
        /// August and 29 October; the time of day is ignored. The non-short-circuit &amp; and |
        /// only compare ints, so they give the same result as &amp;&amp; and ||. Example: 19 May at
        /// 14:00 returns true, 20 May returns false.
        /// </summary>
        private static bool ResmiTatilCheck(DateTime date)
        {
            if (date.Month == 1 & date.Day == 1) return true;
            else if (date.Month == 5 & (date.Day == 1 | date.Day == 19)) return true;
            else if (date.Month == 8 & date.Day == 30) return true;
            else if (date.Month == 10 & date.Day == 29) return true;
            else return false;
        }

        /// <summary>
        /// Moves date forward to the first working day by recursion. A day inside an SBTTATIL range
        /// jumps to the day after the range ends, a fixed holiday to the next day, and Saturday or
        /// Sunday to Monday. Each new candidate is checked again from the top, and the time of day
        /// is carried along by AddDays. Every pass costs one database query. Example: a Saturday 30
        /// August outside every range becomes Sunday 31 August as a holiday, then Monday 1
        /// September as a Sunday, which is returned if it is free.
        /// </summary>
        public static DateTime KentDateMesai(DateTime date)
        {
            // Ranges are checked first so that a range of several days is skipped in one step; the
            // day after it is checked again, which also handles a range that starts right after
            // another.
            var tod = SbtTatilCheck(date);
            if (tod != null)
            {
                return KentDateMesai(tod.Value.AddDays(1));
            }
            // For a fixed holiday date2 is the next day and differs from date, which sends it into
            // the recursion below; otherwise date2 equals date and the weekend checks decide.
            var date2 = (ResmiTatilCheck(date)) ? (DateTime?)date.AddDays(1) : date;
            if (date2 != date || date2 == null)
            {
                return KentDateMesai(date2.Value);
            }

            if (date2.Value.DayOfWeek == DayOfWeek.Saturday)
            {
                // Two days from Saturday lands on Monday directly; that Monday still goes through
                // the full recheck, so a Monday that is a holiday or inside a range moves on as
                // well.
                return KentDateMesai(date2.Value.AddDays(2));
            }
            else if (date2.Value.DayOfWeek == DayOfWeek.Sunday)
            {
                return KentDateMesai(date2.Value.AddDays(1));
            }
            else
            {
                return date2.Value;
            }
        }

        #region Hata Loglar

        /// <summary>
        /// parameter sunu orible parameters olarak dondurur
        /// </summary>
        private static string GetSqlWithParameters(string sql, List<OracleParameter> parameters)
        {
            // Builds text for the error log only, never for execution: the SQL is followed by one
            // line per parameter in the form [name] : [value]. Example: "UPDATE T SET A = :A" with
            // A = 5 gives that SQL, a newline, then "[A] : [5]"; a null Value prints as empty
            // brackets.
            string strParameter = sql;
            foreach (var p in parameters)
            {
                strParameter += $"{Environment.NewLine}[{ p.ParameterName}] : [{p.Value}]";
            }
            return strParameter;
        }
        /// <summary>
        /// Target schema comes from the UserLog app setting, falling back to DORLEZALOG. The id is
        /// MAX+1 computed inside the insert itself.
        /// </summary>
        private static void SqlHataLogla(string sql, string hata)
        {
            string schema = ConfigurationSettings.AppSettings["UserLog"];
            if(schema.KentString().Length <= 0) schema = "DORLEZALOG"; // default dorleza logdır
            // The schema name is written into the statement text rather than bound, because Oracle
            // bind variables cannot stand for identifiers such as schema or table names; only the
            // SQL and message values are bound.
            string strSql = $"INSERT INTO {schema}.SERVISSQLHATALOG (ID, SQL, HATA) \r\n" +
                                            $"VALUES (\r\n" +
                                            $"(SELECT NVL(MAX(ID),0 )+ 1 FROM {schema}.SERVISSQLHATALOG),\r\n" +
                                            ":SQL, :HATA)";

            // Logs through a VtBaglan of its own rather than the failed command's. Only the insert
            // is inside the try, so an exception from Open here is not caught by this method.
            VtBaglan vt = new VtBaglan();
            vt.Open();
            vt.CmdIslem.CommandType = CommandType.Text;
            vt.CmdIslem.CommandText = strSql;
            // By-name binding ties :SQL and :HATA to the two parameters below, and
            // Parameters.Add(name, value) lets the provider infer their types from the string
            // values.
            vt.CmdIslem.BindByName = true;
            vt.CmdIslem.Parameters.Add(":SQL", sql);
            vt.CmdIslem.Parameters.Add(":HATA", hata);
            try
            {
                vt.CmdIslem.ExecuteNonQuery();
            }
            catch
            {
                // hata loglama sırasında hata alınırsa sessizce geçmesine karar verildi
            }
            vt.Close();
        }
        #endregion


        #region [Id Generate]
        /// <summary>
        /// Maps the value's CLR type to the declared PL/SQL variable type. Anything other than
        /// long, int, decimal, string or DateTime becomes VARCHAR2(200).
        /// </summary>
        private static string KentDbType(object o)
        {
            // Example: for a last unique-index value of 7 as int, VtDorlezaId declares COL_ NUMBER
            // := :COL; for a DateTime it declares DATE. A null value fails every is test and also
            // gets VARCHAR2(200).
            if (o is long) return "NUMBER";
            else if (o is int) return "NUMBER";
            else if (o is decimal) return "NUMBER";
            else if (o is string) return "VARCHAR2(200)";
            else if (o is DateTime) return "DATE";
            else return "VARCHAR2(200)";
        }

        /// <param name="notNull">Bu kolonlar uIndex araştırması yapılmaz, insert field olarak eklenir</param>
        public static KentIdReturn VtDorlezaId(string tabloAd, KentColumn pkAd, KentIdIslemTuru IslemTuru, List<KentColumn> uIndex, List<KentColumn> notNull)
        {

            // Builds one anonymous PL/SQL block that chooses the key values and inserts a row into
            // tabloAd, then runs it with in/out binds so the chosen values come back. pkAd is
            // always inserted. uIndex columns are inserted and also drive the duplicate checks,
            // and notNull columns are only inserted. Column names from ColAd are written into the
            // SQL text, while every ColValue travels only through bind parameters. IslemTuru
            // selects one of the key strategies below.
            string sql = "DECLARE IDVAR NUMBER := 0; ";
            // Every name is followed by a comma, and the last comma is cut off with Substring when
            // the INSERT is written. Example: pk ID, uIndex A and B, notNull C give "ID,A ,B ,C
            // ,", which becomes "ID,A ,B ,C " after the cut; values mirrors it with a colon before
            // each name.
            string kolonlar = $"{pkAd.ColAd},";
            string values = $":{pkAd.ColAd},";
            // A non-null uIndex must hold at least one column, because its last entry is read by
            // index and an empty list fails there. That last column gets a PL/SQL variable named
            // after it with a trailing underscore, typed by KentDbType and initialised from its
            // bind, e.g. B_ NUMBER := :B;.
            if (uIndex != null)
            {
                foreach (var item in uIndex)
                {
                    kolonlar += $"{item.ColAd} ,";
                    values += $":{item.ColAd} ,";
                };
                // UIndex bir tane olabilir böyle bir duruma yazılmış lütfen çoğaltıp kullanmayınız
                sql += $"{uIndex[uIndex.Count - 1].ColAd}_ {KentDbType(uIndex[uIndex.Count - 1].ColValue)} := :{uIndex[uIndex.Count - 1].ColAd};";
            }


            // notNull columns only join the column and value lists; they take no part in the
            // existence checks below.
            if (notNull != null)
            {
                foreach (var item in notNull)
                {
                    kolonlar += $"{item.ColAd} ,";
                    values += $":{item.ColAd} ,";
                };
            }

            // Two WHERE fragments are built: the first matches every uIndex column except the
            // last, the second matches all of them. Example for A and B: first " A = :A ", second
            // " A = :A  AND B = :B". With a single uIndex column the first stays empty and the
            // second holds only that column.
            var uIndexAraştır1 = "";
            var uIndexAraştır2 = "";
            if (uIndex != null)
            {
                // UIndex bir tane olabilir böyle bir duruma yazılmış lütfen çoğaltıp kullanmayınız
                for (int i = 0; i < uIndex.Count - 1; i++)
                {
                    if (uIndexAraştır1.Length > 0) uIndexAraştır1 += " AND ";
                    uIndexAraştır1 += $" {uIndex[i].ColAd} = :{uIndex[i].ColAd} ";
                }
                uIndexAraştır2 = ((uIndexAraştır1.Length == 0) ? "" : uIndexAraştır1 + " AND ") +
                    $"{uIndex[uIndex.Count - 1].ColAd}" +
                    $" = :{uIndex[uIndex.Count - 1].ColAd}";
            }







            sql += " \n ";
            sql += "BEGIN ";
            sql += " \n ";
            // IdArttirKeyYok: the new primary key is one above the current maximum, or 1 for an
            // empty table because of NVL, and it goes straight into the :pk bind. Example: MAX(ID)
            // = 41 gives 42.
            if (IslemTuru == KentIdIslemTuru.IdArttirKeyYok)
            {
                sql += $"SELECT NVL(MAX({pkAd.ColAd}),0) + 1 INTO :{pkAd.ColAd} FROM {tabloAd};";
                sql += " \n ";
            }
            else if (IslemTuru == KentIdIslemTuru.IdSabitKeyYok)
            {
                // IdSabitKeyYok keeps the caller's key: if a row with that key already exists,
                // RETURN leaves the block before the INSERT, so nothing is inserted, no error is
                // raised and PkValue comes back as the value passed in.
                sql += $"SELECT NVL(COUNT({pkAd.ColAd}),0) INTO IDVAR FROM {tabloAd} WHERE {pkAd.ColAd} = :{pkAd.ColAd};";
                sql += " \n ";
                sql += "IF(IDVAR <> 0 ) THEN";
                sql += " \n ";
                sql += "RETURN;";
                sql += " \n ";
                sql += "END IF;";
                sql += " \n ";
            }
            else if (IslemTuru == KentIdIslemTuru.IdArttirKeyArttir)
            {
                // UIndex bir tane olabilir böyle bir duruma yazılmış lütfen çoğaltıp kullanmayınız
                sql += $"SELECT NVL(MAX({pkAd.ColAd}),0) + 1 INTO :{pkAd.ColAd} FROM {tabloAd};";
                sql += " \n ";
                // IdArttirKeyArttir: after the new primary key, the block counts rows that already
                // hold the full uIndex combination. Only if one exists is the last uIndex column
                // raised to one above its maximum among rows sharing the leading columns. Example:
                // rows (A=1,B=1) and (A=1,B=2), request A=1,B=1: the count is 1, so B becomes 3; a
                // request A=2,B=1 keeps B=1.
                sql += $"SELECT NVL(COUNT(*),0)  INTO {uIndex[uIndex.Count - 1].ColAd}_ FROM {tabloAd} WHERE {uIndexAraştır2}; ";
                sql += " \n ";
                sql += $"IF({uIndex[uIndex.Count - 1].ColAd}_ > 0 ) THEN";
                sql += " \n ";
                // With no leading columns the condition 1 = 1 makes the maximum of the last column
                // cover the whole table.
                sql += $"SELECT NVL(MAX({uIndex[uIndex.Count - 1].ColAd}),0) + 1 INTO :{uIndex[uIndex.Count - 1].ColAd} FROM {tabloAd} WHERE {(((uIndexAraştır1.Trim().Length == 0) ? "1 = 1" : uIndexAraştır1))}; ";
                sql += " \n ";
                sql += "END IF;";
            }
            else if (IslemTuru == KentIdIslemTuru.IdArttirKeySabit)
            {
                // UIndex bir tane olabilir böyle bir duruma yazılmış lütfen çoğaltıp kullanmayınız
                sql += $"SELECT NVL(MAX({pkAd.ColAd}),0)  INTO IDVAR FROM {tabloAd} WHERE {uIndexAraştır2}; ";
                sql += " \n ";
                // IdArttirKeySabit works as get-or-insert: IDVAR holds the highest primary key
                // among rows matching the full uIndex combination. With no match IDVAR is 0 and a
                // new key MAX+1 is inserted; otherwise that key is returned through :pk and RETURN
                // skips the INSERT. Example: a row with ID 17 already has A=1,B=1, so a request
                // for A=1,B=1 returns 17 and inserts nothing.
                sql += $"IF(IDVAR = 0) THEN";
                sql += " \n ";
                sql += $"SELECT NVL(MAX({pkAd.ColAd}),0) + 1 INTO :{pkAd.ColAd} FROM {tabloAd};";
                sql += " \n ";
                sql += $"ELSE :{pkAd.ColAd} := IDVAR; ";
                sql += " \n ";
                sql += "RETURN;";
                sql += " \n ";
                sql += "END IF;";
            }
            sql += " \n ";
            // An IslemTuru not handled above adds no statement before this INSERT, so the caller's
            // primary key value is inserted exactly as given.
            sql += $"INSERT INTO {tabloAd} ({kolonlar.Substring(0, kolonlar.Length - 1)})";
            sql += " \n ";
            sql += $"VALUES";
            sql += " \n ";
            sql += $"({values.Substring(0, values.Length - 1)});";
            sql += " \n ";
            sql += "END; ";

            // The block runs on its own VtBaglan with by-name binding, which lets one parameter
            // serve every occurrence of a name, such as :ID in both the SELECT INTO and the VALUES
            // list.
            VtBaglan vt = new VtBaglan();
            vt.Open();
            vt.CmdIslem.CommandType = CommandType.Text;
            vt.CmdIslem.CommandText = sql;
            vt.CmdIslem.BindByName = true;

            // pk  kolon değilse tüm kolon türleri
            // IN - OUT
            OracleParameter prPk= new OracleParameter(pkAd.ColAd, OracleDbType.Long, 18, pkAd.ColValue, ParameterDirection.InputOutput);
            // prPk is InputOutput: the caller's value goes in, and any value the block assigns to
            // :pk comes back in prPk.Value, which PkValue reads after the run.
            vt.CmdIslem.Parameters.Add(prPk);
            OracleParameter prUi = null;


            // Leading uIndex columns are plain inputs; only the last one is InputOutput, because
            // it is the value the IdArttirKeyArttir branch may raise.
            if (uIndex != null)
            {
                // UIndex bir tane olabilir böyle bir duruma yazılmış lütfen çoğaltıp kullanmayınız
                for (int i = 0; i < uIndex.Count - 1; i++)
                {
                    // Parameters.Add(name, value) lets the provider infer each bind type from the
                    // ColValue object.
                    vt.CmdIslem.Parameters.Add(uIndex[i].ColAd, uIndex[i].ColValue);
                }
                prUi = new OracleParameter(uIndex[uIndex.Count - 1].ColAd, uIndex[uIndex.Count - 1].ColValue)
                {
                    Direction = ParameterDirection.InputOutput
                };
                vt.CmdIslem.Parameters.Add(prUi);
            }

            if (notNull != null)
            {
                for (int i = 0; i < notNull.Count; i++)
                {
                    vt.CmdIslem.Parameters.Add(notNull[i].ColAd, notNull[i].ColValue);
                }
            }
            // Each failure is logged with this attempt's bind values and the identical command is
            // executed again; success breaks out, and the exception is rethrown once failCount
            // exceeds 200. Every attempt re-runs the whole block, so MAX-based keys and the
            // duplicate checks are recomputed from the table's current contents.
            int failCount = 0;
            while (true)
            {
                try
                {
                    vt.CmdIslem.ExecuteNonQuery();
                }
                catch (Exception ex)
                {

                    // The parameter collection is copied into a list only so GetSqlWithParameters
                    // can print this attempt's bind values, including the in/out ones.
                    List<OracleParameter> plist = new List<OracleParameter>();
                    foreach (OracleParameter p in vt.CmdIslem.Parameters)
                    {
                        plist.Add(p);
                    }
                    string logSql = GetSqlWithParameters(sql, plist);
                    SqlHataLogla(logSql, ex.Message);
                    failCount += 1;
                    if (failCount > 200) throw;
                    continue;
                }
                break;
            }

            vt.Close();
            
            // UiValue carries the possibly raised last uIndex value only for IdArttirKeyArttir;
            // every other mode reports 0, which also keeps prUi from being read when no uIndex was
            // given.
            return new KentIdReturn
            {
                PkValue = (prPk.Value).KentLong(),
                UiValue = IslemTuru == KentIdIslemTuru.IdArttirKeyArttir ? prUi.Value : 0
            };
        }
        /// <param name="notNull">Bu kolonlar uIndex araştırması yapılmaz, insert field olarak eklenir</param>
        public static KentIdReturn VtDorlezaIdSEQ(string tabloAd, KentColumn pkAd, KentIdIslemTuru IslemTuru, List<KentColumn> uIndex, List<KentColumn> notNull)
        {


            // Builds the same block as VtDorlezaId, except that new primary keys come from a
            // sequence named SQ followed by tabloAd as passed, e.g. SQPERSONEL for PERSONEL,
            // instead of MAX+1. That sequence must exist before the call; VtSequenceOlustur
            // creates one with this naming. The last uIndex column is still raised with MAX+1 in
            // IdArttirKeyArttir.
            string sql = "DECLARE IDVAR NUMBER := 0; ";
            string kolonlar = $"{pkAd.ColAd},";
            string values = $":{pkAd.ColAd},";
            if (uIndex != null)
            {
                foreach (var item in uIndex)
                {
                    kolonlar += $"{item.ColAd} ,";
                    values += $":{item.ColAd} ,";
                };
                // UIndex bir tane olabilir böyle bir duruma yazılmış lütfen çoğaltıp kullanmayınız
                sql += $"{uIndex[uIndex.Count - 1].ColAd}_ {KentDbType(uIndex[uIndex.Count - 1].ColValue)} := :{uIndex[uIndex.Count - 1].ColAd};";
            }


            if (notNull != null)
            {
                foreach (var item in notNull)
                {
                    kolonlar += $"{item.ColAd} ,";
                    values += $":{item.ColAd} ,";
                };
            }

            var uIndexAraştır1 = "";
            var uIndexAraştır2 = "";
            if (uIndex != null)
            {
                // UIndex bir tane olabilir böyle bir duruma yazılmış lütfen çoğaltıp kullanmayınız
                for (int i = 0; i < uIndex.Count - 1; i++)
                {
                    if (uIndexAraştır1.Length > 0) uIndexAraştır1 += " AND ";
                    uIndexAraştır1 += $" {uIndex[i].ColAd} = :{uIndex[i].ColAd} ";
                }
                uIndexAraştır2 = ((uIndexAraştır1.Length == 0) ? "" : uIndexAraştır1 + " AND ") +
                    $"{uIndex[uIndex.Count - 1].ColAd}" +
                    $" = :{uIndex[uIndex.Count - 1].ColAd}";
            }







            sql += " \n ";
            sql += "BEGIN ";
            sql += " \n ";
            if (IslemTuru == KentIdIslemTuru.IdArttirKeyYok)
            {
                // NextVal is drawn inside the block, so every execution, including each retry,
                // consumes a sequence value even when the INSERT then fails.
                sql += $"SELECT SQ{tabloAd}.NextVal  INTO :{pkAd.ColAd} FROM Dual;";
                sql += " \n ";
            }
            else if (IslemTuru == KentIdIslemTuru.IdSabitKeyYok)
            {
                sql += $"SELECT NVL(COUNT({pkAd.ColAd}),0) INTO IDVAR FROM {tabloAd} WHERE {pkAd.ColAd} = :{pkAd.ColAd};";
                sql += " \n ";
                sql += "IF(IDVAR <> 0 ) THEN";
                sql += " \n ";
                sql += "RETURN;";
                sql += " \n ";
                sql += "END IF;";
                sql += " \n ";
            }
            else if (IslemTuru == KentIdIslemTuru.IdArttirKeyArttir)
            {
                // UIndex bir tane olabilir böyle bir duruma yazılmış lütfen çoğaltıp kullanmayınız
                sql += $"SELECT SQ{tabloAd}.NextVal  INTO :{pkAd.ColAd} FROM Dual;";
                sql += " \n ";
                sql += $"SELECT NVL(COUNT(*),0)  INTO {uIndex[uIndex.Count - 1].ColAd}_ FROM {tabloAd} WHERE {uIndexAraştır2}; ";
                sql += " \n ";
                sql += $"IF({uIndex[uIndex.Count - 1].ColAd}_ > 0 ) THEN";
                sql += " \n ";
                sql += $"SELECT NVL(MAX({uIndex[uIndex.Count - 1].ColAd}),0) + 1 INTO :{uIndex[uIndex.Count - 1].ColAd} FROM {tabloAd} WHERE {(((uIndexAraştır1.Trim().Length == 0) ? "1 = 1" : uIndexAraştır1))}; ";
                sql += " \n ";
                sql += "END IF;";
            }
            else if (IslemTuru == KentIdIslemTuru.IdArttirKeySabit)
            {
                // UIndex bir tane olabilir böyle bir duruma yazılmış lütfen çoğaltıp kullanmayınız
                sql += $"SELECT NVL(MAX({pkAd.ColAd}),0)  INTO IDVAR FROM {tabloAd} WHERE {uIndexAraştır2}; ";
                sql += " \n ";
                // The sequence advances only when no matching row exists; a match returns the
                // existing key without drawing a value.
                sql += $"IF(IDVAR = 0) THEN";
                sql += " \n ";
                sql += $"SELECT SQ{tabloAd}.NextVal INTO :{pkAd.ColAd} FROM Dual; ";
                sql += " \n ";
                sql += $"ELSE :{pkAd.ColAd} := IDVAR; ";
                sql += " \n ";
                sql += "RETURN;";
                sql += " \n ";
                sql += "END IF;";
            }
            sql += " \n ";
            sql += $"INSERT INTO {tabloAd} ({kolonlar.Substring(0, kolonlar.Length - 1)})";
            sql += " \n ";
            sql += $"VALUES";
            sql += " \n ";
            sql += $"({values.Substring(0, values.Length - 1)});";
            sql += " \n ";
            sql += "END; ";

            VtBaglan vt = new VtBaglan();
            vt.Open();
            vt.CmdIslem.CommandType = CommandType.Text;
            vt.CmdIslem.CommandText = sql;
            vt.CmdIslem.BindByName = true;

            // pk  kolon değilse tüm kolon türleri
            // IN - OUT
            OracleParameter prPk = new OracleParameter(pkAd.ColAd, OracleDbType.Long, 18, pkAd.ColValue, ParameterDirection.InputOutput);
            // Parameter setup matches VtDorlezaId: by name, with pk and the last uIndex column
            // in/out and every other column input only.
            vt.CmdIslem.Parameters.Add(prPk);
            OracleParameter prUi = null;


            if (uIndex != null)
            {
                // UIndex bir tane olabilir böyle bir duruma yazılmış lütfen çoğaltıp kullanmayınız
                for (int i = 0; i < uIndex.Count - 1; i++)
                {
                    vt.CmdIslem.Parameters.Add(uIndex[i].ColAd, uIndex[i].ColValue);
                }
                prUi = new OracleParameter(uIndex[uIndex.Count - 1].ColAd, uIndex[uIndex.Count - 1].ColValue)
                {
                    Direction = ParameterDirection.InputOutput
                };
                vt.CmdIslem.Parameters.Add(prUi);
            }

            if (notNull != null)
            {
                for (int i = 0; i < notNull.Count; i++)
                {
                    vt.CmdIslem.Parameters.Add(notNull[i].ColAd, notNull[i].ColValue);
                }
            }
            // Same retry rule as VtDorlezaId: up to 201 attempts, and every failure is logged.
            int failCount = 0;
            while (true)
            {
                try
                {
                    vt.CmdIslem.ExecuteNonQuery();
                }
                catch (Exception ex)
                {

                    List<OracleParameter> plist = new List<OracleParameter>();
                    foreach (OracleParameter p in vt.CmdIslem.Parameters)
                    {
                        plist.Add(p);
                    }
                    string logSql = GetSqlWithParameters(sql, plist);
                    SqlHataLogla(logSql, ex.Message);
                    failCount += 1;
                    if (failCount > 200) throw;
                    continue;
                }
                break;
            }

            vt.Close();

            return new KentIdReturn
            {
                PkValue = (prPk.Value).KentLong(),
                UiValue = IslemTuru == KentIdIslemTuru.IdArttirKeyArttir ? prUi.Value : 0
            };
        }

        #endregion




        #region [Vt Objeleri+]
        ///Tablo Varmı? 
        /// <summary>
        /// schema yoksa string empty gönder
        /// </summary>
        public bool VtTabloVarmi(string schemaAd, string tabloAdi)
        {
            // An empty schema searches the connected user's own tables; otherwise ALL_TABLES for
            // that owner is searched, which lists only tables the user can see. Names are trimmed
            // and upper-cased to match how unquoted identifiers are stored in the dictionary. A
            // null schemaAd fails on Trim; VtObjeOlustur replaces null with "" before calling.
            if (schemaAd.Trim() == "")
            {
                var s = ExecuteScalar(
                        $"SELECT NVL(COUNT(*),0) As ADET FROM USER_TABLES WHERE TABLE_NAME = {SqlVtIslem.SqlKolonEkle(tabloAdi.Trim().ToUpper())} ").KentLong();
                if (s > 0) return true;
            }
            else
            {
                var s = ExecuteScalar(
                           $"SELECT NVL(COUNT(*),0) As ADET FROM ALL_TABLES WHERE OWNER = {SqlVtIslem.SqlKolonEkle(schemaAd.Trim().ToUpper())} AND TABLE_NAME = {SqlVtIslem.SqlKolonEkle(tabloAdi.Trim().ToUpper())} ").KentLong();
                if (s > 0) return true;
            }
            return false;
        }
        ///Trigger Var mı?
        public bool VtTriggerVarmi(string triggerAdi)
        {
            // Looks only in USER_TRIGGERS, so a trigger of this name owned by another schema is
            // not found.
            var s = ExecuteScalar(
                       $"SELECT NVL(COUNT(*),0) As ADET FROM USER_TRIGGERS WHERE TRIGGER_NAME = {SqlVtIslem.SqlKolonEkle(triggerAdi.Trim().ToUpper())} ").KentLong();
            if (s > 0) return true;
            return false;
        }
        ///Herhangi Bir Obje Var mı?
        public bool VtObjeVarmi(string objeAdi)
        {
            // Matches any object type with this name in the user's own schema, such as a table,
            // sequence, index or trigger.
            var s = ExecuteScalar(
                       "SELECT NVL(COUNT(*),0) As ADET FROM USER_OBJECTS WHERE OBJECT_NAME = " +
                    SqlVtIslem.SqlKolonEkle(objeAdi.Trim().ToUpper())).KentLong();
            if (s > 0) return true;
            return false;
        }
        ///Herhangi Bir Obje Var mı? Farklı Schemada
        public bool VtObjeVarmi(string schemaAd, string objeAdi)
        {
            // Schema-qualified variant over ALL_OBJECTS; VtObjeOlustur uses it to look for the log
            // table's sequence in the log schema.
            var s = ExecuteScalar(
                       $"SELECT NVL(COUNT(*),0) As ADET FROM ALL_OBJECTS WHERE  OWNER={SqlVtIslem.SqlKolonEkle(schemaAd.Trim().ToUpper())} AND OBJECT_NAME = {SqlVtIslem.SqlKolonEkle(objeAdi.Trim().ToUpper())}").KentLong();
            if (s > 0) return true;
            return false;
        }

        //================= Obje Olusturma ========================  
        /// <summary>
        /// Gelen objeye gore ilgili obje turu belirlenır ve oluşturma işlemi yaptırılır
        /// </summary>
        public string VtObjeOlustur(VtObje vtObje)
        {
            // Creates or completes the object described by vtObje and returns the collected error
            // text, empty when no step recorded an error. For TABLE it creates the table or adds
            // only missing columns, then the primary key, indexes, constraints and optional
            // sequence. With LogVarMi set it then builds the log table, log sequence, key and
            // indexes and finally the change trigger. Other kinds just execute their Sql. Each DDL
            // step is tried on its own so later steps still run, but the dictionary checks are not
            // wrapped and their failures propagate.
            string result = "";
            string triggerColumns = "";
            var islem = false;
            // Normalised because the existence checks and script builders call Trim on SchemaAd;
            // the change stays on the caller's object.
            if (vtObje.SchemaAd == null) vtObje.SchemaAd = "";

            // Tables with these exact names, compared case-sensitively, get no log table, log
            // sequence or trigger even when LogVarMi is set; islem records whether ObjeAd is one
            // of them.
            ArrayList selfCreateTrigger = new ArrayList();
            selfCreateTrigger.Add("SERVISLINK");
            selfCreateTrigger.Add("SERVISISTEK");
            selfCreateTrigger.Add("SERVISKPSLOG");
            selfCreateTrigger.Add("SERVISSQLHATALOG");
            selfCreateTrigger.Add("DJASAYFA");
            selfCreateTrigger.Add("SERVISVERIISLEM");
            selfCreateTrigger.Add("SERVISMODULKONTROL");

            if (vtObje.Tur == VtObjeTur.TABLE)
            {
                foreach (string item in selfCreateTrigger)
                {
                    if (item == vtObje.ObjeAd)
                        islem = true;
                }
                // Tablo yoksa Tabloyu olustur
                if (!VtTabloVarmi(vtObje.SchemaAd, vtObje.ObjeAd))
                {
                    // Split on ';' because the command runs one statement at a time without a
                    // trailing semicolon; the script from TabloOlusturmaScript ends with one, so
                    // the last piece is only whitespace and is skipped.
                    var sqlArray = TabloOlusturmaScript(((VtTable)vtObje)).Split(';');

                    foreach (var item in sqlArray)
                    {
                        if (item.Trim() == "") continue;
                        try
                        {
                            ExecuteNonQuery(item.Trim());
                        }
                        catch (Exception ex)
                        {
                            ObjeOlusturmaHataLog(ref result, vtObje.SchemaAd, vtObje.ObjeAd, ex, vtObje.ObjeAd);
                        }
                    }
                }
                else
                {
                    // Eğer tablo varsa yeni kolonları ekle mevcut kolonlara elleme
                    if (!KolonKontrol(vtObje.SchemaAd, vtObje.ObjeAd, ((VtTable)vtObje).Id.ColumnName))
                    {
                        // For an existing table only columns missing from the dictionary are
                        // added, each with its own ALTER TABLE ... ADD, and existing columns keep
                        // their definitions even if the description changed. Id comes first, then
                        // the described columns, then the fixed bookkeeping columns one by one.
                        try
                        {
                            ExecuteNonQuery($"ALTER TABLE {(vtObje.SchemaAd.Length > 0 ? vtObje.SchemaAd + "." : "")}{vtObje.ObjeAd} ADD ({KolonOlusturmaScript(((VtTable)vtObje).Id)})");
                        }
                        catch (Exception ex)
                        {
                            ObjeOlusturmaHataLog(ref result, vtObje.SchemaAd, vtObje.ObjeAd, ex, ((VtTable)vtObje).Id.ColumnName);
                        }
                    }

                    foreach (var item in ((VtTable)vtObje).Kolonlar)
                    {
                        if (KolonKontrol(vtObje.SchemaAd, vtObje.ObjeAd, item.ColumnName))
                        {
                            continue;
                        }
                        string sqlKol;
                        // The schema prefix is added only when one is given, as in the other ALTER
                        // statements of this branch.
                        if (vtObje.SchemaAd.Length > 0)
                        {
                            sqlKol = $"ALTER TABLE {vtObje.SchemaAd}.{vtObje.ObjeAd} ADD ({KolonOlusturmaScript(item)})";
                        }
                        else
                        {
                            sqlKol = $"ALTER TABLE {vtObje.ObjeAd} ADD ({KolonOlusturmaScript(item)})";
                        }
                        try
                        {
                            ExecuteNonQuery(sqlKol);
                        }
                        catch (Exception ex)
                        {
                            ObjeOlusturmaHataLog(ref result, vtObje.SchemaAd, vtObje.ObjeAd, ex, item.ColumnName);
                        }
                    }
                    if (!KolonKontrol(vtObje.SchemaAd, vtObje.ObjeAd, ((VtTable)vtObje).LogIslemNo.ColumnName))
                    {
                        try
                        {
                            ExecuteNonQuery($"ALTER TABLE {(vtObje.SchemaAd.Length > 0 ? vtObje.SchemaAd + "." : "")}{vtObje.ObjeAd} ADD ({KolonOlusturmaScript(((VtTable)vtObje).LogIslemNo)})");
                        }
                        catch (Exception ex)
                        {
                            ObjeOlusturmaHataLog(ref result, vtObje.SchemaAd, vtObje.ObjeAd, ex, ((VtTable)vtObje).LogIslemNo.ColumnName);
                        }
                    }
                    if (!KolonKontrol(vtObje.SchemaAd, vtObje.ObjeAd, ((VtTable)vtObje).IlkKayitKullaniciId.ColumnName))
                    {
                        try
                        {
                            ExecuteNonQuery($"ALTER TABLE {(vtObje.SchemaAd.Length > 0 ? vtObje.SchemaAd + "." : "")}{vtObje.ObjeAd} ADD ({KolonOlusturmaScript(((VtTable)vtObje).IlkKayitKullaniciId)})");
                        }
                        catch (Exception ex)
                        {
                            ObjeOlusturmaHataLog(ref result, vtObje.SchemaAd, vtObje.ObjeAd, ex, ((VtTable)vtObje).IlkKayitKullaniciId.ColumnName);
                        }
                    }
                    if (!KolonKontrol(vtObje.SchemaAd, vtObje.ObjeAd, ((VtTable)vtObje).IlkKayitTarihi.ColumnName))
                    {
                        try
                        {
                            ExecuteNonQuery($"ALTER TABLE {(vtObje.SchemaAd.Length > 0 ? vtObje.SchemaAd + "." : "")}{vtObje.ObjeAd} ADD ({KolonOlusturmaScript(((VtTable)vtObje).IlkKayitTarihi)})");
                        }
                        catch (Exception ex)
                        {
                            ObjeOlusturmaHataLog(ref result, vtObje.SchemaAd, vtObje.ObjeAd, ex, ((VtTable)vtObje).IlkKayitTarihi.ColumnName);
                        }
                    }

                    if (!KolonKontrol(vtObje.SchemaAd, vtObje.ObjeAd, ((VtTable)vtObje).SonKayitKullaniciId.ColumnName))
                    {
                        try
                        {
                            ExecuteNonQuery($"ALTER TABLE {(vtObje.SchemaAd.Length > 0 ? vtObje.SchemaAd + "." : "")}{vtObje.ObjeAd} ADD ({KolonOlusturmaScript(((VtTable)vtObje).SonKayitKullaniciId)})");
                        }
                        catch (Exception ex)
                        {
                            ObjeOlusturmaHataLog(ref result, vtObje.SchemaAd, vtObje.ObjeAd, ex, ((VtTable)vtObje).SonKayitKullaniciId.ColumnName);
                        }
                    }
                    if (!KolonKontrol(vtObje.SchemaAd, vtObje.ObjeAd, ((VtTable)vtObje).SonKayitTarihi.ColumnName))
                    {
                        try
                        {
                            ExecuteNonQuery($"ALTER TABLE {(vtObje.SchemaAd.Length > 0 ? vtObje.SchemaAd + "." : "")}{vtObje.ObjeAd} ADD ({KolonOlusturmaScript(((VtTable)vtObje).SonKayitTarihi)})");
                        }
                        catch (Exception ex)
                        {
                            ObjeOlusturmaHataLog(ref result, vtObje.SchemaAd, vtObje.ObjeAd, ex, ((VtTable)vtObje).SonKayitTarihi.ColumnName);
                        }
                    }
                    if (!KolonKontrol(vtObje.SchemaAd, vtObje.ObjeAd, ((VtTable)vtObje).LinkId.ColumnName))
                    {
                        try
                        {
                            ExecuteNonQuery($"ALTER TABLE {(vtObje.SchemaAd.Length > 0 ? vtObje.SchemaAd + "." : "")}{vtObje.ObjeAd} ADD ({KolonOlusturmaScript(((VtTable)vtObje).LinkId)})");
                        }
                        catch (Exception ex)
                        {
                            ObjeOlusturmaHataLog(ref result, vtObje.SchemaAd, vtObje.ObjeAd, ex, ((VtTable)vtObje).LinkId.ColumnName);
                        }
                    }
                }
                // Captured here, before the log section runs PkScript with "E", which renames
                // tablo.Id to LOGID for good; the trigger needs the source table's own key column
                // name.
                triggerColumns = ((VtTable)vtObje).Id.ColumnName;
                // The name is PK + table name + 1, the same name PkScript writes, so the check and
                // the created constraint agree. Example: PERSONEL gives PKPERSONEL1.
                if (!CheckConstraints(vtObje.SchemaAd, vtObje.ObjeAd, $"PK{vtObje.ObjeAd}1"))
                {
                    try
                    {
                        ExecuteNonQuery(PkScript(((VtTable)vtObje)));
                    }
                    catch (Exception ex)
                    {
                        ObjeOlusturmaHataLog(ref result, vtObje.SchemaAd, vtObje.ObjeAd, ex, $"PK{vtObje.ObjeAd}1");
                    }
                }
                foreach (VtIndexObject index in ((VtTable)vtObje).Indexler)
                {
                    // Index names are UI or IK + table name + Sira, e.g. UIPERSONEL2 for a unique
                    // index with Sira 2. The name is stored on the index because IndexScript reads
                    // index.Ad, and a failure is reported under the index's first column.
                    var iAd = index.IndexTur == VtIndexTur.UNIQUE_INDEX ? "UI" + vtObje.ObjeAd + index.Sira : "IK" + vtObje.ObjeAd + index.Sira;
                    index.Ad = iAd;
                    if (!IndexKontrolu(vtObje.SchemaAd, vtObje.ObjeAd, iAd))
                    {
                        try
                        {
                            ExecuteNonQuery(IndexScript(vtObje.SchemaAd, vtObje.ObjeAd, index));
                        }
                        catch (Exception ex)
                        {
                            ObjeOlusturmaHataLog(ref result, vtObje.SchemaAd, vtObje.ObjeAd, ex, index.Kolonlar[0].ColumnName);
                        }
                    }
                }
                foreach (var kisitlama in ((VtTable)vtObje).Kisitlamalar)
                {
                    var kAd = "";
                    var errColumn = "";

                    // Constraint names are CH, UI or FK + table name + Sira and are stored on the
                    // object for KisitlamaScript; errColumn only labels an error entry, and any
                    // other Tur leaves the name empty.
                    switch (kisitlama.Tur)
                    {
                        case VtKisitlamaTur.Check:
                            kAd = "CH" + vtObje.ObjeAd + (kisitlama).Sira;
                            errColumn = ((VtKisitlamaCheck)kisitlama).KisitlamaDurum;
                            break;
                        case VtKisitlamaTur.Unique:
                            kAd = "UI" + vtObje.ObjeAd + (kisitlama).Sira;
                            errColumn = ((VtKisitlamaUnique)kisitlama).TabloKolon.ColumnName;
                            break;
                        case VtKisitlamaTur.ForeignKey:
                            kAd = "FK" + vtObje.ObjeAd + (kisitlama).Sira;
                            var q = ((VtKisitlamaForeignKey)kisitlama);
                            errColumn = $"{q.TabloKolon.ColumnName},{q.RefTablo},{q.RefKolon}";
                            break;
                        default:
                            break;
                    }

                    kisitlama.Ad = kAd;
                    if (!CheckConstraints(vtObje.SchemaAd, vtObje.ObjeAd, kAd))
                    {
                        try
                        {
                            ExecuteNonQuery(KisitlamaScript(vtObje.SchemaAd, vtObje.ObjeAd, kisitlama));
                        }
                        catch (Exception ex)
                        {
                            ObjeOlusturmaHataLog(ref result, vtObje.SchemaAd, vtObje.ObjeAd, ex, errColumn);
                        }
                    }
                }
                // VtSequenceOlustur drops and recreates the sequence on each run, restarting it
                // one above the current maximum of the Id column. The table name goes without a
                // schema, so the sequence lands in the connected user's schema, and errors come
                // back as text rather than an exception.
                if (((VtTable)vtObje).SequenceVarMi)
                {
                    var msg = VtSequenceOlustur(vtObje.ObjeAd, ((VtTable)vtObje).Id.ColumnName);
                    if (msg.Length > 0)
                    {
                        result += "SequenceOlustur: " + vtObje.SchemaAd + "." + vtObje.ObjeAd + ":" + msg + Environment.NewLine;
                    }
                }


                // Log işlemi oluşturuluyor
                if (vtObje.Tur == VtObjeTur.TABLE && ((VtTable)vtObje).LogVarMi)
                {
                    // From here on vtObje.SchemaAd points at the log schema (UserLog, or
                    // DORLEZALOG when that setting is empty). Every later step works on the log
                    // table, including the trigger script, which qualifies its log insert with
                    // this schema.
                    string schema = ConfigurationSettings.AppSettings["UserLog"];
                    {
                        if(schema.KentString().Length>0)
                            vtObje.SchemaAd = schema; else vtObje.SchemaAd = "DORLEZALOG"; // default dorleza logdır
                        // A new log table gets the "E" layout from TabloOlusturmaScript. For an
                        // existing one, missing columns are added in this order: Id,
                        // LogIslemTarihi, LogKullaniciId, LogIslemNo, LogIslemTuru, LinkId, then
                        // the described columns. LOGID itself is not checked here.
                        if (!islem)
                        {
                            //  Log Objelerinin Oluşturulduğu Yer
                            //  Eğer 1.Tablo Yoksa Yarat 
                            //  Daha sonra 1 Sequence Yarat
                            //  sonra 1 TRG Hazırla
                            if (!VtTabloVarmi(vtObje.SchemaAd, vtObje.ObjeAd))
                            {
                                // The "E" flag selects the log layout; the statements run one by
                                // one as for the source table.
                                var sqlArray = TabloOlusturmaScript(((VtTable)vtObje), "E").Split(';');

                                foreach (var item in sqlArray)
                                {
                                    if (item.Trim() == "") continue;
                                    try
                                    {
                                        ExecuteNonQuery(item.Trim());
                                    }
                                    catch (Exception ex)
                                    {
                                        ObjeOlusturmaHataLog(ref result, vtObje.SchemaAd, vtObje.ObjeAd, ex, vtObje.ObjeAd);
                                    }
                                }
                            }
                            else
                            {
                                if (!KolonKontrol(vtObje.SchemaAd, vtObje.ObjeAd, ((VtTable)vtObje).Id.ColumnName))
                                {
                                    try
                                    {
                                        // SchemaAd has just been set to the log schema, so the
                                        // table name is qualified with it directly.
                                        ExecuteNonQuery($"ALTER TABLE {(vtObje.SchemaAd + "." + vtObje.ObjeAd)} ADD ({KolonOlusturmaScript(((VtTable)vtObje).Id)})");
                                    }
                                    catch (Exception ex)
                                    {
                                        ObjeOlusturmaHataLog(ref result, vtObje.SchemaAd, vtObje.ObjeAd, ex, ((VtTable)vtObje).Id.ColumnName);
                                    }
                                }
                                if (!KolonKontrol(vtObje.SchemaAd, vtObje.ObjeAd, ((VtTable)vtObje).LogIslemTarihi.ColumnName))
                                {
                                    try
                                    {
                                        ExecuteNonQuery($"ALTER TABLE {(vtObje.SchemaAd + "." + vtObje.ObjeAd)} ADD ({KolonOlusturmaScript(((VtTable)vtObje).LogIslemTarihi)})");
                                    }
                                    catch (Exception ex)
                                    {
                                        ObjeOlusturmaHataLog(ref result, vtObje.SchemaAd, vtObje.ObjeAd, ex, ((VtTable)vtObje).LogIslemTarihi.ColumnName);
                                    }
                                }
                                if (!KolonKontrol(vtObje.SchemaAd, vtObje.ObjeAd, ((VtTable)vtObje).LogKullaniciId.ColumnName))
                                {
                                    try
                                    {
                                        ExecuteNonQuery($"ALTER TABLE {(vtObje.SchemaAd + "." + vtObje.ObjeAd)} ADD ({KolonOlusturmaScript(((VtTable)vtObje).LogKullaniciId)})");
                                    }
                                    catch (Exception ex)
                                    {
                                        ObjeOlusturmaHataLog(ref result, vtObje.SchemaAd, vtObje.ObjeAd, ex, ((VtTable)vtObje).LogKullaniciId.ColumnName);
                                    }
                                }
                                if (!KolonKontrol(vtObje.SchemaAd, vtObje.ObjeAd, ((VtTable)vtObje).LogIslemNo.ColumnName))
                                {
                                    try
                                    {
                                        ExecuteNonQuery($"ALTER TABLE {(vtObje.SchemaAd + "." + vtObje.ObjeAd)} ADD ({KolonOlusturmaScript(((VtTable)vtObje).LogIslemNo)})");
                                    }
                                    catch (Exception ex)
                                    {
                                        ObjeOlusturmaHataLog(ref result, vtObje.SchemaAd, vtObje.ObjeAd, ex, ((VtTable)vtObje).LogIslemNo.ColumnName);
                                    }
                                }
                                if (!KolonKontrol(vtObje.SchemaAd, vtObje.ObjeAd, ((VtTable)vtObje).LogIslemTuru.ColumnName))
                                {
                                    try
                                    {
                                        ExecuteNonQuery($"ALTER TABLE {(vtObje.SchemaAd + "." + vtObje.ObjeAd)} ADD ({KolonOlusturmaScript(((VtTable)vtObje).LogIslemTuru)})");
                                    }
                                    catch (Exception ex)
                                    {
                                        ObjeOlusturmaHataLog(ref result, vtObje.SchemaAd, vtObje.ObjeAd, ex, ((VtTable)vtObje).LogIslemTuru.ColumnName);
                                    }
                                }
                                if (!KolonKontrol(vtObje.SchemaAd, vtObje.ObjeAd, (vtObje as VtTable).LinkId.ColumnName))
                                {
                                    try
                                    {
                                        ExecuteNonQuery($"ALTER TABLE {(vtObje.SchemaAd + "." + vtObje.ObjeAd)} ADD ({KolonOlusturmaScript(((VtTable)vtObje).LinkId)})");
                                    }
                                    catch (Exception ex)
                                    {
                                        ObjeOlusturmaHataLog(ref result, vtObje.SchemaAd, vtObje.ObjeAd, ex, ((VtTable)vtObje).LinkId.ColumnName);
                                    }
                                }

                                foreach (var item in ((VtTable)vtObje).Kolonlar)
                                {
                                    if (KolonKontrol(vtObje.SchemaAd, vtObje.ObjeAd, item.ColumnName))
                                    {
                                        continue;
                                    }
                                    var sqlKol = $"ALTER TABLE {(vtObje.SchemaAd + "." + vtObje.ObjeAd)} ADD ({KolonOlusturmaScript(item)})";
                                    try
                                    {
                                        ExecuteNonQuery(sqlKol);
                                    }
                                    catch (Exception ex)
                                    {
                                        ObjeOlusturmaHataLog(ref result, vtObje.SchemaAd, vtObje.ObjeAd, ex, item.ColumnName);
                                    }
                                }
                            }

                            //Burada Sequence Oluşturuluyor
                            if (!VtObjeVarmi(vtObje.SchemaAd, "SQ" + vtObje.ObjeAd))
                            {
                                // The log sequence starts one above the highest LOGID already in
                                // the log table, so values drawn by the trigger do not repeat
                                // existing ones. Example: MAX(LOGID) = 57 gives START WITH 58;
                                // when maxId stays 0 the sequence starts at 0, which MINVALUE 0
                                // allows.
                                long maxId = 0;
                                try
                                {
                                    maxId = ExecuteScalar($"select max(LOGID) from {(vtObje.SchemaAd + "." + vtObje.ObjeAd)}").KentLong(); // max id kolonunda nulleyse bunu yapıyor
                                }
                                catch (Exception ex)
                                {
                                    ObjeOlusturmaHataLog(ref result, vtObje.SchemaAd, "SQ" + vtObje.ObjeAd, ex, vtObje.ObjeAd + " TABLOSU MAX ID HATASI");
                                }
                                if (maxId == 0)
                                {
                                    string sqlSecuence =
                                        $"CREATE SEQUENCE {(vtObje.SchemaAd + ".SQ" + vtObje.ObjeAd)}\r\n                                          START WITH 0\r\n                                          NOMAXVALUE\r\n                                          MINVALUE 0\r\n                                          NOCYCLE\r\n                                          NOCACHE\r\n                                          NOORDER";
                                    try
                                    {
                                        ExecuteNonQuery(sqlSecuence);
                                    }
                                    catch (Exception ex)
                                    {
                                        ObjeOlusturmaHataLog(ref result, vtObje.SchemaAd, "SQ" + vtObje.ObjeAd, ex, "SQ" + vtObje.ObjeAd);
                                    }
                                }
                                else
                                {
                                    string sqlSecuence =
                                        $"CREATE SEQUENCE {(vtObje.SchemaAd + ".SQ" + vtObje.ObjeAd)}\r\n                                      START WITH {maxId + 1}\r\n                                      NOMAXVALUE\r\n                                      MINVALUE 0\r\n                                      NOCYCLE\r\n                                      NOCACHE\r\n                                      NOORDER";
                                    try
                                    {
                                        ExecuteNonQuery(sqlSecuence);
                                    }
                                    catch (Exception ex)
                                    {
                                        ObjeOlusturmaHataLog(ref result, vtObje.SchemaAd, "SQ" + vtObje.ObjeAd, ex, "SQ" + vtObje.ObjeAd);
                                    }
                                }
                            }
                            else
                            {
                                // An existing log sequence is dropped and recreated from the
                                // current MAX(LOGID), so each run realigns it with the rows
                                // already in the log table.
                                try
                                {
                                    (ExecuteNonQuery(
                                        $"DROP SEQUENCE {(vtObje.SchemaAd + ".SQ" + vtObje.ObjeAd)}")).KentLong();
                                }
                                catch (Exception ex)
                                {
                                    ObjeOlusturmaHataLog(ref result, vtObje.SchemaAd, "SQ" + vtObje.ObjeAd, ex, "SEQ SİLME İŞLEMİ");
                                }


                                long maxId = 0;
                                try
                                {
                                    maxId = ExecuteScalar($"select max(LOGID) from {(vtObje.SchemaAd + "." + vtObje.ObjeAd)}").KentLong(); // max id kolonunda nulleyse bunu yapıyor
                                }
                                catch (Exception ex)
                                {
                                    ObjeOlusturmaHataLog(ref result, vtObje.SchemaAd, "SQ" + vtObje.ObjeAd, ex, vtObje.ObjeAd + " TABLOSU MAX ID HATASI");
                                }
                                string sqlSecuence = $"CREATE SEQUENCE {(vtObje.SchemaAd + ".SQ" + vtObje.ObjeAd)}\r\n                                      START WITH {maxId + 1}\r\n                                      NOMAXVALUE\r\n                                      MINVALUE 0\r\n                                      NOCYCLE\r\n                                      NOCACHE\r\n                                      NOORDER";
                                try
                                {
                                    ExecuteNonQuery(sqlSecuence);
                                }
                                catch (Exception ex)
                                {
                                    ObjeOlusturmaHataLog(ref result, vtObje.SchemaAd, "SQ" + vtObje.ObjeAd, ex, "SQ" + vtObje.ObjeAd);
                                }

                            }

                            // PkScript with "E" renames tablo.Id to LOGID and marks it as primary
                            // key on the passed VtTable, so the log key is LOGID plus any
                            // described column flagged PK. The caller's object keeps these changes
                            // after this method returns.
                            if (!CheckConstraints(vtObje.SchemaAd, vtObje.ObjeAd, $"PK{vtObje.ObjeAd}1"))
                            {
                                try
                                {
                                    ExecuteNonQuery(PkScript(((VtTable)vtObje), "E"));
                                }
                                catch (Exception ex)
                                {
                                    ObjeOlusturmaHataLog(ref result, vtObje.SchemaAd, vtObje.ObjeAd, ex, $"PK{vtObje.ObjeAd}1");
                                }
                            }

                            // Log indexes use LK or LI prefixes so their names differ from the
                            // source table's UI and IK indexes. IndexScript with "E" never writes
                            // UNIQUE, because the log keeps one row per change and so repeats key
                            // values.
                            foreach (VtIndexObject index in ((VtTable)vtObje).Indexler)
                            {
                                var iAd = index.IndexTur == VtIndexTur.UNIQUE_INDEX
                                    ? "LK" + vtObje.ObjeAd + index.Sira
                                    : "LI" + vtObje.ObjeAd + index.Sira;
                                index.Ad = iAd;
                                if (!IndexKontrolu(vtObje.SchemaAd, vtObje.ObjeAd, iAd))
                                {
                                    try
                                    {
                                        ExecuteNonQuery(IndexScript(vtObje.SchemaAd, vtObje.ObjeAd, index, "E"));
                                    }
                                    catch (Exception ex)
                                    {
                                        ObjeOlusturmaHataLog(ref result, vtObje.SchemaAd, vtObje.ObjeAd, ex, index.Kolonlar[0].ColumnName);
                                    }
                                }
                            }
                        }
                    }
                }
                // Burada Trigger Hazırlanıyor
                if (!islem && ((VtTable)vtObje).LogVarMi)
                {
                    // The trigger name is unqualified, so the existence check and DROP act in the
                    // connected user's schema; an existing trigger is replaced by drop and create.
                    var triggerAd = "TR" + vtObje.ObjeAd.Trim();
                    if (VtTriggerVarmi(triggerAd))
                    {
                        try
                        {
                            ExecuteNonQuery($"DROP TRIGGER {triggerAd}");
                        }
                        catch (Exception ex)
                        {
                            ObjeOlusturmaHataLog(ref result, vtObje.SchemaAd, triggerAd, ex, triggerAd);
                        }
                    }

                    var sqlTriger = TriggerOlusturmaScript((VtTable)vtObje, triggerAd, triggerColumns);
                    try
                    {
                        ExecuteNonQuery(sqlTriger);
                    }
                    catch (Exception ex)
                    {
                        ObjeOlusturmaHataLog(ref result, vtObje.SchemaAd, triggerAd, ex, triggerAd);
                    }
                }
                return result;
            }
            else if (vtObje.Tur == VtObjeTur.TRIGGER)
            {
                // Non-table kinds carry a complete statement in Sql, executed as is, so it must be
                // a single statement the command accepts; a failure is recorded under the object's
                // name.
                try
                {
                    ExecuteNonQuery(((VtTrigger)vtObje).Sql);
                }
                catch (Exception ex)
                {
                    ObjeOlusturmaHataLog(ref result, vtObje.SchemaAd, vtObje.ObjeAd, ex, vtObje.ObjeAd);
                }
                return result;
            }
            else if (vtObje.Tur == VtObjeTur.VIEW)
            {
                try
                {
                    ExecuteNonQuery(((VtView)vtObje).Sql);
                }
                catch (Exception ex)
                {
                    ObjeOlusturmaHataLog(ref result, vtObje.SchemaAd, vtObje.ObjeAd, ex, vtObje.ObjeAd);
                }
                return result;
            }
            else if (vtObje.Tur == VtObjeTur.FUNCTION)
            {
                try
                {
                    ExecuteNonQuery(((VtFunction)vtObje).Sql);
                }
                catch (Exception ex)
                {
                    ObjeOlusturmaHataLog(ref result, vtObje.SchemaAd, vtObje.ObjeAd, ex, vtObje.ObjeAd);
                }
                return result;
            }
            else if (vtObje.Tur == VtObjeTur.PROCEDURE)
            {
                try
                {
                    ExecuteNonQuery(((VtProcedure)vtObje).Sql);
                }
                catch (Exception ex)
                {
                    ObjeOlusturmaHataLog(ref result, vtObje.SchemaAd, vtObje.ObjeAd, ex, vtObje.ObjeAd);
                }
                return result;
            }
            // Reached only for a Tur handled by none of the branches above, returning the empty
            // text.
            return result;
        }

        /// <summary>
        /// Drops any object named SQ + table in the user's schema and creates a sequence starting
        /// one above MAX(pKolonAdi). Example: MAX(ID) = 41 gives START WITH 42. Only
        /// OracleException is caught and returned as its message, other exceptions propagate, and
        /// "" means success. The leading space in strSeq only separates words in the built SQL and
        /// is trimmed before the lookup in VtObjeVarMi.
        /// </summary>
        public static string VtSequenceOlustur(string pTabloAdi, string pKolonAdi = "ID")
        {
            var strSeq = " SQ" + pTabloAdi;
            try
            {
                if (VtObjeVarMi(strSeq))
                {
                    var st = "DROP SEQUENCE " + strSeq;
                    ExecuteNonQuery(st);
                }
                var t = "SELECT MAX(" + pKolonAdi + ") FROM " + pTabloAdi;
                var nmx = ExecuteScalar(t).KentLong() + 1;
                t = "CREATE SEQUENCE " + strSeq + "  \r\n                           START WITH  " +
                    nmx.ToString() + " \r\n                             MINVALUE 1\r\n                             MAXVALUE 9999999999999999999999999999\r\n                             NOCYCLE\r\n                             NOCACHE\r\n                             NOORDER";
                ExecuteNonQuery(t);
            }
            catch (OracleException er)
            {
                return er.Message;
            }
            return "";
        }


        /// <summary>
        /// Static counterpart of the instance method VtObjeVarmi, callable from static
        /// VtSequenceOlustur; it searches USER_OBJECTS the same way and reads the count with
        /// KentInt.
        /// </summary>
        public static bool VtObjeVarMi(string objeAdi)
        {
            var sql = "SELECT COUNT(*) As ADET FROM USER_OBJECTS WHERE OBJECT_NAME = " + SqlVtIslem.SqlKolonEkle(objeAdi.Trim().ToUpper());
            var snuc = ExecuteScalar(sql).KentInt();
            if (snuc > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Returns one CREATE TABLE statement ending in ';', which VtObjeOlustur relies on when
        /// splitting. The normal layout is Id, the described columns, IlkKayitKullaniciId,
        /// IlkKayitTarihi, SonKayitKullaniciId, SonKayitTarihi, LinkId, LogIslemNo. With pLogMu "E"
        /// it is LOGID, LogIslemTarihi, LogKullaniciId, LogIslemTuru, LinkId, then Id, the
        /// described columns and LogIslemNo.
        /// </summary>
        private string TabloOlusturmaScript(VtTable tablo, string pLogMu = "")
        {
            var schemaAd = "";
            if (tablo.SchemaAd.Trim() != "")
                schemaAd = tablo.SchemaAd.Trim() + ".";

            string sql = $"CREATE TABLE {(schemaAd + tablo.ObjeAd)} {System.Environment.NewLine} ( {System.Environment.NewLine}";
            if (pLogMu == "E")
            {
                // Id is renamed only for this one KolonOlusturmaScript call and restored right
                // after, so the same definition yields both LOGID and the copied source key
                // column.
                var oldId = tablo.Id.ColumnName;
                tablo.Id.ColumnName = "LOGID";
                sql += $"{KolonOlusturmaScript(tablo.Id)} , {System.Environment.NewLine} ";
                sql += $"{KolonOlusturmaScript(tablo.LogIslemTarihi)} , {System.Environment.NewLine} ";
                sql += $"{KolonOlusturmaScript(tablo.LogKullaniciId)} , {System.Environment.NewLine} ";
                sql += $"{KolonOlusturmaScript(tablo.LogIslemTuru)} , {System.Environment.NewLine} ";
                sql += $"{KolonOlusturmaScript(tablo.LinkId)} , {System.Environment.NewLine} ";
                tablo.Id.ColumnName = oldId;
            }
            sql += $"{KolonOlusturmaScript(tablo.Id)} , {System.Environment.NewLine} ";
            foreach (var item in tablo.Kolonlar)
            {
                sql += $"{KolonOlusturmaScript(item)} , {System.Environment.NewLine} ";
            }
            if (pLogMu != "E")
            {
                sql += $"{KolonOlusturmaScript(tablo.IlkKayitKullaniciId)} , {System.Environment.NewLine} ";
                sql += $"{KolonOlusturmaScript(tablo.IlkKayitTarihi)} , {System.Environment.NewLine} ";
                sql += $"{KolonOlusturmaScript(tablo.SonKayitKullaniciId)} , {System.Environment.NewLine} ";
                sql += $"{KolonOlusturmaScript(tablo.SonKayitTarihi)} , {System.Environment.NewLine} ";
                sql += $"{KolonOlusturmaScript(tablo.LinkId)} , {System.Environment.NewLine} ";
            }
            // LogIslemNo is written last without a trailing comma so the column list closes
            // cleanly.
            sql += $"{KolonOlusturmaScript(tablo.LogIslemNo)}   {System.Environment.NewLine} ";
            sql += $" ); {System.Environment.NewLine} ";
            return sql;
        }

        /// <summary>
        /// Builds a row-level trigger that writes one log row per insert, update or delete, copying
        /// the new values (:N), or the old ones (:O) for deletes. The log row holds a sequence
        /// value for LOGID, SYSDATE, SonKayitKullaniciId as user, LogIslemNo, LinkId and an
        /// operation code in LogIslemTuru: 1 insert, 2 update, 3 delete. After these come the
        /// source key and every described column.
        /// </summary>
        private string TriggerOlusturmaScript(VtTable tablo,  string triggerAdi, string tabloIdAdi)
        {
            var SchemaAd = "";
            if (tablo.SchemaAd.Trim() != "")
                SchemaAd = tablo.SchemaAd.Trim() + ".";
            string sqlIns = "";
            string sqlUpd = "";
            string sqlDel = "";
            string kolonlar = "";
            // Eklenen update göndermeyen kolanlar veriyordu
            string triggerKolonlar = tabloIdAdi;
            string ins = "";
            string upd = "";
            string del = "";

            // kolonlar and the ins, upd and del value lists must stay aligned position by
            // position; a column added to one must be added to all four at the same place.
            kolonlar = $"LOGID,{tablo.LogIslemTarihi.ColumnName},{tablo.LogKullaniciId.ColumnName},{tablo.LogIslemNo.ColumnName},{tablo.LinkId.ColumnName},{tablo.LogIslemTuru.ColumnName},{tabloIdAdi}{System.Environment.NewLine}";
            ins = $"{SchemaAd + "SQ" + tablo.ObjeAd}.NEXTVAL,{"SYSDATE"},:N.{tablo.SonKayitKullaniciId.ColumnName},:N.{ tablo.LogIslemNo.ColumnName},:N.{ tablo.LinkId.ColumnName},{"1"},:N.{tabloIdAdi}{System.Environment.NewLine}";
            upd = $"{SchemaAd + "SQ" + tablo.ObjeAd}.NEXTVAL,{"SYSDATE"},:N.{tablo.SonKayitKullaniciId.ColumnName},:N.{ tablo.LogIslemNo.ColumnName},:N.{ tablo.LinkId.ColumnName},{"2"},:N.{tabloIdAdi}{System.Environment.NewLine}";
            del = $"{SchemaAd + "SQ" + tablo.ObjeAd}.NEXTVAL,{"SYSDATE"},:O.{tablo.SonKayitKullaniciId.ColumnName},:O.{ tablo.LogIslemNo.ColumnName},:O.{ tablo.LinkId.ColumnName},{"3"},:O.{tabloIdAdi}{System.Environment.NewLine}";

            // triggerKolonlar leaves out LOB columns and LOGINDATE. A line break goes before the
            // column at index 10, 20 and so on, unless that column is itself skipped. Only this
            // list is filtered; the copied value lists still include every described column.
            for (int i = 0; i < tablo.Kolonlar.Count; i++)
            {
                if (tablo.Kolonlar[i].Tur.KentString().Contains("LOB")) continue;
                if (tablo.Kolonlar[i].ColumnName  == "LOGINDATE") continue;
                if (i > 0 && i % 10 == 0) triggerKolonlar += System.Environment.NewLine;
                triggerKolonlar += "," + tablo.Kolonlar[i].ColumnName;
            }
            // Line breaks every ten columns only keep the generated lines short; they do not
            // change the SQL.
            int satir = 0;
            foreach (var item in tablo.Kolonlar)
            {
                if (satir > 0 && satir % 10 == 0) kolonlar += $"{System.Environment.NewLine}";
                kolonlar += $", {item.ColumnName}";
                satir++;
            }
            satir = 0;
            foreach (var item in tablo.Kolonlar)
            {
                if (satir > 0 && satir % 10 == 0) ins += $"{System.Environment.NewLine}";
                ins += $", :N.{item.ColumnName}";
                satir++;
            }
            satir = 0;
            foreach (var item in tablo.Kolonlar)
            {
                if (satir > 0 && satir % 10 == 0) upd += $"{System.Environment.NewLine}";
                upd += $", :N.{item.ColumnName}";
                satir++;
            }
            satir = 0;
            foreach (var item in tablo.Kolonlar)
            {
                if (satir > 0 && satir % 10 == 0) del += $"{System.Environment.NewLine}";
                del += $", :O.{item.ColumnName}";
                satir++;
            }
            // The three statements insert into the same log table with the same column list and
            // differ only in the value list, which carries the operation code and the :N or :O
            // references.
            sqlIns = $@"INSERT INTO {SchemaAd + tablo.ObjeAd}({kolonlar}){System.Environment.NewLine}{System.Environment.NewLine}VALUES ({ins}); ";
            sqlUpd = $@"INSERT INTO {SchemaAd + tablo.ObjeAd}({kolonlar}){System.Environment.NewLine}{System.Environment.NewLine}VALUES ({upd}); ";
            sqlDel = $@"INSERT INTO {SchemaAd + tablo.ObjeAd}({kolonlar}){System.Environment.NewLine}{System.Environment.NewLine}VALUES ({del}); ";

            // The log table and its sequence are qualified with tablo.SchemaAd, while the ON
            // clause names the table without a schema, so the trigger attaches to the table in the
            // connected user's schema.
            string sql = $@"CREATE TRIGGER {triggerAdi} {System.Environment.NewLine}";
            // triggerKolonlar starts with tabloIdAdi and only grows, so the first form is reached
            // only when tabloIdAdi is empty and no column was added.
            if (triggerKolonlar.Length == 0)
            {
                sql += $"AFTER INSERT OR UPDATE OR DELETE" +
                       $" ON {tablo.ObjeAd} {System.Environment.NewLine}";
            }
            else
            {
                sql += $"AFTER INSERT OR UPDATE OR DELETE OF {triggerKolonlar} " +
                       $"ON {tablo.ObjeAd} {System.Environment.NewLine}";
            }
            // REFERENCING maps the new and old row to N and O, matching the :N and :O prefixes in
            // the value lists; the body runs after the change, once per affected row.
            sql +=
                $@"REFERENCING NEW AS N OLD AS O {System.Environment.NewLine} FOR EACH ROW {
                    System.Environment.NewLine
                    } BEGIN {System.Environment.NewLine}{
                    System.Environment.NewLine
                    } IF INSERTING THEN {System.Environment.NewLine}{System.Environment.NewLine}{sqlIns}{
                    System.Environment.NewLine}{System.Environment.NewLine} ELSIF UPDATING THEN {System.Environment.NewLine}{System.Environment.NewLine}{sqlUpd}{
                    System.Environment.NewLine}{System.Environment.NewLine} ELSIF DELETING THEN {System.Environment.NewLine}{System.Environment.NewLine}{sqlDel}{
                    System.Environment.NewLine}{System.Environment.NewLine} END IF; {
                    System.Environment.NewLine} END {triggerAdi}; ";
            return sql;
        }

        /// <summary>
        /// Returns one column definition: name, type with size, Default text, then NULL or NOT
        /// NULL. Default is inserted verbatim, so it must already be a complete clause or empty.
        /// The casts require kolon to be the subclass matching Tur, and a Tur without a case gives
        /// an empty string.
        /// </summary>
        private string KolonOlusturmaScript(VtKolon kolon)
        {
            var kolonSql = "";
            var size = "";

            switch (kolon.Tur)
            {
                case VeriTip.NUMBER:
                    VtKolonNumber nKol = (VtKolonNumber)kolon;
                    // Example: Precision 10 and Scale 2 give NUMBER(10,2), Precision 10 and Scale
                    // 0 give NUMBER(10), and Precision 0 gives plain NUMBER, with Scale then
                    // ignored.
                    if (nKol.Precision > 0)
                    {
                        size = "(" + nKol.Precision;
                        if (nKol.Scale > 0)
                            size += "," + nKol.Scale;
                        size += ")";
                    }
                    kolonSql = $"{kolon.ColumnName}     {"NUMBER"}{size}      {nKol.Default}     {NullNotNull(nKol.NotNull)}";
                    break;
                case VeriTip.VARCHAR2:
                    VtKolonVarChar2 vc2Kol = (VtKolonVarChar2)kolon;
                    size = "(" + vc2Kol.Size;
                    // ByteChar, when set, is appended right after the size in its string form;
                    // without it Size 50 gives (50).
                    if (vc2Kol.ByteChar.HasValue) size += vc2Kol.ByteChar;
                    size += ")";
                    kolonSql = $"{kolon.ColumnName}     {"VARCHAR2"}{size}      {vc2Kol.Default}     {NullNotNull(vc2Kol.NotNull)}";
                    break;
                case VeriTip.CHAR:
                    VtKolonChar cKol = (VtKolonChar)kolon;
                    size = "(" + cKol.Size;
                    if (cKol.ByteChar.HasValue) size += cKol.ByteChar;
                    size += ")";
                    kolonSql = $"{kolon.ColumnName}     {"CHAR"}{size}      {cKol.Default}     {NullNotNull(cKol.NotNull)}";
                    break;
                case VeriTip.NCHAR:
                    VtKolonNChar ncKol = (VtKolonNChar)kolon;
                    size = "(" + ncKol.Size + ")";
                    kolonSql = $"{kolon.ColumnName}     {"NCHAR"}{size}      {ncKol.Default}     {NullNotNull(ncKol.NotNull)}";
                    break;
                case VeriTip.NVARCHAR2:
                    VtKolonNVarChar2 nvc2Kol = (VtKolonNVarChar2)kolon;
                    size = "(" + nvc2Kol.Size + ")";
                    kolonSql = $"{kolon.ColumnName}     {"NVARCHAR2"}{size}      {nvc2Kol.Default}     {NullNotNull(nvc2Kol.NotNull)}";
                    break;
                case VeriTip.DATE:
                case VeriTip.BFILE:
                case VeriTip.BLOB:
                case VeriTip.CLOB:
                case VeriTip.NCLOB:
                case VeriTip.LONG:
                case VeriTip.LONG_RAW:
                case VeriTip.ROWID:
                case VeriTip.Interval:
                case VeriTip.BINARY_DOUBLE:
                case VeriTip.TimestampLocalTimeZone:
                case VeriTip.TimestampWithLocalTimeZone:
                case VeriTip.TimestampWithTimeZone:
                    // These types take no size: the enum member's name is written as the type
                    // text.
                    kolonSql = $"{kolon.ColumnName}     {kolon.Tur}     {kolon.Default}      {NullNotNull(kolon.NotNull)}";
                    break;
                case VeriTip.TIMESTAMP:
                    VtKolonTimestamp tsKol = (VtKolonTimestamp)kolon;
                    size = "(" + tsKol.TimeStampTip + ")";
                    string tzone = "";
                    // TimeStampZone 1 adds WITH TIME ZONE, any larger value adds WITH LOCAL TIME
                    // ZONE, and zero or less adds neither; TimeStampTip goes into the parentheses
                    // after TIMESTAMP.
                    if (tsKol.TimeStampZone > 0)
                        tzone = tsKol.TimeStampZone == 1 ? "WITH TIME ZONE" : "WITH LOCAL TIME ZONE";
                    kolonSql = $"{kolon.ColumnName}     {"TIMESTAMP"}{size}      {tzone}     {tsKol.Default}     {NullNotNull(tsKol.NotNull)}";
                    break;
                case VeriTip.RAW:
                    VtKolonRaw rKol = (VtKolonRaw)kolon;
                    size = "(" + rKol.Size + ")";
                    kolonSql = $"{kolon.ColumnName}     {"RAW"}{size}      {rKol.Default}     {NullNotNull(rKol.NotNull)}";
                    break;
                case VeriTip.FLOAT:
                    VtKolonFloat fKol = (VtKolonFloat)kolon;
                    size = "(" + fKol.Precision + ")";
                    kolonSql = $"{kolon.ColumnName}     {"FLOAT"}{size}      {fKol.Default}     {NullNotNull(fKol.NotNull)}";
                    break;
                case VeriTip.UROWID:
                    VtKolonUrowId urKol = (VtKolonUrowId)kolon;
                    size = "(" + urKol.Size + ")";
                    kolonSql = $"{kolon.ColumnName}     {"UROWID"}{size}      {urKol.Default}     {NullNotNull(urKol.NotNull)}";
                    break;
                default:
                    break;
            }
            return kolonSql;
        }

        /// <summary>
        /// Writes the nullability keyword of a column definition; NULL is spelled out for optional
        /// columns instead of being left off.
        /// </summary>
        private string NullNotNull(bool isNotNull)
        {
            return isNotNull ? "NOT NULL" : "NULL";
        }

        /// <summary>
        /// Builds ALTER TABLE ... ADD CONSTRAINT PK&lt;table&gt;1 PRIMARY KEY over Id when Id is
        /// flagged PK, followed by each described column flagged PK. Example: Id ID flagged PK plus
        /// KOD flagged PK gives ( ID, KOD ). Returns "" when there are no described columns and Id
        /// is not PK. With pLogMu "E" it first renames tablo.Id to LOGID and marks it PK, and these
        /// changes stay on the passed object.
        /// </summary>
        private string PkScript(VtTable tablo, string pLogMu = "")
        {
            if (tablo.Kolonlar.Count == 0 && tablo.Id.PK == false) return "";

            var schemaAd = "";
            if (tablo.SchemaAd.Trim() != "")
                schemaAd = tablo.SchemaAd.Trim() + ".";
            if (pLogMu == "E")
            {

                tablo.Id.ColumnName = "LOGID";

                tablo.Id.PK = true;
            }
            var sql =
                $"ALTER TABLE {(schemaAd + tablo.ObjeAd)} {System.Environment.NewLine} ADD CONSTRAINT PK{tablo.ObjeAd}1 {System.Environment.NewLine} PRIMARY KEY {System.Environment.NewLine} ( ";


            short count = 0;
            if (tablo.Id.PK)
            {
                sql += tablo.Id.ColumnName;
                count++;
            }

            foreach (var item in tablo.Kolonlar)
            {
                if (item.PK == false) continue;
                if (count != 0) sql += ", ";
                sql += item.ColumnName;
                count++;
            }
            // ENABLE VALIDATE checks the existing rows when the key is added, so the statement
            // fails if the key columns already hold duplicates or nulls.
            sql += $" ) {System.Environment.NewLine}   ENABLE VALIDATE {System.Environment.NewLine}";
            return sql;
        }

        /// <summary>
        /// Builds CREATE [UNIQUE] INDEX schema.name ON schema.table (columns), taking the name from
        /// index.Ad, which VtObjeOlustur sets before calling. Example: unique UIPERSONEL1 on A and
        /// B in schema S gives CREATE UNIQUE INDEX S.UIPERSONEL1 ON S.PERSONEL (A, B ). With pLogMu
        /// "E" the UNIQUE keyword is never written.
        /// </summary>
        private string IndexScript(string schemaAd, string tabloAd, VtIndexObject index, string pLogMu = "")
        {
            var schema = "";
            if (schemaAd.Trim() != "") schema = schemaAd + ".";
            var sql =
                $"CREATE {(index.IndexTur == VtIndexTur.UNIQUE_INDEX ? "UNIQUE" : "")} INDEX {(schema + index.Ad)} " +
                $"ON {(schema + tabloAd)} {System.Environment.NewLine} (";

            if (pLogMu == "E")
            {
                sql =
                $"CREATE {(index.IndexTur == VtIndexTur.UNIQUE_INDEX ? "" : "")} INDEX {(schema + index.Ad)} " +
                $"ON {(schema + tabloAd)} {System.Environment.NewLine} (";

            }
            int count = 0;
            foreach (VtKolon col in index.Kolonlar)
            {
                // Columns are joined in list order, which becomes the key order of the index.
                if (count != 0) sql += ", ";
                sql += col.ColumnName;
                count++;
            }
            sql += " )";
            sql += System.Environment.NewLine;
            return sql;
        }

        /// <summary>
        /// Builds ALTER TABLE ... ADD CONSTRAINT name with CHECK, UNIQUE or FOREIGN KEY and then
        /// ENABLE VALIDATE, so existing rows must already satisfy the rule or the statement fails.
        /// Any Tur other than Check or Unique is cast to VtKisitlamaForeignKey. RefTablo is written
        /// as given, so a table in another schema needs the schema inside RefTablo.
        /// </summary>
        private string KisitlamaScript(string schemaAd, string tabloAd, VtKisitlama kisitlama)
        {
            var schema = "";
            if (schemaAd.Trim() != "") schema = schemaAd + ".";
            var sql = $"ALTER TABLE {(schema + tabloAd)} ADD " +
                      $"{System.Environment.NewLine} CONSTRAINT {kisitlama.Ad} {System.Environment.NewLine}";

            if (kisitlama.Tur == VtKisitlamaTur.Check)
                sql += $"CHECK ( {((VtKisitlamaCheck)kisitlama).KisitlamaDurum} )";
            else if (kisitlama.Tur == VtKisitlamaTur.Unique)
                sql += $"UNIQUE ( {((VtKisitlamaUnique)kisitlama).TabloKolon.ColumnName} )";
            else
            {
                var fk = ((VtKisitlamaForeignKey)kisitlama);
                sql += $"FOREIGN KEY ( {fk.TabloKolon.ColumnName} ) {System.Environment.NewLine}" +
                       $" REFERENCES {fk.RefTablo} ( {fk.RefKolon} {System.Environment.NewLine})";
            }
            sql += $"ENABLE {System.Environment.NewLine} VALIDATE {System.Environment.NewLine}";
            return sql;
        }

        /// <summary>
        /// Obje oluşturma sırasında hataların loglanması
        /// </summary>
        private void ObjeOlusturmaHataLog(ref string log, string schemaAd, string objeAd, Exception ex, string nesneAd)
        {
            // Appends one entry per failure in the form [object] Hata = [item] : message. A null
            // log starts with the schema-qualified form; callers in this class start from "", so
            // their entries take the second form, which omits the schema. nesneAd names the
            // column, constraint or step that failed.
            string schemaO = "";
            if (schemaAd.Trim() != "")
                schemaO = schemaAd + ".";
            if (log == null)
                log = $"[{schemaO + objeAd}] Hata = [{nesneAd}] : {ex.Message} ,{System.Environment.NewLine}";
            else
                log = $"{log} [{objeAd}] Hata = [{nesneAd}] : {ex.Message} , {System.Environment.NewLine}";
        }

        /// <summary>
        /// True when the column exists, looked up in ALL_TAB_COLS for a given owner, otherwise in
        /// USER_TAB_COLS. Unlike VtTabloVarmi, names are neither trimmed nor upper-cased here, so
        /// they must be passed in the dictionary's stored case. A null schemaAd fails on Trim.
        /// </summary>
        public bool KolonKontrol(string schemaAd, string tabloAd, string kolonAd)
        {
            if (schemaAd.Trim() != "")
                return ExecuteScalar($"SELECT COUNT(*) AS S FROM all_tab_cols\r\n                                                    WHERE TABLE_NAME = {SqlVtIslem.SqlKolonEkle(tabloAd)} AND COLUMN_NAME = {SqlVtIslem.SqlKolonEkle(kolonAd)} AND OWNER = {SqlVtIslem.SqlKolonEkle(schemaAd)}").KentInt() != 0;

            return ExecuteScalar($"SELECT COUNT(*) AS S FROM user_tab_cols\r\n                                                    WHERE TABLE_NAME = {SqlVtIslem.SqlKolonEkle(tabloAd)} AND COLUMN_NAME = {SqlVtIslem.SqlKolonEkle(kolonAd)} ").KentInt() != 0;
        }

        /// <summary>
        /// Same lookup pattern over constraints; the parameter named pkAd takes any constraint
        /// name, including the CH, UI and FK names built in VtObjeOlustur.
        /// </summary>
        public bool CheckConstraints(string schemaAd, string tabloAd, string pkAd)
        {
            if (schemaAd.Trim() != "")
                return ExecuteScalar($"SELECT COUNT(*) AS S FROM ALL_CONSTRAINTS\r\n                                                    WHERE TABLE_NAME = {SqlVtIslem.SqlKolonEkle(tabloAd)} AND CONSTRAINT_NAME = {SqlVtIslem.SqlKolonEkle(pkAd)} AND OWNER = {SqlVtIslem.SqlKolonEkle(schemaAd)}").KentInt() != 0;

            return ExecuteScalar($"SELECT COUNT(*) AS S FROM USER_CONSTRAINTS\r\n                                                    WHERE TABLE_NAME = {SqlVtIslem.SqlKolonEkle(tabloAd)} AND CONSTRAINT_NAME = {SqlVtIslem.SqlKolonEkle(pkAd)} ").KentInt() != 0;
        }
        /// <summary>
        /// Same lookup pattern over indexes: by owner when a schema is given, otherwise among the
        /// user's own indexes, with names compared exactly as passed.
        /// </summary>
        public bool IndexKontrolu(string schemaAd, string tabloAd, string iAd)
        {
            if (schemaAd.Trim() != "")

                return ExecuteScalar($"SELECT COUNT(*) AS S FROM all_indexes\r\n                                                    WHERE TABLE_NAME = {SqlVtIslem.SqlKolonEkle(tabloAd)} AND INDEX_NAME = {SqlVtIslem.SqlKolonEkle(iAd)} AND OWNER = {SqlVtIslem.SqlKolonEkle(schemaAd)}").KentInt() != 0;

            return ExecuteScalar($"SELECT COUNT(*) AS S FROM user_indexes\r\n                                                    WHERE TABLE_NAME = {SqlVtIslem.SqlKolonEkle(tabloAd)} AND INDEX_NAME = {SqlVtIslem.SqlKolonEkle(iAd)} ").KentInt() != 0;
        }

        #endregion
    }
}
