/*
 * Handles the user side of the service against an Oracle database: checking a login, building the
 * module and permission lists, managing favourites, and reading and writing user records, photos,
 * themes and passwords. Each method builds SQL text, runs it through VtIslem, or through VtBaglan
 * in KullaniciYaz, and maps the rows into DataTables or ...CL objects. KullaniciDogrula is the
 * main path: it reads one SERVISKULLANICI row, runs an ordered chain of checks that each end with
 * an HataTipi code, and finishes through MacAdresiIcinWhere and TekGirisBaslat. KullaniciGetir
 * combines OkuId, Yetki and KullaniciIzinAdresGetir, and KullaniciYaz depends on DictionarySet.
 * The class keeps no state between calls, so everything shared lives in the database tables.
 */
using Kent.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using Oracle.DataAccess.Client;
using System.ServiceModel;
using System.Transactions;
using Kent;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CInterface;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.CLib;
using BelmeRo.Lib.CLisans;



namespace BelmeRo.WS.CIslem
{
    /// <summary>
    /// Only KullaniciBolgeDoldur needs an instance; every other member is static and can be called
    /// without creating the class.
    /// </summary>
    public class KullaniciIslemleriCI
    {
        /// <summary>
        /// Returns the SBTBOLGE rows linked to the user through SERVISKULLANICIBOLGEYETKI, sorted
        /// by KODU. Rows with ID 0 or below are left out, and a user with no links gets an empty
        /// table.
        /// </summary>
        public DataTable KullaniciBolgeDoldur(long pKullaniciId)
        {
            DataTable dtSonuc = new DataTable();
            string sql = "";

            sql = "SELECT B.*\r\n" +
                     "FROM SERVISKULLANICIBOLGEYETKI Y, SBTBOLGE B\r\n" +
                     "WHERE B.ID > 0\r\n" +
                     "      AND Y.KULLANICIID = " + pKullaniciId.SqlKolonEkle() + "\r\n" +
                     "      AND Y.SBTBOLGEID = B.ID\r\n" +
                     "ORDER BY B.KODU";

            dtSonuc = VtIslem.ExecuteReader(sql);
            // The table is renamed after the read, so the result is always called
            // BOLGEKULLANICIYETKI, whatever name ExecuteReader gave it.
            dtSonuc.TableName = "BOLGEKULLANICIYETKI";
            return dtSonuc;
        }
        /// <summary>
        /// Checks a login and returns a new object whose HataTipi holds the outcome: 0 on success,
        /// otherwise the code of the first check that failed. The checks run in a fixed order (not
        /// found, locked, end date, password must be re-entered, wrong password, already active,
        /// password period, machine address), so a user who fails several checks only sees the
        /// earliest code.
        /// </summary>
        public static KullaniciBilgileriCL KullaniciDogrula(KullaniciBilgileriCL user)
        {
            bool SifreDegistir = false,
                 ZamanAsim = false,
                 SifreyiYeniGiriniz = false;

            // IsHatasi is used twice: first for the password period in days, then for a count of
            // address rows. nDeger holds TEKGIRISLIKKULLANICI for the single-login check and for
            // TekGirisBaslat.
            int IsHatasi = 0,
                nDeger = 0;

            DateTime? KilitTarih = null;
            DateTime? BtsTarih = null;
            DateTime? SonSifreGuncelleme = null;
            // Filled from the database SYSDATE, so every date comparison below uses the database
            // clock and not the web server clock.
            DateTime? DateNow = null;


            // Matches the code without regard to case, using Turkish sorting rules. In the same
            // row it returns the stored SIFRE next to FNSIFRELE of the password the caller
            // supplied. NVL turns a null password into a single space, and Oracle also treats an
            // empty string as null, so a blank password is encrypted as ' '.
            string sql = "SELECT ID,KODU,ADI,GIRISTESIFREGUNCELLE,SIFREHERZAMANGECERLI,SIFREDEGISTIREMEZ,TEKGIRISLIKKULLANICI,\r\n" +
                            "KILITLI,KILITTARIH,SIFRE,FNSIFRELE(NVL(:Pass,' ')) AS XSIFRE,BTSTARIH,SONSIFREGUNCELLEMETARIH,SYSDATE\r\n" +
                            "FROM SERVISKULLANICI\r\n" +
                            "WHERE nls_upper(KODU, 'NLS_SORT = XTURKISH') = nls_upper(:Code, 'NLS_SORT = XTURKISH') AND TIP = 1";

            DataTable dtTemp1 = VtIslem.ExecuteReader(sql, new List<OracleParameter>
            {
                new OracleParameter("Pass", OracleDbType.Varchar2) {Value = user.Password},
                new OracleParameter("Code",OracleDbType.Varchar2) {Value = user.KullaniciKod}
            });

            // The -1 id marks that no row was read. It stays -1 only when the query returned
            // nothing.
            KullaniciBilgileriCL k1 = new KullaniciBilgileriCL { KullaniciId = -1 };

            if (dtTemp1.Rows.Count >= 1)
            {
                // If more than one row matches the code, each pass overwrites the fields, so the
                // values from the last row are the ones used.
                foreach (DataRow kt in dtTemp1.Rows)
                {
                    k1.KullaniciId = ObjeDonustur.KentLong(kt["ID"]);
                    k1.KullaniciKod = kt["KODU"].ToString();
                    k1.KullaniciAd = kt["ADI"].ToString();
                    k1.Password = kt["SIFRE"].ToString();
                    k1.Kilitli = ObjeDonustur.KentInt(kt["KILITLI"]) == 1;
                    k1.XPassword = kt["XSIFRE"].ToString();

                    SifreDegistir = ObjeDonustur.KentInt(kt["GIRISTESIFREGUNCELLE"]) == 1;
                    ZamanAsim = ObjeDonustur.KentInt(kt["SIFREHERZAMANGECERLI"]) == 1;
                    SifreyiYeniGiriniz = ObjeDonustur.KentInt(kt["SIFREDEGISTIREMEZ"]) == 1;
                    nDeger = ObjeDonustur.KentInt(kt["TEKGIRISLIKKULLANICI"]);
                    KilitTarih = ObjeDonustur.KentDbDate(kt["KILITTARIH"]);
                    BtsTarih = ObjeDonustur.KentDbDate(kt["BTSTARIH"]);
                    SonSifreGuncelleme = ObjeDonustur.KentDbDate(kt["SONSIFREGUNCELLEMETARIH"]);
                    DateNow = ObjeDonustur.KentDbDate(kt["SYSDATE"]);

                    k1.HataTipi = 0;
                }
            }

            if (k1.KullaniciId == -1)
            {
                k1.HataTipi = -1;   // Kullanıcı Bulunamadı
                return k1;
            }



            // A locked user with no unlock date, or with an unlock date still in the future, is
            // rejected. Example: KILITTARIH is tomorrow and SYSDATE is today, so the result is 1.
            if (k1.Kilitli & (KilitTarih == null || (KilitTarih != null && KilitTarih.Value > DateNow.Value)))
            {
                k1.HataTipi = 1;        // Kullanıcı Kilitli
                return k1;
            }

            // When the lock date has passed, the lock is cleared and the whole check starts again.
            // The second call reads the row fresh, so every later check sees the unlocked record.
            if (k1.Kilitli & (KilitTarih != null && (KilitTarih.Value <= DateNow.Value)))
            {
                VtIslem.ExecuteNonQuery(string.Format("UPDATE SERVISKULLANICI SET KILITLI = 0, KILITTARIH = NULL, SONKAYITTARIHI = SYSDATE WHERE ID = {0} AND TIP = 1", k1.KullaniciId));

                return KullaniciDogrula(user);
            }

            // An end date on or before the current database time blocks the login, even when the
            // password is correct.
            if (BtsTarih != null && (BtsTarih.Value <= DateNow.Value))
            {
                k1.HataTipi = 3;        // Bitiş Tarihi Kapandı
                return k1;
            }


            // Runs before the password comparison. If SIFREDEGISTIREMEZ is not 1 and either the
            // stored password is blank or GIRISTESIFREGUNCELLE is 1, the result is 4, even when
            // the password typed is wrong.
            if (!SifreyiYeniGiriniz & (k1.Password.Trim() == "" | SifreDegistir))
            {
                k1.HataTipi = 4;        // Şifreyi Tekrar Girin
                return k1;
            }

            // Compares the stored value with the database's encryption of the input, as an exact,
            // case-sensitive string comparison.
            if (k1.Password != k1.XPassword)
            {
                k1.HataTipi = 2;        // Şifre Hatalı
                return k1;
            }

            // TekGirisBaslat raises a value of 1 to 2 on a successful login, so the next login
            // attempt for that user stops here with code 5. Example: value 1, the first login
            // succeeds and writes 2, and the second login gets 5.
            if (nDeger > 1)
            {
                k1.HataTipi = 5;     // Kullanıcı Aktif Çalışıyor
                return k1;
            }

            // The period in days comes from SERVISPARAMETRE, and NVL turns a missing value into 0,
            // which switches the check off. Example: the period is 90 and the last change was 100
            // days ago, so 100 >= 90 gives code 4. With no recorded change date at all, the result
            // is also 4.
            IsHatasi = ObjeDonustur.KentInt(VtIslem.ExecuteScalar("SELECT NVL(PERYODIKSIFREDEGISTIRMEGUN,0) GUN FROM SERVISPARAMETRE"));
            if (IsHatasi > 0)
            {
                if (SonSifreGuncelleme == null)
                {
                    k1.HataTipi = 4;
                    return k1;
                }

                if ((DateNow.Value - SonSifreGuncelleme.Value).TotalDays >= IsHatasi)
                {
                    k1.HataTipi = 4;        // Şifreyi Tekrar Girin
                    return k1;
                }
            }
            // LOGINDATE is stamped only after every credential check has passed, but before the
            // address check, so a user later rejected with code 6 still gets a new login date.
            VtIslem.ExecuteNonQuery(string.Format("UPDATE SERVISKULLANICI SET LOGINDATE = SYSDATE WHERE ID = {0} AND TIP = 1", k1.KullaniciId));

            // Counts this user's address rows that have IZIN = 0, a non-empty ADRES and a TURID
            // matching SunucuLokasyon. When there are none, the address check is skipped and the
            // login goes straight to TekGirisBaslat.
            sql = "SELECT COUNT(*) FROM SERVISKULLANICIIZINADRES\r\n" +
                            "WHERE IZIN = 0\r\n" +
                            "      AND KULLANICIID = " + k1.KullaniciId.SqlKolonEkle() + "\r\n" +
                            "      AND TURID = " + user.SunucuLokasyon.SqlKolonEkle() + "\r\n" +
                            "      AND LENGTH(ADRES) > 0 ";

            IsHatasi = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(sql));

