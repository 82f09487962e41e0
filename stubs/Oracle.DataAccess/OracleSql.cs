// Part of the Oracle.DataAccess stand-in (see OracleConnection.cs): turns the Oracle SQL that the
// project sends into what MariaDB in sql_mode=ORACLE runs. Only what MariaDB can't take is
// changed; string literals and comments are kept aside and only get MariaDB's escaping.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;
using Oracle.DataAccess.Client;

namespace Oracle.DataAccess
{
    internal static partial class OracleSql
    {
        internal sealed class Komut
        {
            public string Sql;
            public List<MySqlParameter> Parametreler = new List<MySqlParameter>();
        }

        internal sealed class Ceviri
        {
            public List<Komut> Once = new List<Komut>();
            public Komut Ana;
            public List<Komut> Sonra = new List<Komut>();
            public Komut CikisOku;
            // The main command returns a row whose values go to Cikislar (RETURNING ... INTO).
            public bool Donus;
            public List<OracleParameter> Cikislar = new List<OracleParameter>();
        }

        const RegexOptions Ro = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;
        const RegexOptions Rs = Ro | RegexOptions.Singleline;

        // The database that holds the dictionary views and functions below.
        const string Sozluk = "ORA_SOZLUK";

        // Oracle objects that MariaDB lacks and that the stand-in supplies in ORA_SOZLUK.
        static readonly HashSet<string> SozlukNesneleri = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "USER_TABLES", "ALL_TABLES", "USER_OBJECTS", "ALL_OBJECTS", "USER_TAB_COLS", "ALL_TAB_COLS",
            "USER_TAB_COLUMNS", "ALL_TAB_COLUMNS", "USER_CONSTRAINTS", "ALL_CONSTRAINTS", "USER_CONS_COLUMNS",
            "USER_INDEXES", "ALL_INDEXES", "USER_TRIGGERS", "ALL_USERS",
        };

        // A balanced pair of brackets.
        const string Parantez = @"\((?>[^()]+|\((?<d>)|\)(?<-d>))*(?(d)(?!))\)";
        const string Ad = @"[A-Za-z_][\w$#]*";
        const string NitelikliAd = Ad + @"(?:\s*\.\s*" + Ad + ")?";

        static OracleSql()
        {
            // The rewrites use more patterns than the default cache of 15 keeps.
            Regex.CacheSize = Math.Max(Regex.CacheSize, 200);
        }

        internal static Ceviri Cevir(string sql, OracleParameterCollection parametreler, bool bindByName, MySqlConnection baglanti = null)
        {
            var ceviri = new Ceviri();
            var maske = new Maske(sql);
            string m = maske.Metin;
            bool blok = Regex.IsMatch(m, @"^(\s|\u0001\d+\u0002)*(DECLARE|BEGIN)\b(?!\s*(;|$|WORK\b|TRANSACTION\b))", Ro);

            // Oracle folds an unquoted name to upper case, where a dotless ı becomes I; MariaDB
            // compares names without case but keeps ı apart from I. Literals are masked here.
            m = m.Replace('ı', 'I');
            m = SozlukAdlari(m);
            TarihKolonlariniGuncelle(m, baglanti);
            var diziler = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            m = PlSql(m, maske, diziler);
            m = TarihAritmetigi(m, diziler, TarihKolonu(baglanti));
            m = Diziler(m, maske, diziler);
            m = Islevler(m, maske);
            // A number written against a following AND/OR ("5AND"), which Oracle splits and MariaDB does not.
            m = Regex.Replace(m, @"(?<![\w$#.])(\d+(\.\d+)?)(?=(AND|OR)\b)", "$1 ", Ro);
            m = Regex.Replace(m, @"\bNVARCHAR2\b", "NVARCHAR", Ro);
            // ALTER SESSION SET NLS_x = 'v' is kept as the session variable @NLS_x.
            m = Regex.Replace(m, @"^\s*ALTER\s+SESSION\s+SET\s+(NLS_\w+)\s*=", "SET @$1 =", Ro);
            // A number glued to the keyword after it ("TUR=2ORDER BY"): Oracle ends the number there,
            // MariaDB reads one name.
            m = Regex.Replace(m, @"(?<![\w$#.])(\d+)(ORDER|GROUP|AND|OR|UNION|MINUS|HAVING|FROM|WHERE)\b", "$1 $2", Ro);
            // A table's VARCHAR2 of 2000 or more becomes CLOB: MariaDB counts a row's VARCHARs against
            // 65535 bytes, which a wide table such as EBYSEVRAK passes. MariaDB takes no BYTE/CHAR
            // length unit: VARCHAR2(250 BYTE) becomes VARCHAR2(250).
            if (Regex.IsMatch(m, @"^\s*(CREATE|ALTER)\s+TABLE\b", Ro))
                m = Regex.Replace(m, @"\bVARCHAR2\s*\(\s*(\d+)\s*(BYTE|CHAR)?\s*\)", x => int.Parse(x.Groups[1].Value) >= 2000 ? "CLOB"
                    : x.Groups[2].Success ? "VARCHAR2(" + x.Groups[1].Value + ")" : x.Value, Ro);
            // SQL is a reserved word in MariaDB, and a column name here.
            m = Regex.Replace(m, @"(?<![\w$#])SQL(?![\w$#]|\s*%)", "\"SQL\"", Ro);
            m = Regex.Replace(m, @"\bCREATE\s+(OR\s+REPLACE\s+)?(NO)?FORCE\s+VIEW\b", "CREATE $1VIEW", Ro);
            // A global temporary table becomes a plain one, whose rows all sessions see: the code that
            // makes one (SA_BVKBORCEX) deletes its own rows once it has read them.
            m = Regex.Replace(m, @"^\s*CREATE\s+GLOBAL\s+TEMPORARY\s+TABLE\s+(" + NitelikliAd + @")\s+ON\s+COMMIT\s+(PRESERVE|DELETE)\s+ROWS\b", "CREATE TABLE $1", Ro);
            m = OzyineliWith(m);
            m = KayitTurleri(m);
            m = AyniAdliInto(m);
            m = Regex.Replace(m,
                @"\bRAWTOHEX\s*\(\s*UTL_RAW\s*\.\s*CAST_TO_RAW\s*\(\s*DBMS_OBFUSCATION_TOOLKIT\s*\.\s*MD5\s*\(\s*INPUT_STRING\s*=>\s*([^()]+?)\s*\)\s*\)\s*\)",
                "UPPER(MD5($1))", Ro);

            if (Regex.IsMatch(m, @"^\s*CREATE\s+(OR\s+REPLACE\s+)?TRIGGER\b", Ro))
                return Tetikleyici(m, maske, ceviri);
            if (Regex.IsMatch(m, @"^\s*DROP\s+TRIGGER\b", Ro))
            {
                var ad = Regex.Match(m, @"^\s*DROP\s+TRIGGER\s+(" + NitelikliAd + ")", Ro).Groups[1].Value;
                foreach (var ek in new[] { "$I", "$U", "$D" })
                    ceviri.Once.Add(new Komut { Sql = $"DROP TRIGGER IF EXISTS {ad}{ek}" });
            }
            else if (Regex.IsMatch(m, @"^\s*(ALTER\s+TABLE|CREATE\s+(UNIQUE\s+)?INDEX|CREATE\s+SEQUENCE)\b", Ro))
            {
                m = Ddl(m, ceviri);
            }
            else
            {
                m = DeleteTakma(m);
                m = ArtiBirlesim(m);
                m = TamBirlesim(m);
                var tumu = InsertAll(m, blok);
                if (tumu != m)
                {
                    m = tumu;
                    blok = true;
                }
            }

            var baglar = Baglar(m, parametreler, bindByName);
            // INSERT ... RETURNING a INTO :x: MariaDB returns a as a row.
            var donus = blok ? Match.Empty : Regex.Match(m, @"\bRETURNING\s+.+?\s(INTO\s+[^;]*?)\s*;?\s*$", Rs);
            if (donus.Success)
            {
                int bas = donus.Groups[1].Index;
                ceviri.Cikislar.AddRange(baglar.Where(b => b.Key.Index >= bas).Select(b => b.Value));
                baglar = baglar.Where(b => b.Key.Index < bas).ToList();
                m = m.Substring(0, bas);
                ceviri.Donus = true;
            }
            if (blok)
                m = Blok(m, baglar, ceviri);
            else if (baglar.Count > 0)
            {
                var komut = new Komut();
                var eklenen = new Dictionary<OracleParameter, string>();
                m = BaglariDegistir(m, baglar, p =>
                {
                    if (!eklenen.TryGetValue(p, out var ad))
                    {
                        ad = "@orap_" + eklenen.Count;
                        eklenen[p] = ad;
                        komut.Parametreler.Add(new MySqlParameter(ad, p.GirisDegeri()));
                    }
                    return ad;
                });
                komut.Sql = maske.Geri(m);
                ceviri.Ana = komut;
                return ceviri;
            }
            ceviri.Ana = new Komut { Sql = maske.Geri(m) };
            return ceviri;
        }

        #region Binds

        // A ":NAME" placeholder, not ":=" and not part of a word.
        static readonly Regex BagRegex = new Regex(@"(?<![\w$#:@])(?::)(?!=)(\d+|[^\W\d][\w$#]*)", Ro);

