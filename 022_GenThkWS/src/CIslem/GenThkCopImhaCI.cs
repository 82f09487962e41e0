/*
 * Manages GENTHKCOPIMHA records, which are identified by region, sicil, tax item, year and
 * sequence number (SIRA) and also carry a numeric ID. OkuId loads a record by ID. OkuKey resolves
 * the composite key to an ID and then calls OkuId. OkuSonSira reports the highest SIRA used for a
 * key. Kayit validates the input, lets VtDorlezaId create a new row with its ID and SIRA when the
 * Id is 0, and then runs an update in every case. Iptal stamps and deletes a record inside one
 * transaction. KayitKonumlan finds the neighbouring record in sicil-code and SIRA order.
 */
namespace GenThk.WS.CIslem
{
    using BelmeRo.Lib.CIstek;
    using BelmeRo.Lib.Vt;
    using BelmeRo.WS.Vt;
    using BireyKurum.WS.CIslem;
    using GenThk.Lib.CLib;
    using Kent.Common;
    using SabitTanitimlar.Lib.CLib;
    using SabitTanitimlar.WS.CIslem;
    using System;
    using System.Data;
    using System.Transactions;

    public class GenThkCopImhaCI
    {
        /// <summary>
        /// Returns an empty object with KayitVarmi false when the ID does not exist.
        /// </summary>
        public GenThkCopImhaCL OkuId(long pId)
        {
            GenThkCopImhaCL Okunan = new GenThkCopImhaCL();
            string Sql = null;
            Sql = "Select * FROM GENTHKCOPIMHA WHERE ID = " + SqlVtIslem.SqlKolonEkle(pId);
            DataTable Dt = null;
            Dt = VtIslem.ExecuteReader(Sql);

            if (Dt.Rows.Count > 0)
            {
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    Okunan.KayitVarmi = true;
                    Okunan.SetDegisenler(Okunan.Id = ObjeDonustur.KentDbLong(Dt.Rows[i]["ID"]));
                    Okunan.SetDegisenler(Okunan.BolgeId = ObjeDonustur.KentDbLong(Dt.Rows[i]["SBTBOLGEID"]));
                    Okunan.SetDegisenler(Okunan.SicilId = ObjeDonustur.KentDbLong(Dt.Rows[i]["BVKSICILID"]));
                    Okunan.SetDegisenler(Okunan.VergiKalemiId = ObjeDonustur.KentDbLong(Dt.Rows[i]["SBTVERGIKALEMIID"]));
                    Okunan.SetDegisenler(Okunan.Yili = ObjeDonustur.KentDbInt(Dt.Rows[i]["YILI"]));
                    Okunan.SetDegisenler(Okunan.Sira = ObjeDonustur.KentDbLong(Dt.Rows[i]["SIRA"]));
                    Okunan.SetDegisenler(Okunan.FiyatGrubuId = ObjeDonustur.KentDbLong(Dt.Rows[i]["SBTFIYATGRUBUID"]));
                    Okunan.SetDegisenler(Okunan.BeyanId = ObjeDonustur.KentDbLong(Dt.Rows[i]["BVKBEYANID"]));
                    Okunan.SetDegisenler(Okunan.Tarih = ObjeDonustur.KentDbDate(Dt.Rows[i]["TARIH"]));
                    Okunan.SetDegisenler(Okunan.Saat = ObjeDonustur.KentDbInt(Dt.Rows[i]["SAAT"]));
                    Okunan.SetDegisenler(Okunan.Dakika = ObjeDonustur.KentDbInt(Dt.Rows[i]["DAKIKA"]));
                    Okunan.SetDegisenler(Okunan.PlakaNo = ObjeDonustur.KentDbString(Dt.Rows[i]["PLAKANO"]));
                    Okunan.SetDegisenler(Okunan.Miktar = ObjeDonustur.KentDbDecimal(Dt.Rows[i]["MIKTAR"]));
                    Okunan.SetDegisenler(Okunan.SoforAdi = ObjeDonustur.KentDbString(Dt.Rows[i]["SOFORADI"]));
                    
                    Okunan.SetDegisenler(Okunan.LogIslemNo = ObjeDonustur.KentDbString(Dt.Rows[i]["LOGISLEMNO"]));

                    Okunan.SetDegisenler(Okunan.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(Dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    Okunan.SetDegisenler(Okunan.SonKayitKullaniciId = ObjeDonustur.KentDbLong(Dt.Rows[i]["SONKAYITKULLANICIID"]));
                    Okunan.SetDegisenler(Okunan.IlkKayitTarihi = ObjeDonustur.KentDbDate(Dt.Rows[i]["ILKKAYITTARIHI"]));
                    Okunan.SetDegisenler(Okunan.SonKayitTarihi = ObjeDonustur.KentDbDate(Dt.Rows[i]["SONKAYITTARIHI"]));
                    Okunan.SetDegisenler(Okunan.LinkId = ObjeDonustur.KentDbLong(Dt.Rows[i]["LINKID"]));
                }
            }

            return Okunan;
        }

        /// <summary>
        /// Selects only the IDs that match the full five-part key and loads each one through OkuId.
        /// The last ID read wins, and an object with KayitVarmi false comes back when nothing
        /// matches.
        /// </summary>
        public GenThkCopImhaCL OkuKey(long pBolgeId, long pSicilId, long pVergiKalemiId, int pYili, long pSira)
        {
            GenThkCopImhaCL Okunan = new GenThkCopImhaCL();
            string Sql = null;
            Sql = @"Select ID FROM GENTHKCOPIMHA WHERE ID > 0 
                                   AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId) + @"
                                   AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pSicilId) + @"
                                   AND SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(pVergiKalemiId) + @"
                                   AND YILI = " + SqlVtIslem.SqlKolonEkle(pYili) + @"
                                   AND SIRA = " + SqlVtIslem.SqlKolonEkle(pSira);
            DataTable Dt = null;
            Dt = VtIslem.ExecuteReader(Sql);