            if (IsHatasi <= 0)
            {
                return TekGirisBaslat(k1, nDeger);
            }

            // In the database the stored ADRES is upper-cased and its hyphens are removed before
            // it is compared with the IN list built from the caller's IzinAdresList. Here TURID is
            // written as 1 when SunucuLokasyon is true and as -1 when it is false.
            sql = string.Format("SELECT COUNT(*) FROM SERVISKULLANICIIZINADRES WHERE IZIN = 0 AND KULLANICIID = {0} AND TURID = {1} AND UPPER(REPLACE(ADRES, '-', '')) IN {2}",
                                SqlVtIslem.SqlKolonEkle(k1.KullaniciId), user.SunucuLokasyon ? 1 : -1, MacAdresiIcinWhere(user.IzinAdresList));


            bool MacIzinVarMi = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(sql)) > 0;


            // At least one stored address must match one the caller reported; otherwise the login
            // ends with code 6.
            if (!MacIzinVarMi)
            {
                k1.HataTipi = 6;        // Kullanıcı Atanan Makinede Değil
                return k1;
            }

            return TekGirisBaslat(k1, nDeger);
        }

        /// <summary>
        /// This is the last step of every successful login. A TEKGIRISLIKKULLANICI value of 1 is
        /// raised to 2 and KILITTARIH is cleared; any other value is left alone. The same object
        /// comes back with HataTipi still 0.
        /// </summary>
        private static KullaniciBilgileriCL TekGirisBaslat(KullaniciBilgileriCL k1, int nDeger)
        {
            if (nDeger == 1)
            {
                VtIslem.ExecuteNonQuery(string.Format("UPDATE SERVISKULLANICI SET TEKGIRISLIKKULLANICI = 2, KILITTARIH = NULL, SONKAYITTARIHI = SYSDATE WHERE ID = {0} AND TIP = 1", k1.KullaniciId));
            }

            return k1;
        }

        /// <summary>
        /// Builds the parenthesised IN list for the address query: each Adres is upper-cased,
        /// passed through SqlKolonEkle and separated by commas. An empty list writes '' so the SQL
        /// still has a value inside the parentheses, for example " ( '' )".
        /// </summary>
        private static string MacAdresiIcinWhere(List<ServisKullaniciIzinAdresCL> list)
        {
            string str = " ( ";
            int i = 0;
            foreach (var s in list)
            {
                if (i != 0) str += " , ";
                str += s.Adres.ToUpper().SqlKolonEkle();
                i++;
            }
            if (i == 0) str += "''";
            str += " )";

            return str;
        }

        /// <summary>
        /// Returns the module and permission rows for the menu and screens, chosen by
        /// gtype.Versiyon. Case 2 needs ParametrikAlan to be an Int64 and case 3 needs it to be a
        /// string, or the cast throws. Any other Versiyon leaves sql empty. Every case returns the
        /// table under the name V_SERVISKENTNESNE.
        /// </summary>
        public static DataTable KullaniciModulleri(KullaniciModulType gtype)
        {
            // Starts with "-33" and adds each licensed module code after a comma. Example:
            // licensed codes 5 and 7 give "-33 , 5 , 7". Because of the starting value, the IN
            // list in case 1 is never empty.
            string lSan = LisansIslem.BelediyeOku(gtype.Istek.KurumLisans).LisansliModuller.Aggregate("-33", (current, m) => current + " , " + m.ModulKodu.ToString());
            string sql = "";
            switch (gtype.Versiyon)
            {
                case 1:

                    // Top-level entries: licensed modules with PARENTID 0 and a SIRANO above zero,
                    // that FN_SERVISKULLANICIYETKI allows for this user, sorted by SIRANO.
                    sql = string.Format("SELECT ID,AD,ACIKLAMA,TURID,TURDETAYKOD,MODULAD,CHILDS FROM V_SERVISKENTNESNE\r\n" +
                                            "WHERE ID IN( {1} )AND PARENTID = 0 AND FN_SERVISKULLANICIYETKI({0},1 ,ID) = 1 AND SIRANO > 0 and TURID<=50\r\n" +
                                            "ORDER BY SIRANO ", gtype.Istek.KullaniciId.SqlKolonEkle(), lSan);
                    break;
                case 2: //Alt Modül

                    // Child entries of the parent id passed in ParametrikAlan, each checked with
                    // FN_SERVISKULLANICIYETKI using its own TURID.
                    sql = string.Format("SELECT ID,AD,ACIKLAMA,TURID,TURDETAYKOD,MODULAD,CHILDS FROM V_SERVISKENTNESNE\r\n" +
                                            "WHERE PARENTID = {1} AND FN_SERVISKULLANICIYETKI({0},TURID ,ID) = 1 and TURID<=50\r\n" +
                                            "ORDER BY SIRANO  ", gtype.Istek.KullaniciId.SqlKolonEkle(), ((Int64)gtype.ParametrikAlan).SqlKolonEkle());
                    break;

                case 3://Arama
                    // Searches three sources with one text, ignoring case under Turkish rules:
                    // forms (TURID 3 with an odd TURDETAYKOD), active users and group names. Each
                    // branch has its own permission check, the three are joined with UNION ALL and
                    // the result is sorted by ACIKLAMA. User rows come back with a fixed form name
                    // and TURID 7, group rows with TURID 6.
                    sql = string.Format("WITH ARAMASONUC (ID,AD,ACIKLAMA,TURID,TURDETAYKOD,MODULAD,CHILDS) AS\r\n" +
                                        "(\r\n" +
                                        "SELECT N.ID,N.AD,N.ACIKLAMA,N.TURID,N.TURDETAYKOD,V.MODULAD,0 CHILDS FROM SERVISKENTNESNE N\r\n" +
                                        "LEFT JOIN V_SERVISKENTNESNE V ON N.ID = V.ID\r\n" +
                                        "WHERE N.TURID = 3 AND MOD(N.TURDETAYKOD , 2 ) = 1\r\n" +
                                        "AND NLS_UPPER(N.ACIKLAMA, 'NLS_SORT = XTURKISH')  LIKE '%' || NLS_UPPER({1}, 'NLS_SORT = XTURKISH') ||'%'\r\n" +
                                        "AND FN_SERVISKULLANICIYETKI({0},3 ,N.ID) = 1  and N.TURID<=50\r\n\r\n" +

                                        "UNION ALL\r\n\r\n" +

                                        "SELECT ID,'FrmKullaniciTanitim',ADI ||' ( ' || KODU || ' )' ADI,7,NULL,'BelmeRo' ,0 CHILDS\r\n" +
                                        "FROM SERVISKULLANICI\r\n" +
                                        "WHERE NVL(PASIF,0) = 0  AND TIP = 1\r\n" +
                                        "AND NLS_UPPER(ADI, 'NLS_SORT = XTURKISH')  LIKE '%' || NLS_UPPER({1}, 'NLS_SORT = XTURKISH') ||'%'\r\n" +
                                        "AND FN_SERVISKULLANICIYETKI({0},2 ,9991313452453) = 1\r\n\r\n" +

                                        "UNION ALL\r\n\r\n" +

                                        "SELECT ID,'FrmRolTanitim',AD ,6,NULL,'BelmeRo' ,0 CHILDS\r\n" +
                                        "FROM SERVISGRUPAD\r\n" +
                                        "WHERE NLS_UPPER(AD, 'NLS_SORT = XTURKISH')  LIKE '%' || NLS_UPPER({1}, 'NLS_SORT = XTURKISH') ||'%'\r\n" +
                                        "AND FN_SERVISKULLANICIYETKI({0},2 ,9991314953793) = 1\r\n" +
                                        ")\r\n" +
                                        "SELECT * FROM ARAMASONUC\r\n" +
                                        "ORDER BY ACIKLAMA", gtype.Istek.KullaniciId.SqlKolonEkle(), ((string)gtype.ParametrikAlan).SqlKolonEkle());

                    break;

                case 4://Kullanıcı Yetki
                    // YETKI is a recursive CTE. It starts from the user's direct rights, using
                    // GRUPID -1, and follows every TURID 6 row with YETKI 1 into
                    // SERVISGRUPYETKILERI, so rights from groups, and from groups inside groups,
                    // are added. Group rows themselves are then dropped by T.TURID <> 6. Because
                    // YETKI and YETKI1 are both grouping columns, MAX equals MIN within each
                    // group, so HAVING keeps a row when either flag multiplied by itself gives 1.
                    // Example: 1/0 is kept, 0/0 is dropped.
                    sql = string.Format("WITH YETKI (ID,GRUPID,TURID,YETKIID,YETKI,YETKI1 )\r\n" +
                                            "AS\r\n" +
                                            "(\r\n" +
                                            "SELECT ID, -1, TURID, YETKIID, YETKI, YETKI1\r\n" +
                                            "FROM SERVISKULLANICIYETKILERI\r\n" +
                                            "WHERE KULLANICIID = {0} and TURID<=50\r\n" +
                                            "UNION ALL\r\n" +
                                            "SELECT G.ID, G.GRUPID, G.TURID, G.YETKIID, G.YETKI, G.YETKI1\r\n" +
                                            "FROM YETKI Y, SERVISGRUPYETKILERI G\r\n" +
                                            "WHERE Y.YETKIID = G.GRUPID AND Y.TURID = 6  AND Y.YETKI = 1 and g.TURID<=50\r\n" +
                                            "),\r\n" +
                                            "xXx AS\r\n" +
                                            "(\r\n" +
                                            "SELECT DISTINCT V.ID,V.PARENTID,V.AD,V.ACIKLAMA,V.TURID, NVL(V.TURDETAYKOD,0) TURDETAYKOD,V.MODULAD,V.CHILDS,NVL(T.YETKI,0) YETKI,NVL(T.YETKI1,0) YETKI1,V.SIRANO\r\n" +
                                            "FROM YETKI T\r\n" +
                                            "LEFT JOIN V_SERVISKENTNESNE V ON T.TURID = V.TURID AND T.YETKIID = V.ID\r\n" +
                                            "WHERE T.TURID <> 6 AND V.AD IS NOT NULL     and v.TURID<=50\r\n" +
                                            "ORDER BY V.SIRANO\r\n" +
                                            ")\r\n\r\n" +

                                            "Select X.ID,X.PARENTID,X.AD,X.ACIKLAMA,X.TURID,X.TURDETAYKOD,X.MODULAD,X.CHILDS,X.YETKI,X.YETKI1,X.SIRANO\r\n" +
                                            "From xXx X\r\n" +
                                            "GROUP BY X.ID,X.PARENTID,X.AD,X.ACIKLAMA,X.TURID,X.TURDETAYKOD,X.MODULAD,X.CHILDS,X.YETKI,X.YETKI1,X.SIRANO\r\n" +
                                            "HAVING ( ((MAX(X.YETKI) * MIN(X.YETKI)) = 1 ) OR ((MAX(X.YETKI1) * MIN(X.YETKI1)) = 1  ))", gtype.Istek.KullaniciId.SqlKolonEkle());

                    break;

                case 5://Kullanıcı İzin Yetki

                    // Returns a fixed catalogue of TURID 1 to 3 objects with the listed
                    // TURDETAYKOD values. It does not depend on the user.
                    sql = "SELECT DISTINCT V.ID,V.PARENTID,V.AD,V.ACIKLAMA,V.TURID,NVL(V.TURDETAYKOD,0) TURDETAYKOD,V.MODULAD,V.CHILDS,V.SIRANO\r\n" +
                            "FROM V_SERVISKENTNESNE V\r\n" +
                            "WHERE V.TURID IN (1,2,3) AND NVL(V.TURDETAYKOD,0) IN (0,3,5,9,17,33,65,129) and v.TURID<=50\r\n" +
                            "ORDER BY V.SIRANO ";
                    break;
            }

            // ExecuteReader returns a new table that replaces this one, so the TableName set after
            // the read is the one that counts.
            DataTable dt = new DataTable("V_SERVISKENTNESNE");

            dt = VtIslem.ExecuteReader(sql);

            dt.TableName = "V_SERVISKENTNESNE";

            return dt;
        }

        /// <summary>
        /// Lists every TIP 1 user. ADI is returned as the display text "name ( code )", and the
        /// sort uses that combined text.
        /// </summary>
        public static List<KullaniciCL> KullaniciList()
        {
            DataTable dt = VtIslem.ExecuteReader("SELECT ID,KODU,ADI ||' ( ' || KODU || ' )' ADI FROM SERVISKULLANICI WHERE TIP = 1 ORDER BY ADI");
            List<KullaniciCL> liste = new List<KullaniciCL>();

            foreach (DataRow dr in dt.Rows)
            {
                var k = new KullaniciCL
                {
                    ID = dr["ID"].KentDbLong(),
                    KODU = dr["KODU"].KentDbString(),
                    ADI = dr["ADI"].KentDbString()
                };
                liste.Add(k);

            }

            return liste;
        }

        /// <summary>
        /// Reads the user's direct rights rows. For TURID other than 6 and 7, the sort keys and the
        /// full name come from FN_YETKISIRANO, SERVISKENTNESNE.SIRANO and FN_SERVISKENTNESNEFULLAD.
        /// For TURID 6 the sort keys are 0 and the name is the group name in square brackets. For
        /// TURID 7 all three CASE columns are null, so FULLAD becomes an empty string.
        /// </summary>
        private static List<KullaniciYetkiCL> Yetki(long kullaniciId)
        {
            List<KullaniciYetkiCL> KullaniciListYetki = new List<KullaniciYetkiCL>();

            string sql = string.Format("SELECT Y.ID,Y.KULLANICIID,Y.TURID,Y.YETKIID,Y.YETKI,Y.YETKI1,\r\n" +
                                            "CASE\r\n" +
                                            "WHEN Y.TURID NOT IN (6,7) THEN FN_YETKISIRANO(Y.YETKIID)\r\n" +
                                            "WHEN Y.TURID = 6 THEN 0\r\n" +
                                            "END AS PSIRANO,\r\n" +
                                            "CASE\r\n" +
                                            "WHEN Y.TURID NOT IN (6,7) THEN N.SIRANO\r\n" +
                                            "WHEN Y.TURID = 6 THEN 0\r\n" +
                                            "END AS SIRANO,\r\n" +
                                            "CASE\r\n" +
                                            "WHEN Y.TURID NOT IN (6,7) THEN FN_SERVISKENTNESNEFULLAD(Y.YETKIID)\r\n" +
                                            "WHEN Y.TURID = 6 THEN (SELECT '['|| Ad || ']' FROM SERVISGRUPAD WHERE ID = Y.YETKIID)\r\n" +
                                            "END AS FULLAD\r\n" +
                                            "FROM SERVISKULLANICIYETKILERI Y\r\n" +
                                            "LEFT JOIN SERVISKENTNESNE N ON Y.TURID NOT IN (6,7) AND  Y.YETKIID = N.ID\r\n" +
                                            "WHERE Y.KULLANICIID = {0}\r\n" +
                                            "ORDER BY PSIRANO,SIRANO,ID", kullaniciId);

            DataTable dt = VtIslem.ExecuteReader(sql);

            foreach (DataRow dr in dt.Rows)
            {
                var k = new KullaniciYetkiCL();
                k.ID = dr["ID"].KentDbLong();
                k.KULLANICIID = dr["KULLANICIID"].KentDbInt();
                k.TURID = dr["TURID"].KentDbInt();
                k.YETKIID = dr["YETKIID"].KentDbLong();
                // A database null stays null instead of becoming 0, so callers can tell an unset
                // flag from a value of 0.
                k.YETKI = dr["YETKI"] == DBNull.Value ? null : dr["YETKI"].KentDbShort();
                k.YETKI1 = dr["YETKI1"] == DBNull.Value ? null : dr["YETKI1"].KentDbShort();
                k.FULLAD = dr["FULLAD"].ToString();
                KullaniciListYetki.Add(k);
            }

            return KullaniciListYetki;
        }

        /// <summary>
        /// Runs three separate queries for the same id: the user record, the direct rights and the
        /// address list. IzinAdreses can be null when the user has no address rows.
        /// </summary>
        internal static KullaniciYetkilerimCL KullaniciGetir(KullaniciCL user)
        {
            KullaniciYetkilerimCL kullaniciYetkilerimCl = new KullaniciYetkilerimCL();
            kullaniciYetkilerimCl.Kullanici = OkuId(user.ID);
            kullaniciYetkilerimCl.KullaniciYetki = Yetki(user.ID);
            kullaniciYetkilerimCl.IzinAdreses = KullaniciIzinAdresGetir(user.ID);

            return kullaniciYetkilerimCl;
        }

        internal static List<ServisKullaniciIzinAdresCL> KullaniciIzinAdresGetir(long kullaniciId)
        {
            string sql = string.Format("SELECT ID,TURID,IZIN,ADRES\r\n" +
                                            "FROM SERVISKULLANICIIZINADRES\r\n" +
                                            "WHERE KULLANICIID = {0}\r\n" +
                                            "ORDER BY ID", kullaniciId.SqlKolonEkle());

            DataTable dt = VtIslem.ExecuteReader(sql);

            // Returns null, not an empty list, when the user has no address rows, so callers must
            // check for null before looping.
            if (dt.Rows.Count == 0) return null;

            List<ServisKullaniciIzinAdresCL> list = new List<ServisKullaniciIzinAdresCL>();

            foreach (DataRow dr in dt.Rows)
            {
                // Izin is true only when the column text is exactly "1". KullaniciId is copied
                // from the argument and not read from the row.
                list.Add(new ServisKullaniciIzinAdresCL
                {
                    Id = dr["ID"].KentDbLong(),
                    KullaniciId = kullaniciId,
                    TurId = dr["TURID"].KentDbShort(),
                    Izin = dr["IZIN"].ToString() == "1",
                    Adres = dr["ADRES"].ToString()
                });
            }

            return list;
        }

        //Favourites

        internal static List<FavouritesCL> Favouriteses(ServisIstek istek)
        {
            // Climbs the SERVISKENTNESNE parent chain of each favourite form to find its top
            // module. The starting row has PARENTID set to FORMID, each recursive step replaces it
            // with the next ancestor, and the outer filter keeps the row whose PARENTID is 0.
            // Example: form 50 under root module 10 gives (0,50) → (50,10) → (10,0), so MDLAD is
            // the AD of module 10. Favourites the user may no longer open are dropped by
            // FN_SERVISKULLANICIYETKI.
            string sql = string.Format(" WITH xXx (ID,PARENTID,MDLAD,FRMID,FRMAD,FRMACIKLAMA,SIRANO,TURDETAYKOD) AS\r\n" +
                                            "(   SELECT 0, F.FORMID, '',F.FORMID,S.AD,S.ACIKLAMA,F.SIRANO,S.TURDETAYKOD FROM SERVISSIKKULLANILANLAR F ,SERVISKENTNESNE S\r\n" +
                                            "WHERE F.USERID = {0} AND F.FORMID = S.ID AND FN_SERVISKULLANICIYETKI({0},3, F.FORMID) = 1\r\n" +
                                            "UNION ALL\r\n" +
                                            "SELECT S.ID,S.PARENTID, S.AD,x.FRMID,x.FRMAD,x.FRMACIKLAMA,x.SIRANO,x.TURDETAYKOD FROM xXx x ,SERVISKENTNESNE S\r\n" +
                                            "WHERE x.PARENTID = S.ID\r\n" +
                                            ")\r\n" +
                                            " SELECT FRMID,MDLAD,FRMAD,FRMACIKLAMA,TURDETAYKOD From xXx\r\n" +
                                            " WHERE PARENTID = 0\r\n" +
                                            " ORDER BY SIRANO", istek.KullaniciId);

            DataTable dt = VtIslem.ExecuteReader(sql);

            List<FavouritesCL> Liste = new List<FavouritesCL>();

            foreach (DataRow dr in dt.Rows)
            {
                var f = new FavouritesCL
                {
                    FormId = dr["FRMID"].KentDbLong(),
                    ModulAd = dr["MDLAD"].KentDbString(),
                    FormAd = dr["FRMAD"].KentDbString(),
                    FormAciklama = dr["FRMACIKLAMA"].KentDbString(),
                    TurDetayKod = dr["TURDETAYKOD"].KentDbInt()
                };

                Liste.Add(f);
            }
            return Liste;
        }

        internal static void AddFavourites(FavouritesGType gType)
        {
            // ID and SIRANO are each set to the maximum of the whole table plus one, across all
            // users, so a new favourite always sorts after every existing row. The same TARIH
            // value and the same user id fill both the first-record and last-record audit columns.
            string sql = @"BEGIN INSERT INTO SERVISSIKKULLANILANLAR (
                            ID, USERID, FORMID,
                            SIRANO, ILKKAYITKULLANICIID, ILKKAYITTARIHI,
                            SONKAYITKULLANICIID, SONKAYITTARIHI, LINKID)
                            VALUES ( (SELECT NVL(MAX(ID),0)+1 FROM SERVISSIKKULLANILANLAR ), :USERID, :FORMID,
                            (SELECT NVL(MAX(SIRANO),0)+1 FROM SERVISSIKKULLANILANLAR ) , :ILKKAYITKULLANICIID, :TARIH,
                            :ILKKAYITKULLANICIID, :TARIH, :LINKID ); END;";
            List<OracleParameter> oParams = new List<OracleParameter>();

            oParams.Add(new OracleParameter("USERID", gType.Istek.KullaniciId));
            oParams.Add(new OracleParameter("FORMID", gType.FormId));
            oParams.Add(new OracleParameter("ILKKAYITKULLANICIID", gType.Istek.KullaniciId));
            // The time comes from the application server clock (DateTime.Now), not from SYSDATE.
            oParams.Add(new OracleParameter("TARIH", OracleDbType.Date, DateTime.Now, ParameterDirection.Input));
            oParams.Add(new OracleParameter("LINKID", gType.Istek.LinkNo));

            VtIslem.ExecuteNonQuery(sql, oParams);
        }

        internal static void DeleteFavourites(FavouritesGType gType)
        {
            // Deletes every row for this form and user, so duplicate entries are removed together.
            string sql = string.Format(@"DELETE SERVISSIKKULLANILANLAR WHERE FORMID = {0} AND USERID = {1}",
                                            gType.FormId, gType.Istek.KullaniciId);

            VtIslem.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// Renumbers SIRANO from 1 in the order the FormId list gives. Example: [30, 10] gives form
        /// 30 the number 1 and form 10 the number 2. Each id is sent as its own statement, and
        /// favourites missing from the list keep their old SIRANO.
        /// </summary>
        internal static void UpdateFavourites(FavouritesListGType gType)
        {
            int i = 1;

            foreach (long fId in gType.FormId)
            {
                string sql = string.Format(@"BEGIN UPDATE SERVISSIKKULLANILANLAR
                                SET SIRANO = {0},
                                SONKAYITKULLANICIID = {1},
                                SONKAYITTARIHI = SYSDATE,
                                LINKID = {2}
                                WHERE FORMID = {3} AND USERID = {1}; END;", i,
                                                                  gType.Istek.KullaniciId,
                                                                  gType.Istek.LinkNo,
                                                                  fId);

                VtIslem.ExecuteNonQuery(sql);

                i++;
            }
        }

        /// <summary>
        /// Reads one TIP 1 user by id. When no row exists, only KayitVarmi is set, to false, and
        /// every other field keeps its default, so callers should check KayitVarmi first.
        /// </summary>
        public static KullaniciCL OkuId(long id)
        {
            KullaniciCL k = new KullaniciCL();

            string sql = string.Format(@"SELECT
                                        ID, KODU, ADI, SIFRE,
                                           BSLTARIH, BTSTARIH, ILKKAYITKULLANICIID,
                                           ILKKAYITTARIHI, SONKAYITKULLANICIID, SONKAYITTARIHI,
                                           SICILID, SIFREGECERLILIKTARIH, KILITLI,
                                           KILITTARIH, SONSIFREGUNCELLEMETARIH, GIRISTESIFREGUNCELLE,
                                           SIFREHERZAMANGECERLI, SIFREDEGISTIREMEZ, TEKGIRISLIKKULLANICI, SISTEMYETKISI,
                                           PROGRAMYETKISI,  RESIM, NVL(DORLEZATEMA,0) DORLEZATEMA, LINKID
                                        FROM SERVISKULLANICI
                                        WHERE ID = {0} AND TIP = 1"
                                          , id);

            DataTable dt = VtIslem.ExecuteReader(sql);

            if (dt.Rows.Count == 0)
            {
                k.KayitVarmi = false;
                return k;
            }

            foreach (DataRow dr in dt.Rows)
            {
                k.KayitVarmi = true;
                k.ID = dr["ID"].KentDbLong();
                k.KODU = dr["KODU"].ToString();
                k.ADI = dr["ADI"].ToString();
                k.SIFRE = dr["SIFRE"].ToString();
                k.BSLTARIH = dr["BSLTARIH"].KentDbDate();
                k.BTSTARIH = dr["BTSTARIH"].KentDbDate();
                k.ILKKAYITKULLANICIID = dr["ILKKAYITKULLANICIID"].KentDbLong();
                k.ILKKAYITTARIHI = dr["ILKKAYITTARIHI"].KentDbDate();
                k.SONKAYITKULLANICIID = dr["SONKAYITKULLANICIID"].KentDbLong();
                k.SONKAYITTARIHI = dr["SONKAYITTARIHI"].KentDbDate();
                k.SICILID = dr["SICILID"].KentDbLong();
                k.SIFREGECERLILIKTARIH = dr["SIFREGECERLILIKTARIH"].KentDbDate();
                k.KILITLI = dr["KILITLI"].KentDbShort();
                k.KILITTARIH = dr["KILITTARIH"].KentDbDate();
                k.SONSIFREGUNCELLEMETARIH = dr["SONSIFREGUNCELLEMETARIH"].KentDbDate();
                k.GIRISTESIFREGUNCELLE = dr["GIRISTESIFREGUNCELLE"].KentDbShort();
                k.SIFREHERZAMANGECERLI = dr["SIFREHERZAMANGECERLI"].KentDbShort();
                k.SIFREDEGISTIREMEZ = dr["SIFREDEGISTIREMEZ"].KentDbShort();
                k.TEKGIRISLIKKULLANICI = dr["TEKGIRISLIKKULLANICI"].KentDbShort();
                k.SISTEMYETKISI = dr["SISTEMYETKISI"].KentDbShort();
                k.PROGRAMYETKISI = dr["PROGRAMYETKISI"].KentDbShort();
                // RESIM is cast to byte[] only when it is not DBNull; otherwise it stays null.
                k.RESIM = dr["RESIM"] != DBNull.Value ? (byte[])dr["RESIM"] : null;
                // The query turns a null theme into 0 with NVL, and 0 is then stored as 1, so a
                // user read here always has a non-zero DORLEZATEMA.
                k.DORLEZATEMA = (dr["DORLEZATEMA"].KentDbShort() == 0 ? (short)1 : dr["DORLEZATEMA"].KentDbShort());
                k.LINKID = dr["LINKID"].KentDbLong();
            }

            return k;
        }

        /// <summary>
        /// Looks up the id with UPPER on both sides (not Turkish sorting) and passes whatever
        /// KentLong returns to OkuId. When the code is not found, the result's KayitVarmi shows it.
        /// </summary>
        public static KullaniciCL OkuKey(string kodu)
        {

            long id = VtIslem.ExecuteScalar(string.Format("SELECT ID FROM SERVISKULLANICI WHERE UPPER(KODU) = UPPER({0}) AND TIP = 1",
                                                            kodu.SqlKolonEkle())).KentLong();

            return OkuId(id);
        }

        /// <summary>
        /// Saves a user and returns its id. An ID of 0 means a new record, and a new record whose
        /// KODU already exists, compared without case, stops at once with -111. For a new user,
        /// VtDorlezaId is given the starting columns and returns the new key in PkValue. Both new
        /// and existing users are then finished by the same UPDATE.
        /// </summary>
        internal static long KullaniciYaz(KullaniciCL kullanici, ServisIstek link)
        {
            if (kullanici.ID == 0)
                if (VtIslem.ExecuteScalar(string.Format("SELECT ID FROM SERVISKULLANICI WHERE UPPER(KODU) = UPPER({0}) AND TIP = 1",
                                                            kullanici.KODU.SqlKolonEkle())).KentLong() != 0)
                    return -111;

            // The photo is kept apart because DictionarySet leaves RESIM out; it is written
            // through its own Blob parameter.
            byte[] bImage = kullanici.RESIM;
            bool yeniKayitmi = (kullanici.ID == 0);

            string sql = "";
            long iId = kullanici.ID;

            if (iId == 0)
            {
                iId = VtIslem.VtDorlezaId("SERVISKULLANICI", new KentColumn { ColAd = "ID", ColValue = 0 },
                                                 KentIdIslemTuru.IdArttirKeyYok, null, new List<KentColumn>
                                                                                        {
                                                                                            new KentColumn { ColAd = "ADI", ColValue = kullanici.ADI},
                                                                                            new KentColumn { ColAd = "KODU", ColValue = kullanici.KODU},
                                                                                            new KentColumn { ColAd = "TIP", ColValue = 1},
                                                                                            new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = link.SistemTarih},
                                                                                            new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = link.KullaniciId},
                                                                                            new KentColumn { ColAd = "LOGISLEMNO", ColValue = kullanici.LOGISLEMNO},
                                                                                        }).PkValue;


            }

            Dictionary<string, object> sozluk = new Dictionary<string, object>();

            // The first-record audit fields are filled only for new users. The last-record fields
            // and LINKID are stamped on every save from the request's SistemTarih, KullaniciId and
            // LinkNo.
            if (yeniKayitmi)
            {
                kullanici.ILKKAYITKULLANICIID = link.KullaniciId;
                kullanici.ILKKAYITTARIHI = link.SistemTarih;
            }
            kullanici.SONKAYITKULLANICIID = link.KullaniciId;
            kullanici.SONKAYITTARIHI = link.SistemTarih;
            kullanici.LINKID = link.LinkNo;

            sozluk = DictionarySet(kullanici, yeniKayitmi);

            // The SET list is built from the incoming object's values.
            sql = SqlVtIslem.GetUpdate(sozluk);

            if (!yeniKayitmi)
            {
                kullanici = OkuId(iId);

                sozluk = DictionarySet(kullanici, true);
            }

            // The dictionary columns and the photo parameter are written in one UPDATE, restricted
            // to TIP 1 rows.
            string stUpt = string.Format("UPDATE SERVISKULLANICI SET {0} ,RESIM = :RESIM WHERE ID = {1} AND TIP = 1", sql, iId);

            // A VtBaglan connection is opened directly so the Blob parameter can be added to its
            // command before the statement runs.
            VtBaglan myVt = new VtBaglan();

            myVt.Open();
            myVt.CmdIslem.CommandType = CommandType.Text;
            myVt.CmdIslem.CommandText = stUpt;

            myVt.CmdIslem.Parameters.Add("RESIM", OracleDbType.Blob).Value = bImage;

            myVt.CmdIslem.ExecuteNonQuery();

            myVt.Close();

            return iId;
        }

        /// <summary>
        /// Replaces the photo of the user making the request (link.KullaniciId) and returns the
        /// number of rows changed.
        /// </summary>
        internal static int ResimYukle(ServisIstek link, byte[] resim)
        {
            string sqU = string.Format("UPDATE SERVISKULLANICI SET RESIM = :RESIM WHERE ID = {0} AND TIP = 1", link.KullaniciId);
            List<OracleParameter> oParamsU = new List<OracleParameter>
                                                 {
                                                     new OracleParameter("RESIM", OracleDbType.Blob) {Value = resim}
                                                 };

            return VtIslem.ExecuteNonQuery(sqU, oParamsU);
        }

        /// <summary>
        /// Returns the photo of the user making the request, or null when the column holds DBNull.
        /// </summary>
        internal static byte[] ResimCek(ServisIstek link)
        {
            string sqS = string.Format(@"SELECT RESIM FROM SERVISKULLANICI WHERE ID = {0} AND TIP = 1", link.KullaniciId);

            object image = VtIslem.ExecuteScalar(sqS);

            return image != DBNull.Value ? (byte[])image : null;
        }


        /// <summary>
        /// Builds the column-to-value map that SqlVtIslem.GetUpdate turns into a SET list. The
        /// first-record columns are added only when isNewRecord is true, so editing a user never
        /// overwrites who created the record or when. RESIM, PROGRAMYETKISI and DORLEZATEMA are not
        /// in the map, so KullaniciYaz does not change them through it.
        /// </summary>
        private static Dictionary<string, object> DictionarySet(KullaniciCL kullanici, bool isNewRecord)
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();


            dic.Add("KODU", kullanici.KODU);
            dic.Add("ADI", kullanici.ADI);
            dic.Add("BSLTARIH", kullanici.BSLTARIH);
            dic.Add("BTSTARIH", kullanici.BTSTARIH);

            if (isNewRecord)
            {
                dic.Add("ILKKAYITKULLANICIID", kullanici.ILKKAYITKULLANICIID);
                dic.Add("ILKKAYITTARIHI", kullanici.ILKKAYITTARIHI);
            }
            dic.Add("SONKAYITKULLANICIID", kullanici.SONKAYITKULLANICIID);
            dic.Add("SONKAYITTARIHI", kullanici.SONKAYITTARIHI);

            dic.Add("LOGISLEMNO", kullanici.LOGISLEMNO);
            dic.Add("SICILID", kullanici.SICILID);
            dic.Add("SIFRE", kullanici.SIFRE);
            dic.Add("SIFREGECERLILIKTARIH", kullanici.SIFREGECERLILIKTARIH);
            dic.Add("KILITLI", kullanici.KILITLI);
            dic.Add("KILITTARIH", kullanici.KILITTARIH);
            dic.Add("GIRISTESIFREGUNCELLE", kullanici.GIRISTESIFREGUNCELLE);
            dic.Add("SIFREHERZAMANGECERLI", kullanici.SIFREHERZAMANGECERLI);
            dic.Add("SIFREDEGISTIREMEZ", kullanici.SIFREDEGISTIREMEZ);

            dic.Add("TEKGIRISLIKKULLANICI", kullanici.TEKGIRISLIKKULLANICI);

            dic.Add("SISTEMYETKISI", kullanici.SISTEMYETKISI);
            dic.Add("LINKID", kullanici.LINKID);

            return dic;
        }

        /// <summary>
        /// Runs the statement text it is given, unchanged, through VtIslem.
        /// </summary>
        internal static void YetkiYaz(string sql)
        {
            VtIslem.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// Each item is handled on its own according to Islem: 1 inserts with the table's maximum
        /// ID plus one, 2 updates by Id, 3 deletes by Id. A statement runs only when Adres is not
        /// null, so a delete item also needs an Adres value.
        /// </summary>
        internal static void KullaniciIzinAdresYaz(List<ServisKullaniciIzinAdresCL> list)
        {
            foreach (ServisKullaniciIzinAdresCL kullaniciIzin in list)
            {
                string sql = "";
                if (kullaniciIzin.Islem == 1)
                //Kayıt 
                {
                    sql = string.Format(@"INSERT INTO SERVISKULLANICIIZINADRES ( ID, KULLANICIID, TURID, IZIN, ADRES)
                                        VALUES ( (SELECT NVL(MAX(ID),0) + 1 FROM SERVISKULLANICIIZINADRES),
                                         {0},
                                         {1},
                                         {2},
                                         {3} )", kullaniciIzin.KullaniciId.SqlKolonEkle(), kullaniciIzin.TurId.SqlKolonEkle(), kullaniciIzin.Izin.SqlKolonEkle(), kullaniciIzin.Adres.SqlKolonEkle());

                }
                else if (kullaniciIzin.Islem == 2)
                //Güncelleme
                {
                    sql = string.Format(@"UPDATE SERVISKULLANICIIZINADRES
                                            SET    KULLANICIID = {0},
                                                   TURID       = {1},
                                                   IZIN        = {2},
                                                   ADRES       = {3}
                                            WHERE  ID          = {4}", kullaniciIzin.KullaniciId.SqlKolonEkle(), kullaniciIzin.TurId.SqlKolonEkle(), kullaniciIzin.Izin.SqlKolonEkle(), kullaniciIzin.Adres.SqlKolonEkle(), kullaniciIzin.Id.SqlKolonEkle());
                }
                else if (kullaniciIzin.Islem == 3)
                //Silme
                {
                    sql = string.Format(@"DELETE SERVISKULLANICIIZINADRES WHERE ID = {0}", kullaniciIzin.Id);

                }

                if (kullaniciIzin.Adres != null)
                    VtIslem.ExecuteNonQuery(sql);

            }
        }

        /// <summary>
        /// Stores TemaId exactly as given. TemaCek later treats 0 or any negative value as 7.
        /// </summary>
        internal static void TemaKaydet(long UserId, short TemaId)
        {
            VtIslem.ExecuteNonQuery(string.Format(@"UPDATE SERVISKULLANICI
                                                    SET DORLEZATEMA = {0}
                                                    WHERE ID = {1} AND TIP = 1", TemaId, UserId));
        }

        /// <summary>
        /// The SQL already turns a null or 0 DORLEZATEMA into 7, and the C# check also turns any
        /// value of 0 or below into 7. Example: stored -2 gives 7, stored 3 gives 3.
        /// </summary>
        internal static short TemaCek(long UserId)
        {
            short tema = VtIslem.ExecuteScalar(string.Format(@"SELECT
                                                    CASE
                                                    WHEN NVL(DORLEZATEMA,0) = 0 THEN 7
                                                    ELSE  DORLEZATEMA
                                                    END DORLEZATEMA
                                                    FROM SERVISKULLANICI
                                                    WHERE ID = {0} AND TIP = 1", UserId)).KentShort();

            return (short)(tema == 7 || tema <= 0 ? 7 : tema);
        }

        /// <summary>
        /// Returns true only when both EBYS tables exist and at least one EBYSBIRIMYETKI row links
        /// this user to an EBYSPERSONEL record with AKTIF = 1. If either table is missing, no query
        /// runs and the result is false.
        /// </summary>
        internal static bool EBYSYetkisi(long UserId)
        {
            bool EBYS_yetkisi = false;

            VtIslem vt = new VtIslem();

            if (vt.VtTabloVarmi("", "EBYSBIRIMYETKI") && vt.VtTabloVarmi("", "EBYSPERSONEL"))
            {
                string sql = "SELECT A.* FROM EBYSBIRIMYETKI A, EBYSPERSONEL P\r\n" +
                                "WHERE A.ID > 0 AND A.EBYSPERSONELID = P.ID AND P.AKTIF = 1 AND A.KULLANICIID = " + UserId.SqlKolonEkle();

                DataTable dt = VtIslem.ExecuteReader(sql);

                if (dt.Rows.Count > 0)
                {
                    EBYS_yetkisi = true;
                }
            }
            return EBYS_yetkisi;
        }

        /// <summary>
        /// Changes a password and returns the number of rows updated, so 0 means the old password
        /// did not match or no user was found. It also sets SONSIFREGUNCELLEMETARIH, which restarts
        /// the periodic-change count in KullaniciDogrula, and clears GIRISTESIFREGUNCELLE, which
        /// removes that reason for code 4.
        /// </summary>
        internal static int SifreDegistir(KullaniciISlemleriType gType)
        {
            string sql = "";
            
            // With a known id, the old password must match the stored encrypted value. Without an
            // id, the user is found by code using Turkish upper-casing, and a user whose SIFRE is
            // null may set a password without giving the old one.
            if (gType.Istek.KullaniciId != 0)

                sql = string.Format(@"UPDATE SERVISKULLANICI
                                  SET SIFRE = FNSIFRELE({0}),
                                      SONKAYITTARIHI = SYSDATE,
                                      SONSIFREGUNCELLEMETARIH = SYSDATE,
                                      GIRISTESIFREGUNCELLE = 0
                                  WHERE ID = {1} AND TIP = 1 AND SIFRE = FNSIFRELE({2})",
                                    gType.YeniSifre.SqlKolonEkle(), gType.Istek.KullaniciId.SqlKolonEkle(), gType.EskiSifre.SqlKolonEkle());

            else
                
                sql = string.Format(@"UPDATE SERVISKULLANICI
                                  SET SIFRE = FNSIFRELE({0}),
                                      SONKAYITTARIHI = SYSDATE,
                                      SONSIFREGUNCELLEMETARIH = SYSDATE,
                                      GIRISTESIFREGUNCELLE = 0
                                  WHERE nls_upper(KODU, 'NLS_SORT = XTURKISH') = nls_upper({1}, 'NLS_SORT = XTURKISH') AND TIP = 1 AND (SIFRE IS NULL OR SIFRE = FNSIFRELE({2}))",
                                   gType.YeniSifre.SqlKolonEkle(), gType.Istek.KullaniciKod.SqlKolonEkle(),
                                   gType.EskiSifre == "" ? "' '" : gType.EskiSifre.SqlKolonEkle());

            return VtIslem.ExecuteNonQuery(sql);
        }
    }
}
