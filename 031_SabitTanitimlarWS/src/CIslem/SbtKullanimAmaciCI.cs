/*
 * Provides lookups, record navigation, saving and cancelling for the SBTKULLANIMAMACI table, whose
 * rows hold an ID, a numeric KODU and a name ADI. Reads ignore rows where ID or KODU is not above
 * zero. OkuId turns a row into SbtKullanimAmaciCL, and OkuKey maps a KODU to its ID before calling
 * it. Kayit inserts when the object has no stored row and then writes the tracked columns with
 * GetUpdate, while Iptal stamps the audit columns and deletes inside one transaction;
 * KayitKonumlan returns only a neighbouring KODU, and KullanimAmaciDoldur and ListeTable return
 * filtered DataTables.
 */
using System;
using System.Collections.Generic;
using System.Transactions;
using System.Data;
using SabitTanitimlar.Lib.CLib;
using Kent.Common;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;
using Oracle.DataAccess.Client;

namespace SabitTanitimlar.WS.CIslem
{
    public class SbtKullanimAmaciCI
    {
        /// <summary>
        /// Only search type 2 filters. It keeps names whose first Adi.Length characters match the
        /// upper-cased Adi, e.g. Adi "su" gives SubStr(ADI, 0, 2) LIKE 'SU%', and Oracle treats
        /// start position 0 as 1. Any other search type, or an empty Adi, returns all valid rows
        /// ordered by KODU. With type 2, a null Adi throws on Adi.Length.
        /// </summary>
        public DataTable KullanimAmaciDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            int AramaTuru = paramAramaTuru;
            long Kodu = paramKodu;
            string Adi = paramAdi;
            int Uzunluk = 0;
            string Sql = " SELECT * FROM SBTKULLANIMAMACI WHERE ID>0 AND KODU>0 ";
            if (AramaTuru == 2)
            {
                if (Adi.Length > 0)
                {
                    Uzunluk = Adi.Length;
                    Sql = Sql + " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(Uzunluk) + ") LIKE " + SqlVtIslem.SqlKolonEkle(Adi.ToString().ToUpper() + "%") + " ";
                }
            }
            Sql += "ORDER BY KODU";
            DataTable dt = VtIslem.ExecuteReader(Sql);
            dt.TableName = "SBTKULLANIMAMACI";
            return dt;
        }
        /// <summary>
        /// Only the first row is used, and a row with KODU of zero or below counts as absent.
        /// Values go through the KentDb converters and SetDegisenler, so the change list holds
        /// every loaded column.
        /// </summary>
        public SbtKullanimAmaciCL OkuId(long id)
        {
            SbtKullanimAmaciCL s = new SbtKullanimAmaciCL();
            string Sql = "Select * FROM SBTKULLANIMAMACI WHERE ID > 0 AND KODU > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(Sql);
            if (dt.Rows.Count > 0)
            {
                s.KayitVarmi = true;
                s.SetDegisenler(s.Id = ObjeDonustur.KentDbLong(dt.Rows[0]["ID"]));
                s.SetDegisenler(s.Kodu = ObjeDonustur.KentDbLong(dt.Rows[0]["KODU"]));
                s.SetDegisenler(s.Adi = ObjeDonustur.KentDbString(dt.Rows[0]["ADI"]));
                s.SetDegisenler(s.HesapYapilacakmi = ObjeDonustur.KentDbInt(dt.Rows[0]["HESAPYAPILACAKMI"]));

                s.SetDegisenler(s.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[0]["LOGISLEMNO"]));
                s.SetDegisenler(s.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[0]["ILKKAYITKULLANICIID"]));
                s.SetDegisenler(s.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[0]["SONKAYITKULLANICIID"]));
                s.SetDegisenler(s.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[0]["ILKKAYITTARIHI"]));
                s.SetDegisenler(s.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[0]["SONKAYITTARIHI"]));
                s.SetDegisenler(s.LinkId = ObjeDonustur.KentDbLong(dt.Rows[0]["LINKID"]));
            }
            return s;
        }
        /// <summary>
        /// Resolves a KODU to its ID and loads the full record through OkuId; with no match the new
        /// empty object is returned.
        /// </summary>
        public SbtKullanimAmaciCL OkuKey(long kodu)
        {
            SbtKullanimAmaciCL s = new SbtKullanimAmaciCL();
            string Sql = "Select ID FROM SBTKULLANIMAMACI WHERE ID > 0 AND KODU > 0 AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(Sql);
            if (dt.Rows.Count > 0)
            {
                s = OkuId(ObjeDonustur.KentLong(dt.Rows[0]["ID"]));
            }
            return s;
        }
        /// <summary>
        /// Stamps the link, user, date and log number. It also removes the two ILKKAYIT columns
        /// from the change list, so the final update does not rewrite the creation user and date.
        /// </summary>
        public SbtKullanimAmaciCL Kayit(SbtKullanimAmaciCL paramIslem, ServisIstek paramIstek)
        {
            string Sql = "";
            SbtKullanimAmaciCL s = new SbtKullanimAmaciCL();
            s = new SbtKullanimAmaciCL();
            s = paramIslem;
            s.SetDegisenler(s.LogIslemNo = paramIslem.LogIslemNo);
            s.SetDegisenler(s.LinkId = paramIstek.LinkNo);
            s.SetDegisenler(s.SonKayitKullaniciId = paramIstek.KullaniciId);
            s.SetDegisenler(s.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));
            s.SetDegisenler(s.LinkId = paramIstek.LinkNo);
            s.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            s.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // KayitEdildimi stays false if any later statement throws, and becomes true only after
            // the final update has run.
            s.KayitEdildimi = false;
            // A new record is one that was never loaded (KayitVarmi false) and has no Id. An
            // object read through OkuId has KayitVarmi true and goes straight to the update.
            if (s.KayitVarmi == false && ObjeDonustur.KentLong(s.Id) == 0 )
            {
                KentIdReturn ir = new KentIdReturn();
                // With IdArttirKeyArttir, the call returns a primary key in PkValue and a KODU
                // value in UiValue. The object takes both, so the caller sees the returned KODU
                // instead of the one it sent.
                ir = VtIslem.VtDorlezaId("SBTKULLANIMAMACI", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir,
                    new List<KentColumn>
                      {
                        new KentColumn { ColAd = "KODU", ColValue = s.Kodu }
                      }
                    , new List<KentColumn>
                      {
                          new KentColumn { ColAd = "ADI", ColValue = s.Adi } 
                         ,new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }
                         , new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih }
                         , new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }
                         , new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih }
                         , new KentColumn { ColAd = "LOGISLEMNO", ColValue = paramIslem.LogIslemNo }
                      }
                    );
                s.SetDegisenler(s.Id = ir.PkValue);
                s.SetDegisenler(s.Kodu = ObjeDonustur.KentLong(ir.UiValue));
            }
            // Runs for new and existing records alike. For a new row it writes the tracked columns
            // that the insert call did not set, such as LinkId.
            Sql = s.GetUpdate();
            VtIslem.ExecuteNonQuery(Sql);
            s.KayitEdildimi = true;
            return s;
        }
        /// <summary>
        /// When Id is not above zero, returns a plain new object with neither flag set. Otherwise
        /// it returns the loaded record with SonucAciklama filled if a step fails, or a fresh
        /// object with IptalEdildimi true on success.
        /// </summary>
        public SbtKullanimAmaciCL Iptal(SbtKullanimAmaciCL paramIslem, ServisIstek paramIstek)
        {
            string Sql = "";
            SbtKullanimAmaciCL s = new SbtKullanimAmaciCL();
            if (ObjeDonustur.KentLong(paramIslem.Id) > 0)
            {
                s = OkuId(paramIslem.Id);
                // The audit stamp and the delete run in one scope. If either step fails, the scope
                // is disposed without Complete, so the stamp is rolled back as well.
                using (TransactionScope ts = new TransactionScope())
                {
                    try
                    {
                        Sql = string.Format(@"UPDATE SBTKULLANIMAMACI
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramIslem.Id), SqlVtIslem.SqlKolonEkle(paramIslem.LogIslemNo), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                        VtIslem.ExecuteNonQuery(Sql);
                    }
                    catch (OracleException err)
                    {
                        // A failed audit update reports the raw Oracle message.
                        s.SonucAciklama = err.Message;
                        ts.Dispose();
                        return s;
                    }
                    // A failed delete is reported through KentHata.GetHata for the Oracle error
                    // number, with a fixed fallback text when that call returns null.
                    try
                    {
                        Sql = "Delete FROM SBTKULLANIMAMACI WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramIslem.Id);
                        VtIslem.ExecuteNonQuery(Sql);
                    }
                    catch (OracleException err) { s.SonucAciklama = KentHata.GetHata(err.Number) ?? "İptal edilemiyor"; ts.Dispose(); return s; }
                    ts.Complete();
                }
                // On success the loaded data is dropped, and the caller receives an empty object
                // whose only set flag is IptalEdildimi.
                s = new SbtKullanimAmaciCL();
                s.IptalEdildimi = true;
            }
            return s;
        }
        /// <summary>
        /// Finds a KODU for record navigation. KAYITILK gives the smallest and KAYITSON the
        /// largest, while KAYITONCEKI gives the largest below paramKodu and KAYITSONRAKI the
        /// smallest above it. With codes 3, 7 and 9 and paramKodu 7, KAYITONCEKI returns 3 and
        /// KAYITSONRAKI returns 9. Only Kodu and KayitVarmi are filled; the record itself is not
        /// read.
        /// </summary>
        public SbtKullanimAmaciCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            SbtKullanimAmaciCL s = new SbtKullanimAmaciCL();
            string Sql = "";
            if (paramIslemTuru == "KAYITILK") Sql = "Select MIN(KODU) AS KODU FROM SBTKULLANIMAMACI WHERE ID > 0 AND KODU > 0 ";
            if (paramIslemTuru == "KAYITONCEKI") Sql = "Select MAX(KODU) AS KODU FROM SBTKULLANIMAMACI WHERE ID > 0 AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSONRAKI") Sql = "Select MIN(KODU) AS KODU FROM SBTKULLANIMAMACI WHERE ID > 0 AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSON") Sql = "Select MAX(KODU) AS KODU FROM SBTKULLANIMAMACI WHERE ID > 0 AND KODU > 0 ";

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(Sql);
            // An aggregate query returns one row even when nothing matches, with KODU NULL.
            // KayitVarmi is set only when the converted value is above zero, so for example
            // KAYITSONRAKI from the last code leaves it unset.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    s.Kodu = ObjeDonustur.KentLong(dt.Rows[i]["KODU"]);
                    if (s.Kodu > 0) s.KayitVarmi = true;
                }
            }
            return s;
        }
        /// <summary>
        /// Search type 1 lists codes from paramKodu upward, or every code when paramKodu is 0,
        /// ordered by KODU. Type 2 keeps names whose leading characters equal Adi exactly, without
        /// the upper-casing that KullanimAmaciDoldur applies. Type 3 wraps Adi in % for a contains
        /// match, e.g. "ab" becomes '%ab%', and types 2 and 3 both order by ADI. Any other type
        /// returns every valid row with no ORDER BY, and a null Adi throws for types 2 and 3.
        /// </summary>
        public DataTable ListeTable(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            int AramaTuru = paramAramaTuru;
            long Kodu = paramKodu;
            string Adi = paramAdi;
            int Uzunluk = 0;
            string Sql = "Select * FROM SBTKULLANIMAMACI WHERE ID > 0 AND KODU > 0 ";
            if (AramaTuru == 1)
            {
                if (Kodu > 0) Sql = Sql + " AND KODU >= " + SqlVtIslem.SqlKolonEkle(Kodu);
                Sql += " ORDER BY KODU";
            }
            if (AramaTuru == 2)
            {
                if (Adi.Length > 0)
                {
                    Uzunluk = Adi.Length;
                    Sql = Sql + " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(Uzunluk) + ") = " + SqlVtIslem.SqlKolonEkle(Adi);
                }
                Sql += " ORDER BY ADI";
            }
            if (AramaTuru == 3)
            {
                if (Adi.Length > 0)
                {
                    Adi = "%" + Adi + "%";
                    Sql = Sql + " AND ADI LIKE " + SqlVtIslem.SqlKolonEkle(Adi);
                }
                Sql += " ORDER BY ADI";
            }
            DataTable dt = VtIslem.ExecuteReader(Sql);
            dt.TableName = "SBTKULLANIMAMACI";
            return dt;
        }
    }
}