            if (Dt.Rows.Count > 0)
            {
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    Okunan = OkuId(ObjeDonustur.KentLong(Dt.Rows[i]["ID"]));
                }
            }

            return Okunan;
        }

        /// <summary>
        /// NVL turns an empty group into 0. For example, SIRA values 1, 2 and 5 give 5, and a key
        /// with no records gives 0.
        /// </summary>
        public long OkuSonSira(long pBolgeId, long pSicilId, long pVergiKalemiId, int pYili)
        {
            long Deger = 0;
            string Sql = null;
            Sql = @"Select NVL(MAX(SIRA),0) AS SONSIRA FROM GENTHKCOPIMHA WHERE ID > 0 
                                   AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId) + @"
                                   AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pSicilId) + @"
                                   AND SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(pVergiKalemiId) + @"
                                   AND YILI = " + SqlVtIslem.SqlKolonEkle(pYili);
            DataTable Dt = null;
            Dt = VtIslem.ExecuteReader(Sql);

            if (Dt.Rows.Count > 0)
            {
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    Deger = ObjeDonustur.KentLong(Dt.Rows[i]["SONSIRA"]);
                }
            }

            return Deger;
        }

        /// <summary>
        /// Validates pIslem, creates the row first when Id is 0, and then writes all fields with an
        /// update. The checks below run in order, and the first failure returns its message without
        /// writing anything.
        /// </summary>
        public GenThkCopImhaCL Kayit(GenThkCopImhaCL pIslem, ServisIstek pIstek)
        {
            GenThkCopImhaCL Donen = new GenThkCopImhaCL();

            SbtBolgeCL Bolge = new SbtBolgeCI().OkuId(pIslem.BolgeId);
            if (!Bolge.KayitVarmi)
            {
                Donen.SonucAciklama = "Bölge tanımlı değil(GenThkCopImhaCI_Kayit)";
                return Donen;
            }

            if (!new BvkSicilCI().OkuIdVarmi(pIslem.SicilId))
            {
                Donen.SonucAciklama = "Sicil kodu tanımlı değil(GenThkCopImhaCI_Kayit)";
                return Donen;
            }

            if (pIslem.Miktar <= 0)
            {
                Donen.SonucAciklama = "Miktar tanımlı değil(GenThkCopImhaCI_Kayit)";
                return Donen;
            }

            // The date must be valid before its year can be compared on the next check.
            if (!ObjeDonustur.KentIsDate(pIslem.Tarih))
            {
                Donen.SonucAciklama = "Tarihi tanımlı değil(GenThkCopImhaCI_Kayit)";
                return Donen;
            }

            // Yili must equal the year of Tarih. For example, a Yili one year behind the date's
            // year is rejected.
            if (pIslem.Yili != ObjeDonustur.KentDateYil(pIslem.Tarih))
            {
                Donen.SonucAciklama = "İşlem yılı ile tahakkuk tarihi uyumlu değil(GenThkCopImhaCI_Kayit)";
                return Donen;
            }

            string SqlKomut = "";

            Donen = new GenThkCopImhaCL();

            bool KayitOlustur = false;

            long Id;
            Id = pIslem.Id;
            // A positive Id means the record already exists and skips the insert block. A negative
            // Id also skips the insert, because the insert requires Id == 0, and goes straight to
            // the update.
            if (Id > 0)
                KayitOlustur = true;

            Donen = new GenThkCopImhaCL();

            // Donen now refers to the caller's own pIslem instance, so every change below is
            // visible to the caller as well.
            Donen = pIslem;
            
            Donen.SetDegisenler(Donen.LogIslemNo = pIslem.LogIslemNo);
            Donen.SetDegisenler(Donen.LinkId = pIstek.LinkNo);
            Donen.SetDegisenler(Donen.SonKayitKullaniciId = pIstek.KullaniciId);
            Donen.SetDegisenler(Donen.SonKayitTarihi = pIstek.SistemTarih);
            Donen.KayitEdildimi = false;

            // This is applied to both first-record columns before the update SQL is built. On the
            // insert path those values are written instead through the column list passed to
            // VtDorlezaId.
            Donen.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            Donen.SetDegisenlerBosalt("ILKKAYITTARIHI");


            //KAYIT İŞLEMİ
            if (KayitOlustur == false && Id == 0)
            {
                KentIdReturn Kayit = new KentIdReturn();
                // VtDorlezaId receives the table, the ID column starting at 0, the mode
                // IdArttirKeyArttir, the five key columns and the audit columns. Its PkValue
                // becomes the new Id, and its UiValue becomes the record's Sira.
                Kayit = VtIslem.VtDorlezaId("GENTHKCOPIMHA", new KentColumn()
                {
                    ColAd = "ID",
                    ColValue = 0
                },
                KentIdIslemTuru.IdArttirKeyArttir
                 , new System.Collections.Generic.List<KentColumn>() {
                     new KentColumn() { ColAd="SBTBOLGEID",ColValue=Donen.BolgeId },
                     new KentColumn() { ColAd="BVKSICILID",ColValue=Donen.SicilId },
                     new KentColumn() { ColAd="SBTVERGIKALEMIID",ColValue=Donen.VergiKalemiId },
                     new KentColumn() { ColAd="YILI",ColValue=Donen.Yili },
                     new KentColumn() { ColAd="SIRA",ColValue=Donen.Sira }}
                     ,
                     new System.Collections.Generic.List<KentColumn>()
                     {
                         new KentColumn() { ColAd="TARIH",ColValue=Donen.Tarih },
                         new KentColumn() { ColAd="ILKKAYITKULLANICIID",ColValue = pIstek.KullaniciId},
                         new KentColumn() { ColAd="ILKKAYITTARIHI",ColValue = pIstek.SistemTarih},
                         new KentColumn() { ColAd="SONKAYITKULLANICIID",ColValue = pIstek.KullaniciId},
                         new KentColumn() { ColAd="SONKAYITTARIHI",ColValue = pIstek.SistemTarih},                                                 
                         new KentColumn() { ColAd="LOGISLEMNO",ColValue=pIslem.LogIslemNo }
                     }
                    );
                Donen.SetDegisenler(Donen.Id = Kayit.PkValue);
                Donen.SetDegisenler(Donen.Sira = ObjeDonustur.KentInt(Kayit.UiValue));
            }
            //## KAYIT İŞLEMİ            

            SqlKomut = Donen.GetUpdate();

            VtIslem.ExecuteNonQuery(SqlKomut);
            Donen.KayitEdildimi = true;

            return Donen;
        }


        /// <summary>
        /// Deletes one record after stamping it with a new log number and the cancelling user and
        /// date. When pId is 0 or below, the method returns an empty object with IptalEdildimi
        /// unset.
        /// </summary>
        public GenThkCopImhaCL Iptal(long pId, ServisIstek pIstek)
        {
            string SqlKomut = "";
            GenThkCopImhaCL Donen = new GenThkCopImhaCL();

            if (pId > 0)
            {
                Donen = OkuId(pId);
                
                using (TransactionScope Tx = new TransactionScope())
                {
                    try
                    {
                        // LOGISLEMNO is set from the current DateTime ticks as a string, so each
                        // cancellation writes a fresh log number just before the delete.
                        SqlKomut = string.Format(@"UPDATE GENTHKCOPIMHA
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(pId),
                                        SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentString(System.DateTime.Now.Ticks)),
                                        SqlVtIslem.SqlKolonEkle(pIstek.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(pIstek.SistemTarih));
                        VtIslem.ExecuteNonQuery(SqlKomut);
                    }
                    catch (Oracle.DataAccess.Client.OracleException ex)
                    {
                        // On an Oracle error the message is looked up from the error number. The
                        // scope is disposed without Complete, so nothing in the transaction is
                        // committed.
                        Donen.SonucAciklama = KentHata.GetHata(ex.Number);
                        Tx.Dispose();
                        return Donen;
                    }

                    try
                    {
                        SqlKomut = "Delete FROM GENTHKCOPIMHA WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(pId);
                        VtIslem.ExecuteNonQuery(SqlKomut);
                    }
                    catch (Oracle.DataAccess.Client.OracleException ex)
                    {
                        // When no message is known for the delete's error number, a fixed "cannot
                        // cancel" text is returned instead.
                        Donen.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                        Tx.Dispose();
                        return Donen;
                    }
                    // Complete is reached only when both the update and the delete succeed, and
                    // only then does disposal of the scope commit them together.
                    Tx.Complete();
                }
                // On success the loaded record data is discarded, and only IptalEdildimi = true is
                // returned.
                Donen = new GenThkCopImhaCL();
                Donen.IptalEdildimi = true;
            }

            return Donen;
        }

        /// <summary>
        /// Returns the ID of the record just before ("KAYITONCEKI") or just after ("KAYITSONRAKI")
        /// the given position. The search stays within one region, year and tax item, ordered by
        /// sicil KODU and then SIRA. An unknown tax item returns 0 without querying.
        /// </summary>
        public long KayitKonumlan(string pIslemTuru, long pBolgeId, long pSicilKodu, long pVergiKalemiId, int pYili, long pSira)
        {
            long Deger = 0;
            string SqlKomut = "";

            SbtVergiKalemiCL VkTip = new SbtVergiKalemiCI().OkuId(pVergiKalemiId);
            if (!VkTip.KayitVarmi)
                return 0;

            // For example, with KODU 100 and SIRA 3, the candidates are KODU 100 with SIRA below 3
            // and any KODU below 100. Sorting them in descending order puts the nearest
            // predecessor first.
            if (pIslemTuru == "KAYITONCEKI")
                SqlKomut = @" WITH X(ID) AS ( 
                          SELECT CP.ID 
                          FROM GENTHKCOPIMHA CP, BVKSICIL S, SBTVERGIKALEMI VK
                          WHERE CP.ID > 0
                           AND CP.BVKSICILID = S.ID
                           AND CP.SBTVERGIKALEMIID = VK.ID 
                           AND CP.SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId) + @"
                           AND CP.YILI = " + SqlVtIslem.SqlKolonEkle(pYili) + @"
                           AND CP.SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(pVergiKalemiId) + @" 
                           AND ( 
                                    ( S.KODU = " + SqlVtIslem.SqlKolonEkle(pSicilKodu) + @"                                      
                                      AND CP.SIRA < " + SqlVtIslem.SqlKolonEkle(pSira) + @") 
                                    OR
                                    ( S.KODU < " + SqlVtIslem.SqlKolonEkle(pSicilKodu) + @")
                               ) 
                            ORDER BY S.KODU DESC, CP.SIRA DESC
                            ) SELECT * FROM X WHERE ROWNUM = 1";

            // This mirrors the previous query: larger SIRA under the same KODU, or any larger
            // KODU, sorted ascending so the nearest successor comes first.
            if (pIslemTuru == "KAYITSONRAKI")
                SqlKomut = @" WITH X(ID) AS ( 
                          SELECT CP.ID 
                          FROM GENTHKCOPIMHA CP, BVKSICIL S, SBTVERGIKALEMI VK
                          WHERE CP.ID > 0
                           AND CP.BVKSICILID = S.ID
                           AND CP.SBTVERGIKALEMIID = VK.ID 
                           AND CP.SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pBolgeId) + @"
                           AND CP.YILI = " + SqlVtIslem.SqlKolonEkle(pYili) + @"
                           AND CP.SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(pVergiKalemiId) + @" 
                           AND ( 
                                    ( S.KODU = " + SqlVtIslem.SqlKolonEkle(pSicilKodu) + @"                                      
                                      AND CP.SIRA > " + SqlVtIslem.SqlKolonEkle(pSira) + @") 
                                    OR
                                    ( S.KODU > " + SqlVtIslem.SqlKolonEkle(pSicilKodu) + @")
                               ) 
                            ORDER BY S.KODU, CP.SIRA
                            ) SELECT * FROM X WHERE ROWNUM = 1";

            // ROWNUM = 1 is applied outside the ordered subquery, so the row is taken after
            // sorting and the single returned ID is the nearest neighbour.
            Deger = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(SqlKomut));
            return Deger;
        }
    }
}
