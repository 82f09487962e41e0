/*
 * Serves lookup data for the marriage service from Oracle tables. The list methods build SELECT
 * text and, for search type 2, may add an upper-cased prefix filter on ADI. They then fill one
 * named DataTable in a new DataSet through an OracleDataAdapter, and most put a row with ID 0
 * ahead of the real rows as a default choice. The Oku methods run one keyed query through
 * VtIslem.ExecuteReader and copy the match into a bean, setting KayitVarmi when a row is found.
 * EvlendirmeParametreCI calls OkuSbtIlceId and OkuSbtUyrukId to resolve keys held in the settings
 * row.
 */
using System;
using Evlendirme.WS.CLib;
using Oracle.DataAccess.Client;
using System.Data;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;

namespace Evlendirme.WS.CIslem
{
    public class ListeCI
    {
        #region LOOK UP TABLO




        /// <summary>
        /// Returns one table that mixes nationalities, provinces and districts; TABLOKODU 1, 2 or 3
        /// tells which source a row came from. The prefix filter and ORDER BY KPSKODU sit outside
        /// the subquery, so they act on the combined rows.
        /// </summary>
        public DataSet ilIlceUlkeDoldur(int paramAramaTuru, Int64 paramKodu, string paramAdi)
        {
            DataSet ds = new DataSet();
            int AramaTuruKodAdi = paramAramaTuru;

            Int64 dosyaKodu = paramKodu;
            string adi = paramAdi;

            int adiInKarakter = 0;
            // vt is opened before the try and closed in finally, so it is released even when Fill
            // throws. The adapter's own constructor receives the connection string.
            VtBaglan vt = new VtBaglan();
            vt.Open();
            try
            {

            String SqlKomut = @"SELECT *
            FROM(SELECT 1 AS TABLOKODU,
            ID,
            KPSKODU,
            ADI
            FROM SBTUYRUK
            UNION ALL
            SELECT 2 ASTABLOKODU,
            ID,
            KPSKODU,
            ADI
            FROM NUMIL
            UNION ALL
            SELECT 3 AS TABLOKODU,
            ID,
            KPSKODU,
            ADI
            FROM NUMILCE ) KPSKODLAR WHERE 1=1 ";

            // Only search type 2 adds the name filter, and adi is read only inside it, so other
            // types accept a null adi.
            if (AramaTuruKodAdi == 2) /*buradaki AramaTuruKodAdi textbox a Metine göre verilen değer*/
            {
                #region BASLAYAN ARAMA

                if (adi.Length > 0)
                {
                    adiInKarakter = adi.Length;

                    // Example: adi "an" gives SubStr(ADI, 0, n) LIKE 'AN%', with the length 2
                    // passed through SqlKolonEkle. Oracle reads start 0 as 1, so the first two
                    // characters of ADI are compared against the upper-cased input. Single quotes
                    // in the input are doubled so they stay inside the literal.
                    SqlKomut += " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(adiInKarakter) + ") LIKE '" + adi.ToString().ToUpper().Replace("'", "''") + "%' ";
                }
                #endregion
            }
            SqlKomut += " ORDER BY KPSKODU ";
            OracleDataAdapter oracleDataAdapter = new OracleDataAdapter(SqlKomut, vt.ConnetionString);

            vt.CmdIslem.CommandText = SqlKomut;
            oracleDataAdapter.Fill(ds, "NUMILILCEULKE");
            }
            finally
            {
                vt.Close();
            }

            return ds;


        }

