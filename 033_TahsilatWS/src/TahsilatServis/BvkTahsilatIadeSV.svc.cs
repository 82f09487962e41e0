/*
 * Handles refunds against receipts. It reads a receipt with its detail rows from a cash desk,
 * saves a refund header and its detail rows in one transaction, deletes them again, looks a refund
 * up, and steps to neighbouring refund records. Every operation first passes the request's
 * ServisKontrol to ServisIstekIslemCI.IstekKontrol and then fills a fresh BvkTahakkukIadeType
 * response. Problems found here are reported by setting IslemSonuc to true with a message in
 * IslemSonucAciklama, not by throwing. Writes run inside a TransactionScope and stamp rows with a
 * log number built from DateTime.Now.Ticks.
 */
using System;
using System.Data;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Transactions;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using BireyKurum.WS.CIslem;
using Kent.Common;
using Numarataj.WS.CIslem;
using Tahsilat.Lib.CInterface;
using Tahsilat.Lib.CLib;
using Tahsilat.WS.CIslem;

namespace Tahsilat.WS.TahsilatServis
{
    /// <summary>
    /// The class has no fields, so calls share no state; each method creates its own helper objects
    /// and response.
    /// </summary>
    public class BvkTahsilatIadeSV : IBvkTahsilatIadeSV
    {
        /// <summary>
        /// Only SonIslemNosu is filled, with the last refund operation number
        /// BvkTahsilatIadeBaslikCI reports for the requested year.
        /// </summary>
        public BvkTahakkukIadeType SonIslemNo(BvkTahakkukIadeType pType)
        {
            BvkTahakkukIadeType vBvkTahakkukIadeType = new BvkTahakkukIadeType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            vBvkTahakkukIadeType.SonIslemNosu = new BvkTahsilatIadeBaslikCI().SonIslemNo(pType.Yili);
            return vBvkTahakkukIadeType;
        }

        /// <summary>
        /// pType.Vezne must be set, because its Kodu is read directly; the response carries only
        /// the Vezne record.
        /// </summary>
        public BvkTahakkukIadeType VezneOkuKey(BvkTahakkukIadeType pType)
        {
            BvkTahakkukIadeType vBvkTahakkukIadeType = new BvkTahakkukIadeType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            vBvkTahakkukIadeType.Vezne = new TahsilatVezneCI().OkuKey(pType.Vezne.Kodu);
            return vBvkTahakkukIadeType;
        }

