// Part of the Oracle.DataAccess stand-in (see OracleConnection.cs): the PL/SQL that MariaDB's
// sql_mode=ORACLE lacks, and Oracle's date arithmetic, as rules of the language applied to
// whatever text passes through the stand-in.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace Oracle.DataAccess
{
    internal static partial class OracleSql
    {
        #region PL/SQL

        // PL/SQL that MariaDB lacks, in a function, a procedure or a block. Runs before the date
        // arithmetic, which learns the types of the collections' elements from it.
        static string PlSql(string m, Maske maske, Dictionary<string, string> diziler)
        {
            // Text without the word BEGIN gets none of the PL/SQL rewrites below, while Oracle
            // itself would parse and run the PL/SQL as written.
            if (!Regex.IsMatch(m, @"\bBEGIN\b", Ro))
                return m;
            // "c %NOTFOUND": Oracle allows a space before the attribute.
            m = Regex.Replace(m, @"(?<=[\w$#])\s+%\s*(NOTFOUND|FOUND|ISOPEN|ROWCOUNT|TYPE|ROWTYPE)\b", "%$1", Ro);
            m = DinamikSql(m, maske);
            // TYPE t IS TABLE OF x INDEX BY ...; v t;  v becomes a JSON text of its elements.
            foreach (Match k in Regex.Matches(m, @"\bTYPE\s+(" + Ad + @")\s+IS\s+TABLE\s+OF\s+(.+?)\s+INDEX\s+BY\s+[^;]+;", Rs))
            {
                // An INDEX BY collection becomes a LONGTEXT JSON object that starts as '{}',
                // unlike Oracle's native associative array. Only variables declared as "name
                // type;" are converted, and each element's declared type is recorded in diziler so
                // later reads can be cast back.
                m = m.Replace(k.Value, "");
                string tur = Regex.Replace(k.Groups[2].Value.Trim(), @"\s+", "");
                m = Regex.Replace(m, @"(?<![\w$#.])(" + Ad + @")\s+" + Regex.Escape(k.Groups[1].Value) + @"\s*;", d =>
                {
                    diziler[d.Groups[1].Value.ToUpperInvariant()] = tur;
                    return d.Groups[1].Value + " LONGTEXT := " + maske.Ekle("'{}'") + ";";
                }, Ro);
            }
            return m;
        }

        // After the date arithmetic: v(i) := e sets the element i, v(i) reads it back as its type.
        static string Diziler(string m, Maske maske, Dictionary<string, string> diziler)
        {
            foreach (var d in diziler)
            {
                string ad = @"(?<![\w$#.])" + Regex.Escape(d.Key) + @"\s*(" + Parantez + ")";
                Func<string, string> yol = i => $"CONCAT({maske.Ekle("'$.\"'")}, {i}, {maske.Ekle("'\"'")})";
                m = Regex.Replace(m, ad + @"(?!\s*:=)", k =>
                {
                    string deger = $"JSON_VALUE({d.Key}, {yol(Ic(k.Groups[1].Value))})";
                    string tur = d.Value.ToUpperInvariant();
                    if (tur.StartsWith("DATE")) return $"CAST({deger} AS DATETIME)";
                    var sayi = Regex.Match(tur, @"^NUMBER\((\d+)(?:,(\d+))?\)$");
                    if (sayi.Success) return $"CAST({deger} AS DECIMAL({sayi.Groups[1].Value},{(sayi.Groups[2].Success ? sayi.Groups[2].Value : "0")}))";
                    if (Regex.IsMatch(tur, @"^(NUMBER|INTEGER|INT|PLS_INTEGER|BINARY_INTEGER|FLOAT)$")) return $"CAST({deger} AS DOUBLE)";
                    return deger;
                }, Ro);
                m = Regex.Replace(m, ad + @"\s*:=\s*([^;]+);", k =>
                    $"{d.Key} := JSON_SET({d.Key}, {yol(Ic(k.Groups[1].Value))}, {k.Groups[2].Value.Trim()});", Ro);
            }
            return m;
        }

        static string Ic(string parantez)
        {
            return parantez.Substring(1, parantez.Length - 2).Trim();
        }

        // EXECUTE IMMEDIATE s [INTO x] [USING a, ...] and OPEN c FOR s [USING a, ...], where s was
        // given a string literal before: MariaDB runs no dynamic SQL in a function, so they become
        // the static statement and a declared cursor; :1, :2 ... take the USING values in order.
        static string DinamikSql(string m, Maske maske)
        {
            Func<List<Match>> bul = () => Regex.Matches(m, @"(?<![\w$#.])(" + Ad + @")\s*:=\s*(\u0001\d+\u0002)\s*;", Ro).Cast<Match>().ToList();
            var atamalar = bul();
            Func<int, string, string> metin = (konum, s) =>
            {
                string yazi = maske.Yazi(s);
                if (yazi == null)
                {
                    var a = atamalar.LastOrDefault(x => x.Index < konum && x.Groups[1].Value.Equals(s.Trim(), StringComparison.OrdinalIgnoreCase));
                    yazi = a == null ? null : maske.Yazi(a.Groups[2].Value);
                }
                if (yazi == null || !yazi.StartsWith("'"))
                    return null;
                // The literal's own literals are set aside again in the outer text.
                var ic = new Maske(yazi.Substring(1, yazi.Length - 2).Replace("''", "'"));
                return Regex.Replace(ic.Metin, "\u0001(\\d+)\u0002", k => maske.Ekle(ic.Yazi(k.Value) ?? ""));
            };
            Func<string, string, string> baglar = (sql, kullanim) =>
            {
                var degerler = kullanim.Length == 0 ? new List<string>()
                    : UstDuzeyBol(kullanim, ",").Select(x => Regex.Replace(x.metin.Trim(), @"^IN\s+", "", Ro)).ToList();
                int n = 0;
                return BagRegex.Replace(sql, k => n < degerler.Count ? "(" + degerler[n++] + ")" : k.Value);
            };

            m = Regex.Replace(m, @"\bEXECUTE\s+IMMEDIATE\s+(" + Ad + @"|\u0001\d+\u0002)(?:\s+INTO\s+([^;]+?))?(?:\s+USING\s+([^;]+?))?\s*;", k =>
            {
                string sql = metin(k.Index, k.Groups[1].Value);
                // When the statement is neither a literal nor a variable last assigned a literal
                // before this point, the EXECUTE IMMEDIATE is left unchanged, whereas Oracle runs
                // any string built at run time.
                if (sql == null)
                    return k.Value;
                sql = baglar(sql, k.Groups[3].Value);
                if (k.Groups[2].Success)
                {
                    var from = UstDuzeyAra(sql, @"\bFROM\b", 0);
                    sql = from == null ? sql + " INTO " + k.Groups[2].Value : sql.Substring(0, from.Index) + "INTO " + k.Groups[2].Value + " " + sql.Substring(from.Index);
                }
                return sql.Trim() + ";";
            }, Ro);

            // TYPE t IS REF CURSOR; c t;  ...  OPEN c FOR s USING ...;
            atamalar = bul();
            var turler = Regex.Matches(m, @"\bTYPE\s+(" + Ad + @")\s+IS\s+REF\s+CURSOR\b[^;]*;", Ro).Cast<Match>().ToList();
            var adlar = turler.Select(t => Regex.Escape(t.Groups[1].Value)).Concat(new[] { "SYS_REFCURSOR" });
            foreach (Match ac in Regex.Matches(m, @"\bOPEN\s+(" + Ad + @")\s+FOR\s+(" + Ad + @"|\u0001\d+\u0002|SELECT\b[^;]*?)(?:\s+USING\s+([^;]+?))?\s*;", Rs))
            {
                string sql = Regex.IsMatch(ac.Groups[2].Value, @"^SELECT\b", Ro) ? ac.Groups[2].Value : metin(ac.Index, ac.Groups[2].Value);
                var bildirim = Regex.Match(m.Substring(0, ac.Index), @"(?<![\w$#.])" + Regex.Escape(ac.Groups[1].Value) + @"\s+(" + string.Join("|", adlar) + @")\s*;",
                    Ro | RegexOptions.RightToLeft);
                // The rewrite turns the cursor variable's declaration into a static CURSOR, so a
                // later OPEN of the same variable with another query finds no declaration and
                // stays as written. Oracle lets a REF CURSOR be reopened for different queries.
                if (sql == null || !bildirim.Success)
                    continue;
                int fark = ac.Index - bildirim.Index;
                string yeni = "CURSOR " + ac.Groups[1].Value + " IS " + baglar(sql, ac.Groups[3].Value).Trim() + ";";
                string acilis = "OPEN " + ac.Groups[1].Value + ";";
                m = m.Substring(0, bildirim.Index) + yeni + m.Substring(bildirim.Index + bildirim.Length, fark - bildirim.Length) +
                    acilis + m.Substring(ac.Index + ac.Length);
                return DinamikSql(m, maske);
            }
            foreach (var t in turler)
                m = m.Replace(t.Value, "");
            return m;
        }

        #endregion

        #region Date arithmetic

        // Oracle's date - date is the number of days between them, with the fraction of a day;
        // date + n and date - n add or take n days. A side is a date when it is SYSDATE, a date
        // function, a PL/SQL variable, parameter or collection element declared DATE, or a column
        // that is a date in every table of the schema.
        static string TarihAritmetigi(string m, Dictionary<string, string> diziler, Func<string, bool> tarihKolonu)
        {
            var tarihler = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            if (Regex.IsMatch(m, @"\bBEGIN\b", Ro))
                foreach (Match k in Regex.Matches(m, @"(?<=[(,;]|\bAS|\bIS|\bDECLARE)\s*(" + Ad + @")\s+(?:IN\s+)?(?:OUT\s+)?DATE\b", Ro))
                    if (!Regex.IsMatch(k.Groups[1].Value, "^(RETURN|IN|OUT)$", Ro))
                        tarihler.Add(k.Groups[1].Value);
            foreach (var d in diziler.Where(x => x.Value.StartsWith("DATE", StringComparison.OrdinalIgnoreCase)))
                tarihler.Add(d.Key);
            if (!Regex.IsMatch(m, @"[-+]"))
                return m;
            return new TarihIfadesi(tarihler, tarihKolonu).Isle(m);
        }

        sealed class TarihIfadesi
        {
            const string Terim = @"(?:" + NitelikliAd + @"\s*" + Parantez + "|" + NitelikliAd + "|" + Parantez + @"|\d+(?:\.\d+)?)";
            static readonly Regex Islem = new Regex(@"(?<![\w$#.:@)\u0002]|[*/]\s*)(?<sol>" + Terim + @")(?<op>\s*[-+]\s*)(?<sag>" + Terim + @"(?:\s*[*/]\s*" + Terim + ")*)", Ro);
            static readonly Regex Anahtar = new Regex(@"^(INTERVAL|AND|OR|NOT|THEN|ELSE|WHEN|CASE|END|NULL|SELECT|FROM|WHERE|RETURN|IS|IN|BETWEEN|LIKE|DISTINCT|PRIOR|LEVEL|ROWNUM)$", Ro);
            readonly HashSet<string> _tarihler;
            readonly Func<string, bool> _kolon;

            public TarihIfadesi(HashSet<string> tarihler, Func<string, bool> kolon)
            {
                _tarihler = tarihler;
                _kolon = kolon;
            }

            // Inner brackets first, then the operators at this level from left to right.
            public string Isle(string m)
            {
                var sb = new StringBuilder();
                int son = 0;
                foreach (var (bas, bit) in UstParantezler(m))
                {
                    sb.Append(m, son, bas + 1 - son).Append(Isle(m.Substring(bas + 1, bit - bas - 1)));
                    son = bit;
                }
                m = sb.Append(m, son, m.Length - son).ToString();
                for (int i = 0; ;)
                {
                    var k = Islem.Match(m, i);
                    if (!k.Success)
                        return m;
                    string sol = k.Groups["sol"].Value, sag = k.Groups["sag"].Value;
                    bool eksi = k.Groups["op"].Value.Contains("-");
                    string yeni = null;
                    if (!Anahtar.IsMatch(sol) && !Anahtar.IsMatch(Regex.Match(sag, "^" + Ad).Value))
                    {
                        // Whether a side is a date is judged from its text alone, where Oracle
                        // uses the operand's actual type. A right side that contains * or / never
                        // counts as a date.
                        bool solTarih = Tarih(sol), sagTarih = !Regex.IsMatch(sag, @"[*/]") && Tarih(sag);
                        if (solTarih && sagTarih && eksi)
                            yeni = $"{Sozluk}.GUN_FARKI({sol}, {sag})";
                        else if (solTarih && !sagTarih)
                            yeni = $"{Sozluk}.GUN_EKLE({sol}, {(eksi ? "-" : "")}({sag}))";
                        else if (sagTarih && !eksi)
                            yeni = $"{Sozluk}.GUN_EKLE({sag}, ({sol}))";
                    }
                    if (yeni == null)
                    {
                        i = k.Groups["sol"].Index + k.Groups["sol"].Length;
                        continue;
                    }
                    m = m.Substring(0, k.Index) + yeni + m.Substring(k.Index + k.Length);
                    i = k.Index;
                }
            }

            bool Tarih(string t)
            {
                t = t.Trim();
                var cagri = Regex.Match(t, "^(" + NitelikliAd + @")\s*(" + Parantez + ")$", Ro);
                if (cagri.Success)
                {
                    string ad = Regex.Replace(cagri.Groups[1].Value, @"\s", "").ToUpperInvariant();
                    var args = UstDuzeyBol(Ic(cagri.Groups[2].Value), ",").Select(x => x.metin).ToList();
                    switch (ad)
                    {
                        case "TO_DATE": case "ORA_SOZLUK.TO_DATE": case "ADD_MONTHS": case "LAST_DAY": case "NEXT_DAY": case "ORA_SOZLUK.GUN_EKLE":
                            return true;
                        case "TRUNC": case "ROUND": case "ORA_SOZLUK.TRUNC": case "NVL": case "COALESCE": case "GREATEST": case "LEAST":
                            return Tarih(args[0]);
                    }
                    return _tarihler.Contains(ad);
                }
                if (t.StartsWith("("))
                    return Regex.IsMatch(Ic(t), "^" + Terim + "$", Ro) && Tarih(Ic(t));
                // SYSTIMESTAMP counts as a date here, so subtracting it from another date gives a
                // number of days. Oracle gives an INTERVAL DAY TO SECOND for timestamp minus
                // timestamp.
                if (Regex.IsMatch(t, @"^(SYSDATE|SYSTIMESTAMP|CURRENT_DATE)$", Ro) || _tarihler.Contains(t))
                    return true;
                // A bare or qualified column name counts as a date only if that name is a date in
                // every table of the current schema. Oracle uses the type of the column in the
                // table actually referenced.
                return Regex.IsMatch(t, "^" + NitelikliAd + "$") && _kolon(Regex.Match(t, Ad + "$").Value);
            }
        }

        // Each column name of a schema, and whether it is a date in every table that has it: read
        // once, then kept up to date from the CREATE and ALTER TABLE texts that pass.
        static readonly Dictionary<string, Dictionary<string, bool>> TarihKolonlari = new Dictionary<string, Dictionary<string, bool>>(StringComparer.OrdinalIgnoreCase);

        static Func<string, bool> TarihKolonu(MySqlConnection baglanti)
        {
            return ad =>
            {
                if (baglanti == null)
                    return false;
                Dictionary<string, bool> kolonlar;
                lock (TarihKolonlari)
                    TarihKolonlari.TryGetValue(baglanti.Database ?? "", out kolonlar);
                if (kolonlar == null)
                {
                    kolonlar = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
                    using (var cmd = new MySqlCommand("SELECT COLUMN_NAME, MIN(DATA_TYPE IN ('date', 'datetime', 'timestamp')) FROM information_schema.COLUMNS " +
                        "WHERE TABLE_SCHEMA = DATABASE() GROUP BY COLUMN_NAME", baglanti))
                    using (var r = cmd.ExecuteReader())
                        while (r.Read())
                            kolonlar[r.GetString(0)] = Convert.ToInt32(r.GetValue(1)) == 1;
                    lock (TarihKolonlari)
                        TarihKolonlari[baglanti.Database ?? ""] = kolonlar;
                }
                lock (kolonlar)
                    return kolonlar.TryGetValue(ad, out var tarih) && tarih;
            };
        }

        static void TarihKolonlariniGuncelle(string m, MySqlConnection baglanti)
        {
            var tablo = Regex.Match(m, @"^\s*(?:CREATE\s+(?:GLOBAL\s+TEMPORARY\s+)?TABLE\s+[^\s(]+\s*\(|ALTER\s+TABLE\s+\S+\s+(?:ADD|MODIFY)\b)", Ro);
            Dictionary<string, bool> kolonlar = null;
            if (tablo.Success && baglanti != null)
                lock (TarihKolonlari)
                    TarihKolonlari.TryGetValue(baglanti.Database ?? "", out kolonlar);
            if (kolonlar == null)
                return;
            foreach (Match k in Regex.Matches(m.Substring(tablo.Length), @"(?:^|[(,])\s*(" + Ad + @")\s+(" + Ad + ")", Ro))
            {
                string ad = k.Groups[1].Value;
                if (Regex.IsMatch(ad, "^(CONSTRAINT|PRIMARY|UNIQUE|FOREIGN|CHECK|INDEX|KEY)$", Ro))
                    continue;
                // TIMESTAMP columns are counted as dates, just as the information_schema query in
                // TarihKolonu counts timestamp and datetime.
                bool tarih = Regex.IsMatch(k.Groups[2].Value, "^(DATE|TIMESTAMP)$", Ro);
                lock (kolonlar)
                    kolonlar[ad] = tarih && (!kolonlar.TryGetValue(ad, out var onceki) || onceki);
            }
        }

        #endregion
    }
}