        public DataSet ilDoldur(int paramAramaTuru, Int64 paramKodu, string paramAdi)
        {
            DataSet ds = new DataSet();
            int AramaTuruKodAdi = paramAramaTuru;

            Int64 dosyaKodu = paramKodu;
            string adi = paramAdi;

            int adiInKarakter = 0;
            VtBaglan vt = new VtBaglan();
            vt.Open();
            try
            {
            // The placeholder row with ID 0 and KPSKODU 0 carries the province prompt as its name.
            // Real rows are limited to ID above 0, so none repeats it. No ORDER BY is given, so
            // the database decides the order.
            String SqlKomut = "SELECT 0 AS ID,0 AS KPSKODU,'Adres İl' AS ADI FROM DUAL ";
            SqlKomut += "UNION ALL ";
            SqlKomut += "SELECT ID,KPSKODU,ADI FROM NUMIL WHERE ID>0 ";
            if (AramaTuruKodAdi == 2) /*buradaki AramaTuruKodAdi textbox a Metine göre verilen değer*/
            {
                #region BASLAYAN ARAMA

                if (adi.Length > 0)
                {
                    adiInKarakter = adi.Length;

                    // The filter joins the WHERE of the second union branch only. The placeholder
                    // row therefore stays even when no province matches; for example, "ZZ" returns
                    // just that row.
                    SqlKomut += " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(adiInKarakter) + ") LIKE '" + adi.ToString().ToUpper().Replace("'", "''") + "%' ";
                }
                #endregion
            }
            OracleDataAdapter oracleDataAdapter = new OracleDataAdapter(SqlKomut, vt.ConnetionString);

            vt.CmdIslem.CommandText = SqlKomut;
            oracleDataAdapter.Fill(ds, "NUMIL");
            }
            finally
            {
                vt.Close();
            }

