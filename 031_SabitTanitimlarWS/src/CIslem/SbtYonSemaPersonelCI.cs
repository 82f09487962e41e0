/*
 * Reads, saves, deletes and lists rows of SBTYONSEMAPERSONEL, which link a BVKSICIL record to a
 * SBTYONSEMAID unit with a sequence number, dates and authority flags, and looks up or checks
 * BVKSICIL records. Kayit depends on OkuId for the before-image of an update and on SonSira for
 * the next sequence number of a new row. Kayit and Iptal write a Log entry after their database
 * change, with operation codes 1 for insert, 2 for update and 3 for delete. The check methods
 * return an empty string when there is no problem and a message otherwise.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using i = BelmeRo.Lib;
using Kent.Common;
using SabitTanitimlar.Lib.CLib;
using System;
using System.Collections.Generic;
using System.Data;

namespace SabitTanitimlar.WS.CIslem
{
    public class SbtYonSemaPersonelCI
    {
        /// <summary>
        /// Loads one row by ID and copies each column into the record through SetDegisenler. When
        /// no row matches, KayitVarmi stays false and the other fields keep their defaults.
        /// </summary>
        public SbtYonSemaPersonelCL OkuId(long pId)
        {
            SbtYonSemaPersonelCL kayit = new SbtYonSemaPersonelCL();

            string sql = "SELECT * FROM SBTYONSEMAPERSONEL WHERE ID = " + SqlVtIslem.SqlKolonEkle(pId);
            DataTable dtTemp = null;
            dtTemp = VtIslem.ExecuteReader(sql);

            if (dtTemp.Rows.Count > 0)
            {
                kayit.KayitVarmi = true;
                kayit.SetDegisenler(kayit.Id = ObjeDonustur.KentDbLong(dtTemp.Rows[0]["ID"]));
                kayit.SetDegisenler(kayit.BvkSicilId = ObjeDonustur.KentDbLong(dtTemp.Rows[0]["BVKSICILID"]));
                kayit.SetDegisenler(kayit.SbtYonSemaId = ObjeDonustur.KentDbLong(dtTemp.Rows[0]["SBTYONSEMAID"]));
                kayit.SetDegisenler(kayit.Sira = ObjeDonustur.KentDbInt(dtTemp.Rows[0]["SIRA"]));
                kayit.SetDegisenler(kayit.BaslamaTarihi = ObjeDonustur.KentDbDate(dtTemp.Rows[0]["BASLAMATARIHI"]));
                kayit.SetDegisenler(kayit.BitisTarihi = ObjeDonustur.KentDbDate(dtTemp.Rows[0]["BITISTARIHI"]));
                kayit.SetDegisenler(kayit.Pasif = ObjeDonustur.KentDbInt(dtTemp.Rows[0]["PASIF"]));
                kayit.SetDegisenler(kayit.HarcamaYetkilisi = ObjeDonustur.KentDbInt(dtTemp.Rows[0]["HARCAMAYETKILISI"]));
                kayit.SetDegisenler(kayit.TasinirKayitYetkilisi = ObjeDonustur.KentDbInt(dtTemp.Rows[0]["TASINIRKAYITYETKILISI"]));
                kayit.SetDegisenler(kayit.TasinirKontrolYetkilisi = ObjeDonustur.KentDbInt(dtTemp.Rows[0]["TASINIRKONTROLYETKILISI"]));
                kayit.SetDegisenler(kayit.Unvani = ObjeDonustur.KentDbString(dtTemp.Rows[0]["UNVANI"]));
                kayit.SetDegisenler(kayit.IlkKayitKullaniciId = ObjeDonustur.KentLong(dtTemp.Rows[0]["ILKKAYITKULLANICIID"]));
                kayit.SetDegisenler(kayit.SonKayitKullaniciId = ObjeDonustur.KentLong(dtTemp.Rows[0]["SONKAYITKULLANICIID"]));
                kayit.SetDegisenler(kayit.IlkKayitTarihi = ObjeDonustur.KentDate(dtTemp.Rows[0]["ILKKAYITTARIHI"]));
                kayit.SetDegisenler(kayit.SonKayitTarihi = ObjeDonustur.KentDate(dtTemp.Rows[0]["SONKAYITTARIHI"]));
                kayit.SetDegisenler(kayit.LinkId = ObjeDonustur.KentLong(dtTemp.Rows[0]["LINKID"]));
            }

            return kayit;
        }
        /// <summary>
        /// Saves pIslem as an update when its Id matches an existing row, and as an insert
        /// otherwise. Either way, the changed columns are then written by the UPDATE that GetUpdate
        /// builds.
        /// </summary>
        public SbtYonSemaPersonelCL Kayit(SbtYonSemaPersonelCL pIslem, i.CIstek.ServisIstek paramIstek)
        {
            long intSira = 0;

            string sql = "";
            string logOncesi = "";
            string logSonrasi = "";

            SbtYonSemaPersonelCL kayit = new SbtYonSemaPersonelCL();
            int islemTur = 2;
            bool guncelle = false;
            if (pIslem.Id > 0)
            {
                // The stored row is read here only for the before-image in the log. It is replaced
                // by pIslem on the next step.
                kayit = OkuId(pIslem.Id);
                if (kayit.KayitVarmi)
                {
                    guncelle = true;
                    logOncesi = kayit.GetLog();
                }
            }
            kayit = pIslem;

            // Request data overwrites the link and last-save fields, so the caller cannot set
            // them.
            kayit.SetDegisenler(kayit.LinkId = paramIstek.LinkNo);
            kayit.SetDegisenler(kayit.SonKayitKullaniciId = paramIstek.KullaniciId);
            kayit.SetDegisenler(kayit.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));
            kayit.SetDegisenler(kayit.LinkId = paramIstek.LinkNo);
            // The creation user and date columns are unmarked here. For a new row they are
            // supplied to VtDorlezaId instead.
            kayit.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            kayit.SetDegisenlerBosalt("ILKKAYITTARIHI");



            Log logClass = new Log();
            logClass.KentNesneId = paramIstek.KentNesneId;
            logClass.KullaniciId = paramIstek.KullaniciId;
            logClass.LinkId = paramIstek.LinkNo;
            logClass.Tablo = kayit.TabloAdi;
            if (!guncelle)
            {
                // The new row is put at the end of its unit. For example, if MAX(SIRA) for that
                // SBTYONSEMAID is 4, the row gets SIRA 5.
                intSira = new SbtYonSemaPersonelCI().SonSira(kayit.SbtYonSemaId);
                kayit.SetDegisenler(kayit.Sira = intSira + 1);
                KentIdReturn idReturn = new KentIdReturn();
                // Creates the row and returns its key in PkValue. SBTYONSEMAID and SIRA are passed
                // as the key columns, and the creation user, creation date and BVKSICILID are
                // passed as extra columns.
                idReturn = VtIslem.VtDorlezaId("SBTYONSEMAPERSONEL", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeySabit,
                    new List<KentColumn>() {
                        new KentColumn() { ColAd = "SBTYONSEMAID", ColValue = kayit.SbtYonSemaId },
                        new KentColumn() { ColAd = "SIRA", ColValue = kayit.Sira }
                    },
                    new List<KentColumn>() {
                        new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                        new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                        new KentColumn() { ColAd = "BVKSICILID", ColValue = kayit.BvkSicilId }
                    }
                  );
                kayit.SetDegisenler(kayit.Id = idReturn.PkValue);
                kayit.SetDegisenler(kayit.KayitEdildimi = true);
                islemTur = 1;
            }
            sql = kayit.GetUpdate();

            VtIslem.ExecuteNonQuery(sql);

            // For an insert, logOncesi stays empty, so the log holds only the after-image.
            logSonrasi = kayit.GetLog();
            logClass.TabloKayitId = kayit.Id;
            logClass.Islem = (VtIslemTur)islemTur;
            logClass.VeriOncekiKayit = logOncesi;
            logClass.VeriSonrakiKayit = logSonrasi;
            logClass.LogYaz();

            return kayit;
        }
        /// <summary>
        /// Deletes one row and returns an empty string on success. The empty string is also
        /// returned when pId is zero or negative; in that case nothing is done and nothing is
        /// logged.
        /// </summary>
        public string Iptal(long pId, i.CIstek.ServisIstek paramIstek)
        {
            string returnStr = "";

            string sql = "";
            string logOncesi = "";
            string logSonrasi = "";
            SbtYonSemaPersonelCL kayit = new SbtYonSemaPersonelCL();
            if (pId > 0)
            {
                kayit = OkuId(pId);
                // If the row is not found, the delete still runs and a log entry is written with
                // an empty before-image.
                if (kayit.KayitVarmi == true) logOncesi = kayit.GetLog();
                try
                {
                    sql = "Delete FROM SBTYONSEMAPERSONEL WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(pId);
                    VtIslem.ExecuteNonQuery(sql);

                }
                catch (Oracle.DataAccess.Client.OracleException ex)
                {
                    // Maps the Oracle error number to a message through KentHata, falling back to
                    // a fixed text. The method returns before the log step, so a failed delete is
                    // not logged.
                    returnStr = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                    return returnStr;
                }

                Log logClass = new Log();
                logClass.KentNesneId = paramIstek.KentNesneId;
                logClass.KullaniciId = paramIstek.KullaniciId;
                logClass.LinkId = paramIstek.LinkNo;
                logClass.Tablo = kayit.TabloAdi;
                logClass.TabloKayitId = kayit.Id;
                logClass.Islem = (VtIslemTur)3;
                logClass.VeriOncekiKayit = logOncesi;
                logClass.VeriSonrakiKayit = "";
                logClass.LogYaz();
            }

            return returnStr;
        }
        /// <summary>
        /// Lists the personnel of one unit, adding name, TC number and sicil code from BVKSICIL.
        /// Because of the LEFT JOIN, rows whose BVKSICILID has no match still appear, with those
        /// columns null.
        /// </summary>
        public DataTable ListeTable(long pBirimId)
        {
            String str = "";
            // In the WHERE clause, ID refers to SP.ID, because the joined subquery renames its own
            // ID to SICILID.
            str = " SELECT SP.ID, SP.SBTYONSEMAID  , SP.SIRA, SP.BVKSICILID,  ADSOYAD , TCKIMLIKNO , SP.HARCAMAYETKILISI, \r\n" +
                    "                        SP.TASINIRKAYITYETKILISI, SP.TASINIRKONTROLYETKILISI, SP.PASIF, SP.BASLAMATARIHI, \r\n" +
                    "                        SP.BITISTARIHI , SP.YONETICI , SP.UNVANI  , SICILKODU \r\n" +
                    "                        FROM SBTYONSEMAPERSONEL SP\r\n" +
                "                        LEFT JOIN ( SELECT ID as SICILID , ADI || ' ' || SOYADI AS ADSOYAD, TCKIMLIKNO ,  KODU AS SICILKODU FROM BVKSICIL )s On S.SICILID = SP.BVKSICILID \r\n" +
                 "                      WHERE ID >0  AND SBTYONSEMAID  =  " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pBirimId);

            DataTable dtReturn = VtIslem.ExecuteReader(str);
            dtReturn.TableName = "BIRIMPERSONELTABLE";
            return dtReturn;
        }
        /// <summary>
        /// Finds a BVKSICIL record by its KODU, not by its ID. The name is built as ADI, a space,
        /// then SOYADI. KayitVarmi shows whether a match was found.
        /// </summary>
        public SbtYonSemaPersonelCL SicilOku(long pSicilKodu)
        {

            SbtYonSemaPersonelCL kayit = new SbtYonSemaPersonelCL();

            string sql = "SELECT ID, KODU,  ADI , SOYADI , TCKIMLIKNO   FROM BVKSICIL    " +
                 " WHERE KODU  = " + SqlVtIslem.SqlKolonEkle(pSicilKodu);

            DataTable dtTemp = null;
            dtTemp = VtIslem.ExecuteReader(sql);

            if (dtTemp.Rows.Count > 0)
            {
                kayit.KayitVarmi = true;
                kayit.SetDegisenler(kayit.BvkSicilId = ObjeDonustur.KentDbLong(dtTemp.Rows[0]["ID"]));
                kayit.SetDegisenler(kayit.SicilKodu = ObjeDonustur.KentDbLong(dtTemp.Rows[0]["KODU"]));
                kayit.SetDegisenler(kayit.SicilTC = ObjeDonustur.KentDbLong(dtTemp.Rows[0]["TCKIMLIKNO"]));
                kayit.SetDegisenler(kayit.SicilAdi = ObjeDonustur.KentDbString(dtTemp.Rows[0]["ADI"]) + " " + (ObjeDonustur.KentDbString(dtTemp.Rows[0]["SOYADI"])));
            }

            return kayit;
        }
        /// <summary>
        /// Returns the highest SIRA in use for the given SBTYONSEMAID. Kayit adds one to it for a
        /// new row.
        /// </summary>
        public int SonSira(long pId)
        {
            string strSql = "";
            strSql = " SELECT MAX(SIRA) FROM SBTYONSEMAPERSONEL WHERE ID  > 0 AND  SBTYONSEMAID =" + SqlVtIslem.SqlKolonEkle(pId);

            int intSira = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(strSql));
            return intSira;

        }
        /// <summary>
        /// Searches BVKSICIL, filtering by TC number only when SicilTC is positive and by name
        /// prefix only when SicilAdi is not empty. With no filters, every row with a positive ID is
        /// returned, ordered by KODU.
        /// </summary>
        public DataTable SicilListe(SbtYonSemaPersonelCL pIslem)
        {
            int intAdiSoyadi = 0;
            string strSql = "";
            strSql = " SELECT ID, KODU,  ADI , SOYADI , TCKIMLIKNO   FROM BVKSICIL     WHERE ID > 0   ";
            if (pIslem.SicilTC > 0)
            {
                strSql = strSql + " AND TCKIMLIKNO  =   " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pIslem.SicilTC);
            }
            if (pIslem.SicilAdi.Length > 0)
            {
                intAdiSoyadi = pIslem.SicilAdi.Length;
                // Compares the leading characters of "ADI SOYADI" with the typed text. For
                // example, "AHMET Y" has length 7, so SubStr(..., 0, 7) must equal 'AHMET Y'.
                // Oracle treats start position 0 as 1.
                strSql = strSql + " AND SubStr ( ( ADI || ' ' || SOYADI)  , 0, " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(intAdiSoyadi)
                                + ") = "
                                + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pIslem.SicilAdi);
            }

            strSql = strSql + " ORDER BY KODU " ;

            DataTable dtReturn = VtIslem.ExecuteReader(strSql);
            dtReturn.TableName = "SICILTABLE";
            return dtReturn;

        }
        /// <summary>
        /// Returns " Sicil Kaydı Yok " for id 0, and " Sicil Kaydı Bulunamadı " when the id is
        /// positive but the lookup converts to 0. It returns an empty string when the record
        /// exists, and also for a negative id.
        /// </summary>
        public string SicilVarmiKontrol(long pBvkSicilId)
        {
            long intReturn = 0;
            string strReturn = "";
            string strSql = "";
            if (pBvkSicilId == 0 )
            { strReturn = " Sicil Kaydı Yok "; }
            if (pBvkSicilId > 0 )
            {
                strSql = "SELECT  NVL(  ID,0)   FROM BVKSICIL WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pBvkSicilId);
                intReturn = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(strSql));
                if (intReturn == 0 ) { strReturn = " Sicil Kaydı Bulunamadı "; }
            }
            return strReturn;
        }
        /// <summary>
        /// Reports when the sicil already has an active row (PASIF null or 0) in the given unit.
        /// Passive rows and other units do not count. A non-positive sicil id skips the check and
        /// returns an empty string.
        /// </summary>
        public string SicilKayitKontrol( long pGelenSicilId , long pSbtYonSemaId) 
        {
            int intReturn = 0;
            int intCount = 0;
            string strReturn = "";
            string strSql = "";
            if(pGelenSicilId > 0)
            {
                strSql = "SELECT  COUNT(0)  FROM SBTYONSEMAPERSONEL  WHERE  NVL(  PASIF,0)  =0 AND BVKSICILID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pGelenSicilId);
                strSql = strSql + " AND SBTYONSEMAID ="+ BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pSbtYonSemaId);
                intReturn = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(strSql));
                if (intReturn > 0)
                {
                    strReturn = "SİCİL Bu Birimde kayıtlı ve aktif olarak görevde";
                }
            }

            return strReturn;
        }
    }
}
