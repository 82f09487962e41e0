/*
 * Runs a single-instance WCF service that records, cancels, lists and navigates
 * cash-register-to-bank transfer records. Every public method takes a request transfer object,
 * runs ServisIstekIslemCI.IstekKontrol on its ServisKontrol first, and returns a new transfer
 * object holding tables, numbers or an IslemSonuc message. Saving writes a header through
 * TahsilatKasaBankaCI.Kayit, then one detail row per selected receipt detail, all inside one
 * TransactionScope. Cancelling stamps and deletes the detail rows before it stamps and deletes
 * their header. The query methods build SQL text by appending filter clauses to a base WHERE, with
 * SqlListeEkle turning comma-separated request values into IN lists.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using Kent.Common;
using Oracle.DataAccess.Client;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.CIslem;
using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using System.Transactions;
using Tahsilat.Lib.CInterface;
using Tahsilat.Lib.CLib;
using Tahsilat.WS.CIslem;

using static BelmeRo.Lib.Vt.SqlVtIslem;
using static BelmeRo.WS.Vt.VtIslem;

namespace Tahsilat.WS.TahsilatServis
{
    /// <summary>
    /// With InstanceContextMode.Single, one object serves every call. The class has no fields, so
    /// calls share no state through it.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class TahsilatKasaBankaTransferSV : ITahsilatKasaBankaTransferSV
    {
        /// <summary>
        /// Adds two lookup tables to Data.Tables in a fixed order: the cash register list first,
        /// then the bank list.
        /// </summary>
        public TahsilatKasaBankaTransferType SabitYukleme(TahsilatKasaBankaTransferType pType)
        {
            TahsilatKasaBankaTransferType tType = new TahsilatKasaBankaTransferType();
            // This check runs before any data is read. Each public method below makes the same
            // call as its first step.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            DataTable dtKasa = new DataTable();
            dtKasa = new TahsilatKasaTanitimiCI().ListeTable(1);
            tType.Data.Tables.Add(dtKasa);

            DataTable dtBanka = new DataTable();
            dtBanka = new SbtBankaCI().ListeTable(1);
            tType.Data.Tables.Add(dtBanka);


            return tType;
        }

        /// <summary>
        /// Fills only SonIslemNo, the last operation number for the requested KasaId and Yili.
        /// </summary>
        public TahsilatKasaBankaTransferType SonIslemNo(TahsilatKasaBankaTransferType pType)
        {
            TahsilatKasaBankaTransferType tType = new TahsilatKasaBankaTransferType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            tType.SonIslemNo = new TahsilatKasaBankaCI().OkuSonIslemNo(pType.KasaId, pType.Yili);
            return tType;
        }

        /// <summary>
        /// Reads the header by its composite key (kasa, year, operation number), then the last
        /// number for that kasa and year. It then reads the detail rows by the Id of the header
        /// just read, so the detail query depends on what OkuKey returned.
        /// </summary>
        public TahsilatKasaBankaTransferType KasaBankaOku(TahsilatKasaBankaTransferType pType)
        {
            TahsilatKasaBankaTransferType tType = new TahsilatKasaBankaTransferType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            tType.KasaBankaBaslik = new TahsilatKasaBankaCI().OkuKey(pType.KasaId, pType.Yili, pType.IslemNo);
            tType.SonIslemNo = new TahsilatKasaBankaCI().OkuSonIslemNo(pType.KasaId, pType.Yili);

            DataTable dt = new TahsilatKasaBankaCI().KasaBankaDetayTableKayitlar(tType.KasaBankaBaslik.Id);
            tType.Data.Tables.Add(dt);




            return tType;
        }

        /// <summary>
        /// Checks run in order: kasa exists, bank exists, operation date valid, start and end dates
        /// valid, at least one receipt detail. The first failure sets IslemSonuc and returns before
        /// anything is written.
        /// </summary>
        public TahsilatKasaBankaTransferType KasaBankaKayit(TahsilatKasaBankaTransferType pType)
        {
            TahsilatKasaBankaTransferType tType = new TahsilatKasaBankaTransferType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // One tick-based string is made per call and stamped on the header and on every detail
            // row, so all rows written by one save share the same LOGISLEMNO.
            string logisleno = ObjeDonustur.KentString(DateTime.Now.Ticks);

            TahsilatKasaTanitimiCL klKasa = new TahsilatKasaTanitimiCI().OkuId(pType.KasaBankaBaslik.KasaId);
            if (!klKasa.KayitVarmi)
            {
                tType.IslemSonuc = @"Kasa tanımlı değil";
                return tType;
            }
            SbtBankaCL klBanka = new SbtBankaCI().OkuId(pType.KasaBankaBaslik.BankaId);
            if (!klBanka.KayitVarmi)
            {
                tType.IslemSonuc = @"Banka tanımlı değil";
                return tType;
            }

            if (!ObjeDonustur.KentIsDate(pType.KasaBankaBaslik.IslemTarihi))
            {
                tType.IslemSonuc = @"İşlem tarihi geçersiz";
                return tType;
            }

            if (!ObjeDonustur.KentIsDate(pType.KasaBankaBaslik.BslKasaTarihi))
            {
                tType.IslemSonuc = @"Başlangıç kasa tarihi geçersiz";
                return tType;
            }

            if (!ObjeDonustur.KentIsDate(pType.KasaBankaBaslik.BtsKasaTarihi))
            {
                tType.IslemSonuc = @"Bitiş kasa tarihi geçersiz";
                return tType;
            }

            // An empty detail list is rejected, so a saved header always comes with at least one
            // detail row.
            if (pType.TahsilatKasaBankaOdemeCL.Count <= 0)
            {
                tType.IslemSonuc = @"Kasa makbuz detayları yok";
                return tType;
            }


            // In C# an assignment evaluates to the assigned value, so this line sets LogIslemNo
            // and passes the same string to SetDegisenler.
            pType.KasaBankaBaslik.SetDegisenler(pType.KasaBankaBaslik.LogIslemNo = logisleno);
            // Work enlisted in this scope commits only if Complete is reached. An early return or
            // an exception disposes the scope without Complete, and the enlisted work is rolled
            // back.
            using (TransactionScope ts = new TransactionScope())
            {
            tType.KasaBankaBaslik = new TahsilatKasaBankaCI().Kayit(pType.KasaBankaBaslik, pType.ServisKontrol);

            // Kayit reports failure through a non-empty SonucAciklama. The message is copied to
            // IslemSonuc and the scope ends without Complete.
            if (tType.KasaBankaBaslik.SonucAciklama.Length > 0)
            {
                tType.IslemSonuc = tType.KasaBankaBaslik.SonucAciklama;
                return tType;
            }

            string sqlKayit = "";

            foreach (var item in pType.TahsilatKasaBankaOdemeCL)
            {
                KentIdReturn idReturn = new KentIdReturn();
                // Inserts one detail row linked to the new header Id and to the receipt detail,
                // with creation and last-change user, date and log number. The key column starts
                // at 0 with mode IdArttirKeyYok, and the generated key comes back in PkValue.
                idReturn = VtDorlezaId(
                "TAHSKASABANKADETAY",
                new KentColumn { ColAd = "ID", ColValue = 0 },
                KentIdIslemTuru.IdArttirKeyYok,
                null,
                new List<KentColumn>
                {
                new KentColumn { ColAd = "TAHSKASABANKABASLIKID" , ColValue  = tType.KasaBankaBaslik.Id},
                new KentColumn { ColAd = "TAHSKASAVEZNEMAKBUZDETAYID" , ColValue  = item.KasaVezneMakbuzDetayId},
                new KentColumn { ColAd = "ILKKAYITKULLANICIID" , ColValue = pType.ServisKontrol.KullaniciId},
                new KentColumn { ColAd = "ILKKAYITTARIHI" , ColValue = pType.ServisKontrol.SistemTarih},
                new KentColumn { ColAd = "SONKAYITKULLANICIID" , ColValue = pType.ServisKontrol.KullaniciId},
                new KentColumn { ColAd = "SONKAYITTARIHI" , ColValue = pType.ServisKontrol.SistemTarih},
                new KentColumn { ColAd = "LOGISLEMNO" , ColValue = logisleno},
                });

                long kasaBankaDetayId = idReturn.PkValue;

                // Amounts are written by a second statement that targets the ID just returned.
                // With two receipt details, for example, the loop runs two inserts and two
                // updates.
                sqlKayit = $@"UPDATE TAHSKASABANKADETAY SET
                            TUTAR = {SqlVtIslem.SqlKolonEkle(item.Tutar)},
                            KDV = {SqlVtIslem.SqlKolonEkle(item.Kdv)},
                            TOPLAM = {SqlVtIslem.SqlKolonEkle(item.Toplam)},
                            GECIKME = {SqlVtIslem.SqlKolonEkle(item.Gecikme)},
                            SONUCTOPLAM = {SqlVtIslem.SqlKolonEkle(item.SonucToplam)}
                        WHERE ID = {SqlVtIslem.SqlKolonEkle(kasaBankaDetayId)}";

                VtIslem.ExecuteNonQuery(sqlKayit);
            }
            // Reached only after every detail row has been inserted and updated.
            ts.Complete();
            }




            return tType;
        }

        /// <summary>
        /// Cancels a whole transfer by header Id. The header must exist first, then four statements
        /// run in one scope: stamp the details, delete the details, stamp the header, delete the
        /// header. Details go before the header they point to through TAHSKASABANKABASLIKID.
        /// </summary>
        public TahsilatKasaBankaTransferType KasaBankaIptal(TahsilatKasaBankaTransferType pType)
        {
            TahsilatKasaBankaTransferType tType = new TahsilatKasaBankaTransferType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string logisleno = ObjeDonustur.KentString(DateTime.Now.Ticks);
            string sqlKayit = "";

            TahsilatKasaBankaBaslikCL klKasaBankaBaslik = new TahsilatKasaBankaCI().OkuId(pType.KasaBankaBaslik.Id);
            if (!klKasaBankaBaslik.KayitVarmi)
            {
                tType.IslemSonuc = @"Kasa  başlık tanımlı değil";
                return tType;
            }



            using (var transactionScope = new TransactionScope())
            {
                try
                {
                    // The stamp comes before the delete, so each detail row carries this cancel's
                    // log number, user and system date at the moment it is removed.
                    sqlKayit = string.Format(@"UPDATE TAHSKASABANKADETAY
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE TAHSKASABANKABASLIKID = " + SqlVtIslem.SqlKolonEkle(pType.KasaBankaBaslik.Id),
                    SqlVtIslem.SqlKolonEkle(logisleno),
                    SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                    SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                    );
                    VtIslem.ExecuteNonQuery(sqlKayit);

                }
                catch (OracleException err)
                {
                    // The Oracle error number is mapped to a message through KentHata.GetHata.
                    // When that returns null, the fixed cancel-failed text is used instead. The
                    // scope ends without Complete, so the earlier steps are not committed.
                    tType.IslemSonuc = KentHata.GetHata(err.Number) ?? @"İptal edilemiyor";
                    transactionScope.Dispose();
                    return tType;
                }

                try
                {

                    sqlKayit = @"Delete TAHSKASABANKADETAY WHERE TAHSKASABANKABASLIKID = " + SqlVtIslem.SqlKolonEkle(pType.KasaBankaBaslik.Id);
                    VtIslem.ExecuteNonQuery(sqlKayit);
                }
                catch (OracleException err)
                {
                    tType.IslemSonuc = KentHata.GetHata(err.Number) ?? @"İptal edilemiyor";
                    transactionScope.Dispose();
                    return tType;
                }

                try
                {
                    // Same stamping as for the details, applied to the header row itself before it
                    // is deleted.
                    sqlKayit = string.Format(@"UPDATE TAHSKASABANKABASLIK
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(pType.KasaBankaBaslik.Id),
                    SqlVtIslem.SqlKolonEkle(logisleno),
                    SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                    SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                    );
                    VtIslem.ExecuteNonQuery(sqlKayit);
                }
                catch (OracleException err)
                {
                    tType.IslemSonuc = KentHata.GetHata(err.Number) ?? @"İptal edilemiyor";
                    transactionScope.Dispose();
                    return tType;
                }

                try
                {

                    sqlKayit = @"Delete TAHSKASABANKABASLIK WHERE ID  = " + SqlVtIslem.SqlKolonEkle(pType.KasaBankaBaslik.Id);
                    VtIslem.ExecuteNonQuery(sqlKayit);
                }
                catch (OracleException err)
                {
                    tType.IslemSonuc = KentHata.GetHata(err.Number) ?? @"İptal edilemiyor";
                    transactionScope.Dispose();
                    return tType;
                }


                // Reached only when all four statements succeed. No success message is set, so
                // IslemSonuc keeps its default on success.
                transactionScope.Complete();
            }


            return tType;
        }

        /// <summary>
        /// Lists receipt details of a kasa that are not yet fully paid, with their remaining
        /// amounts. It also returns the total already paid to the bank on the operation date. Kasa,
        /// bank and both range dates must be valid first.
        /// </summary>
        public TahsilatKasaBankaTransferType KasaMakbuzTableKayitlar(TahsilatKasaBankaTransferType pType)
        {
            TahsilatKasaBankaTransferType tType = new TahsilatKasaBankaTransferType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            TahsilatKasaTanitimiCL klKasa = new TahsilatKasaTanitimiCI().OkuId(pType.KasaBankaBaslik.KasaId);
            if (!klKasa.KayitVarmi)
            {
                tType.IslemSonuc = @"Kasa tanımlı değil";
                return tType;
            }
            SbtBankaCL klBanka = new SbtBankaCI().OkuId(pType.KasaBankaBaslik.BankaId);
            if (!klBanka.KayitVarmi)
            {
                tType.IslemSonuc = @"Banka tanımlı değil";
                return tType;
            }

            if (!ObjeDonustur.KentIsDate(pType.KasaBankaBaslik.BslKasaTarihi))
            {
                tType.IslemSonuc = @"Başlangıç kasa tarihi geçersiz";
                return tType;
            }

            if (!ObjeDonustur.KentIsDate(pType.KasaBankaBaslik.BtsKasaTarihi))
            {
                tType.IslemSonuc = @"Bitiş kasa tarihi geçersiz";
                return tType;
            }
            string sqlKayit = "";
            // Sums TUTAR for this kasa, operation date and bank. When no rows match, SUM yields
            // NULL, and the result is passed through KentDecimal.
            sqlKayit = $@"SELECT SUM(TUTAR) AS TUTAR FROM TAHSKASAODEME
                     WHERE TAHSKASAID = {pType.KasaBankaBaslik.KasaId}
                           AND TARIH = {SqlVtIslem.SqlKolonEkle(pType.KasaBankaBaslik.IslemTarihi)}
                           AND SBTBANKAID = {SqlVtIslem.SqlKolonEkle(pType.KasaBankaBaslik.BankaId)}";
            tType.OdemeToplami = ObjeDonustur.KentDecimal(VtIslem.ExecuteScalar(sqlKayit));



            // Each KALAN column is the amount minus its paid part; for example TOPLAM 100 and
            // ODENENTOPLAM 40 give KALANTOPLAM 60. Only rows with SONUCTOPLAM above
            // ODENENSONUCTOPLAM are returned.
            sqlKayit = $@"SELECT V_TAHSILATKASAVEZNEDETAY.*,
                            TUTAR-ODENENTUTAR AS KALANTUTAR,
                            KDV-ODENENKDV AS KALANKDV,
                            TOPLAM-ODENENTOPLAM AS KALANTOPLAM,
                            GECIKME-ODENENGECIKME AS KALANGECIKME,
                            SONUCTOPLAM-ODENENSONUCTOPLAM AS KALANSONUCTOPLAM
                     FROM V_TAHSILATKASAVEZNEDETAY
                     WHERE KASAID = " + SqlVtIslem.SqlKolonEkle(pType.KasaBankaBaslik.KasaId) + $@"                           
                           AND SONUCTOPLAM > ODENENSONUCTOPLAM ";
            // MakbuzOdemeTurleri is a comma-separated list that SqlListeEkle turns into the IN
            // values. An empty string adds no payment-type filter.
            if (pType.MakbuzOdemeTurleri.Length > 0)
                sqlKayit += @"  AND ODEMESEKLI IN ( " + SqlListeEkle(pType.MakbuzOdemeTurleri) + ")";

            // The bank filter is added only when the string is exactly "6", "8" or "6,8". Equals
            // is an exact comparison, so "8,6" or "6, 8" do not add it.
            if (pType.MakbuzOdemeTurleri.Equals("6") || pType.MakbuzOdemeTurleri.Equals("8") || pType.MakbuzOdemeTurleri.Equals("6,8"))
                sqlKayit += @" AND MAKBUZBANKAID = " + SqlVtIslem.SqlKolonEkle(pType.KasaBankaBaslik.BankaId);

            // VergiTuru is a comma-separated list handled the same way as the payment types.
            if (pType.VergiTuru.Length > 0)
                sqlKayit += @"  AND VERGITURU IN ( " + SqlListeEkle(pType.VergiTuru) + ")";
            if (ObjeDonustur.KentIsDate(pType.KasaBankaBaslik.BslKasaTarihi))
                sqlKayit += @" AND ISLEMTARIHI >= " + SqlVtIslem.SqlKolonEkle(pType.KasaBankaBaslik.BslKasaTarihi);
            if (ObjeDonustur.KentIsDate(pType.KasaBankaBaslik.BtsKasaTarihi))
                sqlKayit += @" AND ISLEMTARIHI <= " + SqlVtIslem.SqlKolonEkle(pType.KasaBankaBaslik.BtsKasaTarihi);
            // Rows are ordered by receipt date, then receipt number, and the table is named
            // KASADETAY.
            sqlKayit += " ORDER BY MAKBUZTARIHI, MAKBUZNO";
            DataTable dt = VtIslem.ExecuteReader(sqlKayit);
            dt.TableName = "KASADETAY";

            tType.Data.Tables.Add(dt);

            return tType;
        }

        /// <summary>
        /// Returns, per VERGITURU, the sum of unpaid SONUCTOPLAM for a kasa within the date range.
        /// Unlike the detail listing, it checks no bank and applies no bank filter. For example,
        /// two rows of one tax type with 30 and 20 unpaid give TOPLAM 50.
        /// </summary>
        public TahsilatKasaBankaTransferType KasaMakbuzTableIcmal(TahsilatKasaBankaTransferType pType)
        {
            TahsilatKasaBankaTransferType tType = new TahsilatKasaBankaTransferType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            TahsilatKasaTanitimiCL klKasa = new TahsilatKasaTanitimiCI().OkuId(pType.KasaBankaBaslik.KasaId);
            if (!klKasa.KayitVarmi)
            {
                tType.IslemSonuc = @"Kasa tanımlı değil";
                return tType;
            }

            if (!ObjeDonustur.KentIsDate(pType.KasaBankaBaslik.BslKasaTarihi))
            {
                tType.IslemSonuc = @"Başlangıç kasa tarihi geçersiz";
                return tType;
            }

            if (!ObjeDonustur.KentIsDate(pType.KasaBankaBaslik.BtsKasaTarihi))
            {
                tType.IslemSonuc = @"Bitiş kasa tarihi geçersiz";
                return tType;
            }
            string sqlKayit = "";

            // KasaId is written into the text with ToString rather than through SqlKolonEkle.
            sqlKayit = @"SELECT VERGITURU, SUM(SONUCTOPLAM-ODENENSONUCTOPLAM) AS TOPLAM 
                     FROM V_TAHSILATKASAVEZNEDETAY
                     WHERE KASAID = " + pType.KasaBankaBaslik.KasaId.ToString() + $@"
                           AND SONUCTOPLAM > ODENENSONUCTOPLAM ";
            if (pType.MakbuzOdemeTurleri.Length > 0)
                sqlKayit += @"  AND ODEMESEKLI IN ( " + SqlListeEkle(pType.MakbuzOdemeTurleri) + ")";

            if (ObjeDonustur.KentIsDate(pType.KasaBankaBaslik.BslKasaTarihi))
                sqlKayit += @" AND ISLEMTARIHI >= " + SqlVtIslem.SqlKolonEkle(pType.KasaBankaBaslik.BslKasaTarihi);
            if (ObjeDonustur.KentIsDate(pType.KasaBankaBaslik.BtsKasaTarihi))
                sqlKayit += @" AND ISLEMTARIHI <= " + SqlVtIslem.SqlKolonEkle(pType.KasaBankaBaslik.BtsKasaTarihi);
            // Grouping and ordering by VERGITURU give one row per tax type in the
            // KASABANKAVERGITURUICMAL table.
            sqlKayit += @" GROUP BY VERGITURU
                       ORDER BY VERGITURU";
            DataTable dt = VtIslem.ExecuteReader(sqlKayit);
            dt.TableName = "KASABANKAVERGITURUICMAL";
            tType.Data.Tables.Add(dt);




            return tType;
        }

        /// <summary>
        /// Builds the filter fragment first and then wraps it in the SELECT. KasaId and IslemNo
        /// apply only when greater than 0, and each date bound only when it is a valid date.
        /// </summary>
        public TahsilatKasaBankaTransferType BankaTransferListe(TahsilatKasaBankaTransferType pType)
        {
            TahsilatKasaBankaTransferType tType = new TahsilatKasaBankaTransferType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string sqlKayit = "";

            if (pType.KasaId > 0)
                sqlKayit += @" AND T.KASAID = " + SqlVtIslem.SqlKolonEkle(pType.KasaId);

            if (pType.IslemNo > 0)
                sqlKayit += @" AND T.ISLEMNO = " + SqlVtIslem.SqlKolonEkle(pType.IslemNo);

            if (ObjeDonustur.KentIsDate(pType.BslIslemTarihi))
                sqlKayit = sqlKayit + @" AND T.ISLEMTARIHI >= " + SqlVtIslem.SqlKolonEkle(pType.BslIslemTarihi);
            if (ObjeDonustur.KentIsDate(pType.BtsIslemTarihi))
                sqlKayit = sqlKayit + @" AND T.ISLEMTARIHI <= " + SqlVtIslem.SqlKolonEkle(pType.BtsIslemTarihi);

            // The fixed condition KASABANKAHEADERID > 0 lets each fragment begin with AND. For
            // example, with only KasaId set, the WHERE becomes that condition plus the KASAID
            // clause.
            sqlKayit = @"SELECT T.YILI,T.ISLEMNO,T.ISLEMTARIHI,T.VEZNEADI,T.KASAADI,T.KASAID,T.TUTAR,T.KDV,T.TOPLAM

                                FROM V_TAHSILATKASABANKADETAY T 
                            
                            WHERE T.KASABANKABASLIKID > 0 " +
                   sqlKayit + @" 
                           
                            ORDER BY T.ISLEMNO,T.ISLEMTARIHI  ";




            DataTable dtKasaMakbuz = new DataTable();
            dtKasaMakbuz = VtIslem.ExecuteReader(sqlKayit);
            dtKasaMakbuz.TableName = "KASABANKALISTE";
            tType.Data.Tables.Add(dtKasaMakbuz);

            return tType;

        }

        /// <summary>
        /// Returns the next operation number: the smallest ISLEMNO above the given one for the same
        /// kasa and year. With numbers 3, 7 and 9 and IslemNo 7, it returns 9. When none is larger,
        /// MIN yields NULL and the value goes through KentLong.
        /// </summary>
        public TahsilatKasaBankaTransferType IslemNoIleri(TahsilatKasaBankaTransferType pType)
        {
            TahsilatKasaBankaTransferType tType = new TahsilatKasaBankaTransferType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string sqlKayit = $@"SELECT MIN(T.ISLEMNO) ISLEMNO

                                FROM V_TAHSILATKASABANKADETAY T

                                WHERE T.KASAID={SqlVtIslem.SqlKolonEkle(pType.KasaId)}
                                AND T.YILI={SqlVtIslem.SqlKolonEkle(pType.Yili)}
                                AND T.ISLEMNO>{SqlVtIslem.SqlKolonEkle(pType.IslemNo)}";
            tType.IslemNo = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sqlKayit));

            return tType;
        }

        /// <summary>
        /// Returns the previous operation number: the largest ISLEMNO below the given one. With 3,
        /// 7 and 9 and IslemNo 7, it returns 3.
        /// </summary>
        public TahsilatKasaBankaTransferType IslemNoGeri(TahsilatKasaBankaTransferType pType)
        {
            TahsilatKasaBankaTransferType tType = new TahsilatKasaBankaTransferType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string sqlKayit = $@"SELECT MAX(T.ISLEMNO) ISLEMNO

                                FROM V_TAHSILATKASABANKADETAY T

                                WHERE T.KASAID={SqlVtIslem.SqlKolonEkle(pType.KasaId)}
                                AND T.YILI={SqlVtIslem.SqlKolonEkle(pType.Yili)}
                                AND T.ISLEMNO<{SqlVtIslem.SqlKolonEkle(pType.IslemNo)}";
            tType.IslemNo = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sqlKayit));

            return tType;
        }

        /// <summary>
        /// Returns the first operation number for the kasa and year, ignoring the requested
        /// IslemNo.
        /// </summary>
        public TahsilatKasaBankaTransferType IslemNoMin(TahsilatKasaBankaTransferType pType)
        {
            TahsilatKasaBankaTransferType tType = new TahsilatKasaBankaTransferType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string sqlKayit = $@"SELECT MIN(T.ISLEMNO) ISLEMNO

                                FROM V_TAHSILATKASABANKADETAY T

                                WHERE T.KASAID={SqlVtIslem.SqlKolonEkle(pType.KasaId)}
                                AND T.YILI={SqlVtIslem.SqlKolonEkle(pType.Yili)}";
            tType.IslemNo = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sqlKayit));

            return tType;
        }

        /// <summary>
        /// Turns a comma-separated string into SQL IN values. Each part is trimmed of spaces and
        /// single quotes, and empty parts are skipped. Parts that parse as long are written as
        /// numbers; the rest are quoted, with inner quotes doubled. For example, "6, '8',,x'y"
        /// becomes 6,8,'x''y'.
        /// </summary>
        private static string SqlListeEkle(string pListe)
        {
            List<string> degerler = new List<string>();
            foreach (string parca in pListe.Split(','))
            {
                string deger = parca.Trim().Trim('\'').Trim();
                if (deger.Length == 0)
                    continue;
                long sayi;
                // Parsing normalises numbers, so "007" is written as 7.
                if (long.TryParse(deger, out sayi))
                    degerler.Add(sayi.ToString());
                else
                    degerler.Add("'" + deger.Replace("'", "''") + "'");
            }
            // When no values remain, "NULL" is returned, giving IN ( NULL ), which is valid SQL
            // that matches no rows.
            return degerler.Count > 0 ? string.Join(",", degerler) : "NULL";
        }
    }
}