        /// <summary>
        /// Builds the view in a chain: the cash desk by code, then the receipt header keyed by
        /// year, cash desk Id, series and number, then the registry record, the express cash desk
        /// declaration and the detail rows. A failed lookup ends the chain with only the earlier
        /// parts filled.
        /// </summary>
        public BvkTahakkukIadeType MakbuzOku(BvkTahakkukIadeType pType)
        {
            BvkTahakkukIadeType vBvkTahakkukIadeType = new BvkTahakkukIadeType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // VEZNE Belirlemesi
            vBvkTahakkukIadeType.Vezne = new TahsilatVezneCI().OkuKey(pType.Vezne.Kodu);
            // The cash desk Id is part of the receipt header key below, so without a cash desk
            // record nothing further can be read.
            if (!vBvkTahakkukIadeType.Vezne.KayitVarmi)
            {
                vBvkTahakkukIadeType.IslemSonuc = true;
                vBvkTahakkukIadeType.IslemSonucAciklama = "Vezne kodu tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzOku)";
                return vBvkTahakkukIadeType;
            }

            // MAKBUZ BASLIK BILGILERINI OKU
            vBvkTahakkukIadeType.MakbuzBaslik = new BvkTahsilatCI().TahsilatMakbuzBaslikOkuKey(pType.VezneMakbuzYili, vBvkTahakkukIadeType.Vezne.Id, pType.VezneMakbuzSeri, pType.VezneMakbuzNosu);
            // The receipt header supplies the SicilId, EkspresVezneBeyanId and header Id used by
            // every later read.
            if (!vBvkTahakkukIadeType.MakbuzBaslik.KayitVarmi)
            {
                vBvkTahakkukIadeType.IslemSonuc = true;
                vBvkTahakkukIadeType.IslemSonucAciklama = "Vezne'de bu makbuz bilgileri tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzOku)";
                return vBvkTahakkukIadeType;
            }

            // SICIL OKU
            if (vBvkTahakkukIadeType.MakbuzBaslik.KayitVarmi)
            {
                vBvkTahakkukIadeType.Sicil = new BvkSicilCI().OkuId(vBvkTahakkukIadeType.MakbuzBaslik.SicilId);

                // EKSPRESVEZNE OKU
                vBvkTahakkukIadeType.EkspresVezne = new BvkBeyanDetayEkspresVezneCI().OkuId(vBvkTahakkukIadeType.MakbuzBaslik.EkspresVezneBeyanId);

                // MAKBUZ DETAY BILGILERINI OKU
                string vSQL = "SELECT BVKTAHSILATMAKBUZDETAYID,MAKBUZSATIRNO,SICILBEYANSIRA,VADETARIHI,MAKBUZSATIRNOSAYAC,ACIKLAMA,TAHSILATTUTAR TUTAR ,TAHSILATKDV KDV, TAHSILATTOPLAM TOPLAM,TAHSILATGECIKME GECIKME,TAHSILATSONUCTOPLAM SONUCTOPLAM  \n" +
                            "FROM V_BVKTAHSILATMAKBUZDETAY WHERE BVKTAHAKKUKDETAYID > 0 " +
                            " AND BVKTAHSILATMAKBUZBASLIKID = " + vBvkTahakkukIadeType.MakbuzBaslik.Id.SqlKolonEkle();
                // Rows are sorted by line number and then by the counter within a line, so several
                // rows that share a MAKBUZSATIRNO keep their order.
                vSQL = vSQL + " ORDER BY MAKBUZSATIRNO, MAKBUZSATIRNOSAYAC";
                // The filter BVKTAHAKKUKDETAYID > 0 keeps only receipt rows linked to an accrual
                // detail; the column aliases TUTAR, KDV, TOPLAM, GECIKME and SONUCTOPLAM are the
                // names callers see.
                DataTable vTable = VtIslem.ExecuteReader(vSQL);
                // The table is named so callers can find it in the response's Data set by name.
                vTable.TableName = "MAKBUZDETAY";
                vBvkTahakkukIadeType.Data.Tables.Add(vTable);
            }



            return vBvkTahakkukIadeType;
        }