            return ds;


        }

        /// <summary>
        /// Lists the districts of the province whose key is paramKodu. The search type and adi are
        /// ignored.
        /// </summary>
        public DataSet ilCeDoldur(int paramAramaTuru, Int64 paramKodu, string paramAdi)
        {
            DataSet ds = new DataSet();
            int AramaTuruKodAdi = paramAramaTuru;

            Int64 dosyaKodu = paramKodu;
            string adi = paramAdi;

            int adiInKarakter = 0;
            VtBaglan vt = new VtBaglan();
            vt.Open();
            try
            {

            String SqlKomut = "SELECT 0 AS ID,0 AS KPSKODU,'Adres İlçe' AS ADI FROM DUAL ";
            SqlKomut += "UNION ALL ";
            // Example: paramKodu 6 appends NUMILID=6. A province with no districts still yields
            // the placeholder row.
            SqlKomut += "SELECT ID,KPSKODU,ADI FROM NUMILCE WHERE ID>0   AND NUMILID=" + dosyaKodu.ToString();

            OracleDataAdapter oracleDataAdapter = new OracleDataAdapter(SqlKomut, vt.ConnetionString);

            vt.CmdIslem.CommandText = SqlKomut;
            oracleDataAdapter.Fill(ds, "NUMILCE");
            }
            finally
            {
                vt.Close();
            }

            return ds;


        }

        public DataSet uyrukDoldur(int paramAramaTuru, Int64 paramKodu, string paramAdi)
        {
            DataSet ds = new DataSet();
            int AramaTuruKodAdi = paramAramaTuru;

            Int64 dosyaKodu = paramKodu;
            string adi = paramAdi;

            int adiInKarakter = 0;
            VtBaglan vt = new VtBaglan();
            vt.Open();
            try
            {

            String SqlKomut = "SELECT 0 AS ID,0 AS KODU,'Seçiniz' AS ADI FROM DUAL ";
            SqlKomut += "UNION ALL ";
            // Real nationalities need both ID and KODU above 0, so the placeholder's 0 values
            // never collide with a real row.
            SqlKomut += " SELECT ID,KODU,ADI FROM SBTUYRUK WHERE ID>0 AND KODU>0 ";
            if (AramaTuruKodAdi == 2) /*buradaki AramaTuruKodAdi textbox a Metine göre verilen değer*/
            {
                #region BASLAYAN ARAMA

                if (adi.Length > 0)
                {
                    adiInKarakter = adi.Length;

                    SqlKomut += " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(adiInKarakter) + ") LIKE '" + adi.ToString().ToUpper().Replace("'", "''") + "%' ";
                }
                #endregion
            }
            OracleDataAdapter oracleDataAdapter = new OracleDataAdapter(SqlKomut, vt.ConnetionString);

            vt.CmdIslem.CommandText = SqlKomut;
            oracleDataAdapter.Fill(ds, "SBTUYRUK");
            }
            finally
            {
                vt.Close();
            }

            return ds;


        }

        /// <summary>
        /// Same shape as uyrukDoldur, over EVLENDIRMESAGLIKOCAK: a placeholder with ID 0, then rows
        /// with positive ID and KODU, optionally prefix-filtered by ADI.
        /// </summary>
        public DataSet saglikOcagiDoldur(int paramAramaTuru, Int64 paramKodu, string paramAdi)
        {
            DataSet ds = new DataSet();
            int AramaTuruKodAdi = paramAramaTuru;

            Int64 dosyaKodu = paramKodu;
            string adi = paramAdi;

            int adiInKarakter = 0;
            VtBaglan vt = new VtBaglan();
            vt.Open();
            try
            {

            String SqlKomut = "SELECT 0 AS ID,0 AS KODU,'Seçiniz' AS ADI FROM DUAL ";
            SqlKomut += "UNION ALL ";
            SqlKomut += " SELECT ID,KODU,ADI FROM EVLENDIRMESAGLIKOCAK WHERE ID>0 AND KODU>0 ";
            if (AramaTuruKodAdi == 2) /*buradaki AramaTuruKodAdi textbox a Metine göre verilen değer*/
            {
                #region BASLAYAN ARAMA

                if (adi.Length > 0)
                {
                    adiInKarakter = adi.Length;

                    SqlKomut += " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(adiInKarakter) + ") LIKE '" + adi.ToString().ToUpper().Replace("'", "''") + "%' ";
                }
                #endregion
            }
            OracleDataAdapter oracleDataAdapter = new OracleDataAdapter(SqlKomut, vt.ConnetionString);

            vt.CmdIslem.CommandText = SqlKomut;
            oracleDataAdapter.Fill(ds, "EVLENDIRMESAGLIKOCAK");
            }
            finally
            {
                vt.Close();
            }

            return ds;


        }

        public DataSet sbtBirimDoldur(int paramAramaTuru, Int64 paramKodu, string paramAdi)
        {
            DataSet ds = new DataSet();
            int AramaTuruKodAdi = paramAramaTuru;

            Int64 dosyaKodu = paramKodu;
            string adi = paramAdi;

            int adiInKarakter = 0;
            VtBaglan vt = new VtBaglan();
            vt.Open();
            try
            {

            String SqlKomut = "SELECT 0 AS ID,0 AS KODU,'Seçiniz' AS ADI FROM DUAL ";
            SqlKomut += "UNION ALL ";
            // The real units likewise need positive ID and KODU.
            SqlKomut += " SELECT ID,KODU,ADI FROM SBTBIRIM WHERE ID>0 AND KODU>0 ";
            if (AramaTuruKodAdi == 2) /*buradaki AramaTuruKodAdi textbox a Metine göre verilen değer*/
            {
                #region BASLAYAN ARAMA

                if (adi.Length > 0)
                {
                    adiInKarakter = adi.Length;

                    

                    SqlKomut += " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(adiInKarakter) + ") LIKE '" + adi.ToString().ToUpper().Replace("'", "''") + "%' ";
                }
                #endregion
            }
            // This ORDER BY follows the whole UNION ALL, so the placeholder is sorted by its label
            // among the unit names rather than kept on top.
            SqlKomut += "ORDER BY ADI";
            OracleDataAdapter oracleDataAdapter = new OracleDataAdapter(SqlKomut, vt.ConnetionString);

            vt.CmdIslem.CommandText = SqlKomut;
            oracleDataAdapter.Fill(ds, "SBTBIRIM");
            }
            finally
            {
                vt.Close();
            }

            return ds;


        }


        public DataSet OnaylayanDuzenleyen(int paramAramaTuru, Int64 paramKodu, string paramAdi)
        {
            DataSet ds = new DataSet();
            int AramaTuruKodAdi = paramAramaTuru;

            Int64 dosyaKodu = paramKodu;
            string adi = paramAdi;

            int adiInKarakter = 0;
            VtBaglan vt = new VtBaglan();
            vt.Open();
            try
            {

            // The placeholder supplies NULL for title and TC number so that its four columns line
            // up with the joined query below.
            String SqlKomut = "SELECT 0 AS ID,'Seçiniz' AS ADI,NULL AS UNVAN,null FROM DUAL ";
            SqlKomut += "UNION ALL ";
            // The old-style join pairs each personnel row with its BVKSICIL record and builds ADI
            // as "first name, space, surname".
            SqlKomut += @"SELECT B.ID,B.ADI||' '||B.SOYADI  AS ADI ,A.UNVANI AS UNVAN,B.TCKIMLIKNO
            FROM EVLENDIRMEPERSONEL A,BVKSICIL B
            WHERE A.BVKSICILID=B.ID  ";





            #region BASLAYAN ARAMA

            // The search type is never checked here. A non-empty adi turns on a BIRIMID =
            // paramKodu filter, but the text of adi is not used; its Length is always read, so adi
            // must not be null.
            if (adi.Length > 0)
            {
                adiInKarakter = adi.Length;


                SqlKomut += " AND BIRIMID=" + ObjeDonustur.KentString(paramKodu);

            }
            #endregion
            OracleDataAdapter oracleDataAdapter = new OracleDataAdapter(SqlKomut, vt.ConnetionString);

            vt.CmdIslem.CommandText = SqlKomut;
            oracleDataAdapter.Fill(ds, "DUZENLEYENONAYLAYAN");
            }
            finally
            {
                vt.Close();
            }

            return ds;


        }


        /// <summary>
        /// Unlike uyrukDoldur, this list has no placeholder row, requires KPSKODU above 0 instead
        /// of KODU, and returns KPSKODU.
        /// </summary>
        public DataSet uyrukList(int paramAramaTuru, Int64 paramKodu, string paramAdi)
        {
            DataSet ds = new DataSet();
            int AramaTuruKodAdi = paramAramaTuru;

            Int64 dosyaKodu = paramKodu;
            string adi = paramAdi;

            int adiInKarakter = 0;
            VtBaglan vt = new VtBaglan();
            vt.Open();
            try
            {

            String SqlKomut = "SELECT ID,KPSKODU,ADI FROM SBTUYRUK WHERE ID>0 AND KPSKODU>0 ";
            if (AramaTuruKodAdi == 2) /*buradaki AramaTuruKodAdi textbox a Metine göre verilen değer*/
            {
                #region BASLAYAN ARAMA

                if (adi.Length > 0)
                {
                    adiInKarakter = adi.Length;

                    SqlKomut += " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(adiInKarakter) + ") LIKE '" + adi.ToString().ToUpper().Replace("'", "''") + "%' ";
                }
                #endregion
            }
            OracleDataAdapter oracleDataAdapter = new OracleDataAdapter(SqlKomut, vt.ConnetionString);

            vt.CmdIslem.CommandText = SqlKomut;
            oracleDataAdapter.Fill(ds, "SBTUYRUK");
            }
            finally
            {
                vt.Close();
            }

            return ds;


        }

        public DataSet kullaniciDoldur(int paramAramaTuru, Int64 paramKodu, string paramAdi)
        {
            DataSet ds = new DataSet();
            int AramaTuruKodAdi = paramAramaTuru;

            Int64 dosyaKodu = paramKodu;
            string adi = paramAdi;

            int adiInKarakter = 0;
            VtBaglan vt = new VtBaglan();
            vt.Open();
            try
            {

            // Here the placeholder's KODU is NULL rather than 0; ID 0 still marks it. Real users
            // only need ID above 0.
            String SqlKomut = "SELECT 0 AS ID,NULL AS KODU,'Seçiniz' AS ADI FROM DUAL ";
            SqlKomut += "UNION ALL ";

            SqlKomut += "SELECT ID,KODU,ADI FROM SERVISKULLANICI WHERE ID>0 ";
            if (AramaTuruKodAdi == 2) /*buradaki AramaTuruKodAdi textbox a Metine göre verilen değer*/
            {
                #region BASLAYAN ARAMA

                if (adi.Length > 0)
                {
                    adiInKarakter = adi.Length;

                    SqlKomut += " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(adiInKarakter) + ") LIKE '" + adi.ToString().ToUpper().Replace("'", "''") + "%' ";
                }
                #endregion
            }
            OracleDataAdapter oracleDataAdapter = new OracleDataAdapter(SqlKomut, vt.ConnetionString);

            vt.CmdIslem.CommandText = SqlKomut;
            oracleDataAdapter.Fill(ds, "KULLANICI");
            }
            finally
            {
                vt.Close();
            }

            return ds;


        }

        #endregion

        #region OKUY



        /// <summary>
        /// Looks up a code across the nationality, province and district tables. If several rows
        /// share that KPSKODU, each overwrites the bean, and with no ORDER BY the survivor is not
        /// fixed. TABLOKODU is selected but not copied, so the bean does not record which table
        /// matched.
        /// </summary>
        public SbtDogumYeriBean OkuDogumYeriKey(Int64 kpsKodu)
        {


            SbtDogumYeriBean B = new SbtDogumYeriBean();

            String sqlStr = @"SELECT *
FROM(SELECT 1 AS TABLOKODU,
ID,
KPSKODU,
ADI
FROM SBTUYRUK
UNION ALL
SELECT 2 ASTABLOKODU,
ID,
KPSKODU,
ADI
FROM NUMIL
UNION ALL
SELECT 3 AS TABLOKODU,
ID,
KPSKODU,
ADI
FROM NUMILCE ) KPSKODLAR
WHERE KPSKODU= " + SqlVtIslem.SqlKolonEkle(kpsKodu);


            DataTable dt = null;

            dt = VtIslem.ExecuteReader(sqlStr);

            if (dt.Rows.Count > 0)
            {
                for (int I = 0; I < dt.Rows.Count; I++)
                {

                    B.KayitVarmi = true;

                    B.Id = ObjeDonustur.KentDbLong(dt.Rows[I]["ID"]);

                    B.Kodu = ObjeDonustur.KentDbLong(dt.Rows[I]["KPSKODU"]);

                    B.Adi = ObjeDonustur.KentDbString(dt.Rows[I]["ADI"]);



                }
            }

            return B;
        }


        /// <summary>
        /// Same three-table lookup keyed on an exact ADI match, with the same last-row-wins result
        /// when names repeat across tables.
        /// </summary>
        public SbtDogumYeriBean OkuDogumYeriAdiKey(String adi)
        {


            SbtDogumYeriBean V = new SbtDogumYeriBean();

            String sqlStr = @"SELECT *
FROM(SELECT 1 AS TABLOKODU,
ID,
KPSKODU,
ADI
FROM SBTUYRUK
UNION ALL
SELECT 2 ASTABLOKODU,
ID,
KPSKODU,
ADI
FROM NUMIL
UNION ALL
SELECT 3 AS TABLOKODU,
ID,
KPSKODU,
ADI
FROM NUMILCE ) KPSKODLAR
WHERE ADI= " + SqlVtIslem.SqlKolonEkle(adi);


            DataTable dt = null;

            dt = VtIslem.ExecuteReader(sqlStr);

            if (dt.Rows.Count > 0)
            {
                for (int I = 0; I < dt.Rows.Count; I++)
                {

                    V.KayitVarmi = true;

                    V.Id = ObjeDonustur.KentDbLong(dt.Rows[I]["ID"]);

                    V.Kodu = ObjeDonustur.KentDbLong(dt.Rows[I]["KPSKODU"]);

                    V.Adi = ObjeDonustur.KentDbString(dt.Rows[I]["ADI"]);



                }
            }

            return V;
        }



        public SbtUyrukBean OkuSbtUyrukKey(Int64 kpsKodu)
        {


            SbtUyrukBean B = new SbtUyrukBean();

            // Matches the kpsKodu argument against the KODU column, not KPSKODU.
            String sqlStr = @"SELECT ID,KODU,ADI FROM SBTUYRUK  WHERE ID>0  AND KODU= " + SqlVtIslem.SqlKolonEkle(kpsKodu);


            DataTable dt = null;

            dt = VtIslem.ExecuteReader(sqlStr);

            if (dt.Rows.Count > 0)
            {
                for (int I = 0; I < dt.Rows.Count; I++)
                {

                    B.KayitVarmi = true;

                    B.Id = ObjeDonustur.KentDbLong(dt.Rows[I]["ID"]);

                    B.Kodu = ObjeDonustur.KentDbLong(dt.Rows[I]["KODU"]);

                    B.Adi = ObjeDonustur.KentDbString(dt.Rows[I]["ADI"]);



                }
            }

            return B;
        }

        public SbtUyrukBean OkuSbtUyrukId(Int64 id)
        {


            SbtUyrukBean B = new SbtUyrukBean();

            // Reads one nationality by primary key. An id of 0 or below can never match because of
            // the ID>0 condition.
            String sqlStr = @"SELECT ID,KODU,ADI  FROM SBTUYRUK   WHERE ID>0  AND ID= "+ SqlVtIslem.SqlKolonEkle(id);


            DataTable dt = null;

            dt = VtIslem.ExecuteReader(sqlStr);

            if (dt.Rows.Count > 0)
            {
                for (int I = 0; I < dt.Rows.Count; I++)
                {

                    B.KayitVarmi = true;

                    B.Id = ObjeDonustur.KentDbLong(dt.Rows[I]["ID"]);

                    B.Kodu = ObjeDonustur.KentDbLong(dt.Rows[I]["KODU"]);

                    B.Adi = ObjeDonustur.KentDbString(dt.Rows[I]["ADI"]);



                }
            }

            return B;
        }

        public SbtIlceBean OkuSbtIlceId(Int64 id)
        {


            SbtIlceBean B = new SbtIlceBean();

            // Reads one district by primary key, mapping KPSKODU to Kodu. EvlendirmeParametreCI
            // calls it only for keys above 0.
            String sqlStr = @"SELECT ID,KPSKODU,ADI  FROM NUMILCE   WHERE ID>0  AND ID= " + SqlVtIslem.SqlKolonEkle(id);


            DataTable dt = null;

            dt = VtIslem.ExecuteReader(sqlStr);

            if (dt.Rows.Count > 0)
            {
                for (int I = 0; I < dt.Rows.Count; I++)
                {

                    B.KayitVarmi = true;

                    B.Id = ObjeDonustur.KentDbLong(dt.Rows[I]["ID"]);

                    B.Kodu = ObjeDonustur.KentDbLong(dt.Rows[I]["KPSKODU"]);

                    B.Adi = ObjeDonustur.KentDbString(dt.Rows[I]["ADI"]);



                }
            }

            return B;
        }


        public SicilBean OkuSicilId(Int64 id)
        {


            SicilBean B = new SicilBean();

            // The KODU>0 condition means a sicil row with KODU 0 or below is not found even when
            // its ID matches; the returned bean then has no row copied.
            String sqlStr = @"SELECT ID, KODU, TCKIMLIKNO,ADI,SOYADI FROM BVKSICIL  WHERE ID>0 AND KODU>0 AND ID= " + SqlVtIslem.SqlKolonEkle(id);


            DataTable dt = null;

            dt = VtIslem.ExecuteReader(sqlStr);

            if (dt.Rows.Count > 0)
            {
                for (int I = 0; I < dt.Rows.Count; I++)
                {

                    B.KayitVarmi = true;

                    B.Id = ObjeDonustur.KentDbLong(dt.Rows[I]["ID"]);

                    B.Kodu = ObjeDonustur.KentDbLong(dt.Rows[I]["KODU"]);

                    B.TckimlikNo = ObjeDonustur.KentDbLong(dt.Rows[I]["TCKIMLIKNO"]);

                    B.Adi = ObjeDonustur.KentDbString(dt.Rows[I]["ADI"]);

                    B.Soyadi = ObjeDonustur.KentDbString(dt.Rows[I]["SOYADI"]);

                }
            }

            return B;
        }

        public SicilBean OkuSicilTc(Int64 tc)
        {


            SicilBean B = new SicilBean();

            // Same sicil lookup keyed on TCKIMLIKNO. If duplicate numbers exist, the last row
            // returned fills the bean.
            String sqlStr = @"SELECT ID, KODU, TCKIMLIKNO,ADI,SOYADI FROM BVKSICIL  WHERE ID>0 AND KODU>0 AND TCKIMLIKNO= " + SqlVtIslem.SqlKolonEkle(tc);


            DataTable dt = null;

            dt = VtIslem.ExecuteReader(sqlStr);

            if (dt.Rows.Count > 0)
            {
                for (int I = 0; I < dt.Rows.Count; I++)
                {

                    B.KayitVarmi = true;

                    B.Id = ObjeDonustur.KentDbLong(dt.Rows[I]["ID"]);

                    B.Kodu = ObjeDonustur.KentDbLong(dt.Rows[I]["KODU"]);

                    B.TckimlikNo = ObjeDonustur.KentDbLong(dt.Rows[I]["TCKIMLIKNO"]);

                    B.Adi = ObjeDonustur.KentDbString(dt.Rows[I]["ADI"]);

                    B.Soyadi = ObjeDonustur.KentDbString(dt.Rows[I]["SOYADI"]);

                }
            }

            return B;
        }


        public DataSet NikahYeriListesi(int paramAramaTuru, Int64 paramKodu, string paramAdi)
        {


            DataSet ds = new DataSet();
            int AramaTuruKodAdi = paramAramaTuru;

            Int64 dosyaKodu = paramKodu;
            string adi = paramAdi;

            int adiInKarakter = 0;

            VtBaglan vt = new VtBaglan();
            vt.Open();
            try
            {

            // Marriage venues have no placeholder row; only rows with positive ID and KODU are
            // listed, optionally prefix-filtered by ADI under search type 2.
            String SqlKomut = @" SELECT ID,KODU,ADI  FROM EVLENDIRMENIKAHYERI WHERE ID>0 AND KODU>0 ";


            if (AramaTuruKodAdi == 2) /*buradaki AramaTuruKodAdi textbox a Metine göre verilen değer*/
            {
                #region BASLAYAN ARAMA

                if (adi.Length > 0)
                {
                    adiInKarakter = adi.Length;

                    SqlKomut += " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(adiInKarakter) + ") LIKE '" + adi.ToString().ToUpper().Replace("'", "''") + "%' ";
                }
                #endregion
            }
            OracleDataAdapter oracleDataAdapter = new OracleDataAdapter(SqlKomut, vt.ConnetionString);

            vt.CmdIslem.CommandText = SqlKomut;
            oracleDataAdapter.Fill(ds, "EVLENDIRMENIKAHYERI");
            }
            finally
            {
                vt.Close();
            }

            return ds;


        }
        #endregion
    }
}
