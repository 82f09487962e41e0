/*
 * Maintains rent group definitions in KIRAGRUPTANIMI, where each row has an internal ID and a
 * numeric code KODU. OkuId reads a full row by ID, and OkuKey turns a code into an ID and then
 * calls OkuId. OkuSonKod returns the highest code, and KayitKonumlan returns the first, previous,
 * next or last code relative to a given one. Kayit creates a missing row through VtDorlezaId and
 * then always runs the object's update. Iptal stamps the audit columns and then deletes the row
 * inside one transaction. ListeTable returns rows filtered by code or by name. The class holds no
 * state; every method builds its own SQL text and runs it through VtIslem.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using System.Collections.Generic;
using System.Data;
using Oracle.DataAccess.Client;
using System.Transactions;

namespace Kira.WS.CIslem
{
    /// <summary>
    /// Has no fields; the class is used only for its methods, and Iptal creates no new instance
    /// because OkuId is called directly.
    /// </summary>
    public class KiraGrupTanimiCI
    {
        /// <summary>
        /// Rows whose KODU is 0 or below are treated as missing; only the first returned row is
        /// read, and KayitVarmi is set only when a row exists.
        /// </summary>
        public Kira.Lib.CLib.KiraGrupTanimiCL OkuId(long id)
        {
            Kira.Lib.CLib.KiraGrupTanimiCL pDeger = new Kira.Lib.CLib.KiraGrupTanimiCL();

            string pCmd = " Select * FROM KIRAGRUPTANIMI " +
                          " WHERE ID > 0 AND " +
                          " KODU > 0 AND " +
                          " ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(id);
            System.Data.DataTable dt = null;

            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(pCmd);
            if (dt.Rows.Count > 0)
            {
                pDeger.KayitVarmi = true;
                pDeger.SetDegisenler(pDeger.Id = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[0]["ID"]));
                pDeger.SetDegisenler(pDeger.Kodu = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[0]["KODU"]));
                pDeger.SetDegisenler(pDeger.Adi = Kent.Common.ObjeDonustur.KentDbString(dt.Rows[0]["ADI"]));
                pDeger.SetDegisenler(pDeger.LogIslemNo = Kent.Common.ObjeDonustur.KentDbString(dt.Rows[0]["LOGISLEMNO"]));
                pDeger.SetDegisenler(pDeger.IlkKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[0]["ILKKAYITKULLANICIID"]));
                pDeger.SetDegisenler(pDeger.SonKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[0]["SONKAYITKULLANICIID"]));
                pDeger.SetDegisenler(pDeger.IlkKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[0]["ILKKAYITTARIHI"]));
                pDeger.SetDegisenler(pDeger.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[0]["SONKAYITTARIHI"]));
                pDeger.SetDegisenler(pDeger.LinkId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[0]["LINKID"]));
            }
            return pDeger;
        }

        /// <summary>
        /// Runs two queries: one for the ID of the matching code, then OkuId. If no code matches,
        /// it returns a new empty object.
        /// </summary>
        public Kira.Lib.CLib.KiraGrupTanimiCL OkuKey(long kodu)
        {
            Kira.Lib.CLib.KiraGrupTanimiCL pDeger = new Kira.Lib.CLib.KiraGrupTanimiCL();

            string pCmd = " Select ID FROM KIRAGRUPTANIMI " +
                          " WHERE ID > 0 AND " +
                          " KODU > 0 AND " +
                          " KODU = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = null;

            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(pCmd);
            if (dt.Rows.Count > 0)
            {
                // The second read through OkuId applies the same ID > 0 AND KODU > 0 filter again.
                pDeger = OkuId(Kent.Common.ObjeDonustur.KentLong(dt.Rows[0]["ID"]));
            }
            return pDeger;
        }

        /// <summary>
        /// Returns the largest positive code, for example 7 for codes 1, 2 and 7; gaps are not
        /// filled. On an empty table MAX gives a single NULL, and the result is whatever KentLong
        /// makes of it.
        /// </summary>
        public long OkuSonKod()
        {
            long pDeger = 0;
            string pCmd = " Select MAX(KODU) AS SONKODU FROM KIRAGRUPTANIMI " +
                          " WHERE ID > 0 AND " +
                          " KODU > 0 ";
            object donen;

            donen = BelmeRo.WS.Vt.VtIslem.ExecuteScalar(pCmd);
            pDeger = Kent.Common.ObjeDonustur.KentLong(donen);
            return pDeger;
        }

        /// <summary>
        /// Decides between a new row and an existing one from the caller's KayitVarmi and Id; the
        /// returned object is the caller's own instance after it has been stamped.
        /// </summary>
        public Kira.Lib.CLib.KiraGrupTanimiCL Kayit(Kira.Lib.CLib.KiraGrupTanimiCL paramIslem, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string pCmd = "";
            Kira.Lib.CLib.KiraGrupTanimiCL pSonDeger = new Kira.Lib.CLib.KiraGrupTanimiCL();

            if (paramIslem.KayitVarmi && paramIslem.Id > 0)//Edit İşlemleri İçin Kayıtlı olanı okuyoruz...
            {
                pSonDeger = OkuId(paramIslem.Id);

            }
            //Yeni Değerleri Atıyoruz...
            pSonDeger = new Kira.Lib.CLib.KiraGrupTanimiCL();
            // From here on pSonDeger refers to paramIslem itself, so every following assignment
            // also changes the caller's object.
            pSonDeger = paramIslem;
            pSonDeger.SetDegisenler(pSonDeger.LogIslemNo = paramIslem.LogIslemNo);
            pSonDeger.SetDegisenler(pSonDeger.LinkId = paramIstek.LinkNo);
            pSonDeger.SetDegisenler(pSonDeger.SonKayitKullaniciId = paramIstek.KullaniciId);
            // The last-save date is passed through KentDate before it is assigned, unlike the raw
            // SistemTarih that VtDorlezaId receives below.
            pSonDeger.SetDegisenler(pSonDeger.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDate(paramIstek.SistemTarih));
            pSonDeger.SetDegisenler(pSonDeger.LinkId = paramIstek.LinkNo);
            // The first-save user and date are removed from the change list, so the update below
            // never overwrites them. They are only set by VtDorlezaId when the row is created.
            pSonDeger.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            pSonDeger.SetDegisenlerBosalt("ILKKAYITTARIHI");
            pSonDeger.KayitEdildimi = false;

            // A row counts as new only when both conditions hold; for example, KayitVarmi false
            // with Id 5 skips the insert and goes straight to the update.
            if (!pSonDeger.KayitVarmi && Kent.Common.ObjeDonustur.KentLong(pSonDeger.Id) == 0)
            {
                KentIdReturn kentidreturn = new KentIdReturn();
                // ID is passed as 0 with the IdArttirKeyArttir mode and KODU as the key column;
                // the returned PkValue and UiValue are written back into Id and Kodu, so the
                // update that follows targets the row identified by the returned id.
                kentidreturn = BelmeRo.WS.Vt.VtIslem.VtDorlezaId("KIRAGRUPTANIMI",
                                    new KentColumn { ColAd = "ID", ColValue = 0 },
                                    BelmeRo.WS.Vt.KentIdIslemTuru.IdArttirKeyArttir,
                                    new List<KentColumn> { 
                                    new KentColumn { ColAd = "KODU", ColValue = pSonDeger.Kodu } },
                                    new List<KentColumn> { 
                                    new KentColumn { ColAd = "ADI", ColValue = pSonDeger.Adi },
                                
                                    new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue =  paramIstek.KullaniciId},
                                    new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue =  paramIstek.SistemTarih},
                                    new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue =  paramIstek.KullaniciId},
                                    new KentColumn { ColAd = "SONKAYITTARIHI", ColValue =  paramIstek.SistemTarih},
                                    new KentColumn { ColAd = "LOGISLEMNO", ColValue =  paramIslem.LogIslemNo}
                                    });
                pSonDeger.SetDegisenler(pSonDeger.Id = kentidreturn.PkValue);
                pSonDeger.SetDegisenler(pSonDeger.Kodu = Kent.Common.ObjeDonustur.KentLong(kentidreturn.UiValue));
            }

            // Runs for both new and existing rows. For a new row this second write follows the
            // insert done by VtDorlezaId.
            pCmd = pSonDeger.GetUpdate();
            BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(pCmd);
            // Set only after the update returns; an exception from either write leaves the method
            // without a result.
            pSonDeger.KayitEdildimi = true;

            return pSonDeger;
        }

        /// <summary>
        /// Stamps the log number, user and date on the row and then deletes it; when Id is 0 or
        /// below, nothing runs and a new empty object is returned.
        /// </summary>
        public Kira.Lib.CLib.KiraGrupTanimiCL Iptal(Kira.Lib.CLib.KiraGrupTanimiCL paramIslem, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string pCmd = "";
            Kira.Lib.CLib.KiraGrupTanimiCL pSonuc = new Kira.Lib.CLib.KiraGrupTanimiCL();

            if (Kent.Common.ObjeDonustur.KentLong(paramIslem.Id) > 0)
            {
                pSonuc = OkuId(paramIslem.Id);
                // Both statements run inside one TransactionScope, and Complete is reached only
                // when both succeed; each catch leaves before Complete, so neither write is
                // committed on failure.
                using (TransactionScope scope = new TransactionScope())
                {
                    try
                    {
                        pCmd = string.Format(@"UPDATE KIRAGRUPTANIMI
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIslem.Id),
                                            BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIslem.LogIslemNo),
                                            BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                            BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                        BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(pCmd);
                    }
                    catch (OracleException ex)
                    {
                        pSonuc.SonucAciklama = ex.Message;
                        scope.Dispose();
                        return pSonuc;
                    }

                    try
                    {
                        pCmd = " Delete FROM KIRAGRUPTANIMI " +
                                          " WHERE ID > 0 AND " +
                                          " ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIslem.Id);
                        BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(pCmd);
                    }
                    catch (OracleException oex)
                    {
                        // KentHata.GetHata turns the Oracle error number into a message, and the
                        // fixed text is used when it returns null.
                        pSonuc.SonucAciklama = Kent.Common.KentHata.GetHata(oex.Number) ?? "İptal edilemiyor";
                        scope.Dispose();
                        return pSonuc;
                    }
                    scope.Complete();
                }

                // On success, the row read earlier is discarded and a new object with only
                // IptalEdildimi set is returned.
                pSonuc = new Kira.Lib.CLib.KiraGrupTanimiCL();
                pSonuc.IptalEdildimi = true;
            }

            return pSonuc;
        }

        /// <summary>
        /// Each aggregate query returns one row, so KayitVarmi depends only on the code being above
        /// 0. For example, with codes 3, 5 and 9 and paramKodu 5, KAYITONCEKI gives 3 and
        /// KAYITSONRAKI gives 9. With paramKodu 9, KAYITSONRAKI finds no code and the aggregate is
        /// NULL.
        /// </summary>
        public Kira.Lib.CLib.KiraGrupTanimiCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            Kira.Lib.CLib.KiraGrupTanimiCL pDonen = new Kira.Lib.CLib.KiraGrupTanimiCL();
            string pCmd = "";
            if (paramIslemTuru == "KAYITILK")
                pCmd = " Select MIN(KODU) AS KODU FROM KIRAGRUPTANIMI WHERE ID > 0 AND KODU > 0 ";

            // Unlike the other three queries, this one has no KODU > 0 condition; only the upper
            // bound limits it.
            if (paramIslemTuru == "KAYITONCEKI")
                pCmd = " Select MAX(KODU) AS KODU FROM KIRAGRUPTANIMI WHERE ID > 0 AND KODU < " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramKodu);

            if (paramIslemTuru == "KAYITSONRAKI")
                pCmd = " Select MIN(KODU) AS KODU FROM KIRAGRUPTANIMI WHERE ID > 0 AND KODU > " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramKodu);

            if (paramIslemTuru == "KAYITSON")
                pCmd = " Select MAX(KODU) AS KODU FROM KIRAGRUPTANIMI WHERE ID > 0 AND KODU > 0 ";


            DataTable dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(pCmd);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    pDonen.Kodu = Kent.Common.ObjeDonustur.KentLong(dt.Rows[i]["KODU"]);
                    if (pDonen.Kodu > 0) pDonen.KayitVarmi = true;
                }
            }
            return pDonen;
        }

        /// <summary>
        /// paramAramaTuru 1 lists codes from paramKodu upward, ordered by code. 2 matches a name
        /// prefix and 3 a name substring, both ordered by name. Any other value returns every row
        /// without ORDER BY. For 2 and 3, paramAdi must not be null, because its Length is read.
        /// </summary>
        public System.Data.DataTable ListeTable(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            int pAramaTuru = paramAramaTuru;
            long pKodu = paramKodu;
            string pAdi = paramAdi;

            int pKontrolEdilecekKarakter = 0;
            string pCmd = " Select * FROM KIRAGRUPTANIMI WHERE ID > 0 AND KODU > 0 ";
            if (pAramaTuru == 1)
            {
                // A code of 0 or below adds no lower bound, so every row is listed in code order.
                if (pKodu > 0) pCmd = pCmd + " AND KODU >= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pKodu);
                pCmd = pCmd + " ORDER BY KODU";
            }
            if (pAramaTuru == 2)
            {
                if (pAdi.Length > 0)
                {
                    pKontrolEdilecekKarakter = pAdi.Length;
                    // Oracle treats a SUBSTR start position of 0 as 1, so this compares the first
                    // n characters of ADI; for example, "Kir" (length 3) matches names that begin
                    // with "Kir".
                    pCmd = pCmd + " AND SubStr ( ADI, 0, " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pKontrolEdilecekKarakter) + ") = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pAdi);
                }
                pCmd = pCmd + " ORDER BY ADI";
            }
            if (pAramaTuru == 3)
            {
                if (pAdi.Length > 0)
                {
                    // Wrapping the text in % turns it into a contains match; for example, "ab"
                    // becomes "%ab%".
                    pAdi = "%" + pAdi + "%";
                    pCmd = pCmd + " AND ADI LIKE " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pAdi);
                }
                pCmd = pCmd + " ORDER BY ADI";
            }

            System.Data.DataTable dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(pCmd);
            // The table is named after the database table before it is returned to the caller.
            dt.TableName = "KIRAGRUPTANIMI";
            return dt;
        }
    }
}