        public BvkTahakkukIadeType Kayit(BvkTahakkukIadeType pType)
        {
            // One log number is shared by the header and all its detail rows, so a single save can
            // be traced by one value.
            string vLogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            BvkTahakkukIadeType vBvkTahakkukIadeType = new BvkTahakkukIadeType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // İPTAL TARİHİ KONTROL
            if (!pType.TahsilatIadeBaslikCL.IadeTarihi.KentIsDate())
            {
                // The date is checked before any transaction opens, so a missing or invalid
                // IadeTarihi returns with nothing written.
                vBvkTahakkukIadeType.IslemSonuc = true;
                vBvkTahakkukIadeType.IslemSonucAciklama = "İptal tarihi boş geçilemez(BvkTahakkukIptal.Svc_Kayit)";
                return vBvkTahakkukIadeType;
            }
            // Header and details are written under one ambient transaction. Only the Complete call
            // at the end commits, so any early return leaves the header insert rolled back.
            using (TransactionScope vTransactionScope = new TransactionScope())
            {
                // BAŞLIK KAYIT
                pType.TahsilatIadeBaslikCL.SetDegisenler(pType.TahsilatIadeBaslikCL.LogIslemNo = vLogIslemNo);
                // The returned header carries the new Id, which the detail rows need as their
                // IadeBaslikId.
                vBvkTahakkukIadeType.TahsilatIadeBaslikCL = new BvkTahsilatIadeBaslikCI().Kayit(pType.TahsilatIadeBaslikCL, pType.ServisKontrol);
                // When the header is not saved, its SonucAciklama becomes the response message.
                if (!vBvkTahakkukIadeType.TahsilatIadeBaslikCL.KayitEdildimi)
                {
                    vBvkTahakkukIadeType.IslemSonuc = true;
                    vBvkTahakkukIadeType.IslemSonucAciklama = vBvkTahakkukIadeType.TahsilatIadeBaslikCL.SonucAciklama;
                    // Disposing without Complete aborts the transaction; the using block would
                    // dispose it again, which has no further effect.
                    vTransactionScope.Dispose();
                    return vBvkTahakkukIadeType;
                }

                // DETAY KAYIT
                if (pType.TahsilatIadeDetayCLList.Count > 0)
                {
                    // Each detail gets the new header Id and the shared log number. The assignment
                    // expression yields the assigned value, which is what SetDegisenler receives.
                    foreach (BvkTahsilatIadeDetayCL iTahsilatIadeDetayCL in pType.TahsilatIadeDetayCLList)
                    {
                        iTahsilatIadeDetayCL.SetDegisenler(iTahsilatIadeDetayCL.IadeBaslikId = vBvkTahakkukIadeType.TahsilatIadeBaslikCL.Id);
                        iTahsilatIadeDetayCL.SetDegisenler(iTahsilatIadeDetayCL.LogIslemNo = vLogIslemNo);
                    }

                    // DetayKayit signals success with an empty string; any non-empty text is
                    // treated as the failure message.
                    string vIslemSonucu = "";
                    vIslemSonucu = new BvkTahsilatIadeDetayCI().DetayKayit(pType.TahsilatIadeDetayCLList, pType.ServisKontrol);
                    if (vIslemSonucu.Length > 0)
                    {
                        vBvkTahakkukIadeType.IslemSonuc = true;
                        vBvkTahakkukIadeType.IslemSonucAciklama = vIslemSonucu;
                        vTransactionScope.Dispose();
                        return vBvkTahakkukIadeType;
                    }
                }
                // Reached also when the detail list is empty, so a header alone is committed in
                // that case.
                vTransactionScope.Complete();
            }
            // On success the response holds the saved header, and IslemSonuc keeps its default.
            return vBvkTahakkukIadeType;
        }