        // Matches each placeholder to its parameter: by name with BindByName, else by position.
        static List<KeyValuePair<Match, OracleParameter>> Baglar(string m, OracleParameterCollection ps, bool bindByName)
        {
            var sonuc = new List<KeyValuePair<Match, OracleParameter>>();
            if (ps.Count == 0)
                return sonuc;
            var eslesmeler = BagRegex.Matches(m).Cast<Match>().ToList();
            var adlar = eslesmeler.Select(x => x.Groups[1].Value.ToUpperInvariant()).Distinct().ToList();
            // Without BindByName, a name repeated in the SQL binds to one parameter per distinct
            // name, taken in order of first appearance. Only when the collection holds exactly one
            // parameter per occurrence is each occurrence bound in turn. ODP.NET binds a plain SQL
            // statement strictly by position, one parameter per occurrence. So "A = :X OR B = :X"
            // with a single parameter runs here but not there.
            bool herBiri = !bindByName && ps.Count == eslesmeler.Count && adlar.Count != eslesmeler.Count;
            for (int i = 0; i < eslesmeler.Count; i++)
            {
                string ad = eslesmeler[i].Groups[1].Value.ToUpperInvariant();
                OracleParameter p;
                if (bindByName)
                {
                    int j = ps.IndexOf(ad);
                    p = j >= 0 ? ps[j] : null;
                }
                else
                {
                    int j = herBiri ? i : adlar.IndexOf(ad);
                    p = j < ps.Count ? ps[j] : null;
                }
                if (p == null)
                    throw new OracleException(1008, "ORA-01008: not all variables bound (" + ad + ")");
                sonuc.Add(new KeyValuePair<Match, OracleParameter>(eslesmeler[i], p));
            }
            return sonuc;
        }

        static string BaglariDegistir(string m, List<KeyValuePair<Match, OracleParameter>> baglar, Func<OracleParameter, string> yeni)
        {
            var sb = new StringBuilder();
            int son = 0;
            foreach (var b in baglar)
            {
                sb.Append(m, son, b.Key.Index - son).Append(yeni(b.Value));
                son = b.Key.Index + b.Key.Length;
            }
            return sb.Append(m, son, m.Length - son).ToString();
        }

        #endregion

        #region PL/SQL blocks

        // A block's binds become session variables: set before it, read back after it.
        static string Blok(string m, List<KeyValuePair<Match, OracleParameter>> baglar, Ceviri ceviri)
        {
            var degiskenler = new Dictionary<OracleParameter, string>();
            m = BaglariDegistir(m, baglar, p =>
            {
                if (!degiskenler.TryGetValue(p, out var ad))
                {
                    ad = "@orab_" + degiskenler.Count;
                    degiskenler[p] = ad;
                }
                return ad;
            });
            // ":X := value;" is an assignment statement, which MariaDB writes "SET @x = value;".
            m = Regex.Replace(m, @"(@orab_\d+)\s*:=", "SET $1 =", Ro);

            if (degiskenler.Count > 0)
            {
                var once = new Komut();
                var atamalar = new List<string>();
                foreach (var d in degiskenler)
                {
                    var p = d.Key;
                    if (p.Direction == ParameterDirection.Output || p.Direction == ParameterDirection.ReturnValue)
                        atamalar.Add(d.Value + " = NULL");
                    else
                    {
                        string pAd = "@orap_" + once.Parametreler.Count;
                        once.Parametreler.Add(new MySqlParameter(pAd, p.GirisDegeri()));
                        atamalar.Add(d.Value + " = " + pAd);
                    }
                }
                once.Sql = "SET " + string.Join(", ", atamalar);
                ceviri.Once.Add(once);
                var cikis = degiskenler.Where(d => d.Key.Direction != ParameterDirection.Input).ToList();
                if (cikis.Count > 0)
                {
                    ceviri.CikisOku = new Komut { Sql = "SELECT " + string.Join(", ", cikis.Select(c => c.Value)) };
                    ceviri.Cikislar.AddRange(cikis.Select(c => c.Key));
                }
            }

            // LOCK TABLE t IN ... MODE [WAIT n | NOWAIT]: a named lock, released after the block.
            m = Regex.Replace(m, @"\bLOCK\s+TABLE\s+(" + NitelikliAd + @")\s+IN\s+[\w\s]+?\s+MODE(\s+NOWAIT|\s+WAIT\s+(\d+))?\s*;", k =>
            {
                // GET_LOCK is advisory: it blocks only other sessions that ask for the same
                // ora_lock name, not their reads or writes on the table, as an Oracle table lock
                // would. With neither NOWAIT nor WAIT, the wait is capped at 31536000 seconds,
                // where Oracle waits without a limit.
                string ad = Regex.Replace(k.Groups[1].Value, @"\s", "").ToUpperInvariant();
                string sure = k.Groups[2].Value.Trim().Equals("NOWAIT", StringComparison.OrdinalIgnoreCase) ? "0"
                    : k.Groups[3].Success ? k.Groups[3].Value : "31536000";
                ceviri.Sonra.Add(new Komut { Sql = $"DO RELEASE_LOCK('ora_lock.{ad}')" });
                return $"IF GET_LOCK('ora_lock.{ad}', {sure}) = 0 THEN SIGNAL SQLSTATE 'HY000' SET MYSQL_ERRNO = 1205, " +
                       "MESSAGE_TEXT = 'resource busy and acquire with WAIT timeout expired'; END IF;";
            }, Ro);

            // RETURN leaves an anonymous block: MariaDB takes it only in functions, so the body
            // goes into a labelled block that RETURN leaves.
            if (Regex.IsMatch(m, @"\bRETURN\s*;", Ro))
            {
                var bas = Regex.Match(m, @"\bBEGIN\b", Ro);
                var son = Regex.Match(m, @"\bEND\s*;?\s*$", Ro | RegexOptions.RightToLeft);
                if (bas.Success && son.Success && son.Index > bas.Index)
                {
                    m = m.Substring(0, bas.Index + bas.Length) + " <<ora_blok>> BEGIN " +
                        m.Substring(bas.Index + bas.Length, son.Index - bas.Index - bas.Length) +
                        " END ora_blok; " + m.Substring(son.Index);
                    m = Regex.Replace(m, @"\bRETURN\s*;", "LEAVE ora_blok;", Ro);
                }
            }
            return m;
        }

        #endregion

        #region Statements MariaDB writes otherwise

        // USER_TABLES and the like come from ORA_SOZLUK.
        static string SozlukAdlari(string m)
        {
            return Regex.Replace(m, @"(?<![\w$#.@:""])([A-Za-z_][\w$#]*)(?![\w$#]|\s*[.(])", k =>
                SozlukNesneleri.Contains(k.Value) ? Sozluk + "." + k.Value.ToUpperInvariant() : k.Value, Ro);
        }

        // The Oracle functions that MariaDB lacks, or takes with other arguments: TO_DATE, TRUNC
        // and TO_NUMBER on a date or text (with or without a digits-only format), MONTHS_BETWEEN, TO_CHAR of a number, REGEXP_SUBSTR from a position.
        static string Islevler(string m, Maske maske)
        {
            return Cagrilar(m, (ad, args) =>
            {
                switch (ad.ToUpperInvariant())
                {
                    case "TO_DATE":
                        return $"{Sozluk}.TO_DATE({args[0]}, {(args.Count > 1 ? args[1] : "NULL")})";
                    case "TRUNC":
                        // A second argument that is not a masked string literal, such as a bind or
                        // a column, makes this a numeric TRUNCATE even when the first argument is
                        // a date. Oracle would truncate that date to the unit the format names.
                        if (args.Count == 2 && maske.Yazi(args[1]) == null)
                            return $"TRUNCATE({args[0]}, {args[1]})";
                        // A month or day count is a number, not a date.
                        if (args.Count == 1 && (args[0].IndexOf("MONTHS_BETWEEN", StringComparison.OrdinalIgnoreCase) >= 0 || args[0].StartsWith(Sozluk + ".GUN_FARKI(")))
                            return $"TRUNCATE({args[0]}, 0)";
                        return args.Count == 1 ? $"{Sozluk}.TRUNC({args[0]})" : null;
                    case "MONTHS_BETWEEN":
                        return args.Count == 2 ? $"{Sozluk}.MONTHS_BETWEEN({args[0]}, {args[1]})" : null;
                    case "TO_NUMBER":
                        // A format of digits only, such as 9999, changes nothing in the value.
                        if (args.Count == 2 && Regex.IsMatch(maske.Yazi(args[1]) ?? args[1], @"^\s*'?[09]+'?\s*$"))
                            return $"{Sozluk}.TO_NUMBER({args[0]})";
                        return args.Count == 1 ? $"{Sozluk}.TO_NUMBER({args[0]})" : null;
                    case "TO_CHAR":
                        // A single-argument TO_CHAR becomes CONCAT. A date then comes out in
                        // MariaDB's own text form ('YYYY-MM-DD HH:MM:SS'), not in the session's
                        // NLS_DATE_FORMAT as Oracle renders it.
                        if (args.Count == 1)
                            return $"CONCAT({args[0]})";
                        string bicim = maske.Yazi(args[1]);
                        return bicim != null && Regex.IsMatch(bicim, @"^\s*'(?=[^']*[09])[09GD.,$\s]+'\s*$", Ro)
                            ? $"{Sozluk}.TO_CHAR_SAYI({args[0]}, {args[1]})" : null;
                    case "NLS_UPPER":
                        return Turkce(args, maske) ? $"UPPER(REPLACE(REPLACE({args[0]}, 'i', 'İ'), 'ı', 'I'))" : $"UPPER({args[0]})";
                    case "NLS_LOWER":
                        return Turkce(args, maske) ? $"LOWER(REPLACE(REPLACE({args[0]}, 'I', 'ı'), 'İ', 'i'))" : $"LOWER({args[0]})";
                    case "NLS_INITCAP":
                        return $"{Sozluk}.INITCAP({args[0]}, {(Turkce(args, maske) ? 1 : 0)})";
                    case "REGEXP_REPLACE":
                        // MariaDB stops at a pattern's first empty match; "x*" replaced by nothing
                        // is "x+" replaced by nothing.
                        string desen = maske.Yazi(args[1]);
                        string yerine = args.Count > 2 ? maske.Yazi(args[2]) : "''";
                        if (args.Count > 3 || desen == null || yerine != "''")
                            return null;
                        var yildiz = Regex.Match(desen, @"^'(\\.|\[[^\]]*\]|[^\\\[\]()|])\*'$");
                        return yildiz.Success || args.Count == 2
                            ? $"REGEXP_REPLACE({args[0]}, {(yildiz.Success ? maske.Ekle("'" + yildiz.Groups[1].Value + "+'") : args[1])}, '')" : null;
                    case "REGEXP_SUBSTR":
                        return args.Count == 3 || args.Count == 4
                            ? $"{Sozluk}.REGEXP_SUBSTR({args[0]}, {args[1]}, {args[2]}, {(args.Count > 3 ? args[3] : "1")})" : null;
                }
                return null;
            });
        }

