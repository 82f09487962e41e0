/*
 * Reads, lists, saves and deletes rows of the NUMBUCAK table through VtIslem, building SQL text
 * with values formatted by SqlVtIslem.SqlKolonEkle. Three list methods return DataTables named
 * NUMBUCAK, joined to NUMILCE and narrowed by optional filters. OkuId maps one row onto a
 * NumBucakCL, while OkuKey and KayitKonumlan locate rows by KPSKODU. Kayit and KpsKayit insert
 * through VtDorlezaId when the object has no row yet and then run the object's own GetUpdate;
 * Iptal updates audit columns and deletes inside one TransactionScope. The kpsIslemTur field is
 * shared instance state: once KpsKayit sets it, later OkuId calls on the same instance fill only
 * Id and KayitVarmi.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Transactions;
using Oracle.DataAccess.Client;
using Kent.Common;
using BelmeRo.WS;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using Numarataj.Lib.CLib;

namespace Numarataj.WS.CIslem
{
    public class NumBucakCI
    {
        /// <summary>
        /// When this is 1, OkuId skips every column but ID. Only KpsKayit sets it, and nothing here
        /// resets it.
        /// </summary>
        private long kpsIslemTur = 0;

        /// <summary>
        /// Splits on commas, trims each piece and keeps only pieces that parse as long, rewritten
        /// by ToString, so only numeric text reaches the IN list. Example: " 3, x,12" gives "3,12";
        /// input with no numeric piece gives an empty string.
        /// </summary>
        private static string IdListesi(string paramIdler)
        {
            List<string> idler = new List<string>();
            foreach (string parca in ObjeDonustur.KentString(paramIdler).Split(','))
            {
                long deger;
                if (long.TryParse(parca.Trim(), out deger)) { idler.Add(deger.ToString()); }
            }
            return string.Join(",", idler);
        }

        /// <summary>
        /// Each filter is appended only when its parameter is positive or non-empty, and all
        /// filters combine with AND. This differs from BucakDoldur only in the constant SEC, TAMAM
        /// and GELEN columns, the per-row NUMKOY count and ordering by KPSKODU.
        /// </summary>
        public DataTable UavtAktarimBucakDoldur(long paramKpsKodu, string paramAdi, long paramIlceId, string paramIlceIdler)
        {
            int aintsayi = 0;
            // The Oracle (+) marks an outer join, so a row with no matching NUMILCE still comes
            // back, with null ILCEADI and ILCEID. ILCEBUCAKADI has the form parentname(name).
            string astrSql = "SELECT A.*,'0' AS SEC,'0' AS TAMAM, 0 AS GELEN,(SELECT COUNT(*) FROM NUMKOY WHERE NUMBUCAKID=A.ID) AS DATAKOYSAYI,B.ADI AS ILCEADI,B.ADI||'('||A.ADI||')' AS ILCEBUCAKADI,B.ID AS ILCEID FROM NUMBUCAK A, NUMILCE B WHERE  A.NUMILCEID=B.ID(+) AND A.ID>0 ";
            if (paramIlceId > 0) { astrSql = astrSql + " AND NUMILCEID= " + SqlVtIslem.SqlKolonEkle(paramIlceId); }
            if (paramKpsKodu > 0) { astrSql = astrSql + " AND A.KPSKODU=" + SqlVtIslem.SqlKolonEkle(paramKpsKodu); }
            // Compares the first N characters of ADI, with N being the length of paramAdi, against
            // the uppercased input followed by %. Single quotes are doubled. Example: "ab" becomes
            // LIKE 'AB%'. paramAdi must not be null because Length is read directly.
            if (paramAdi.Length > 0) { aintsayi = paramAdi.Length; astrSql = astrSql + " AND SubStr ( A.ADI, 0, " + SqlVtIslem.SqlKolonEkle(aintsayi) + ") LIKE '" + paramAdi.ToString().ToUpper().Replace("'", "''") + "%' "; }
            // If no piece of paramIlceIdler is numeric, IN(NULL) matches no row, so the result is
            // empty rather than unfiltered.
            if (!string.IsNullOrEmpty(paramIlceIdler)) { string ilceIdler = IdListesi(paramIlceIdler); astrSql = astrSql + " AND NUMILCEID IN(" + (ilceIdler != "" ? ilceIdler : "NULL") + ")"; }
            astrSql = astrSql + " ORDER BY A.KPSKODU";
            DataTable dtbDegerler = VtIslem.ExecuteReader(astrSql);
            dtbDegerler.TableName = "NUMBUCAK";
            return dtbDegerler;
        }
        public DataTable BucakDoldur(long paramKpsKodu, string paramAdi, long paramIlceId, string paramIlceIdler)
        {
            int aintsayi = 0;
            string astrSql = "SELECT A.*,B.ADI AS ILCEADI,B.ADI||'('||A.ADI||')' AS ILCEBUCAKADI,B.ID AS ILCEID FROM NUMBUCAK A, NUMILCE B WHERE  A.NUMILCEID=B.ID(+) AND A.ID>0 ";
            if (paramIlceId > 0) { astrSql = astrSql + " AND NUMILCEID= " + SqlVtIslem.SqlKolonEkle(paramIlceId); }
            if (paramKpsKodu > 0) { astrSql = astrSql + " AND A.KPSKODU=" + SqlVtIslem.SqlKolonEkle(paramKpsKodu); }
            if (paramAdi.Length > 0) { aintsayi = paramAdi.Length; astrSql = astrSql + " AND SubStr ( A.ADI, 0, " + SqlVtIslem.SqlKolonEkle(aintsayi) + ") LIKE '" + paramAdi.ToString().ToUpper().Replace("'", "''") + "%' "; }
            if (!string.IsNullOrEmpty(paramIlceIdler)) { string ilceIdler = IdListesi(paramIlceIdler); astrSql = astrSql + " AND NUMILCEID IN(" + (ilceIdler != "" ? ilceIdler : "NULL") + ")"; }
            astrSql = astrSql + " ORDER BY A.ADI";
            DataTable dtbDegerler = VtIslem.ExecuteReader(astrSql);
            dtbDegerler.TableName = "NUMBUCAK";
            return dtbDegerler;
        }
        /// <summary>
        /// Returns only ID and ADI. Without a positive paramIlceId, it returns every row with ID
        /// &gt; 0, ordered by name.
        /// </summary>
        public DataTable MobilBucakDoldur(long paramIlceId)
        {
            string astrSql = "SELECT ID,ADI FROM NUMBUCAK A WHERE A.ID>0 ";
            if (paramIlceId > 0) { astrSql = astrSql + " AND NUMILCEID= " + SqlVtIslem.SqlKolonEkle(paramIlceId); }
            astrSql = astrSql + " ORDER BY A.ADI";
            DataTable dtbDegerler = VtIslem.ExecuteReader(astrSql);
            dtbDegerler.TableName = "NUMBUCAK";
            return dtbDegerler;
        }
        /// <summary>
        /// Rows with KPSKODU &lt;= 0 are excluded as well as ID &lt;= 0. When nothing matches, the
        /// new object comes back with KayitVarmi unset. Each assignment goes through SetDegisenler,
        /// the same tracking call Kayit relies on before GetUpdate.
        /// </summary>
        public NumBucakCL OkuId(long id)
        {
            NumBucakCL NumBucak = new NumBucakCL();
            string Sorgu = "Select * FROM NUMBUCAK WHERE ID > 0 AND " +
                                "KPSKODU > 0 AND " +
                                "ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(Sorgu);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    NumBucak.KayitVarmi = true;
                    NumBucak.SetDegisenler(NumBucak.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                    // Under KpsKayit the lookup needs only the Id, so the parent read and the
                    // remaining columns are skipped.
                    if (kpsIslemTur != 1)
                    {
                        NumBucak.SetDegisenler(NumBucak.NumIlceid = ObjeDonustur.KentLong(dt.Rows[i]["NUMILCEID"]));
                        // Loads the parent record through NumIlceCI.OkuId. A null result is
                        // replaced by an empty NumIlceCL, so IlceBilgi is not left null after a
                        // matching row.
                        NumBucak.SetDegisenler(NumBucak.IlceBilgi = new NumIlceCI().OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["NUMILCEID"])));
                        if (NumBucak.IlceBilgi == null) { NumBucak.IlceBilgi = new NumIlceCL(); }
                        NumBucak.SetDegisenler(NumBucak.KpsKodu = ObjeDonustur.KentLong(dt.Rows[i]["KPSKODU"]));
                        NumBucak.SetDegisenler(NumBucak.Adi = ObjeDonustur.KentString(dt.Rows[i]["ADI"]));
                        NumBucak.SetDegisenler(NumBucak.LogIslemNo = ObjeDonustur.KentString(dt.Rows[i]["LOGISLEMNO"]));
                        NumBucak.SetDegisenler(NumBucak.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                        NumBucak.SetDegisenler(NumBucak.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                        NumBucak.SetDegisenler(NumBucak.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                        NumBucak.SetDegisenler(NumBucak.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["SONKAYITTARIHI"]));
                        NumBucak.SetDegisenler(NumBucak.LinkId = ObjeDonustur.KentLong(dt.Rows[i]["LINKID"]));

                        // Log is captured only after all fields are set, so it reflects the state
                        // as loaded.
                        NumBucak.Log = NumBucak.GetLog();
                    }
                }
            }
            return NumBucak;
        }
        /// <summary>
        /// Finds rows by KPSKODU and reloads each one through OkuId. If several rows share the
        /// code, the last one read is returned. With no match, Id stays as a new NumBucakCL leaves
        /// it, which KpsKayit reads to choose between insert and update.
        /// </summary>
        public NumBucakCL OkuKey(long kodu)
        {
            NumBucakCL NumBucak = new NumBucakCL();
            string Sorgu = "Select * FROM NUMBUCAK WHERE ID > 0 AND " +
                                "KPSKODU > 0 AND " +
                                "KPSKODU = " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(Sorgu);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    NumBucak = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                }
            }
            return NumBucak;
        }
        /// <summary>
        /// MAX always yields one row. On a table with no qualifying rows, the result is whatever
        /// KentLong makes of the null aggregate.
        /// </summary>
        public long OkuSonKod()
        {
            NumBucakCL NumBucak = new NumBucakCL();
            long Sonuc = 0;
            string Sorgu = "Select MAX(KPSKODU) AS SONKODU FROM NUMBUCAK WHERE ID > 0 AND " +
                                "KPSKODU > 0";
            DataTable dt = VtIslem.ExecuteReader(Sorgu);
            if (dt.Rows.Count > 0)
                Sonuc = ObjeDonustur.KentLong(dt.Rows[0]["SONKODU"]);
            return Sonuc;
        }
        /// <summary>
        /// Stamps the last-user, last-date and LinkId fields from the request, then removes
        /// ILKKAYITKULLANICIID and ILKKAYITTARIHI from the tracked changes so the later UPDATE
        /// leaves the creation audit as stored. A row is inserted only when KayitVarmi is false and
        /// Id is 0. Otherwise only the update runs.
        /// </summary>
        public NumBucakCL Kayit(NumBucakCL paramIlce, ServisIstek paramIstek)
        {
            string Sorgu = "";
            NumBucakCL NumIlce = new NumBucakCL();
            NumIlce = new NumBucakCL();
            NumIlce = paramIlce;
            NumIlce.SetDegisenler(NumIlce.LinkId = paramIstek.LinkNo);
            NumIlce.SetDegisenler(NumIlce.SonKayitKullaniciId = paramIstek.KullaniciId);
            NumIlce.SetDegisenler(NumIlce.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));
            NumIlce.SetDegisenler(NumIlce.LinkId = paramIstek.LinkNo);
            NumIlce.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            NumIlce.SetDegisenlerBosalt("ILKKAYITTARIHI");
            NumIlce.KayitEdildimi = false;
            if (paramIlce.KayitVarmi == false && ObjeDonustur.KentLong(paramIlce.Id) == 0)
            {
                KentIdReturn ReturnId = new KentIdReturn();
                // KPSKODU goes in the key list with IdArttirKeyArttir. The object then takes its
                // Id from PkValue and its KpsKodu from UiValue, so the code requested by the
                // caller can be replaced by the returned one.
                ReturnId = VtIslem.VtDorlezaId(
                                "NUMBUCAK",
                                new KentColumn { ColAd = "ID", ColValue = 0 },
                                KentIdIslemTuru.IdArttirKeyArttir,
                                new List<KentColumn> 
                                { 
                                    new KentColumn { ColAd = "KPSKODU", ColValue = NumIlce.KpsKodu }
                                },
                                new List<KentColumn> 
                                { 
                                    new KentColumn { ColAd = "NUMILCEID", ColValue = NumIlce.NumIlceid },
                                    new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                    new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                    new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                    new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                    new KentColumn { ColAd = "LOGISLEMNO", ColValue = paramIlce.LogIslemNo }
                                }
                            );
                NumIlce.SetDegisenler(NumIlce.Id = ReturnId.PkValue);
                NumIlce.SetDegisenler(NumIlce.KpsKodu = ObjeDonustur.KentLong(ReturnId.UiValue));
            }
            // Runs for both new and existing rows. Columns absent from the insert lists, such as
            // ADI, reach the table only through this UPDATE.
            Sorgu = NumIlce.GetUpdate();
            VtIslem.ExecuteNonQuery(Sorgu);
            NumIlce.KayitEdildimi = true;
            return NumIlce;
        }
        /// <summary>
        /// Matches on KPSKODU instead of Id. Example: if code 57 already belongs to Id 12, Id
        /// becomes 12 and only the UPDATE runs. If no row has code 57, Id becomes 0 and a row is
        /// inserted when KayitVarmi is false. A KpsKodu of 0 skips the lookup.
        /// </summary>
        public NumBucakCL KpsKayit(NumBucakCL paramIlce, ServisIstek paramIstek)
        {
            // Set before OkuKey so its inner OkuId call fills only the Id needed here.
            kpsIslemTur = 1;

            NumBucakCL NumIlce = new NumBucakCL();
            string Sorgu = "";
            long Kodu = 0;
            if (paramIlce.KpsKodu > 0)
                Kodu = OkuKey(paramIlce.KpsKodu).Id;
            NumIlce = paramIlce;
            NumIlce.SetDegisenler(NumIlce.Id = Kodu);
            NumIlce.SetDegisenler(NumIlce.LogIslemNo = paramIlce.LogIslemNo);
            NumIlce.SetDegisenler(NumIlce.LinkId = paramIstek.LinkNo);
            NumIlce.SetDegisenler(NumIlce.SonKayitKullaniciId = paramIstek.KullaniciId);
            NumIlce.SetDegisenler(NumIlce.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));
            NumIlce.SetDegisenler(NumIlce.LinkId = paramIstek.LinkNo);
            NumIlce.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            NumIlce.SetDegisenlerBosalt("ILKKAYITTARIHI");

            NumIlce.KayitEdildimi = false;
            if (NumIlce.KayitVarmi == false && ObjeDonustur.KentLong(NumIlce.Id) == 0)
            {
                KentIdReturn ReturnId = new KentIdReturn();
                // IdArttirKeyYok with a null key list keeps the caller's KPSKODU as an ordinary
                // column. Only the Id is taken from the result.
                ReturnId = VtIslem.VtDorlezaId(
                                "NUMBUCAK",
                                new KentColumn { ColAd = "ID", ColValue = 0 },
                                KentIdIslemTuru.IdArttirKeyYok,
                                null,
                                new List<KentColumn> 
                                { 
                                    new KentColumn { ColAd = "KPSKODU", ColValue = NumIlce.KpsKodu },
                                    new KentColumn { ColAd = "NUMILCEID", ColValue = NumIlce.NumIlceid },
                                    new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                    new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                    new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                    new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                    new KentColumn { ColAd = "LOGISLEMNO", ColValue = paramIlce.LogIslemNo }
                                }
                            );
                NumIlce.SetDegisenler(NumIlce.Id = ReturnId.PkValue);
            }
            Sorgu = NumIlce.GetUpdate();
            VtIslem.ExecuteNonQuery(Sorgu);
            NumIlce.KayitEdildimi = true;
            return NumIlce;
        }
        /// <summary>
        /// Does nothing for Id &lt;= 0 and returns an empty object with neither flag set. Otherwise
        /// the stored row is loaded first so it can carry SonucAciklama back if either statement
        /// fails. The audit UPDATE and the DELETE share one TransactionScope.
        /// </summary>
        public NumBucakCL Iptal(NumBucakCL paramIlce, ServisIstek paramIstek)
        {
            string Sorgu = "";
            NumBucakCL NumIlce = new NumBucakCL();
            if (ObjeDonustur.KentLong(paramIlce.Id) > 0)
            {
                NumIlce = OkuId(paramIlce.Id);
                using (TransactionScope transaction = new TransactionScope())
                {
                    try
                    {
                        // Writes LOGISLEMNO and the last-user fields onto the row just before it
                        // is deleted in the same scope.
                        Sorgu = String.Format(@"UPDATE NUMBUCAK
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramIlce.Id),
                                        SqlVtIslem.SqlKolonEkle(paramIlce.LogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)
                                        );
                        VtIslem.ExecuteNonQuery(Sorgu);
                    }
                    catch (OracleException ex)
                    {
                        NumIlce.SonucAciklama = ex.Message;
                        // Disposing without Complete means the scope commits nothing, and the
                        // method returns the loaded object with the Oracle message.
                        transaction.Dispose();
                        return NumIlce;
                    }
                    try
                    {
                        Sorgu = "Delete FROM NUMBUCAK WHERE ID > 0 AND " +
                                "ID = " + SqlVtIslem.SqlKolonEkle(paramIlce.Id);
                        VtIslem.ExecuteNonQuery(Sorgu);
                    }
                    catch (OracleException ex)
                    {
                        // The delete failure text comes from KentHata by Oracle error number, with
                        // the fixed text "İptal edilemiyor" when no text is mapped.
                        NumIlce.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                        transaction.Dispose();
                        return NumIlce;
                    }
                    // Complete is reached only when both statements succeeded. The caller then
                    // gets a new object with IptalEdildimi true and no other data.
                    transaction.Complete();
                }
                NumIlce = new NumBucakCL();
                NumIlce.IptalEdildimi = true;
            }
            return NumIlce;
        }
        /// <summary>
        /// Moves through rows by KPSKODU: first, previous, next or last relative to paramKodu. Only
        /// KpsKodu and KayitVarmi are filled, not Id, so a caller reads the full row separately,
        /// for example through OkuKey. Example: with codes 5, 8 and 12 and paramKodu 8, KAYITONCEKI
        /// gives 5 and KAYITSONRAKI gives 12.
        /// </summary>
        public NumBucakCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            NumBucakCL NumKbs = new NumBucakCL();
            string Sorgu = "";
            if (paramIslemTuru == "KAYITILK")
                Sorgu = "Select MIN(KPSKODU) AS KPSKODU FROM NUMBUCAK WHERE ID > 0 AND " +
                                "KPSKODU > 0 ";
            if (paramIslemTuru == "KAYITONCEKI")
                Sorgu = "Select MAX(KPSKODU) AS KPSKODU FROM NUMBUCAK WHERE ID > 0 AND " +
                                "KPSKODU < " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSONRAKI")
                Sorgu = "Select MIN(KPSKODU) AS KPSKODU FROM NUMBUCAK WHERE ID > 0 AND " +
                                "KPSKODU > " + SqlVtIslem.SqlKolonEkle(paramKodu);
            if (paramIslemTuru == "KAYITSON")
                Sorgu = "Select MAX(KPSKODU) AS KPSKODU FROM NUMBUCAK WHERE ID > 0 AND " +
                                "KPSKODU > 0 ";

            DataTable dt = VtIslem.ExecuteReader(Sorgu);
            if (dt.Rows.Count > 0)
            {
                NumKbs.KpsKodu = ObjeDonustur.KentLong(dt.Rows[0]["KPSKODU"]);
                // With no row past the edge, MIN or MAX returns null. KayitVarmi stays unset
                // unless the converted code is positive.
                if (NumKbs.KpsKodu > 0)
                    NumKbs.KayitVarmi = true;
            }
            return NumKbs;
        }

    }
}