        /// <summary>
        /// Deletes a refund by Id. Each detail row is first stamped with a new log number, the user
        /// and the system date, and then deleted. The header is then handled the same way, all in
        /// one transaction.
        /// </summary>
        public BvkTahakkukIadeType Iptal(BvkTahakkukIadeType pType)
        {
            BvkTahakkukIadeType vBvkTahakkukIadeType = new BvkTahakkukIadeType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The stored header is read only to check its edit date before anything is changed.
            vBvkTahakkukIadeType.TahsilatIadeBaslikCL = new BvkTahsilatIadeBaslikCI().OkuId(pType.Id);
            //KABUL TARİHİ SİSTEM TARİHİNDEN FARKLI İSE İPTAL YAPTIRMA
            if (vBvkTahakkukIadeType.TahsilatIadeBaslikCL.DuzenlemeTarihi.KentDate() != DateTime.Now.KentDate())
            {
                // Deletion is allowed only when the KentDate of DuzenlemeTarihi equals today's.
                // For example, a header edited the previous day is refused here.
                vBvkTahakkukIadeType.IslemSonuc = true;
                vBvkTahakkukIadeType.IslemSonucAciklama = "Kabul Tarihi ile Sistem Tarihi Aynı değil";
                return vBvkTahakkukIadeType;
            }
            string vSQL = "";
            // A new log number is made for this deletion, separate from the one used when the
            // record was saved.
            string vLogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            using (TransactionScope vTransactionScope = new TransactionScope())
            {
                vSQL = "SELECT ID FROM BVKTAHSILATIADEDETAY TID where ID>0 \n" +
                       " AND TID.BVKTAHSILATIADEBASLIKID = " + pType.Id.SqlKolonEkle();
                // Collects the Ids of every detail row under the header, so each row can be
                // stamped and deleted one at a time.
                DataTable vTable = VtIslem.ExecuteReader(vSQL);
                foreach (DataRow iRow in vTable.Rows)
                {
                    // DETAYA BAGLI VARSA ONA LOG KAYDI GIRILSIN
                    try
                    {
                        // Stamping comes before the delete, as the note above asks for a log entry
                        // for each detail row.
                        vSQL = string.Format(@"UPDATE BVKTAHSILATIADEDETAY
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + ObjeDonustur.KentDbLong(iRow["ID"]).SqlKolonEkle(),
                            vLogIslemNo.SqlKolonEkle(),
                            pType.ServisKontrol.KullaniciId.SqlKolonEkle(),
                            pType.ServisKontrol.SistemTarih.SqlKolonEkle());
                        VtIslem.ExecuteNonQuery(vSQL);
                    }
                    catch (Oracle.DataAccess.Client.OracleException exception) { vTransactionScope.Dispose(); vBvkTahakkukIadeType.IslemSonuc = true; vBvkTahakkukIadeType.IslemSonucAciklama = KentHata.GetHata(exception.Number) ?? "İptal edilemiyor"; return vBvkTahakkukIadeType; }

                    // ARDINDAN DETAY SILINSIN
                    try
                    {
                        // Any Oracle error aborts the whole scope, so earlier updates and deletes
                        // are rolled back.
                        vSQL = "Delete FROM BVKTAHSILATIADEDETAY WHERE ID > 0 AND ID = " + ObjeDonustur.KentDbLong(iRow["ID"]).SqlKolonEkle();
                        VtIslem.ExecuteNonQuery(vSQL);
                    }
                    catch (Oracle.DataAccess.Client.OracleException exception)
                    {
                        // KentHata.GetHata maps the Oracle error number to a message; "İptal
                        // edilemiyor" is used when it returns null.
                        vTransactionScope.Dispose();
                        vBvkTahakkukIadeType.IslemSonuc = true;
                        vBvkTahakkukIadeType.IslemSonucAciklama = KentHata.GetHata(exception.Number) ?? "İptal edilemiyor";
                        return vBvkTahakkukIadeType;
                    }
                }

                try
                {
                    // The header is stamped only after all its detail rows are gone, matching the
                    // detail-first order.
                    vSQL = string.Format(@"UPDATE BVKTAHSILATIADEBASLIK
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + pType.Id.SqlKolonEkle(),
                        vLogIslemNo.SqlKolonEkle(),
                        pType.ServisKontrol.KullaniciId.SqlKolonEkle(),
                        pType.ServisKontrol.SistemTarih.SqlKolonEkle());
                    VtIslem.ExecuteNonQuery(vSQL);
                }
                catch (Oracle.DataAccess.Client.OracleException exception) { vTransactionScope.Dispose(); vBvkTahakkukIadeType.IslemSonuc = true; vBvkTahakkukIadeType.IslemSonucAciklama = KentHata.GetHata(exception.Number) ?? "İptal edilemiyor"; return vBvkTahakkukIadeType; }

                // ARDINDAN BASLIK KAYDI SILINSIN
                try
                {
                    // Deleting the header is the last statement, so the Complete call below is
                    // reached only when every step succeeded.
                    vSQL = "Delete FROM BVKTAHSILATIADEBASLIK WHERE ID > 0 AND ID = " + pType.Id.SqlKolonEkle();
                    VtIslem.ExecuteNonQuery(vSQL);
                }
                catch (Oracle.DataAccess.Client.OracleException exception)
                {
                    vTransactionScope.Dispose();
                    vBvkTahakkukIadeType.IslemSonuc = true;
                    vBvkTahakkukIadeType.IslemSonucAciklama = KentHata.GetHata(exception.Number) ?? "İptal edilemiyor";
                    return vBvkTahakkukIadeType;
                }

                // Committing here makes all detail and header updates and deletes permanent
                // together.
                vTransactionScope.Complete();
            }
            return vBvkTahakkukIadeType;
        }

