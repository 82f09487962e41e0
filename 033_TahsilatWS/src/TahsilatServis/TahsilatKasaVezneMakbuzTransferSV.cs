/*
 * Runs as a WCF service that moves teller receipt lines into cash-desk transfer records and reads
 * them back. Each operation first passes the request's ServisKontrol to
 * ServisIstekIslemCI.IstekKontrol. It then fills and returns a new
 * TahsilatKasaVezneMakbuzTransferType with fields, tables in Data, or a message in IslemSonuc. A
 * client lists eligible receipt lines with VezneMakbuzTableKayitlar, sends the chosen detail ids
 * to KasaVezneMakbuzKayit, and can later undo a transfer with KasaVezneMakbuzIptal. The two
 * writing operations each keep all their database work inside one TransactionScope, so a failed
 * step leaves nothing half-written.
 */
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using Kent.Common;
using System;
using System.Data;
using System.ServiceModel;
using System.Transactions;
using Tahsilat.Lib.CInterface;
using Tahsilat.WS.CIslem;
using Oracle.DataAccess.Client;
using BelmeRo.Lib.Vt;

namespace Tahsilat.WS.TahsilatServis
{
    /// <summary>
    /// A single instance serves every call. The class declares no fields, so concurrent calls share
    /// nothing here beyond the helper classes they create.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class TahsilatKasaVezneMakbuzTransferSV : ITahsilatKasaVezneMakbuzTransferSV
    {
        /// <summary>
        /// Returns the cash desk list that TahsilatKasaTanitimiCI.ListeTable gives for the argument
        /// 1. It is the only table in Data.
        /// </summary>
        public TahsilatKasaVezneMakbuzTransferType SabitYukleme(TahsilatKasaVezneMakbuzTransferType pType)
        {
            TahsilatKasaVezneMakbuzTransferType returnType = new TahsilatKasaVezneMakbuzTransferType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            DataTable data = new DataTable();
            data = new TahsilatKasaTanitimiCI().ListeTable(1);
            returnType.Data.Tables.Add(data);
            return returnType;
        }

        /// <summary>
        /// Reads only KasaId and Yili from the request and returns the latest transaction number
        /// for that pair in SonIslemNo.
        /// </summary>
        public TahsilatKasaVezneMakbuzTransferType SonIslemNo(TahsilatKasaVezneMakbuzTransferType pType)
        {
            TahsilatKasaVezneMakbuzTransferType returnType = new TahsilatKasaVezneMakbuzTransferType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            returnType.SonIslemNo = new TahsilatKasaVezneMakbuzCI().OkuSonIslemNo(pType.KasaId, pType.Yili);
            return returnType;
        }

        /// <summary>
        /// Fills the view of one transfer. The header comes from the key KasaId, Yili and IslemNo,
        /// together with the latest number for the desk and year. Data then holds two tables: the
        /// header's detail lines at index 0 and the teller authorization table for the desk at
        /// index 1. Clients that read by position depend on that order.
        /// </summary>
        public TahsilatKasaVezneMakbuzTransferType KasaVezneMakbuzOku(TahsilatKasaVezneMakbuzTransferType pType)
        {
            TahsilatKasaVezneMakbuzTransferType returnType = new TahsilatKasaVezneMakbuzTransferType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            returnType.KasaVezneMakbuzBaslik = new TahsilatKasaVezneMakbuzCI().OkuKey(pType.KasaId, pType.Yili, pType.IslemNo);
            returnType.SonIslemNo = new TahsilatKasaVezneMakbuzCI().OkuSonIslemNo(pType.KasaId, pType.Yili);
            // The detail query uses the Id of the header loaded just above, not a value from the
            // request.
            DataTable dataKasaVezneMakbuz = new TahsilatKasaVezneMakbuzCI().KasaVezneMakbuzDetayTableKayitlar(returnType.KasaVezneMakbuzBaslik.Id);
            returnType.Data.Tables.Add(dataKasaVezneMakbuz);
            DataTable dataKasaVezneYetki = new TahsilatIslemiCI().KasaVezneYetkiDoldur(pType.KasaId);
            returnType.Data.Tables.Add(dataKasaVezneYetki);
            return returnType;
        }

        /// <summary>
        /// Saves a new transfer header and copies each selected teller receipt line under it.
        /// Validation failures return a message in IslemSonuc and write nothing. An empty
        /// IslemSonuc with the saved header in KasaVezneMakbuzBaslik means success.
        /// </summary>
        public TahsilatKasaVezneMakbuzTransferType KasaVezneMakbuzKayit(TahsilatKasaVezneMakbuzTransferType pType)
        {
            TahsilatKasaVezneMakbuzTransferType returnType = new TahsilatKasaVezneMakbuzTransferType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The current DateTime ticks become the log number for this call. The header and every
            // detail row inserted below carry the same value, which ties them to one save.
            string sLogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            // Checks run in a fixed order: cash desk, teller, processing date, start date, end
            // date, then a non-empty selection. The first failure returns its message at once,
            // before any transaction is opened.
            Lib.CLib.TahsilatKasaTanitimiCL tahsKasaTanitimiCL = new TahsilatKasaTanitimiCI().OkuId(pType.KasaVezneMakbuzBaslik.KasaId);
            if (!tahsKasaTanitimiCL.KayitVarmi)
            {
                returnType.IslemSonuc = "Kasa tanımlı değil";
                return returnType;
            }
            Lib.CLib.TahsilatVezneCL tahsVezneCL = new TahsilatVezneCI().OkuId(pType.KasaVezneMakbuzBaslik.VezneId);
            if (!tahsVezneCL.KayitVarmi)
            {
                returnType.IslemSonuc = "Vezne tanımlı değil";
                return returnType;

            }
            if (!ObjeDonustur.KentIsDate(pType.KasaVezneMakbuzBaslik.IslemTarihi))
            {
                returnType.IslemSonuc = "İşlem tarihi geçersiz";
                return returnType;
            }

            if (!ObjeDonustur.KentIsDate(pType.KasaVezneMakbuzBaslik.BslMakbuzTarihi))
            {
                returnType.IslemSonuc = "Başlangıç makbuz tarihi geçersiz";
                return returnType;
            }

            if (!ObjeDonustur.KentIsDate(pType.KasaVezneMakbuzBaslik.BtsMakbuzTarihi))
            {
                returnType.IslemSonuc = "Bitiş makbuz tarihi geçersiz";
                return returnType;
            }
            // With no selected detail ids there is nothing to copy, so the call stops before the
            // header is saved.
            if (pType.MakbuzDetayId.Count == 0)
            {
                returnType.IslemSonuc = "Vezne makbuzları yok";
                return returnType;
            }

            // The log number is set on the header before SetDegisenler, which receives that same
            // value.
            pType.KasaVezneMakbuzBaslik.LogIslemNo = sLogIslemNo;
            pType.KasaVezneMakbuzBaslik.SetDegisenler(pType.KasaVezneMakbuzBaslik.LogIslemNo);

            using (TransactionScope ts = new TransactionScope())
            {
            returnType.KasaVezneMakbuzBaslik = new TahsilatKasaVezneMakbuzCI().Kayit(pType.KasaVezneMakbuzBaslik, pType.ServisKontrol);
            // A non-empty SonucAciklama from Kayit means the header save was refused. Returning
            // here leaves the using block without Complete, so the scope rolls back anything the
            // save wrote.
            if (returnType.KasaVezneMakbuzBaslik.SonucAciklama.Length > 0)
            {
                returnType.IslemSonuc = returnType.KasaVezneMakbuzBaslik.SonucAciklama;
                return returnType;
            }

            string sql = "";
            // Each chosen receipt line is copied into a new transfer detail row under the header
            // saved just above. The header save and these inserts and updates share one
            // TransactionScope, so a failure partway rolls back the header and the lines copied so far.
            foreach (long iVezneMakbuzDetayId in pType.MakbuzDetayId)
            {
                // Each id is looked up in the receipt detail view. An id with no matching row is
                // skipped silently and does not stop the remaining lines.
                sql = @"SELECT * FROM V_BVKTAHSILATMAKBUZDETAY
                         WHERE BVKTAHSILATMAKBUZDETAYID = " + SqlVtIslem.SqlKolonEkle(iVezneMakbuzDetayId);
                DataTable dtVezneMakbuzDetay = VtIslem.ExecuteReader(sql);
                if (dtVezneMakbuzDetay.Rows.Count > 0)
                {
                    // The new detail row points to the header just saved. It also keeps the
                    // original receipt header and detail ids, which links it back to its source
                    // line.
                    long l_TAHSKASAVEZNEMAKBUZBASLIKID = returnType.KasaVezneMakbuzBaslik.Id;
                    long l_BVKTAHSILATMAKBUZBASLIKID = ObjeDonustur.KentLong(dtVezneMakbuzDetay.Rows[0]["BVKTAHSILATMAKBUZBASLIKID"]);
                    long l_BVKTAHSILATMAKBUZDETAYID = ObjeDonustur.KentLong(dtVezneMakbuzDetay.Rows[0]["BVKTAHSILATMAKBUZDETAYID"]);
                    string s_MAKBUZSERI = ObjeDonustur.KentString(dtVezneMakbuzDetay.Rows[0]["MAKBUZSERI"]);
                    long l_MAKBUZNO = ObjeDonustur.KentLong(dtVezneMakbuzDetay.Rows[0]["MAKBUZNO"]);
                    DateTime? dt_MAKBUZTARIHI = ObjeDonustur.KentDate(dtVezneMakbuzDetay.Rows[0]["MAKBUZTARIHI"]);
                    DateTime? dt_TAHAKKUKTARIHI = ObjeDonustur.KentDate(dtVezneMakbuzDetay.Rows[0]["TAHAKKUKTARIHI"]);
                    DateTime? dt_VADETARIHI = ObjeDonustur.KentDate(dtVezneMakbuzDetay.Rows[0]["VADETARIHI"]);
                    int i_ODEMESEKLI = ObjeDonustur.KentInt(dtVezneMakbuzDetay.Rows[0]["ODEMESEKLI"]);


                    KentIdReturn pkKentIdReturn = new KentIdReturn();
                    // VtDorlezaId inserts the row in TAHSKASAVEZNEMAKBUZDETAY with ID passed as 0
                    // and KentIdIslemTuru.IdArttirKeyYok. The returned PkValue is then used as
                    // that row's id. The first-record and last-record audit columns both get the
                    // caller's user id and system date.
                    pkKentIdReturn = VtIslem.VtDorlezaId("TAHSKASAVEZNEMAKBUZDETAY",
                        new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null,
                        new System.Collections.Generic.List<KentColumn> {
                        new KentColumn() { ColAd = "TAHSKASAVEZNEMAKBUZBASLIKID", ColValue = l_TAHSKASAVEZNEMAKBUZBASLIKID },
                        new KentColumn() { ColAd = "BVKTAHSILATMAKBUZBASLIKID", ColValue = l_BVKTAHSILATMAKBUZBASLIKID },
                        new KentColumn() { ColAd = "BVKTAHSILATMAKBUZDETAYID", ColValue = l_BVKTAHSILATMAKBUZDETAYID },
                        new KentColumn() { ColAd = "MAKBUZSERI", ColValue = s_MAKBUZSERI },
                        new KentColumn() { ColAd = "MAKBUZNO", ColValue = l_MAKBUZNO },
                        new KentColumn() { ColAd = "MAKBUZTARIHI", ColValue = dt_MAKBUZTARIHI },
                        new KentColumn() { ColAd = "TAHAKKUKTARIHI", ColValue = dt_TAHAKKUKTARIHI },
                        new KentColumn() { ColAd = "VADETARIHI", ColValue = dt_VADETARIHI },
                        new KentColumn() { ColAd = "ODEMESEKLI", ColValue = i_ODEMESEKLI },
                        new KentColumn(){ColAd = "ILKKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId},
                        new KentColumn(){ColAd = "ILKKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih},
                        new KentColumn(){ColAd = "SONKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId},
                        new KentColumn(){ColAd = "SONKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih},
                        new KentColumn() { ColAd = "LOGISLEMNO", ColValue = sLogIslemNo },
                        });
                    // This id is the only link between the insert above and the UPDATE below, so
                    // it must come from this call's insert.
                    long l_id = pkKentIdReturn.PkValue;


                    // The remaining source columns (payment, bank, registry, tax item and amount
                    // fields) are written by a second statement on the row just inserted. A detail
                    // row is a full copy only after both the insert and this update have run.
                    sql = @"UPDATE TAHSKASAVEZNEMAKBUZDETAY SET
                                ODEMENO = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentString(dtVezneMakbuzDetay.Rows[0]["ODEMENO"])) + @",
                                ODEMETARIHI = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDate(dtVezneMakbuzDetay.Rows[0]["ODEMETARIHI"])) + @",
                                SBTBANKAID = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(dtVezneMakbuzDetay.Rows[0]["SBTBANKAID"])) + @",    
                                BVKSICILID = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(dtVezneMakbuzDetay.Rows[0]["BVKSICILID"])) + @",    
                                EKSPRESVEZNEISLEMNO = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(dtVezneMakbuzDetay.Rows[0]["EKSPRESVEZNEISLEMNO"])) + @",    
                                SICILKODU = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(dtVezneMakbuzDetay.Rows[0]["SICILKODU"])) + @",    
                                SICILADI = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentString(dtVezneMakbuzDetay.Rows[0]["SICILADI"])) + @",    
                                SICILSOYADI = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentString(dtVezneMakbuzDetay.Rows[0]["SICILSOYADI"])) + @",    
                                BVKTAHAKKUKDETAYID = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(dtVezneMakbuzDetay.Rows[0]["BVKTAHAKKUKDETAYID"])) + @",    
                                SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(dtVezneMakbuzDetay.Rows[0]["SBTVERGIKALEMIID"])) + @",    
                                VERGIADI = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentString(dtVezneMakbuzDetay.Rows[0]["VERGIADI"])) + @",     
                                ACIKLAMA = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentString(dtVezneMakbuzDetay.Rows[0]["ACIKLAMA"])) + @",     
                                TUTAR = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDecimal(dtVezneMakbuzDetay.Rows[0]["TUTAR"])) + @",     
                                KDV = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDecimal(dtVezneMakbuzDetay.Rows[0]["KDV"])) + @",     
                                TOPLAM = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDecimal(dtVezneMakbuzDetay.Rows[0]["TOPLAM"])) + @",    
                                GECIKME = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDecimal(dtVezneMakbuzDetay.Rows[0]["GECIKME"])) + @",    
                                SONUCTOPLAM = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDecimal(dtVezneMakbuzDetay.Rows[0]["SONUCTOPLAM"])) + @"    
                                WHERE ID = " + SqlVtIslem.SqlKolonEkle(l_id);
                    // Both statements for a line run inside the same scope. An exception on any
                    // line leaves the loop without Complete, so the header and all lines copied so
                    // far roll back.
                    VtIslem.ExecuteNonQuery(sql);
                }
            }
            // The transaction is committed only after every selected id has been processed.
            ts.Complete();
            }
            return returnType;
        }

        /// <summary>
        /// Cancels a transfer by header Id. Its detail rows are first stamped with this call's log
        /// number, user and date, then deleted. The header is stamped and deleted the same way. All
        /// four statements share one TransactionScope.
        /// </summary>
        public TahsilatKasaVezneMakbuzTransferType KasaVezneMakbuzIptal(TahsilatKasaVezneMakbuzTransferType pType)
        {
            TahsilatKasaVezneMakbuzTransferType returnType = new TahsilatKasaVezneMakbuzTransferType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string sLogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            string sqlST = "";

            // The existence check reads by header Id only. A missing header returns a message
            // before any transaction is opened.
            Lib.CLib.TahsilatKasaVezneMakbuzBaslikCL tahsilatKasaVezneMakbuzBaslikCL = new TahsilatKasaVezneMakbuzCI().OkuId(pType.KasaVezneMakbuzBaslik.Id);
            if (!tahsilatKasaVezneMakbuzBaslikCL.KayitVarmi)
            {
                returnType.IslemSonuc = "Kasa vezne başlık tanımlı değil";
                return returnType;
            }

            using (TransactionScope ts = new TransactionScope())
            {
                try
                {

                    // string.Format fills the placeholders with the log number, user id and system
                    // date. The header Id is concatenated straight into the WHERE clause.
                    sqlST = string.Format(@"UPDATE TAHSKASAVEZNEMAKBUZDETAY
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE TAHSKASAVEZNEMAKBUZBASLIKID = " + SqlVtIslem.SqlKolonEkle(pType.KasaVezneMakbuzBaslik.Id), SqlVtIslem.SqlKolonEkle(sLogIslemNo), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                    VtIslem.ExecuteNonQuery(sqlST);
                }
                catch (OracleException err)
                {
                    // A database error becomes a message. KentHata.GetHata maps the Oracle error
                    // number, and when it returns null the fixed text is used instead. Disposing
                    // the scope without Complete rolls back this step and any earlier ones.
                    // Exceptions that are not OracleException are not caught and leave the method.
                    returnType.IslemSonuc = KentHata.GetHata(err.Number) ?? "İptal edilemiyor";
                    ts.Dispose();
                    return returnType;
                }
                try
                {
                    // Detail rows are removed before the header they point to through
                    // TAHSKASAVEZNEMAKBUZBASLIKID.
                    sqlST = @"Delete TAHSKASAVEZNEMAKBUZDETAY WHERE TAHSKASAVEZNEMAKBUZBASLIKID = " + SqlVtIslem.SqlKolonEkle(pType.KasaVezneMakbuzBaslik.Id);
                    VtIslem.ExecuteNonQuery(sqlST);
                }
                catch (OracleException err)
                {
                    returnType.IslemSonuc = KentHata.GetHata(err.Number) ?? "İptal edilemiyor";
                    ts.Dispose();
                    return returnType;
                }
                try
                {
                    // The header gets the same log number, user and date as its details, so the
                    // whole cancellation carries one log number.
                    sqlST = string.Format(@"UPDATE TAHSKASAVEZNEMAKBUZBASLIK
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(pType.KasaVezneMakbuzBaslik.Id), SqlVtIslem.SqlKolonEkle(sLogIslemNo), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                    VtIslem.ExecuteNonQuery(sqlST);
                }
                catch (OracleException err)
                {
                    returnType.IslemSonuc = KentHata.GetHata(err.Number) ?? "İptal edilemiyor";
                    ts.Dispose();
                    return returnType;
                }
                try
                {
                    sqlST = @"Delete TAHSKASAVEZNEMAKBUZBASLIK WHERE ID  = " + SqlVtIslem.SqlKolonEkle(pType.KasaVezneMakbuzBaslik.Id);
                    VtIslem.ExecuteNonQuery(sqlST);
                }
                catch (OracleException err)
                {
                    returnType.IslemSonuc = KentHata.GetHata(err.Number) ?? "İptal edilemiyor";
                    ts.Dispose();
                    return returnType;
                }
                // Commit happens only when all four steps have succeeded. Any early return above
                // has already disposed the scope.
                ts.Complete();
            }


            return returnType;
        }

        /// <summary>
        /// Lists the teller's receipt lines that can be transferred. The rows must have IPTALDURUMU
        /// 0 and a result of 0 from the database function FN_TAHSKASAVEZNEMAKBUZ for their detail
        /// id, and they are narrowed by the date range and optional number range. The result is
        /// returned as the VEZNEMAKBUZDETAY table in Data.
        /// </summary>
        public TahsilatKasaVezneMakbuzTransferType VezneMakbuzTableKayitlar(TahsilatKasaVezneMakbuzTransferType pType)
        {
            TahsilatKasaVezneMakbuzTransferType returnType = new TahsilatKasaVezneMakbuzTransferType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            Lib.CLib.TahsilatKasaTanitimiCL tahsKasaTanitimiCL = new TahsilatKasaTanitimiCI().OkuId(pType.KasaVezneMakbuzBaslik.KasaId);
            if (!tahsKasaTanitimiCL.KayitVarmi)
            {
                returnType.IslemSonuc = "Kasa tanımlı değil";
                return returnType;
            }
            Lib.CLib.TahsilatVezneCL tahsVezneCL = new TahsilatVezneCI().OkuId(pType.KasaVezneMakbuzBaslik.VezneId);
            if (!tahsVezneCL.KayitVarmi)
            {
                returnType.IslemSonuc = "Vezne tanımlı değil";
                return returnType;
            }
            // Unlike KasaVezneMakbuzKayit, this listing does not check IslemTarihi. Only the two
            // receipt-date bounds must be valid dates.
            if (!ObjeDonustur.KentIsDate(pType.KasaVezneMakbuzBaslik.BslMakbuzTarihi))
            {
                returnType.IslemSonuc = "Başlangıç makbuz tarihi geçersiz";
                return returnType;
            }

            if (!ObjeDonustur.KentIsDate(pType.KasaVezneMakbuzBaslik.BtsMakbuzTarihi))
            {
                returnType.IslemSonuc = "Bitiş makbuz tarihi geçersiz";
                return returnType;
            }
            string sql = "";
            // The teller id is appended as plain text from ToString. The other filter values go
            // through SqlKolonEkle.
            sql = @"SELECT * FROM V_BVKTAHSILATMAKBUZDETAY
                     WHERE VEZNEID = " + pType.KasaVezneMakbuzBaslik.VezneId.ToString() + @"
                           AND IPTALDURUMU = 0 
                           AND FN_TAHSKASAVEZNEMAKBUZ( BVKTAHSILATMAKBUZDETAYID ) = 0 ";
            // Both date checks have already passed above, so the two date bounds are always added.
            // Both bounds are inclusive.
            if (ObjeDonustur.KentIsDate(pType.KasaVezneMakbuzBaslik.BslMakbuzTarihi))
                sql += " AND MAKBUZTARIHI >= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.KasaVezneMakbuzBaslik.BslMakbuzTarihi);
            if (ObjeDonustur.KentIsDate(pType.KasaVezneMakbuzBaslik.BtsMakbuzTarihi))
                sql += " AND MAKBUZTARIHI <= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.KasaVezneMakbuzBaslik.BtsMakbuzTarihi);
            // A receipt number bound of zero or less means no bound on that side. For example,
            // BslMakbuzNo 0 with BtsMakbuzNo 500 adds only MAKBUZNO <= 500.
            if (pType.KasaVezneMakbuzBaslik.BslMakbuzNo > 0)
                sql += " AND MAKBUZNO >= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.KasaVezneMakbuzBaslik.BslMakbuzNo);
            if (pType.KasaVezneMakbuzBaslik.BtsMakbuzNo > 0)
                sql += " AND MAKBUZNO <= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.KasaVezneMakbuzBaslik.BtsMakbuzNo);
            // Rows are sorted by receipt date, then number, so lines from the same day come out in
            // receipt-number order.
            sql += " ORDER BY MAKBUZTARIHI, MAKBUZNO";
            DataTable dtVezneMakbuzDetay = VtIslem.ExecuteReader(sql);
            // The fixed table name lets clients find this table in Data by name instead of by
            // position.
            dtVezneMakbuzDetay.TableName = "VEZNEMAKBUZDETAY";
            returnType.Data.Tables.Add(dtVezneMakbuzDetay);
            return returnType;
        }


        /// <summary>
        /// Returns the teller and cash desk records for the request's VezneId and KasaId. They are
        /// used as the data for a receipt document. There is no existence check here, so the caller
        /// must inspect KayitVarmi on each record.
        /// </summary>
        public TahsilatKasaVezneMakbuzTransferType AlindiBelgesi(TahsilatKasaVezneMakbuzTransferType pType)
        {
            TahsilatKasaVezneMakbuzTransferType returnType = new TahsilatKasaVezneMakbuzTransferType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            returnType.Vezne = new TahsilatVezneCI().OkuId(pType.VezneId);
            returnType.Kasa = new TahsilatKasaTanitimiCI().OkuId(pType.KasaId);
            return returnType;
        }
    }
}
