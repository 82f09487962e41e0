/*
 * Reads, saves and deletes cash-bank header rows in TAHSKASABANKABASLIK, and lists the detail rows
 * of one header from the V_TAHSILATKASABANKADETAY view. OkuId maps one row onto a header object.
 * OkuKey turns a cash office, year and operation number into an ID and then hands over to OkuId.
 * Kayit calls OkuId to decide whether a row must first be created through VtDorlezaId, and on both
 * paths then runs the statement built by GetUpdate. Iptal stamps the audit columns and deletes the
 * row inside one TransactionScope.
 */
using System;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using System.Data;
using Kent.Common;
using System.Transactions;
using Oracle.DataAccess.Client;

namespace Tahsilat.WS.CIslem
{
    public class TahsilatKasaBankaCI
    {
        /// <summary>
        /// Returns a fresh header object, which stays blank when no row matches. The ID &gt; 0
        /// filter means an id of 0 or below never finds a row. If several rows came back, the last
        /// one's values would remain.
        /// </summary>
        public Tahsilat.Lib.CLib.TahsilatKasaBankaBaslikCL OkuId(long id)
        {
            Tahsilat.Lib.CLib.TahsilatKasaBankaBaslikCL vR = new Lib.CLib.TahsilatKasaBankaBaslikCL();
            string vQuery;
            vQuery = @"Select * FROM TAHSKASABANKABASLIK WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);

            DataTable vrdr = null;
            vrdr = VtIslem.ExecuteReader(vQuery);
            if (vrdr.Rows.Count > 0)
            {
                for (int i = 0; i < vrdr.Rows.Count; i++)
                {
                    // Set only inside the loop, so it is true only when a row was read; Kayit
                    // relies on it to tell a stored row from a new one.
                    vR.KayitVarmi = true;
                    // Each property is assigned inside the SetDegisenler call, so the converted
                    // column value is stored on the object and passed to SetDegisenler in one
                    // step; every column below follows this pattern.
                    vR.SetDegisenler(vR.Id = ObjeDonustur.KentLong(vrdr.Rows[i]["ID"]));

                    vR.SetDegisenler(vR.KasaId = ObjeDonustur.KentLong(vrdr.Rows[i]["TAHSKASAID"]));
                    vR.SetDegisenler(vR.Yili = ObjeDonustur.KentInt(vrdr.Rows[i]["YILI"]));
                    vR.SetDegisenler(vR.IslemNo = ObjeDonustur.KentLong(vrdr.Rows[i]["ISLEMNO"]));
                    vR.SetDegisenler(vR.IslemTarihi = ObjeDonustur.KentDate(vrdr.Rows[i]["ISLEMTARIHI"]));
                    vR.SetDegisenler(vR.BankaId = ObjeDonustur.KentLong(vrdr.Rows[i]["SBTBANKAID"]));
                    vR.SetDegisenler(vR.BslKasaTarihi = ObjeDonustur.KentDate(vrdr.Rows[i]["BSLKASATARIHI"]));
                    vR.SetDegisenler(vR.BtsKasaTarihi = ObjeDonustur.KentDate(vrdr.Rows[i]["BTSKASATARIHI"]));
                    vR.SetDegisenler(vR.Aciklama = ObjeDonustur.KentString(vrdr.Rows[i]["ACIKLAMA"]));
                    vR.SetDegisenler(vR.OdemeTuru = ObjeDonustur.KentInt(vrdr.Rows[i]["ODEMETURU"]));
                    vR.SetDegisenler(vR.GondermeEmriSeri = ObjeDonustur.KentString(vrdr.Rows[i]["GONDERMEEMRISERI"]));
                    vR.SetDegisenler(vR.GondermeEmriNo = ObjeDonustur.KentLong(vrdr.Rows[i]["GONDERMEEMRINO"]));

                    vR.SetDegisenler(vR.LogIslemNo = ObjeDonustur.KentString(vrdr.Rows[i]["LOGISLEMNO"]));
                    vR.SetDegisenler(vR.IlkKayitKullaniciId = ObjeDonustur.KentLong(vrdr.Rows[i]["ILKKAYITKULLANICIID"]));
                    vR.SetDegisenler(vR.SonKayitKullaniciId = ObjeDonustur.KentLong(vrdr.Rows[i]["SONKAYITKULLANICIID"]));
                    vR.SetDegisenler(vR.IlkKayitTarihi = ObjeDonustur.KentDate(vrdr.Rows[i]["ILKKAYITTARIHI"]));
                    vR.SetDegisenler(vR.SonKayitTarihi = ObjeDonustur.KentDate(vrdr.Rows[i]["SONKAYITTARIHI"]));
                    vR.SetDegisenler(vR.LinkId = ObjeDonustur.KentLong(vrdr.Rows[i]["LINKID"]));
                }
            }
            return vR;
        }
        /// <summary>
        /// Only the ID is taken from the match, and the full row is re-read through OkuId, so a hit
        /// costs two queries. With no match the blank object is returned; with several matches the
        /// last ID read wins.
        /// </summary>
        public Tahsilat.Lib.CLib.TahsilatKasaBankaBaslikCL OkuKey(long pKasaId, int pYili, long pIslemNo)
        {
            Tahsilat.Lib.CLib.TahsilatKasaBankaBaslikCL vR = new Tahsilat.Lib.CLib.TahsilatKasaBankaBaslikCL();
            string vQuery;
            vQuery = @"Select * FROM TAHSKASABANKABASLIK WHERE ID > 0  
                            AND TAHSKASAID = " + SqlVtIslem.SqlKolonEkle(pKasaId) + @"
                            AND YILI = " + SqlVtIslem.SqlKolonEkle(pYili) + @"
                            AND ISLEMNO = " + SqlVtIslem.SqlKolonEkle(pIslemNo);
            DataTable vrdr = null;
            vrdr = VtIslem.ExecuteReader(vQuery);
            if (vrdr.Rows.Count > 0)
            {
                for (int i = 0; i < vrdr.Rows.Count; i++)
                {
                    vR = OkuId(ObjeDonustur.KentLong(vrdr.Rows[i]["ID"]));
                }
            }
            return vR;
        }
        /// <summary>
        /// Gives the highest operation number used for the cash office in that year, for example 41
        /// when rows 1 to 41 exist. With no matching rows MAX yields SQL NULL, which is handed to
        /// ObjeDonustur.KentLong as is.
        /// </summary>
        public long OkuSonIslemNo(long pKasaId, int pYili)
        {
            long vR = 0;
            string vQuery;
            vQuery = @"Select MAX(ISLEMNO) AS SONISLEMNO FROM TAHSKASABANKABASLIK WHERE ID > 0 
                              AND TAHSKASAID = " + SqlVtIslem.SqlKolonEkle(pKasaId) + @"
                              AND YILI = " + SqlVtIslem.SqlKolonEkle(pYili);
            vR = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(vQuery));
            return vR;
        }
        public Tahsilat.Lib.CLib.TahsilatKasaBankaBaslikCL Kayit(Tahsilat.Lib.CLib.TahsilatKasaBankaBaslikCL pIslem, ServisIstek paramIstek)
        {
            string vQuery;
            Tahsilat.Lib.CLib.TahsilatKasaBankaBaslikCL vR = new Tahsilat.Lib.CLib.TahsilatKasaBankaBaslikCL();

            bool vVeritabaniKayitVarmi = false;
            // An Id of 0 or below skips the lookup, so vVeritabaniKayitVarmi stays false and a new
            // row is created.
            if (pIslem.Id > 0)
            {
                vR = OkuId(pIslem.Id);
                vVeritabaniKayitVarmi = vR.KayitVarmi;
            }

            vR = new Lib.CLib.TahsilatKasaBankaBaslikCL();
            vR = pIslem;
            // The last-save audit fields come from the request: the user, the system date
            // converted by KentDate, and the link number.
            vR.SetDegisenler(vR.LogIslemNo = pIslem.LogIslemNo);
            vR.SetDegisenler(vR.SonKayitKullaniciId = paramIstek.KullaniciId);
            vR.SetDegisenler(vR.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));
            vR.SetDegisenler(vR.LinkId = paramIstek.LinkNo);