        /// <summary>
        /// pKomut selects the lookup: "ID" reads by pType.Id, "KEY" reads by year and operation
        /// number. Any other value leaves the header as the freshly constructed default.
        /// </summary>
        public BvkTahakkukIadeType IslemOku(string pKomut, BvkTahakkukIadeType pType)
        {
            BvkTahakkukIadeType vBvkTahakkukIadeType = new BvkTahakkukIadeType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            if (pKomut == "ID")
            {
                vBvkTahakkukIadeType.TahsilatIadeBaslikCL = new BvkTahsilatIadeBaslikCI().OkuId(pType.Id);
            }

            if (pKomut == "KEY")
            {
                vBvkTahakkukIadeType.TahsilatIadeBaslikCL = new BvkTahsilatIadeBaslikCI().OkuKey(pType.Yili, pType.IslemNosu);
            }
            // The detail table is loaded and added before KayitVarmi is checked, so the response
            // carries a table even when no header was found.
            DataTable vTable = new BvkTahsilatIadeDetayCI().BvkTahsilatIadeDetayTable(1,
                vBvkTahakkukIadeType.TahsilatIadeBaslikCL.Id);
            vBvkTahakkukIadeType.Data.Tables.Add(vTable);

            // For an existing refund, its receipt header Id leads to the receipt, and the receipt
            // supplies the cash desk and registry Ids.
            if (vBvkTahakkukIadeType.TahsilatIadeBaslikCL.KayitVarmi)
            {
                // MAKBUZ BASLIK BILGILERINI OKU
                vBvkTahakkukIadeType.MakbuzBaslik = new BvkTahsilatCI().TahsilatMakbuzBaslikOkuId(vBvkTahakkukIadeType.TahsilatIadeBaslikCL.BvktahsilatmakbuzbaslikId);
                if (!vBvkTahakkukIadeType.MakbuzBaslik.KayitVarmi)
                {
                    vBvkTahakkukIadeType.IslemSonuc = true;
                    vBvkTahakkukIadeType.IslemSonucAciklama = "Vezne'de bu makbuz bilgileri tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzOku)";
                    return vBvkTahakkukIadeType;
                }

                // VEZNE OKU
                vBvkTahakkukIadeType.Vezne = new TahsilatVezneCI().OkuId(vBvkTahakkukIadeType.MakbuzBaslik.VezneId);

                // SICIL OKU
                vBvkTahakkukIadeType.Sicil = new BvkSicilCI().OkuId(vBvkTahakkukIadeType.MakbuzBaslik.SicilId);
            }
            return vBvkTahakkukIadeType;
        }

        /// <summary>
        /// KayitKonumlan gets "KAYITONCEKI" with the current year and number and returns the Id of
        /// the neighbouring record, which is placed in the response Id.
        /// </summary>
        public BvkTahakkukIadeType KayitKonumlanOnceki(BvkTahakkukIadeType pType)
        {
            BvkTahakkukIadeType vBvkTahakkukIadeType = new BvkTahakkukIadeType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            vBvkTahakkukIadeType.Id = new BvkTahsilatIadeBaslikCI().KayitKonumlan("KAYITONCEKI", pType.Yili, pType.IslemNosu);
            return vBvkTahakkukIadeType;
        }

        /// <summary>
        /// Same as the previous method, but the "KAYITSONRAKI" direction string asks for the record
        /// on the other side.
        /// </summary>
        public BvkTahakkukIadeType KayitKonumlanSonraki(BvkTahakkukIadeType pType)
        {
            BvkTahakkukIadeType vBvkTahakkukIadeType = new BvkTahakkukIadeType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            vBvkTahakkukIadeType.Id = new BvkTahsilatIadeBaslikCI().KayitKonumlan("KAYITSONRAKI", pType.Yili, pType.IslemNosu);
            return vBvkTahakkukIadeType;
        }
    }
}
