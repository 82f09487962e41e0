/*
 * Reads, saves and deletes cash payment rows in TAHSKASAODEME, keyed by ID or by cash office, year
 * and operation number, and supplies a fixed list of payment types. OkuKey resolves the composite
 * key to an ID and re-reads the row through OkuId. Kayit uses OkuId to choose between creating the
 * row through VtDorlezaId first or only updating it, and in both cases then runs GetUpdate. Iptal
 * stamps the audit columns and deletes the row in one TransactionScope. OdemeTuru builds its table
 * in memory without a query.
 */
using System;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using System.Transactions;
using Kent.Common;
using Oracle.DataAccess.Client;
using System.Data;

namespace Tahsilat.WS.CIslem
{
    public class TahsilatKasaOdemeCI
    {
        /// <summary>
        /// Returns a blank object when nothing matches, and KayitVarmi is set only when a row is
        /// read. Ids of 0 or below never match because of the ID &gt; 0 filter.
        /// </summary>
        public Tahsilat.Lib.CLib.TahsilatKasaOdemeCL OkuId(long id)
        {
            Tahsilat.Lib.CLib.TahsilatKasaOdemeCL vR = new Lib.CLib.TahsilatKasaOdemeCL();
            string vQuery;
            vQuery = @"Select * FROM TAHSKASAODEME WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);

            DataTable vrdr = null;
            vrdr = VtIslem.ExecuteReader(vQuery);
            if (vrdr.Rows.Count > 0)
            {
                for (int i = 0; i < vrdr.Rows.Count; i++)
                {
                    vR.KayitVarmi = true;
                    vR.SetDegisenler(vR.Id = ObjeDonustur.KentLong(vrdr.Rows[i]["ID"]));

                    vR.SetDegisenler(vR.KasaId = ObjeDonustur.KentLong(vrdr.Rows[i]["TAHSKASAID"]));
                    vR.SetDegisenler(vR.Yili = ObjeDonustur.KentInt(vrdr.Rows[i]["YILI"]));
                    vR.SetDegisenler(vR.IslemNo = ObjeDonustur.KentLong(vrdr.Rows[i]["ISLEMNO"]));
                    vR.SetDegisenler(vR.Tarih = ObjeDonustur.KentDate(vrdr.Rows[i]["TARIH"]));
                    // The amount is read through KentDecimal, the only decimal conversion in this
                    // mapping.
                    vR.SetDegisenler(vR.Tutar = ObjeDonustur.KentDecimal(vrdr.Rows[i]["TUTAR"]));
                    vR.SetDegisenler(vR.SicilId = ObjeDonustur.KentLong(vrdr.Rows[i]["BVKSICILID"]));
                    vR.SetDegisenler(vR.OdemeAdiSoyadi = ObjeDonustur.KentString(vrdr.Rows[i]["ODEMEADISOYADI"]));
                    vR.SetDegisenler(vR.OdemeTuru = ObjeDonustur.KentInt(vrdr.Rows[i]["ODEMETURU"]));
                    vR.SetDegisenler(vR.BankaId = ObjeDonustur.KentLong(vrdr.Rows[i]["SBTBANKAID"]));
                    vR.SetDegisenler(vR.Aciklama = ObjeDonustur.KentString(vrdr.Rows[i]["ACIKLAMA"]));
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
        /// Only the ID of the match is used, and the full row comes from a second query through
        /// OkuId. With several matches the last ID read wins; with none the blank object is
        /// returned.
        /// </summary>
        public Tahsilat.Lib.CLib.TahsilatKasaOdemeCL OkuKey(long pKasaId, int pYili, long pIslemNo)
        {
            Tahsilat.Lib.CLib.TahsilatKasaOdemeCL vR = new Tahsilat.Lib.CLib.TahsilatKasaOdemeCL();
            string vQuery;
            vQuery = @"Select * FROM TAHSKASAODEME WHERE ID > 0  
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
        /// Gives the highest operation number of the cash office in that year, for example 12 when
        /// rows 1 to 12 exist. With no rows MAX gives SQL NULL, which is passed to KentLong as is.
        /// </summary>
        public long OkuSonIslemNo(long pKasaId, int pYili)
        {
            long vR = 0;
            string vQuery;
            vQuery = @"Select MAX(ISLEMNO) AS SONISLEMNO FROM TAHSKASAODEME WHERE ID > 0 
                              AND TAHSKASAID = " + SqlVtIslem.SqlKolonEkle(pKasaId) + @"
                              AND YILI = " + SqlVtIslem.SqlKolonEkle(pYili);
            vR = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(vQuery));
            return vR;
        }
        /// <summary>
        /// An Id above 0 that OkuId finds counts as an existing row, so only the update statement
        /// runs. Any other Id first creates the row and takes its Id and IslemNo from VtDorlezaId.
        /// </summary>
        public Tahsilat.Lib.CLib.TahsilatKasaOdemeCL Kayit(Tahsilat.Lib.CLib.TahsilatKasaOdemeCL pIslem, ServisIstek paramIstek)
        {
            string vQuery;
            Tahsilat.Lib.CLib.TahsilatKasaOdemeCL vR = new Tahsilat.Lib.CLib.TahsilatKasaOdemeCL();

            bool vVeritabaniKayitVarmi = false;
            if (pIslem.Id > 0)
            {
                vR = OkuId(pIslem.Id);
                vVeritabaniKayitVarmi = vR.KayitVarmi;
            }

            vR = new Lib.CLib.TahsilatKasaOdemeCL();
            vR = pIslem;
            vR.SetDegisenler(vR.LogIslemNo = pIslem.LogIslemNo);
            vR.SetDegisenler(vR.SonKayitKullaniciId = paramIstek.KullaniciId);
            vR.SetDegisenler(vR.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));
            vR.SetDegisenler(vR.LinkId = paramIstek.LinkNo);

            // A SicilId of 0 or below is treated as unset: BVKSICILID then goes to
            // SetDegisenlerBosalt like the first-save columns, while a positive id is left as
            // assigned.
            if (!(pIslem.SicilId > 0))
                vR.SetDegisenlerBosalt("BVKSICILID");

            vR.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            vR.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // Stays false until the update statement has run, so a thrown error leaves it false.
            vR.KayitEdildimi = false;

            if (!(vVeritabaniKayitVarmi))
            {
                KentIdReturn vIdUi = new KentIdReturn();
                // The row is created with cash office, year and operation number as key columns,
                // and only date, payment type and audit fields as values. Tutar, SicilId,
                // OdemeAdiSoyadi, BankaId and Aciklama reach the table only through the GetUpdate
                // statement below.
                vIdUi = VtIslem.VtDorlezaId("TAHSKASAODEME", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir,
                    new System.Collections.Generic.List<KentColumn>() { new KentColumn() { ColAd = "TAHSKASAID", ColValue = vR.KasaId },
                new KentColumn() { ColAd = "YILI", ColValue = vR.Yili },
                new KentColumn() { ColAd = "ISLEMNO", ColValue = vR.IslemNo }}, new System.Collections.Generic.List<KentColumn> { new KentColumn() { ColAd = "TARIH",
                ColValue = vR.Tarih }, new KentColumn() { ColAd = "ODEMETURU", ColValue = vR.OdemeTuru },
                new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }, new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId }, new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                new KentColumn() { ColAd = "LOGISLEMNO", ColValue = pIslem.LogIslemNo }});
                // The returned key values overwrite the ones sent in before GetUpdate builds its
                // statement from the object.
                vR.SetDegisenler(vR.Id = vIdUi.PkValue);
                vR.SetDegisenler(vR.IslemNo = ObjeDonustur.KentLong(vIdUi.UiValue));
            }

            vQuery = vR.GetUpdate();
            VtIslem.ExecuteNonQuery(vQuery);
            vR.KayitEdildimi = true;
            return vR;
        }
        /// <summary>
        /// A non-positive Id returns a blank object with no flag set. On an OracleException the row
        /// read first comes back with SonucAciklama from KentHata.GetHata, or "İptal edilemiyor"
        /// when that gives null. On success a fresh object with only IptalEdildimi true is
        /// returned.
        /// </summary>
        public Tahsilat.Lib.CLib.TahsilatKasaOdemeCL Iptal(Tahsilat.Lib.CLib.TahsilatKasaOdemeCL pIslem, ServisIstek paramIstek)
        {
            string vQuery;
            Tahsilat.Lib.CLib.TahsilatKasaOdemeCL vR = new Tahsilat.Lib.CLib.TahsilatKasaOdemeCL();
            if (ObjeDonustur.KentLong(pIslem.Id) > 0)
            {
                vR = OkuId(pIslem.Id);

                // Complete is reached only after both the audit update and the delete succeed;
                // every early return leaves the scope uncommitted.
                using (var transactionScope = new TransactionScope())
                {
                    try
                    {
                        // The row ID is joined into the format string, and placeholders 0 to 2
                        // take the log operation number, the user and the system date.
                        vQuery = String.Format(@"UPDATE TAHSKASAODEME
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
                        // The message is stored before the scope is disposed. Only OracleException
                        // is caught, so any other error leaves through the using block.
                        vR.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                        transactionScope.Dispose();
                        return vR;
                    }
                    try
                    {
                        // Reached only when the audit update did not throw.
                        vQuery = @"Delete FROM TAHSKASAODEME WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(pIslem.Id);
                        VtIslem.ExecuteNonQuery(vQuery);

                    }
                    catch (OracleException ex)
                    {
                        vR.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                        transactionScope.Dispose();
                        return vR;
                    }
                    transactionScope.Complete();
                }
                vR = new Lib.CLib.TahsilatKasaOdemeCL();
                vR.IptalEdildimi = true;
            }

            return vR;
        }
        /// <summary>
        /// Builds the payment type lookup with no query, listing the placeholder row with ID 0
        /// first and then IDs 1 and 2. The name KASAODEMETURU is set because a DataTable without a
        /// name cannot be XML-serialized.
        /// </summary>
        public DataTable OdemeTuru()
        {
            DataTable vTablo = new DataTable();
            vTablo.Columns.Add("ID", typeof(int));
            vTablo.Columns.Add("ADI", typeof(string));
            vTablo.Rows.Add(new object[] { 0, "Seçiniz" });
            vTablo.Rows.Add(new object[] { 1, "Çek" });
            vTablo.Rows.Add(new object[] { 2, "Ödeme No" });
            vTablo.TableName = "KASAODEMETURU";
            return vTablo;
        }
    }
}