            // The first-save user and date are passed to SetDegisenlerBosalt; on a new row they
            // are set from the request in the VtDorlezaId column list instead.
            vR.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            vR.SetDegisenlerBosalt("ILKKAYITTARIHI");

            // Stays false if the update statement below throws, so the caller can see that the
            // save did not finish.
            vR.KayitEdildimi = false;

            if (!(vVeritabaniKayitVarmi))
            {
                KentIdReturn vIdUi = new KentIdReturn();
                // VtDorlezaId creates the row and hands back both the new primary key (PkValue)
                // and the operation number (UiValue) for the cash office and year, with the listed
                // columns as the row's first values.
                vIdUi = VtIslem.VtDorlezaId("TAHSKASABANKABASLIK", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir,
                    new System.Collections.Generic.List<KentColumn>() { new KentColumn() { ColAd = "TAHSKASAID", ColValue = vR.KasaId },
                new KentColumn() { ColAd = "YILI", ColValue = vR.Yili },
                new KentColumn() { ColAd = "ISLEMNO", ColValue = vR.IslemNo }}, new System.Collections.Generic.List<KentColumn> { new KentColumn() { ColAd = "ISLEMTARIHI",
                ColValue = vR.IslemTarihi }, new KentColumn() { ColAd = "ODEMETURU", ColValue = vR.OdemeTuru }, new KentColumn() { ColAd = "SBTBANKAID", ColValue =
                vR.BankaId}, new KentColumn() { ColAd = "BSLKASATARIHI", ColValue = vR.BslKasaTarihi}, new KentColumn() { ColAd = "BTSKASATARIHI", ColValue = vR.BtsKasaTarihi},
                new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }, new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }, new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                new KentColumn() { ColAd = "LOGISLEMNO", ColValue = pIslem.LogIslemNo }});
                // The key values returned by VtDorlezaId replace the ones sent in before GetUpdate
                // builds its statement from the object.
                vR.SetDegisenler(vR.Id = vIdUi.PkValue);
                vR.SetDegisenler(vR.IslemNo = ObjeDonustur.KentLong(vIdUi.UiValue));
            }

            // Runs on both paths; on a new row it is the only write for fields missing from the
            // VtDorlezaId lists, such as Aciklama, GondermeEmriSeri and GondermeEmriNo.
            vQuery = vR.GetUpdate();
            VtIslem.ExecuteNonQuery(vQuery);
            vR.KayitEdildimi = true;
            return vR;
        }
        /// <summary>
        /// A non-positive Id returns a blank object with neither flag set. On an OracleException
        /// the header read by OkuId comes back with SonucAciklama taken from KentHata.GetHata, or
        /// "İptal edilemiyor" when that gives null. On success a fresh object carrying only
        /// IptalEdildimi true is returned.
        /// </summary>
        public Tahsilat.Lib.CLib.TahsilatKasaBankaBaslikCL Iptal(Tahsilat.Lib.CLib.TahsilatKasaBankaBaslikCL pIslem, ServisIstek paramIstek)
        {
            string vQuery;
            Tahsilat.Lib.CLib.TahsilatKasaBankaBaslikCL vR = new Tahsilat.Lib.CLib.TahsilatKasaBankaBaslikCL();
            if (ObjeDonustur.KentLong(pIslem.Id) > 0)
            {
                vR = OkuId(pIslem.Id);

                // The audit update and the delete share this scope, and Complete is reached only
                // when both succeed, so each early return leaves the transaction uncommitted.
                using (var transactionScope = new TransactionScope())
                {
                    try
                    {
                        // The ID is concatenated into the format string itself, while the log
                        // operation number, the user and the system date fill placeholders 0 to 2.
                        vQuery = String.Format(@"UPDATE TAHSKASABANKABASLIK
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(pIslem.Id), SqlVtIslem.SqlKolonEkle(pIslem.LogIslemNo),
                                         SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                        VtIslem.ExecuteNonQuery(vQuery);

                    }
                    catch (OracleException ex)
                    {
                        // Only OracleException is caught here; any other exception leaves through
                        // the using block, which disposes the scope without Complete.
                        transactionScope.Dispose();
                        vR.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                        return vR;
                    }
                    try
                    {
                        vQuery = @"Delete FROM TAHSKASABANKABASLIK WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(pIslem.Id);
                        VtIslem.ExecuteNonQuery(vQuery);

                    }
                    catch (OracleException ex)
                    {
                        transactionScope.Dispose();
                        vR.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                        return vR;
                    }
                    transactionScope.Complete();
                }
                vR = new Lib.CLib.TahsilatKasaBankaBaslikCL();
                vR.IptalEdildimi = true;
            }

            return vR;
        }
        /// <summary>
        /// Returns the detail rows sorted by receipt date and then receipt number; a header id of 0
        /// or below gives an empty table because of the KASABANKABASLIKID &gt; 0 filter.
        /// </summary>
        public DataTable KasaBankaDetayTableKayitlar(long pKasaBankaBaslikId)
        {
            string vQuery;
            vQuery = @"Select * FROM V_TAHSILATKASABANKADETAY WHERE KASABANKABASLIKID > 0                             
                            AND KASABANKABASLIKID = " + SqlVtIslem.SqlKolonEkle(pKasaBankaBaslikId) + @"                            
                            ORDER BY MAKBUZTARIHI, MAKBUZNO";
            DataTable vTablo = null;
            vTablo = VtIslem.ExecuteReader(vQuery);
            // Names the table, which DataTable XML serialization requires.
            vTablo.TableName = "KASABANKADETAY";
            return vTablo;
        }
    }
}