        // NLS_SORT = XTURKISH and the like: Turkish dotted and dotless i.
        static bool Turkce(List<string> args, Maske maske)
        {
            return args.Count > 1 && (maske.Yazi(args[1]) ?? "").IndexOf("TURKISH", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        // Calls "NAME(args)" of the names above; the callback gives the replacement or null.
        static string Cagrilar(string m, Func<string, List<string>, string> degistir)
        {
            return Cagrilar(m, "TO_DATE|TRUNC|MONTHS_BETWEEN|TO_NUMBER|TO_CHAR|REGEXP_SUBSTR|REGEXP_REPLACE|NLS_UPPER|NLS_LOWER|NLS_INITCAP", degistir);
        }

        static string Cagrilar(string m, string adlar, Func<string, List<string>, string> degistir)
        {
            var sb = new StringBuilder();
            int son = 0;
            foreach (Match k in Regex.Matches(m, @"(?<![\w$#.@:""])(" + adlar + @")\s*\(", Ro))
            {
                if (k.Index < son)
                    continue;
                int bas = k.Index + k.Length, derinlik = 1, i = bas;
                var args = new List<string>();
                for (; i < m.Length && derinlik > 0; i++)
                {
                    char c = m[i];
                    if (c == '(') derinlik++;
                    else if (c == ')') derinlik--;
                    if ((c == ',' && derinlik == 1) || derinlik == 0)
                    {
                        args.Add(m.Substring(bas, i - bas));
                        bas = i + 1;
                    }
                }
                if (derinlik != 0)
                    break;
                string yeni = degistir(k.Groups[1].Value, args.Select(x => Cagrilar(x, adlar, degistir).Trim()).ToList());
                if (yeni == null)
                    continue;
                sb.Append(m, son, k.Index - son).Append(yeni);
                son = i;
            }
            return sb.Append(m, son, m.Length - son).ToString();
        }

        // Oracle's WITH may refer to itself; MariaDB needs WITH RECURSIVE for that.
        static string OzyineliWith(string m)
        {
            return Regex.Replace(m, @"\bWITH\s+(?!RECURSIVE\b)(" + Ad + @")\s*(\([^()]*\))?\s*AS\s*\(", k =>
            {
                string ad = k.Groups[1].Value;
                string sonrasi = m.Substring(k.Index + k.Length);
                return Regex.IsMatch(sonrasi, @"(?<![\w$#.])" + Regex.Escape(ad) + @"(?![\w$#])", Ro)
                    ? "WITH RECURSIVE " + k.Value.Substring(4).TrimStart() : k.Value;
            }, Ro);
        }

        // TYPE t IS RECORD (...); v t;  becomes  v ROW(...);
        static string KayitTurleri(string m)
        {
            foreach (Match k in Regex.Matches(m, @"\bTYPE\s+(" + Ad + @")\s+IS\s+RECORD\s*(" + Parantez + @")\s*;", Ro))
            {
                m = m.Replace(k.Value, "");
                m = Regex.Replace(m, @"(?<![\w$#.])(" + Ad + @")\s+" + Regex.Escape(k.Groups[1].Value) + @"\s*;",
                    "$1 ROW" + k.Groups[2].Value + ";", Ro);
            }
            return m;
        }

        // In PL/SQL a name in a SELECT is a column before it is a variable; MariaDB takes the
        // variable. "SELECT A INTO A FROM T" from one table gets its column named "T.A".
        static string AyniAdliInto(string m)
        {
            return Regex.Replace(m, @"\bSELECT\s+(?<liste>(?:(?!\bINTO\b|;).)+?)\s+INTO\s+(?<hedef>" + Ad + @"(?:\s*,\s*" + Ad + @")*)\s+FROM\s+(?<tablo>" +
                NitelikliAd + @")(?:\s+(?!WHERE\b|GROUP\b|ORDER\b|UNION\b|HAVING\b|JOIN\b|INNER\b|LEFT\b|RIGHT\b|FULL\b|CROSS\b)(?<takma>" + Ad + @"))?(?<kalan>\s*(WHERE\b[^;]*)?);", k =>
            {
                string liste = k.Groups["liste"].Value, kalan = k.Groups["kalan"].Value;
                string nitelik = k.Groups["takma"].Success ? k.Groups["takma"].Value : Regex.Replace(k.Groups["tablo"].Value, @"\s", "");
                bool degisti = false;
                foreach (var h in k.Groups["hedef"].Value.Split(',').Select(x => x.Trim()))
                {
                    string ad = @"(?<![\w$#.@:])" + Regex.Escape(h) + @"(?![\w$#(])";
                    if (!Regex.IsMatch(liste, ad, Ro))
                        continue;
                    liste = Regex.Replace(liste, ad, nitelik + "." + h, Ro);
                    kalan = Regex.Replace(kalan, ad, nitelik + "." + h, Ro);
                    degisti = true;
                }
                if (!degisti)
                    return k.Value;
                return "SELECT " + liste + " INTO " + k.Groups["hedef"].Value + " FROM " + k.Groups["tablo"].Value +
                       (k.Groups["takma"].Success ? " " + k.Groups["takma"].Value : "") + kalan + ";";
            }, Rs);
        }

        #region (+) outer joins and CONNECT BY

        const char Arti = '\u0003';

        // "a.x = b.y(+)" in a WHERE becomes "LEFT JOIN b ON a.x = b.y", for each query of the
        // statement; a query whose WHERE has a top-level OR, or whose FROM already joins, stays.
        // A CONNECT BY query becomes a recursive WITH (see ConnectBy).
        static string ArtiBirlesim(string m)
        {
            if (!Regex.IsMatch(m, @"\(\s*\+\s*\)|\bCONNECT\s+BY\b", Ro))
                return m;
            m = Regex.Replace(m, @"\(\s*\+\s*\)", Arti.ToString());
            return Sorgular(m).Replace(Arti.ToString(), "(+)");
        }

        static string Sorgular(string m)
        {
            // Inner queries first.
            var sb = new StringBuilder();
            int son = 0;
            foreach (var (bas, bit) in UstParantezler(m))
            {
                string ic = m.Substring(bas + 1, bit - bas - 1);
                if (ic.IndexOf(Arti) < 0 && !Regex.IsMatch(ic, @"\bCONNECT\s+BY\b", Ro))
                    continue;
                sb.Append(m, son, bas + 1 - son).Append(Sorgular(ic));
                son = bit;
            }
            m = sb.Append(m, son, m.Length - son).ToString();
            // Then each statement, and each query joined by UNION/MINUS/INTERSECT, at this level.
            var parcalar = UstDuzeyBol(m, @";|\b(UNION(\s+ALL)?|MINUS|INTERSECT)\b");
            return string.Concat(parcalar.Select(p =>
            {
                string q = UstDuzeyAra(p.metin, @"\bCONNECT\s+BY\b", 0) != null ? ConnectBy(p.metin) : p.metin;
                return p.ayrac + (q.IndexOf(Arti) >= 0 ? Sorgu(q) : q);
            }));
        }

        static string Sorgu(string q)
        {
            var from = UstDuzeyAra(q, @"\bFROM\b", 0);
            if (from == null) return q;
            var where = UstDuzeyAra(q, @"\bWHERE\b", from.Index);
            if (where == null) return q;
            var sonraki = UstDuzeyAra(q, @"\b(GROUP\s+BY|ORDER\s+BY|HAVING|START\s+WITH|CONNECT\s+BY)\b", where.Index);
            int whereSon = sonraki?.Index ?? q.Length;
            string fromMetin = q.Substring(from.Index + from.Length, where.Index - from.Index - from.Length);
            string whereMetin = q.Substring(where.Index + where.Length, whereSon - where.Index - where.Length);
            if (UstDuzeyAra(whereMetin, @"\bOR\b", 0) != null || UstDuzeyAra(fromMetin, @"\bJOIN\b", 0) != null)
                return q;

            var ogeler = UstDuzeyBol(fromMetin, ",").Select(p => p.metin.Trim()).ToList();
            var takmalar = ogeler.Select(o => Regex.Match(o, @"(" + Ad + @")\s*$").Groups[1].Value.ToUpperInvariant()).ToList();
            var kosullar = new List<string>();
            foreach (var p in UstDuzeyBol(whereMetin, @"\bAND\b"))
            {
                // BETWEEN's AND belongs to it.
                if (kosullar.Count > 0 && Regex.Matches(kosullar[kosullar.Count - 1], @"\bBETWEEN\b", Ro).Count >
                    Regex.Matches(kosullar[kosullar.Count - 1], @"\bAND\b", Ro).Count)
                    kosullar[kosullar.Count - 1] += p.ayrac + p.metin;
                else
                    kosullar.Add(p.metin);
            }
            var secimli = new Dictionary<string, List<string>>();
            var kalan = new List<string>();
            foreach (var k in kosullar)
            {
                if (k.IndexOf(Arti) < 0) { kalan.Add(k.Trim()); continue; }
                var adlar = Regex.Matches(k, @"(" + Ad + @")\s*\.\s*" + Ad + @"\s*" + Arti).Cast<Match>()
                    .Select(x => x.Groups[1].Value.ToUpperInvariant()).Distinct().ToList();
                if (adlar.Count != 1 || !takmalar.Contains(adlar[0]))
                    return q;
                if (!secimli.TryGetValue(adlar[0], out var liste))
                    secimli[adlar[0]] = liste = new List<string>();
                liste.Add(k.Replace(Arti.ToString(), "").Trim());
            }
            // A joined table comes after the tables its conditions name.
            var sira = new List<string>();
            var bekleyen = secimli.Keys.ToList();
            while (bekleyen.Count > 0)
            {
                var hazir = bekleyen.FirstOrDefault(t => secimli[t].All(k =>
                    Regex.Matches(k, @"(" + Ad + @")\s*\.").Cast<Match>().Select(x => x.Groups[1].Value.ToUpperInvariant())
                        .All(a => a == t || !bekleyen.Contains(a))));
                if (hazir == null) return q;
                sira.Add(hazir);
                bekleyen.Remove(hazir);
            }
            var sabit = ogeler.Where((o, i) => !secimli.ContainsKey(takmalar[i])).ToList();
            if (sabit.Count == 0) return q;
            string yeniFrom = sabit.Count == 1 ? sabit[0] : "(" + string.Join(", ", sabit) + ")";
            foreach (var t in sira)
                yeniFrom += "\n LEFT JOIN " + ogeler[takmalar.IndexOf(t)] + " ON " + string.Join(" AND ", secimli[t]);
            return q.Substring(0, from.Index + from.Length) + " " + yeniFrom + "\n WHERE " +
                   (kalan.Count > 0 ? string.Join(" AND ", kalan) : "1 = 1") + " " + q.Substring(whereSon);
        }

        // "FROM X FULL [OUTER] JOIN Y ON c", which MariaDB lacks: the rows of X LEFT JOIN Y, then
        // those of X RIGHT JOIN Y for which no row of X meets c; the rest of the query (WHERE,
        // GROUP BY, ORDER BY) goes with each: "(... LEFT JOIN ...) UNION ALL (... RIGHT JOIN ...
        // WHERE NOT EXISTS (SELECT 1 FROM X WHERE c) [AND (w)] ...)". Inner queries first.
        static string TamBirlesim(string m)
        {
            const string full = @"\bFULL\s+(OUTER\s+)?JOIN\b";
            if (!Regex.IsMatch(m, full, Ro))
                return m;
            var sb = new StringBuilder();
            int son = 0;
            foreach (var (bas, bit) in UstParantezler(m))
            {
                sb.Append(m, son, bas + 1 - son).Append(TamBirlesim(m.Substring(bas + 1, bit - bas - 1)));
                son = bit;
            }
            m = sb.Append(m, son, m.Length - son).ToString();
            return string.Concat(UstDuzeyBol(m, @";|\b(UNION(\s+ALL)?|MINUS|INTERSECT)\b").Select(p =>
            {
                string q = p.metin;
                var j = UstDuzeyAra(q, full, 0);
                var from = UstDuzeyAra(q, @"\bFROM\b", 0);
                var on = j == null ? null : UstDuzeyAra(q, @"\bON\b", j.Index);
                if (on == null || from == null || from.Index > j.Index)
                    return p.ayrac + q;
                var onSon = UstDuzeyAra(q, @"\b(WHERE|GROUP\s+BY|ORDER\s+BY|HAVING|LEFT|RIGHT|INNER|CROSS|JOIN)\b", on.Index + on.Length);
                string x = q.Substring(from.Index + from.Length, j.Index - from.Index - from.Length);
                string c = q.Substring(on.Index + on.Length, (onSon?.Index ?? q.Length) - on.Index - on.Length);
                string yok = " NOT EXISTS (SELECT 1 FROM " + x + " WHERE " + c + ") ";
                string sag = q.Substring(0, j.Index) + "RIGHT JOIN" + q.Substring(j.Index + j.Length);
                var where = UstDuzeyAra(sag, @"\bWHERE\b", j.Index);
                if (where != null)
                {
                    var whereSon = UstDuzeyAra(sag, @"\b(GROUP\s+BY|ORDER\s+BY|HAVING)\b", where.Index);
                    int ws = whereSon?.Index ?? sag.Length;
                    sag = sag.Substring(0, where.Index + where.Length) + yok + "AND (" + sag.Substring(where.Index + where.Length, ws - where.Index - where.Length) + ") " + sag.Substring(ws);
                }
                else
                {
                    int ws = UstDuzeyAra(sag, @"\b(GROUP\s+BY|ORDER\s+BY|HAVING)\b", j.Index)?.Index ?? sag.Length;
                    sag = sag.Substring(0, ws) + " WHERE" + yok + sag.Substring(ws);
                }
                return p.ayrac + "(" + q.Substring(0, j.Index) + "LEFT JOIN" + q.Substring(j.Index + j.Length) + ") UNION ALL (" + sag + ")";
            }));
        }

        // SELECT ... FROM t [WHERE w] START WITH s CONNECT BY [NOCYCLE] PRIOR x = y
        // [ORDER [SIBLINGS] BY o] on one table: a recursive WITH walks the tree from s and
        // carries LEVEL, CONNECT_BY_ROOT and SYS_CONNECT_BY_PATH; w filters afterwards, as in
        // Oracle; rows come in tree order, siblings by o.
        static string ConnectBy(string q)
        {
            var sel = UstDuzeyAra(q, @"\bSELECT\b", 0);
            var from = sel == null ? null : UstDuzeyAra(q, @"\bFROM\b", sel.Index);
            if (from == null) return q;
            var bolumler = new[] { @"\bWHERE\b", @"\bSTART\s+WITH\b", @"\bCONNECT\s+BY\b", @"\bGROUP\s+BY\b", @"\bORDER\s+(SIBLINGS\s+)?BY\b" }
                .Select(d => UstDuzeyAra(q, d, from.Index)).ToList();
            string Bolum(int i)
            {
                var k = bolumler[i];
                if (k == null) return null;
                int son = bolumler.Where(b => b != null && b.Index > k.Index).Select(b => b.Index).DefaultIfEmpty(q.Length).Min();
                return q.Substring(k.Index + k.Length, son - k.Index - k.Length).Trim();
            }
            int fromSon = bolumler.Where(b => b != null).Select(b => b.Index).DefaultIfEmpty(q.Length).Min();
            var tablo = Regex.Match(q.Substring(from.Index + from.Length, fromSon - from.Index - from.Length),
                @"^\s*(" + NitelikliAd + @")(?:\s+(" + Ad + @"))?\s*$", Ro);
            string baslangic = Bolum(1), baglanti = Bolum(2);
            var kosul = baglanti == null ? Match.Empty : Regex.Match(baglanti,
                @"^(NOCYCLE\s+)?(?:PRIOR\s+(?:" + Ad + @"\s*\.\s*)?(?<x>" + Ad + @")\s*=\s*(?:" + Ad + @"\s*\.\s*)?(?<y>" + Ad + @")|(?:" + Ad +
                @"\s*\.\s*)?(?<y>" + Ad + @")\s*=\s*PRIOR\s+(?:" + Ad + @"\s*\.\s*)?(?<x>" + Ad + @"))$", Ro);
            if (!tablo.Success || baslangic == null || !kosul.Success)
                return q;
            string t = tablo.Groups[1].Value;
            string a = tablo.Groups[2].Success ? tablo.Groups[2].Value : Regex.Match(t, Ad + "$").Value;
            string x = kosul.Groups["x"].Value, y = kosul.Groups["y"].Value;

            var kokler = new List<string>();
            var yollar = new List<(string ifade, string ayrac)>();
            string Agac(string metin)
            {
                metin = Cagrilar(metin, "SYS_CONNECT_BY_PATH", (ad, args) =>
                {
                    yollar.Add((args[0], args[1]));
                    return "ora_agac.ora_yol_" + (yollar.Count - 1);
                });
                metin = Regex.Replace(metin, @"\bCONNECT_BY_ROOT\s+((?:" + Ad + @"\s*\.\s*)?" + Ad + ")", k =>
                {
                    kokler.Add(k.Groups[1].Value);
                    return "ora_agac.ora_kok_" + (kokler.Count - 1);
                }, Ro);
                metin = Regex.Replace(metin, @"(?<![\w$#.])CONNECT_BY_ISLEAF(?![\w$#])",
                    $"CASE WHEN EXISTS (SELECT 1 FROM {t} ora_l WHERE ora_l.{y} = {a}.{x}) THEN 0 ELSE 1 END", Ro);
                return Regex.Replace(metin, @"(?<![\w$#.])LEVEL(?![\w$#])", "ora_agac.ora_seviye", Ro);
            }
            // A select item that is only LEVEL or CONNECT_BY_ISLEAF keeps that name.
            string liste = string.Join(",", UstDuzeyBol(q.Substring(sel.Index + sel.Length, from.Index - sel.Index - sel.Length), ",").Select(p =>
                Regex.IsMatch(p.metin, @"^\s*(LEVEL|CONNECT_BY_ISLEAF)\s*$", Ro) ? Agac(p.metin) + " AS \"" + p.metin.Trim().ToUpperInvariant() + "\"" : Agac(p.metin)));
            string where = Bolum(0) == null ? "" : " WHERE " + Agac(Bolum(0));
            string grup = Bolum(3) == null ? "" : " GROUP BY " + Agac(Bolum(3));
            var sira = bolumler[4];
            string siraListe = Bolum(4);
            bool kardes = sira != null && Regex.IsMatch(sira.Value, "SIBLINGS", Ro);
            var anahtarlar = (kardes ? UstDuzeyBol(siraListe, ",").Select(p => Regex.Replace(p.metin, @"\s+(ASC|DESC)\s*$", "", Ro).Trim()) : new[] { x }).ToList();
            string SiraAnahtari(string e) => string.Concat(anahtarlar.Select(k =>
                $"IF(CAST({k} AS CHAR) REGEXP '^[0-9]+$', LPAD({k}, 40, '0'), RPAD(NVL({k}, ' '), 40, ' '))"));
            string order = sira != null && !kardes ? " ORDER BY " + Agac(siraListe) : " ORDER BY ora_agac.ora_sira";

            string kolonlar = "ora_anahtar, ora_cocuk, ora_seviye, ora_sira" + string.Concat(kokler.Select((k, i) => ", ora_kok_" + i)) +
                string.Concat(yollar.Select((k, i) => ", ora_yol_" + i));
            string bas = $"SELECT {a}.{x}, {a}.{y}, 1, CAST({SiraAnahtari(null)} AS CHAR(4000))" + string.Concat(kokler.Select(k => ", " + k)) +
                string.Concat(yollar.Select(p => $", CAST(CONCAT({p.ayrac}, {p.ifade}) AS CHAR(4000))")) + $" FROM {t} {a} WHERE {baslangic}";
            string ozyine = $"SELECT {a}.{x}, {a}.{y}, ora_p.ora_seviye + 1, CONCAT(ora_p.ora_sira, {SiraAnahtari(null)})" +
                string.Concat(kokler.Select((k, i) => ", ora_p.ora_kok_" + i)) +
                string.Concat(yollar.Select((p, i) => $", CONCAT(ora_p.ora_yol_{i}, {p.ayrac}, {p.ifade})")) +
                $" FROM {t} {a} JOIN ora_agac ora_p ON {a}.{y} = ora_p.ora_anahtar";
            // CYCLE ... RESTRICT makes MariaDB stop walking a branch when an (ora_anahtar,
            // ora_cocuk) pair repeats. A loop in the data therefore ends quietly here, with or
            // without NOCYCLE, where Oracle raises ORA-01436 unless NOCYCLE is given.
            return q.Substring(0, sel.Index) + $"WITH RECURSIVE ora_agac ({kolonlar}) AS ({bas} UNION ALL {ozyine}) CYCLE ora_anahtar, ora_cocuk RESTRICT " +
                   $"SELECT {liste} FROM {t} {a} JOIN ora_agac ON ora_agac.ora_anahtar <=> {a}.{x} AND ora_agac.ora_cocuk <=> {a}.{y}{where}{grup}{order} ";
        }

        // The top-level bracket pairs of m.
        static IEnumerable<(int, int)> UstParantezler(string m)
        {
            int derinlik = 0, bas = -1;
            for (int i = 0; i < m.Length; i++)
            {
                if (m[i] == '(') { if (derinlik++ == 0) bas = i; }
                else if (m[i] == ')' && derinlik > 0 && --derinlik == 0) yield return (bas, i);
            }
        }

        static bool UstDuzeyde(string m, int konum)
        {
            int derinlik = 0;
            for (int i = 0; i < konum; i++)
            {
                if (m[i] == '(') derinlik++;
                else if (m[i] == ')') derinlik--;
            }
            return derinlik == 0;
        }

        static Match UstDuzeyAra(string m, string desen, int bas)
        {
            return Regex.Matches(m, desen, Ro).Cast<Match>().FirstOrDefault(k => k.Index >= bas && UstDuzeyde(m, k.Index));
        }

        // m split at the top-level matches of desen; each piece keeps the separator before it.
        static List<(string ayrac, string metin)> UstDuzeyBol(string m, string desen)
        {
            var sonuc = new List<(string, string)>();
            string ayrac = "";
            int son = 0;
            foreach (Match k in Regex.Matches(m, desen, Ro))
            {
                if (!UstDuzeyde(m, k.Index)) continue;
                sonuc.Add((ayrac, m.Substring(son, k.Index - son)));
                ayrac = k.Value;
                son = k.Index + k.Length;
            }
            sonuc.Add((ayrac, m.Substring(son)));
            return sonuc;
        }

        #endregion

        // Constraint, index and sequence options MariaDB lacks; a primary key keeps its Oracle
        // name in the index comment, where the dictionary views find it. A foreign key column
        // first takes its parent column's type: Oracle matches NUMBER(10) to NUMBER(18) by value,
        // InnoDB makes such a key but finds no parent row for it.
        static string Ddl(string m, Ceviri ceviri)
        {
            var fk = Regex.Match(m, @"^\s*ALTER\s+TABLE\s+(?:(" + Ad + @")\s*\.\s*)?(" + Ad + @")\s+ADD\s+CONSTRAINT\s+" + Ad +
                @"\s+FOREIGN\s+KEY\s*\(\s*(" + Ad + @")\s*\)\s*REFERENCES\s+(" + Ad + @")\s*\(\s*(" + Ad + @")\s*\)", Ro);
            if (fk.Success)
            {
                var komut = new Komut { Sql = $"CALL {Sozluk}.FK_KOLON(NVL(@s, DATABASE()), @t, @k, @rt, @rk)" };
                string[] adlar = { "@s", "@t", "@k", "@rt", "@rk" };
                for (int i = 0; i < adlar.Length; i++)
                    komut.Parametreler.Add(new MySqlParameter(adlar[i], fk.Groups[i + 1].Success ? fk.Groups[i + 1].Value : DBNull.Value));
                ceviri.Once.Add(komut);
            }
            // Dropping ENABLE or DISABLE (with NOVALIDATE or VALIDATE) means a constraint declared
            // DISABLE is created and enforced by MariaDB, where Oracle would keep it off.
            m = Regex.Replace(m, @"\s*\b(ENABLE|DISABLE)(\s+(NO)?VALIDATE)?\s*$", " ", Ro);
            m = Regex.Replace(m, @"\bADD\s+CONSTRAINT\s+(" + Ad + @")\s+PRIMARY\s+KEY\s*(" + Parantez + ")",
                k => k.Value + " COMMENT '" + k.Groups[1].Value.ToUpperInvariant() + "'", Ro);
            m = Regex.Replace(m, @"^(\s*CREATE\s+(UNIQUE\s+)?INDEX\s+)" + Ad + @"\s*\.\s*(" + Ad + ")", "$1$3", Ro);
            if (Regex.IsMatch(m, @"^\s*CREATE\s+SEQUENCE\b", Ro))
            {
                m = Regex.Replace(m, @"\b(NO)?ORDER\b", "", Ro);
                // MariaDB sequences are limited to signed 64-bit values, while Oracle takes a
                // MAXVALUE of up to 28 digits. A MAXVALUE of 19 or more digits therefore becomes
                // NOMAXVALUE, which caps the sequence at MariaDB's 64-bit top.
                m = Regex.Replace(m, @"\bMAXVALUE\s+\d{19,}", "NOMAXVALUE", Ro);
            }
            return m;
        }

        // DELETE without FROM, or with a table alias, which single-table DELETE in MariaDB lacks.
        static string DeleteTakma(string m)
        {
            return Regex.Replace(m,
                @"(?<=(^|[;(]|\b(BEGIN|THEN|ELSE|LOOP|EXCEPTION))\s*)DELETE\s+(FROM\s+)?(?!FROM\b)(" + NitelikliAd + @")(\s+(?!WHERE\b|RETURNING\b|LOG\b)(" + Ad + @"))?",
                k =>
                {
                    string tablo = k.Groups[4].Value;
                    if (!k.Groups[6].Success)
                        return "DELETE FROM " + tablo;
                    string takma = k.Groups[6].Value;
                    int son = m.IndexOf(';', k.Index + k.Length);
                    string kalan = son < 0 ? m.Substring(k.Index + k.Length) : m.Substring(k.Index + k.Length, son - k.Index - k.Length);
                    return Regex.IsMatch(kalan, @"\b" + Regex.Escape(takma) + @"\s*\.", Ro)
                        ? $"DELETE {takma} FROM {tablo} {takma}"
                        : "DELETE FROM " + tablo;
                }, Ro);
        }

        // INSERT ALL INTO a ... VALUES (...) INTO b ... SELECT ... FROM DUAL: one INSERT each.
        static string InsertAll(string m, bool blok)
        {
            string into = @"INTO\s+" + NitelikliAd + @"\s*(?:" + Parantez + @")?\s*VALUES\s*" + Parantez + @"\s*";
            return Regex.Replace(m, @"\bINSERT\s+ALL\s+((?:" + into + @")+)SELECT\s+[^;]*?\bFROM\s+DUAL\b", k =>
            {
                var ekler = Regex.Matches(k.Groups[1].Value, into, Ro).Cast<Match>().Select(x => "INSERT " + x.Value.Trim());
                string s = string.Join(";\n", ekler);
                return blok ? s : "BEGIN " + s + "; END;";
            }, Ro);
        }

        // A trigger on several events becomes one trigger per event: REFERENCING names become
        // :NEW/:OLD, the INSERTING/UPDATING/DELETING branches are kept for their own event and
        // UPDATE OF's column list is dropped.
        static Ceviri Tetikleyici(string m, Maske maske, Ceviri ceviri)
        {
            var k = Regex.Match(m, @"^\s*CREATE\s+(OR\s+REPLACE\s+)?TRIGGER\s+(" + NitelikliAd + @")\s+(BEFORE|AFTER)\s+(.+?)\s+ON\s+(" +
                NitelikliAd + @")\s+(REFERENCING\s+(.+?)\s+)?FOR\s+EACH\s+ROW\s+(.*)$", Rs);
            if (!k.Success)
            {
                ceviri.Ana = new Komut { Sql = maske.Geri(m) };
                return ceviri;
            }
            string ad = k.Groups[2].Value, zaman = k.Groups[3].Value, tablo = k.Groups[5].Value, govde = k.Groups[8].Value;
            // The OF column list is removed, so an UPDATE OF trigger fires on every UPDATE of the
            // table. Oracle fires it only when one of the listed columns is set.
            var olaylar = Regex.Replace(k.Groups[4].Value, @"\bOF\s+.*?(?=\bOR\b|$)", "", Rs)
                .Split(new[] { " OR ", " or ", " Or " }, StringSplitOptions.RemoveEmptyEntries)
                .Select(o => o.Trim().ToUpperInvariant()).Where(o => o.Length > 0).ToList();
            if (k.Groups[6].Success)
            {
                var yeni = Regex.Match(k.Groups[7].Value, @"\bNEW\s+AS\s+(" + Ad + ")", Ro);
                var eski = Regex.Match(k.Groups[7].Value, @"\bOLD\s+AS\s+(" + Ad + ")", Ro);
                if (yeni.Success) govde = Regex.Replace(govde, @"(?<![\w$#]):" + yeni.Groups[1].Value + @"\s*\.", ":NEW.", Ro);
                if (eski.Success) govde = Regex.Replace(govde, @"(?<![\w$#]):" + eski.Groups[1].Value + @"\s*\.", ":OLD.", Ro);
            }
            govde = Regex.Replace(govde, @"\bEND\s+(?!IF\b|LOOP\b|CASE\b)" + Ad + @"\s*;?\s*$", "END;", Ro);
            for (int i = 0; i < olaylar.Count; i++)
            {
                string olay = olaylar[i];
                string tAd = i == 0 ? ad : ad + "$" + olay.Substring(0, 1);
                string sql = $"CREATE TRIGGER {tAd} {zaman} {olay} ON {tablo} FOR EACH ROW {OlayDallari(govde, olay)}";
                var komut = new Komut { Sql = maske.Geri(sql) };
                if (i == 0)
                {
                    ceviri.Ana = komut;
                    continue;
                }
                // The triggers of the other events are the stand-in's own: a left-over one goes.
                ceviri.Once.Add(new Komut { Sql = $"DROP TRIGGER IF EXISTS {tAd}" });
                ceviri.Once.Add(komut);
            }
            return ceviri;
        }

        static readonly string[] Yuklemler = { "INSERTING", "UPDATING", "DELETING" };

        // Keeps, of each IF INSERTING/UPDATING/DELETING chain, the branch of the given event.
        static string OlayDallari(string govde, string olay)
        {
            string bu = olay.TrimEnd('E') + "ING";
            var sozcukler = Regex.Matches(govde, @"\b(END\s+IF|ELSIF|ELSE|IF|THEN)\b", Ro).Cast<Match>().ToList();
            for (int i = 0; i < sozcukler.Count; i++)
            {
                var s = sozcukler[i];
                if (!s.Value.Equals("IF", StringComparison.OrdinalIgnoreCase))
                    continue;
                // The chain's parts at its own depth: IF/ELSIF/ELSE/END IF.
                var parcalar = new List<Match> { s };
                int derinlik = 0;
                int j = i + 1;
                for (; j < sozcukler.Count; j++)
                {
                    string w = Regex.Replace(sozcukler[j].Value.ToUpperInvariant(), @"\s+", " ");
                    if (w == "IF") derinlik++;
                    else if (w == "END IF") { if (derinlik == 0) { parcalar.Add(sozcukler[j]); break; } derinlik--; }
                    else if (derinlik == 0 && (w == "ELSIF" || w == "ELSE")) parcalar.Add(sozcukler[j]);
                }
                if (j >= sozcukler.Count)
                    break;
                var kosullar = new List<string>();
                var dallar = new List<string>();
                bool uygun = true;
                for (int p = 0; p < parcalar.Count - 1; p++)
                {
                    int bas = parcalar[p].Index + parcalar[p].Length;
                    string parca = govde.Substring(bas, parcalar[p + 1].Index - bas);
                    if (parcalar[p].Value.Equals("ELSE", StringComparison.OrdinalIgnoreCase))
                    {
                        kosullar.Add("ELSE");
                        dallar.Add(parca);
                        continue;
                    }
                    var km = Regex.Match(parca, @"^\s*\(?\s*(INSERTING|UPDATING|DELETING)\s*\)?\s*THEN\b(.*)$", Rs);
                    if (!km.Success) { uygun = false; break; }
                    kosullar.Add(km.Groups[1].Value.ToUpperInvariant());
                    dallar.Add(km.Groups[2].Value);
                }
                if (!uygun)
                    continue;
                int secilen = kosullar.IndexOf(bu);
                if (secilen < 0) secilen = kosullar.IndexOf("ELSE");
                var son = parcalar[parcalar.Count - 1];
                int bitis = son.Index + son.Length;
                var noktali = Regex.Match(govde.Substring(bitis), @"^\s*;");
                if (noktali.Success) bitis += noktali.Length;
                string yerine = secilen < 0 ? "" : dallar[secilen];
                return OlayDallari(govde.Substring(0, s.Index) + yerine + govde.Substring(bitis), olay);
            }
            foreach (var y in Yuklemler)
                govde = Regex.Replace(govde, @"\b" + y + @"\b", y == bu ? "TRUE" : "FALSE", Ro);
            return govde;
        }

        #endregion

        #region ORA_SOZLUK

        const string Surum = "7";
        static readonly object Kilit = new object();
        static bool _hazir;

        // Creates, once per process and version, the dictionary views and functions in ORA_SOZLUK.
        internal static void Hazirla(MySqlConnection c)
        {
            if (_hazir)
                return;
            lock (Kilit)
            {
                if (_hazir)
                    return;
                using (var cmd = new MySqlCommand($"SELECT ROUTINE_COMMENT FROM information_schema.ROUTINES WHERE ROUTINE_SCHEMA = '{Sozluk}' AND ROUTINE_NAME = 'SURUM'", c))
                {
                    if (Surum.Equals(cmd.ExecuteScalar() as string))
                    {
                        _hazir = true;
                        return;
                    }
                }
                using (var cmd = new MySqlCommand($"SELECT GET_LOCK('{Sozluk}', 60)", c))
                    cmd.ExecuteScalar();
                try
                {
                    foreach (var sql in SozlukSql)
                        using (var cmd = new MySqlCommand(sql, c))
                            cmd.ExecuteNonQuery();
                }
                finally
                {
                    using (var cmd = new MySqlCommand($"DO RELEASE_LOCK('{Sozluk}')", c))
                        cmd.ExecuteNonQuery();
                }
                _hazir = true;
            }
        }

        static readonly string[] SozlukSql =
        {
            "CREATE DATABASE IF NOT EXISTS ORA_SOZLUK",
            // Oracle's DATE format elements turned into STR_TO_DATE's; a value that does not fit
            // the format is taken as a date, its time dropped unless the format has one.
            @"CREATE OR REPLACE FUNCTION ORA_SOZLUK.TO_DATE(s VARCHAR2, f VARCHAR2) RETURN DATE AS
                d DATE;
              BEGIN
                IF s IS NULL THEN RETURN NULL; END IF;
                IF f IS NOT NULL THEN
                  d := STR_TO_DATE(s, REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(UPPER(f),
                    'YYYY', '%Y'), 'RRRR', '%Y'), 'YY', '%y'), 'RR', '%y'), 'HH24', '%H'), 'HH12', '%h'), 'HH', '%h'),
                    'MI', '%i'), 'SS', '%s'), 'MON', '%b'), 'MM', '%m'), 'DD', '%d'));
                END IF;
                IF d IS NULL THEN
                  d := CAST(s AS DATETIME);
                  IF f IS NOT NULL AND INSTR(UPPER(f), 'HH') = 0 THEN d := CAST(DATE(d) AS DATETIME); END IF;
                END IF;
                RETURN d;
              END;",
            // Oracle's date arithmetic: days between two dates, with the fraction of a day; n days added.
            @"CREATE OR REPLACE FUNCTION ORA_SOZLUK.GUN_FARKI(a DATE, b DATE) RETURN NUMBER AS
              BEGIN
                RETURN TIMESTAMPDIFF(SECOND, b, a) / 86400;
              END;",
            @"CREATE OR REPLACE FUNCTION ORA_SOZLUK.GUN_EKLE(d DATE, n NUMBER) RETURN DATE AS
              BEGIN
                RETURN d + INTERVAL ROUND(n * 86400) SECOND;
              END;",
            @"CREATE OR REPLACE FUNCTION ORA_SOZLUK.TRUNC(d DATE) RETURN DATE AS
              BEGIN
                RETURN CAST(DATE(d) AS DATETIME);
              END;",
            // Whole months when the days of month match or both are month ends, else a fraction
            // of a 31-day month, as Oracle counts.
            @"CREATE OR REPLACE FUNCTION ORA_SOZLUK.MONTHS_BETWEEN(d1 DATE, d2 DATE) RETURN NUMBER AS
                ay NUMBER;
              BEGIN
                IF d1 IS NULL OR d2 IS NULL THEN RETURN NULL; END IF;
                ay := (YEAR(d1) - YEAR(d2)) * 12 + MONTH(d1) - MONTH(d2);
                IF DAY(d1) = DAY(d2) OR (DATE(d1) = LAST_DAY(d1) AND DATE(d2) = LAST_DAY(d2)) THEN RETURN ay; END IF;
                RETURN ay + (DAY(d1) - DAY(d2)) / 31 + (TIME_TO_SEC(d1) - TIME_TO_SEC(d2)) / 86400 / 31;
              END;",
            @"CREATE OR REPLACE FUNCTION ORA_SOZLUK.TO_NUMBER(s VARCHAR2) RETURN NUMBER AS
              BEGIN
                RETURN CAST(TRIM(s) AS DOUBLE);
              END;",
            // TO_CHAR with a number format: its decimals after D, groups where it has G, padded
            // as Oracle pads it; Turkish separators.
            @"CREATE OR REPLACE FUNCTION ORA_SOZLUK.TO_CHAR_SAYI(x DOUBLE, f VARCHAR2) RETURN VARCHAR2 AS
                b INT := 0;
                s VARCHAR2(100);
              BEGIN
                IF x IS NULL THEN RETURN NULL; END IF;
                IF INSTR(UPPER(f), 'D') > 0 THEN b := LENGTH(f) - INSTR(UPPER(f), 'D');
                ELSIF INSTR(f, '.') > 0 THEN b := LENGTH(f) - INSTR(f, '.'); END IF;
                IF INSTR(UPPER(f), 'G') > 0 OR INSTR(f, ',') > 0 THEN s := FORMAT(x, b, 'tr_TR');
                ELSE s := REPLACE(FORMAT(x, b, 'tr_TR'), '.', ''); END IF;
                IF f REGEXP '^0' THEN s := LPAD(s, LENGTH(f), '0'); END IF;
                RETURN LPAD(s, LENGTH(f) + 1, ' ');
              END;",
            // REGEXP_SUBSTR from a position, the n-th match.
            @"CREATE OR REPLACE FUNCTION ORA_SOZLUK.REGEXP_SUBSTR(s VARCHAR2, p VARCHAR2, pos INT, n INT) RETURN VARCHAR2 AS
                kalan VARCHAR2(32000) := SUBSTR(s, pos);
                e VARCHAR2(32000);
                i INT := 0;
              BEGIN
                WHILE i < n LOOP
                  IF kalan IS NULL OR REGEXP_INSTR(kalan, p) = 0 THEN RETURN NULL; END IF;
                  e := REGEXP_SUBSTR(kalan, p);
                  kalan := SUBSTR(kalan, REGEXP_INSTR(kalan, p) + GREATEST(LENGTH(e), 1));
                  i := i + 1;
                END LOOP;
                RETURN e;
              END;",
            // INITCAP: each word's first letter upper case, the rest lower; t = 1 for Turkish i.
            @"CREATE OR REPLACE FUNCTION ORA_SOZLUK.INITCAP(s VARCHAR2, t INT) RETURN VARCHAR2 AS
                r VARCHAR2(32000) := '';
                c VARCHAR2(4);
                onceki BOOLEAN := FALSE;
                i INT := 1;
              BEGIN
                IF s IS NULL THEN RETURN NULL; END IF;
                WHILE i <= CHAR_LENGTH(s) LOOP
                  c := SUBSTR(s, i, 1);
                  IF onceki THEN
                    IF t = 1 AND c = BINARY 'I' THEN c := 'ı'; ELSIF t = 1 AND c = BINARY 'İ' THEN c := 'i'; ELSE c := LOWER(c); END IF;
                  ELSE
                    IF t = 1 AND c = BINARY 'i' THEN c := 'İ'; ELSE c := UPPER(c); END IF;
                  END IF;
                  r := r || c;
                  onceki := c REGEXP '[[:alnum:]]';
                  i := i + 1;
                END LOOP;
                RETURN r;
              END;",
            // A foreign key column (schema s, table t, column k) takes the type of
            // the column it points at (rt, rk) when both are DECIMAL of other sizes.
            @"CREATE OR REPLACE PROCEDURE ORA_SOZLUK.FK_KOLON(s VARCHAR2, t VARCHAR2, k VARCHAR2, rt VARCHAR2, rk VARCHAR2) AS
                sema VARCHAR2(64) := LOWER(s);
                tur VARCHAR2(100);
                rtur VARCHAR2(100);
                bos VARCHAR2(3);
                vars VARCHAR2(4000);
              BEGIN
                SELECT MAX(COLUMN_TYPE), MAX(IS_NULLABLE), MAX(COLUMN_DEFAULT) INTO tur, bos, vars FROM information_schema.COLUMNS
                 WHERE TABLE_SCHEMA = sema AND TABLE_NAME = LOWER(t) AND COLUMN_NAME = k;
                SELECT MAX(COLUMN_TYPE) INTO rtur FROM information_schema.COLUMNS
                 WHERE TABLE_SCHEMA = sema AND TABLE_NAME = LOWER(rt) AND COLUMN_NAME = rk;
                IF tur LIKE 'decimal%' AND rtur LIKE 'decimal%' AND tur <> rtur THEN
                  EXECUTE IMMEDIATE 'ALTER TABLE ' || sema || '.' || t || ' MODIFY ' || k || ' ' || rtur
                    || CASE bos WHEN 'NO' THEN ' NOT NULL' END || CASE WHEN vars IS NOT NULL THEN ' DEFAULT ' || vars END;
                END IF;
              END;",
            // A primary key's Oracle name, kept in its index comment.
            @"CREATE OR REPLACE FUNCTION ORA_SOZLUK.KISIT_ADI(s VARCHAR2, t VARCHAR2, n VARCHAR2) RETURN VARCHAR2 AS
                c VARCHAR2(200);
              BEGIN
                IF n IS NULL OR n <> 'PRIMARY' THEN RETURN UPPER(n); END IF;
                SELECT MAX(NULLIF(INDEX_COMMENT, '')) INTO c FROM information_schema.STATISTICS
                 WHERE TABLE_SCHEMA = s AND TABLE_NAME = t AND INDEX_NAME = 'PRIMARY';
                RETURN UPPER(NVL(c, n));
              END;",
            @"CREATE OR REPLACE VIEW ORA_SOZLUK.ALL_TABLES AS
              SELECT UPPER(TABLE_SCHEMA) OWNER, UPPER(TABLE_NAME) TABLE_NAME, TABLE_ROWS NUM_ROWS
              FROM information_schema.TABLES WHERE TABLE_TYPE = 'BASE TABLE'",
            @"CREATE OR REPLACE VIEW ORA_SOZLUK.USER_TABLES AS
              SELECT UPPER(TABLE_NAME) TABLE_NAME, TABLE_ROWS NUM_ROWS
              FROM information_schema.TABLES WHERE TABLE_TYPE = 'BASE TABLE' AND TABLE_SCHEMA = DATABASE()",
            @"CREATE OR REPLACE VIEW ORA_SOZLUK.ALL_OBJECTS AS
              SELECT UPPER(TABLE_SCHEMA) OWNER, UPPER(TABLE_NAME) OBJECT_NAME,
                     CASE TABLE_TYPE WHEN 'SEQUENCE' THEN 'SEQUENCE' WHEN 'VIEW' THEN 'VIEW' ELSE 'TABLE' END OBJECT_TYPE,
                     'VALID' STATUS
              FROM information_schema.TABLES
              UNION ALL
              SELECT UPPER(ROUTINE_SCHEMA), UPPER(ROUTINE_NAME), ROUTINE_TYPE, 'VALID' FROM information_schema.ROUTINES
              UNION ALL
              SELECT UPPER(TRIGGER_SCHEMA), UPPER(TRIGGER_NAME), 'TRIGGER', 'VALID' FROM information_schema.TRIGGERS
               WHERE TRIGGER_NAME NOT LIKE '%$I' AND TRIGGER_NAME NOT LIKE '%$U' AND TRIGGER_NAME NOT LIKE '%$D'
              UNION ALL
              SELECT DISTINCT UPPER(INDEX_SCHEMA), ORA_SOZLUK.KISIT_ADI(TABLE_SCHEMA, TABLE_NAME, INDEX_NAME), 'INDEX', 'VALID'
              FROM information_schema.STATISTICS",
            @"CREATE OR REPLACE VIEW ORA_SOZLUK.USER_OBJECTS AS
              SELECT OBJECT_NAME, OBJECT_TYPE, STATUS FROM ORA_SOZLUK.ALL_OBJECTS WHERE OWNER = UPPER(DATABASE())",
            @"CREATE OR REPLACE VIEW ORA_SOZLUK.ALL_TAB_COLS AS
              SELECT UPPER(TABLE_SCHEMA) OWNER, UPPER(TABLE_NAME) TABLE_NAME, UPPER(COLUMN_NAME) COLUMN_NAME,
                     UPPER(DATA_TYPE) DATA_TYPE, CHARACTER_MAXIMUM_LENGTH DATA_LENGTH, NUMERIC_PRECISION DATA_PRECISION,
                     NUMERIC_SCALE DATA_SCALE, CASE IS_NULLABLE WHEN 'YES' THEN 'Y' ELSE 'N' END NULLABLE,
                     ORDINAL_POSITION COLUMN_ID, COLUMN_DEFAULT DATA_DEFAULT, NULL NUM_DISTINCT
              FROM information_schema.COLUMNS",
            @"CREATE OR REPLACE VIEW ORA_SOZLUK.ALL_TAB_COLUMNS AS SELECT * FROM ORA_SOZLUK.ALL_TAB_COLS",
            @"CREATE OR REPLACE VIEW ORA_SOZLUK.USER_TAB_COLS AS
              SELECT TABLE_NAME, COLUMN_NAME, DATA_TYPE, DATA_LENGTH, DATA_PRECISION, DATA_SCALE, NULLABLE, COLUMN_ID,
                     DATA_DEFAULT, NUM_DISTINCT
              FROM ORA_SOZLUK.ALL_TAB_COLS WHERE OWNER = UPPER(DATABASE())",
            @"CREATE OR REPLACE VIEW ORA_SOZLUK.USER_TAB_COLUMNS AS SELECT * FROM ORA_SOZLUK.USER_TAB_COLS",
            @"CREATE OR REPLACE VIEW ORA_SOZLUK.ALL_CONSTRAINTS AS
              SELECT UPPER(C.CONSTRAINT_SCHEMA) OWNER, ORA_SOZLUK.KISIT_ADI(C.TABLE_SCHEMA, C.TABLE_NAME, C.CONSTRAINT_NAME) CONSTRAINT_NAME,
                     CASE C.CONSTRAINT_TYPE WHEN 'PRIMARY KEY' THEN 'P' WHEN 'UNIQUE' THEN 'U' WHEN 'FOREIGN KEY' THEN 'R' ELSE 'C' END CONSTRAINT_TYPE,
                     UPPER(C.TABLE_NAME) TABLE_NAME,
                     ORA_SOZLUK.KISIT_ADI(R.UNIQUE_CONSTRAINT_SCHEMA, R.REFERENCED_TABLE_NAME, R.UNIQUE_CONSTRAINT_NAME) R_CONSTRAINT_NAME,
                     'ENABLED' STATUS
              FROM information_schema.TABLE_CONSTRAINTS C
              LEFT JOIN information_schema.REFERENTIAL_CONSTRAINTS R
                ON R.CONSTRAINT_SCHEMA = C.CONSTRAINT_SCHEMA AND R.TABLE_NAME = C.TABLE_NAME AND R.CONSTRAINT_NAME = C.CONSTRAINT_NAME",
            @"CREATE OR REPLACE VIEW ORA_SOZLUK.USER_CONSTRAINTS AS
              SELECT CONSTRAINT_NAME, CONSTRAINT_TYPE, TABLE_NAME, R_CONSTRAINT_NAME, STATUS
              FROM ORA_SOZLUK.ALL_CONSTRAINTS WHERE OWNER = UPPER(DATABASE())",
            @"CREATE OR REPLACE VIEW ORA_SOZLUK.USER_CONS_COLUMNS AS
              SELECT UPPER(CONSTRAINT_SCHEMA) OWNER, ORA_SOZLUK.KISIT_ADI(TABLE_SCHEMA, TABLE_NAME, CONSTRAINT_NAME) CONSTRAINT_NAME,
                     UPPER(TABLE_NAME) TABLE_NAME, UPPER(COLUMN_NAME) COLUMN_NAME, ORDINAL_POSITION POSITION
              FROM information_schema.KEY_COLUMN_USAGE WHERE TABLE_SCHEMA = DATABASE()",
            @"CREATE OR REPLACE VIEW ORA_SOZLUK.ALL_INDEXES AS
              SELECT DISTINCT UPPER(INDEX_SCHEMA) OWNER, ORA_SOZLUK.KISIT_ADI(TABLE_SCHEMA, TABLE_NAME, INDEX_NAME) INDEX_NAME,
                     UPPER(TABLE_NAME) TABLE_NAME, CASE NON_UNIQUE WHEN 0 THEN 'UNIQUE' ELSE 'NONUNIQUE' END UNIQUENESS
              FROM information_schema.STATISTICS",
            @"CREATE OR REPLACE VIEW ORA_SOZLUK.USER_INDEXES AS
              SELECT INDEX_NAME, TABLE_NAME, UNIQUENESS FROM ORA_SOZLUK.ALL_INDEXES WHERE OWNER = UPPER(DATABASE())",
            @"CREATE OR REPLACE VIEW ORA_SOZLUK.USER_TRIGGERS AS
              SELECT UPPER(TRIGGER_NAME) TRIGGER_NAME, UPPER(EVENT_OBJECT_TABLE) TABLE_NAME, EVENT_MANIPULATION TRIGGERING_EVENT,
                     'ENABLED' STATUS
              FROM information_schema.TRIGGERS WHERE TRIGGER_SCHEMA = DATABASE()
               AND TRIGGER_NAME NOT LIKE '%$I' AND TRIGGER_NAME NOT LIKE '%$U' AND TRIGGER_NAME NOT LIKE '%$D'",
            @"CREATE OR REPLACE VIEW ORA_SOZLUK.ALL_USERS AS
              SELECT UPPER(SCHEMA_NAME) USERNAME FROM information_schema.SCHEMATA
              WHERE SCHEMA_NAME NOT IN ('information_schema', 'mysql', 'performance_schema', 'sys', 'ora_sozluk')",
            // Last: its comment tells which version of the above is in place.
            "CREATE OR REPLACE FUNCTION ORA_SOZLUK.SURUM RETURN VARCHAR2 COMMENT '" + Surum + "' AS BEGIN RETURN '" + Surum + "'; END;",
        };

        #endregion

        // The SQL with its string literals, quoted names and comments set aside, so that no
        // rewrite touches them; Geri puts them back.
        sealed class Maske
        {
            readonly List<string> _parcalar = new List<string>();
            public readonly string Metin;

            public Maske(string sql)
            {
                var sb = new StringBuilder();
                int i = 0;
                while (i < sql.Length)
                {
                    char c = sql[i];
                    int son = -1;
                    if (c == '\'' || c == '"')
                    {
                        son = i + 1;
                        while (son < sql.Length)
                        {
                            if (sql[son] == c)
                            {
                                if (son + 1 < sql.Length && sql[son + 1] == c) { son += 2; continue; }
                                break;
                            }
                            son++;
                        }
                        son = Math.Min(son + 1, sql.Length);
                    }
                    else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                    {
                        son = sql.IndexOf('\n', i);
                        if (son < 0) son = sql.Length;
                    }
                    else if (c == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
                    {
                        son = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                        son = son < 0 ? sql.Length : son + 2;
                    }
                    if (son < 0)
                    {
                        sb.Append(c);
                        i++;
                        continue;
                    }
                    string parca = sql.Substring(i, son - i);
                    // MariaDB takes "--" as a comment only when a space follows.
                    if (parca.StartsWith("--", StringComparison.Ordinal) && parca.Length > 2 && !char.IsWhiteSpace(parca[2]))
                        parca = "-- " + parca.Substring(2);
                    // A quoted name stays a name to the rewrites; only its text is kept aside.
                    sb.Append(c == '"' ? "\"\u0001" + _parcalar.Count + "\u0002\"" : "\u0001" + _parcalar.Count + "\u0002");
                    _parcalar.Add(c == '"' ? parca.Substring(1, Math.Max(0, parca.Length - 2)) : parca);
                    i = son;
                }
                Metin = sb.ToString();
            }

            /// <summary>Sets a new string literal aside and gives its mark.</summary>
            public string Ekle(string yazi)
            {
                _parcalar.Add(yazi);
                return "\u0001" + (_parcalar.Count - 1) + "\u0002";
            }

            /// <summary>The string literal that a masked piece stands for, or null.</summary>
            public string Yazi(string m)
            {
                var k = Regex.Match(m, "^\\s*\u0001(\\d+)\u0002\\s*$");
                return k.Success ? _parcalar[int.Parse(k.Groups[1].Value)] : null;
            }

            public string Geri(string m)
            {
                // A backslash is plain text in Oracle's strings, an escape in MariaDB's.
                return Regex.Replace(m, "\u0001(\\d+)\u0002", k =>
                {
                    string parca = _parcalar[int.Parse(k.Groups[1].Value)];
                    return parca.StartsWith("'", StringComparison.Ordinal) ? parca.Replace("\\", "\\\\") : parca;
                });
            }
        }
    }
}
