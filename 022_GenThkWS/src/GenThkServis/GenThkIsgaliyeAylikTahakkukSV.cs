/*
 * Serves İşgaliye period assessments through WCF. SabitYukleme loads the lookup tables. The two
 * select methods list declarations for an old or new year and period. YeniDonemTahakkuk creates
 * the assessment for one declaration, and YeniDonemTahakkukIptal removes one declaration's
 * assessments. Every method first passes pType.ServisKontrol to ServisIstekIslemCI.IstekKontrol,
 * then builds a fresh GenThkIsgaliyeAylikTahakkukType and returns it. Results are either tables
 * added to Data or a text message in IslemSonuc. A client is expected to load the lookups, pick
 * declarations with a select method, then call the create or cancel method once per declaration.
 * Each write method stamps all rows it touches with one log number made from the clock ticks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.Transactions;
using GenThk.Lib.CInterface;
using Kent.Common;
using BelmeRo.WS.Vt;
using BelmeRo.WS.CIslem;
using SabitTanitimlar.WS.CIslem;
using BireyKurum.WS.CIslem;
using GenThk.WS.CIslem;
using BelmeRo.Lib.Vt;

namespace GenThk.WS.GenThkServis
{
    /// <summary>
    /// With InstanceContextMode.Single one object answers every call. The class holds no fields, so
    /// concurrent calls share nothing through the instance, only the database.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class GenThkIsgaliyeAylikTahakkukSV : IGenThkIsgaliyeAylikTahakkukSV
    {
        /// <summary>
        /// Reads only ServisKontrol from the request. Returns two tables: the user's region
        /// permissions, renamed SBTBOLGEYETKI, and the tax items for the İşgaliye declaration type.
        /// </summary>
        public GenThkIsgaliyeAylikTahakkukType SabitYukleme(GenThkIsgaliyeAylikTahakkukType pType)
        {
            GenThkIsgaliyeAylikTahakkukType typeBildiri = new GenThkIsgaliyeAylikTahakkukType();

            // The request is checked before any database read, so a rejected request gets no data.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            #region Kullanicinin Bolge Yetkisi
            DataTable dtBvkBeyanUstBilgiSbtBolge = new KullaniciIslemleriCI().KullaniciBolgeDoldur(pType.ServisKontrol.KullaniciId);
            // The client finds the region table by this name. The tax item table added below is
            // not renamed and keeps the name returned by BeyanTipineGoreVergiKalemleri.
            dtBvkBeyanUstBilgiSbtBolge.TableName = "SBTBOLGEYETKI";
            typeBildiri.Data.Tables.Add(dtBvkBeyanUstBilgiSbtBolge);
            #endregion

            #region Beyan Tipine Göre Vergi Kalemleri
            SabitTanitimlar.Lib.CLib.GelirBeyanTipleri GelirBeyanTipleri = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri();
            DataTable dtVergiKalemleri = new SbtBeyanTipiVergiKalemiCI().BeyanTipineGoreVergiKalemleri(GelirBeyanTipleri.BeyanTipi_Isgaliye);
            typeBildiri.Data.Tables.Add(dtVergiKalemleri);
            #endregion



            return typeBildiri;
        }
        /// <summary>
        /// Returns YENIDONEMTAHAKKUKYAPILACAKLAR. These are open İşgaliye declarations whose detail
        /// row is for EskiYil and EskiDonem in the given CalismaSekli and BolgeId, and which
        /// already have at least one assessment detail for VergiKalemiId. They are the candidates
        /// for a new period assessment.
        /// </summary>
        public GenThkIsgaliyeAylikTahakkukType YeniDonemTahakkukYapilacaklariSec(GenThkIsgaliyeAylikTahakkukType pType)
        {
            GenThkIsgaliyeAylikTahakkukType typeBildiri = new GenThkIsgaliyeAylikTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            SabitTanitimlar.Lib.CLib.GelirBeyanTipleri GelirBeyanTipleri = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri();


            string strSQL = "";
            // The join to T is written as LEFT JOIN, but the T.BVKBEYANID IS NOT NULL condition
            // drops every declaration without an assessment detail for the tax item. The
            // B.SBTBOLGEID and B.BEYANTIPI conditions likewise drop detail rows with no matching
            // V_BVKBEYAN row. Only FG stays optional, so a missing price group gives a null
            // FIYAGRUBUADI rather than removing the row.
            strSQL = @"SELECT B.*, 
                            I.SBTFIYATGRUBUID AS ISGALIYEFIYATGRUBUID, I.YIL AS ISGALIYEYIL, I.DONEM AS ISGALIYEDONEM,
                            I.SAYISI AS ISGALIYEGUNMASASAYISI,
                            FG.ADI AS FIYAGRUBUADI
                     FROM BVKBEYANDETAYISGALIYE I
                     LEFT JOIN V_BVKBEYAN B ON I.BVKBEYANID = B.BVKBEYANID
                     LEFT JOIN SBTFIYATGRUBU FG ON I.SBTFIYATGRUBUID = FG.ID
                     LEFT JOIN (SELECT DISTINCT TB.BVKBEYANID
                                    FROM BVKTAHAKKUKBASLIK TB
                                    LEFT JOIN BVKTAHAKKUKDETAY TD ON TB.ID=TD.BVKTAHAKKUKBASLIKID
                                    WHERE TD.SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(pType.VergiKalemiId) + @" ) T ON I.BVKBEYANID=T.BVKBEYANID

                           WHERE I.CALISMASEKLI = " + SqlVtIslem.SqlKolonEkle(pType.CalismaSekli) + @"
                           AND B.SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pType.BolgeId) + @"
                           AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(GelirBeyanTipleri.BeyanTipi_Isgaliye) + @"
                           AND I.YIL = " + SqlVtIslem.SqlKolonEkle(pType.EskiYil) + @" 
                           AND I.DONEM = " + SqlVtIslem.SqlKolonEkle(pType.EskiDonem) + @" 
                           AND B.BEYANKAPANMISMI = 0 
                           AND B.BEYANKAPANISTARIHI IS NULL 
                           AND T.BVKBEYANID IS NOT NULL
                     ORDER BY SICILKODU";

            // The empty table is replaced at once by the one ExecuteReader returns, and only that
            // result is named and returned.
            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(strSQL);
            dt.TableName = "YENIDONEMTAHAKKUKYAPILACAKLAR";
            typeBildiri.Data.Tables.Add(dt);


            return typeBildiri;
        }
        /// <summary>
        /// Returns YENIDONEMTAHAKKUKIPTALYAPILACAKLAR. These are open İşgaliye declarations whose
        /// detail is for YeniYil and YeniDonem. They are the candidates for cancelling a period
        /// already assessed. There is no condition on existing assessments here.
        /// </summary>
        public GenThkIsgaliyeAylikTahakkukType YeniDonemTahakkukIptalSec(GenThkIsgaliyeAylikTahakkukType pType)
        {
            GenThkIsgaliyeAylikTahakkukType typeBildiri = new GenThkIsgaliyeAylikTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            SabitTanitimlar.Lib.CLib.GelirBeyanTipleri GelirBeyanTipleri = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri();
            string strSQL = "";
            // The joins are written in the WHERE clause and act as inner joins. Unlike the
            // previous query, a detail row whose price group is missing from SBTFIYATGRUBU is left
            // out instead of being returned with a null name.
            strSQL = @"SELECT B.*, 
                            I.SBTFIYATGRUBUID AS ISGALIYEFIYATGRUBUID, I.YIL AS ISGALIYEYIL, I.DONEM AS ISGALIYEDONEM,
                            I.SAYISI AS ISGALIYEGUNMASASAYISI,
                            FG.ADI AS FIYAGRUBUADI
                     FROM BVKBEYANDETAYISGALIYE I, V_BVKBEYAN B, SBTFIYATGRUBU FG
                     WHERE I.BVKBEYANID = B.BVKBEYANID
                           AND I.SBTFIYATGRUBUID = FG.ID
                           AND I.CALISMASEKLI = " + SqlVtIslem.SqlKolonEkle(pType.CalismaSekli) + @"
                           AND B.SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pType.BolgeId) + @"
                           AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(GelirBeyanTipleri.BeyanTipi_Isgaliye) + @"
                           AND I.YIL = " + SqlVtIslem.SqlKolonEkle(pType.YeniYil) + @" 
                           AND I.DONEM = " + SqlVtIslem.SqlKolonEkle(pType.YeniDonem) + @" 
                           AND B.BEYANKAPANMISMI = 0 
                           AND B.BEYANKAPANISTARIHI IS NULL 
                     ORDER BY SICILKODU";

            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(strSQL);
            dt.TableName = "YENIDONEMTAHAKKUKIPTALYAPILACAKLAR";
            typeBildiri.Data.Tables.Add(dt);


            return typeBildiri;
        }
        /// <summary>
        /// Checks the request and the records it names, then looks at assessments already present
        /// for YeniYil and YeniDonem under the source declaration. If the checks allow it, those
        /// assessments are removed and replaced. The replacement is a new declaration, an İşgaliye
        /// detail and one installment assessment detail. Unit price, occupied area, price group,
        /// BeyanSekli and BagimsizBolumId are copied from the source declaration and its detail.
        /// Returns a success text with the amount, or the first failure message.
        /// </summary>
        public GenThkIsgaliyeAylikTahakkukType YeniDonemTahakkuk(GenThkIsgaliyeAylikTahakkukType pType)
        {
            GenThkIsgaliyeAylikTahakkukType typeBildiri = new GenThkIsgaliyeAylikTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The same tick string is written to the updated rows, the new declaration, its detail
            // and the assessment detail, so all writes of one call share one LogIslemNo.
            string logIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            string strSQL = "";


            // Each check below returns at once with its message in IslemSonuc. Nothing is written
            // before the removal step, so a failed check leaves the database unchanged.
            if (!ObjeDonustur.KentIsDate(pType.ServisKontrol.SistemTarih))
            {
                typeBildiri.IslemSonuc = "Sistem tarihi geçerli değil";
                return typeBildiri;
            }

            if (!ObjeDonustur.KentIsDate(pType.TahakkukTarihi))
            {
                typeBildiri.IslemSonuc = "Tahakkuk tarihi geçerli değil";
                return typeBildiri;
            }


            // Only "E" and "H" are accepted. With "E" any existing assessment total for the period
            // stops the call. With "H" an existing, uncancelled assessment is removed and
            // replaced, but an existing cancelled amount still stops it.
            if (pType.TahakkukKorunsunMu != "E" && pType.TahakkukKorunsunMu != "H")
            {
                typeBildiri.IslemSonuc = "Tahakkuk korunsunmu tanımsız";
                return typeBildiri;
            }


            // The due date is the assessment date moved by KentDateMesai. The price year comes
            // from the assessment date, not from YeniYil. For example, an assessment date in year
            // N with YeniYil N-1 looks up the prices of year N.
            DateTime vadeTarihi = Convert.ToDateTime(pType.TahakkukTarihi);
            vadeTarihi = VtIslem.KentDateMesai(vadeTarihi);
            int yil = ObjeDonustur.KentDateYil(pType.TahakkukTarihi);




            SabitTanitimlar.Lib.CLib.SbtBolgeCL sbtBolgeCL = new SabitTanitimlar.WS.CIslem.SbtBolgeCI().OkuId(pType.BolgeId);
            if (!sbtBolgeCL.KayitVarmi)
            {
                typeBildiri.IslemSonuc = "Bölge tanımlı değil";
                return typeBildiri;
            }

            BireyKurum.Lib.CLib.BvkBeyanCL bvkBeyanCL = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuId(pType.BeyanId);
            if (!bvkBeyanCL.KayitVarmi)
            {
                typeBildiri.IslemSonuc = "Beyan tanımlı değil";
                return typeBildiri;
            }
            // The İşgaliye detail is read by the declaration id BeyanId. It supplies the price
            // group, unit price and area used below.
            GenThk.Lib.CLib.BvkBeyanDetayIsgaliyeCL bvkBeyanDetayIsgaliyeCL = new GenThk.WS.CIslem.BvkBeyanDetayIsgaliyeCI().OkuId(pType.BeyanId);
            if (!bvkBeyanDetayIsgaliyeCL.KayitVarmi)
            {
                typeBildiri.IslemSonuc = "Beyan detay işgaliye tanımlı değil";
                return typeBildiri;
            }
            if (!new BireyKurum.WS.CIslem.BvkSicilCI().OkuIdVarmi(pType.SicilId))
            {
                typeBildiri.IslemSonuc = "Sicil tanımsız";
                return typeBildiri;
            }



            SabitTanitimlar.Lib.CLib.SbtVergiKalemiCL sbtVergiKalemiCL = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI().OkuId(pType.VergiKalemiId);
            if (!sbtVergiKalemiCL.KayitVarmi)
            {
                typeBildiri.IslemSonuc = sbtVergiKalemiCL.Kodu + " kodlu vergi kalemi tanımsız ";
                return typeBildiri;
            }





            // The price group is taken from the source declaration's detail, not from the request.
            SabitTanitimlar.Lib.CLib.SbtFiyatGrubuCL sbtFiyatGrubuCL = new SbtFiyatGrubuCI().OkuId(bvkBeyanDetayIsgaliyeCL.FiyatGrubuId);


            if (!sbtFiyatGrubuCL.KayitVarmi)
            {
                typeBildiri.IslemSonuc = "Fiyat grubu tanımsız ";
                return typeBildiri;
            }

            SabitTanitimlar.Lib.CLib.SbtVergiKalemiFiyatlariCL sbtvergiKalemiFiyatlariCL = new SabitTanitimlar.Lib.CLib.SbtVergiKalemiFiyatlariCL();
            // The price row is keyed by price year, price group and tax item. Its Fiyati is only
            // required to exist and be above zero. The amount below is computed from the detail's
            // BirimFiyati.
            sbtvergiKalemiFiyatlariCL = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiFiyatlariCI().OkuKey(yil, bvkBeyanDetayIsgaliyeCL.FiyatGrubuId, pType.VergiKalemiId);


            if (!sbtvergiKalemiFiyatlariCL.KayitVarmi)
            {
                typeBildiri.IslemSonuc = yil.ToString() + " yılının fiyatları tanımsız";
                return typeBildiri;
            }
            if (sbtvergiKalemiFiyatlariCL.Fiyati <= 0)
            {
                typeBildiri.IslemSonuc = yil.ToString() + " yılının fiyatları girilmemiş";
                return typeBildiri;
            }

            #region Tahakkuk İptal 
            strSQL = "";
            DataTable DtTahakkuk = new DataTable();
            SabitTanitimlar.Lib.CLib.GelirBeyanTipleri GelirBeyanTipleri = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri();
            // All five sums are over the source declaration, SicilId, VergiKalemiId and the new
            // year and period. An SQL aggregate without GROUP BY always returns exactly one row,
            // so Rows[0] exists even when nothing matches; the sums are then null.
            strSQL = @"Select SUM(TOPLAM) AS TOPLAM, 
                            SUM(IPTALTOPLAM) AS IPTALTOPLAM, 
                            SUM(TAHSILATTOPLAM) AS TAHSILATTOPLAM,
                            SUM(IPTALONAYLIVEONAYSIZTOPLAM) AS IPTALONAYLIVEONAYSIZTOPLAM,
                            SUM(TAHSILATGERCEKVEIPTALTOPLAM) AS TAHSILATGERCEKVEIPTALTOPLAM 
                         From V_BVKTAHAKKUKTAHSILATDETAY
                         WHERE BVKBEYANID > 0 
                               AND BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(GelirBeyanTipleri.BeyanTipi_Isgaliye) + @"
                               AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(bvkBeyanCL.Id) + @"
                               AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pType.SicilId) + @"                                
                               AND SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(pType.VergiKalemiId) + @"                               
                               AND YILI = " + SqlVtIslem.SqlKolonEkle(pType.YeniYil) + @"
                               AND DONEM = " + SqlVtIslem.SqlKolonEkle(pType.YeniDonem);



            DtTahakkuk = VtIslem.ExecuteReader(strSQL);
            decimal Toplam = ObjeDonustur.KentDecimal(DtTahakkuk.Rows[0]["TOPLAM"]);
            decimal IptalToplam = ObjeDonustur.KentDecimal(DtTahakkuk.Rows[0]["IPTALTOPLAM"]);
            decimal TahsilatToplam = ObjeDonustur.KentDecimal(DtTahakkuk.Rows[0]["TAHSILATTOPLAM"]);
            decimal IptalOnayliVeOnaysizToplam = ObjeDonustur.KentDecimal(DtTahakkuk.Rows[0]["IPTALONAYLIVEONAYSIZTOPLAM"]);
            decimal TahsilatGercekVeIptalToplam = ObjeDonustur.KentDecimal(DtTahakkuk.Rows[0]["TAHSILATGERCEKVEIPTALTOPLAM"]);

            #region Kontrol
            // The keep rules are checked in this order and the first one that holds returns. For
            // example, "E" with TOPLAM 120 returns "Tahakkuk var korunacak" before any other sum
            // is looked at.
            if (pType.TahakkukKorunsunMu == "E" && Toplam > 0)
            {
                typeBildiri.IslemSonuc = " Tahakkuk var korunacak";
                return typeBildiri;
            }
            if (pType.TahakkukKorunsunMu == "H" && IptalToplam > 0)
            {
                typeBildiri.IslemSonuc = " İptal Tahakkuk var tahakkuk korunacak";
                return typeBildiri;
            }
            // These three rules apply to both "E" and "H". Any cancellation movement, collection,
            // or collection whose receipt was voided keeps the period's assessment in place.
            if (IptalOnayliVeOnaysizToplam > 0)
            {
                typeBildiri.IslemSonuc = " Tahakkuk iptal hareketi var tahakkuk korunacak";
                return typeBildiri;
            }
            if (TahsilatToplam > 0)
            {
                typeBildiri.IslemSonuc = " Tahsilat var tahakkuk korunacak";
                return typeBildiri;
            }
            if (TahsilatGercekVeIptalToplam > 0)
            {
                typeBildiri.IslemSonuc = " Tahsilat hareketi var(Makbuz iptal edilmiş) tahakkuk korunacak";
                return typeBildiri;
            }
            #endregion

            // Selects the assessment detail rows for the same declaration, registry, tax item,
            // year and period that have no cancelled amount. These are the rows removed below.
            // When there are none, the loop does nothing and the new records are still created.
            strSQL = @"Select BVKTAHAKKUKDETAYID From V_BVKTAHAKKUKDETAY
                         WHERE BVKBEYANID > 0 
                               AND BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(GelirBeyanTipleri.BeyanTipi_Isgaliye) + @"
                               AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(bvkBeyanCL.Id) + @"
                               AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pType.SicilId) + @"                                
                               AND SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(pType.VergiKalemiId) + @"                               
                               AND YILI = " + SqlVtIslem.SqlKolonEkle(pType.YeniYil) + @"
                               AND DONEM = " + SqlVtIslem.SqlKolonEkle(pType.YeniDonem) + @"
                               AND IPTALTOPLAM = 0 ";



            DtTahakkuk = VtIslem.ExecuteReader(strSQL);
            long BvkTahakkukDetayId;
            // These removals run in a scope that the TransactionScope below joins, so they are
            // rolled back if the new declaration or assessment later fails to save.
            using TransactionScope tsSil = new TransactionScope();
            foreach (DataRow dr in DtTahakkuk.Rows)
            {
                BvkTahakkukDetayId = ObjeDonustur.KentLong(dr["BVKTAHAKKUKDETAYID"]);
                // The row is stamped with this call's log number, user and system date immediately
                // before it is deleted, so its last written state names the call that removed it.
                strSQL = String.Format(@"UPDATE BVKTAHAKKUKDETAY
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(BvkTahakkukDetayId)
                                        , SqlVtIslem.SqlKolonEkle(logIslemNo)
                                        , SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId)
                                        , SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                VtIslem.ExecuteNonQuery(strSQL);

                strSQL = @" DELETE FROM BVKTAHAKKUKDETAY WHERE ID = " + SqlVtIslem.SqlKolonEkle(BvkTahakkukDetayId);

                VtIslem.ExecuteNonQuery(strSQL);
            }
            #endregion

            #region Gün Masa
            // The unit price is copied from the source detail row. Together with Sayisi and the
            // area it fixes the new Matrah.
            decimal BirimFiyati = ObjeDonustur.KentDecimal(bvkBeyanDetayIsgaliyeCL.BirimFiyati);
            // Sayisi stays 0 for any CalismaSekli other than 0, 1 or 3, for example 2, and Matrah
            // below then becomes 0.
            int Sayisi = 0;
            // Monthly mode (1, or 0, which is stored as monthly below) uses the number of days in
            // the new month, for example 30 for a 30-day month. Temporary mode (3) takes the day
            // count from the request.
            if (pType.CalismaSekli == 1 || pType.CalismaSekli == 0)//Aylık
            {
                Sayisi = Kent.Common.KentCommon.KentYilAyKacGunCeker(pType.YeniYil, pType.YeniDonem);
            }
            if (pType.CalismaSekli == 3)//Gecici
            {
                Sayisi = pType.GunSayisi;

            }
            int CalismaSekli = ObjeDonustur.KentInt(pType.CalismaSekli);
            // A zero mode is stored as monthly (1), and its day count was taken as monthly above.
            if (CalismaSekli == 0)
            {
                CalismaSekli = 1;
            }
            decimal IsgalAlani = bvkBeyanDetayIsgaliyeCL.IsgalAlani;
            // BeyanSekli and BagimsizBolumId come from the source declaration. BeyanSekli also
            // decides HedefId below.
            int BeyanSekli = bvkBeyanCL.BeyanSekli;
            long BagimsizBolumId = bvkBeyanCL.BagimsizBolumId;
            decimal Matrah = 0;
            #endregion
            // The declaration, its detail and the assessment commit together with the removals
            // above. Any return before Complete rolls them all back.
            using (TransactionScope tsi = new TransactionScope())
            {
                #region Beyan kayıt

                // Id 0 and KayitVarmi false describe a record not yet saved. Kayit returns the
                // saved object, and its Id links the detail and the assessment. Aciklama joins
                // YeniYil and YeniDonem with a slash before the fixed text.
                BireyKurum.Lib.CLib.BvkBeyanCL bvkBeyanCLYeni = new BireyKurum.Lib.CLib.BvkBeyanCL()
                {
                    BeyanSira = 1,
                    Id = 0,
                    BolgeId = pType.BolgeId,
                    BeyanTipi = GelirBeyanTipleri.BeyanTipi_Isgaliye,
                    SicilId = pType.SicilId,
                    BagimsizBolumId = BagimsizBolumId,

                    BeyanTarihi = ObjeDonustur.KentDate(pType.TahakkukTarihi),
                    KabulTarihi = ObjeDonustur.KentDate(pType.TahakkukTarihi),
                    BeyanSekli = BeyanSekli,
                    BeyanVerilisSekli = 1,
                    DosyaNo = 0,
                    KayitVarmi = false,
                    Aciklama = pType.YeniYil.ToString() + "/" + pType.YeniDonem.ToString() + " işgaliye dönem tahakkuku"
                };
                // BeyanSekli 1 points HedefId at BagimsizBolumId, and 2 points it at SicilId. Any
                // other value leaves HedefId as the new object set it.
                if (BeyanSekli == 1)
                {
                    bvkBeyanCLYeni.HedefId = BagimsizBolumId;
                    bvkBeyanCLYeni.DetayKod = 0;

                }
                if (BeyanSekli == 2)
                {
                    bvkBeyanCLYeni.HedefId = pType.SicilId;
                    bvkBeyanCLYeni.DetayKod = 0;
                }
                bvkBeyanCLYeni.LogIslemNo = logIslemNo;

                // The local variable is replaced by Kayit's result. When KayitEdildimi is false,
                // its SonucAciklama becomes the reply and nothing from this call commits.
                bvkBeyanCLYeni = new BireyKurum.WS.CIslem.BvkBeyanCI().Kayit(bvkBeyanCLYeni, pType.ServisKontrol);

                if (!bvkBeyanCLYeni.KayitEdildimi)
                {

                    typeBildiri.IslemSonuc = bvkBeyanCLYeni.SonucAciklama;
                    tsi.Dispose();
                    return typeBildiri;

                }
                #endregion
                #region Beyan Detay
                // The new detail belongs to the new declaration and the new year and period. It
                // has one installment and copies the price group, unit price and area of the
                // source detail.
                GenThk.Lib.CLib.BvkBeyanDetayIsgaliyeCL bvkBeyanDetayIsgaliyeCLYeni = new GenThk.Lib.CLib.BvkBeyanDetayIsgaliyeCL();

                bvkBeyanDetayIsgaliyeCLYeni.BeyanId = bvkBeyanCLYeni.Id;
                bvkBeyanDetayIsgaliyeCLYeni.Yil = pType.YeniYil;
                bvkBeyanDetayIsgaliyeCLYeni.Donem = pType.YeniDonem;
                bvkBeyanDetayIsgaliyeCLYeni.CalismaSekli = CalismaSekli;
                bvkBeyanDetayIsgaliyeCLYeni.Sayisi = Sayisi;
                bvkBeyanDetayIsgaliyeCLYeni.BirimFiyati = BirimFiyati;
                bvkBeyanDetayIsgaliyeCLYeni.IsgalAlani = IsgalAlani;
                bvkBeyanDetayIsgaliyeCLYeni.TaksitSayisi = 1;
                bvkBeyanDetayIsgaliyeCLYeni.FiyatGrubuId = bvkBeyanDetayIsgaliyeCL.FiyatGrubuId;
                // Matrah is unit price times count times area. For example, BirimFiyati 2.5 with a
                // 30-day month and IsgalAlani 10 gives 2.5 * 30 * 10 = 750.
                Matrah = BirimFiyati * Sayisi * IsgalAlani;
                bvkBeyanDetayIsgaliyeCLYeni.Matrah = Matrah;
                bvkBeyanDetayIsgaliyeCLYeni.LogIslemNo = logIslemNo;

                bvkBeyanDetayIsgaliyeCLYeni = new GenThk.WS.CIslem.BvkBeyanDetayIsgaliyeCI().Kayit(bvkBeyanDetayIsgaliyeCLYeni, pType.ServisKontrol);

                if (!bvkBeyanDetayIsgaliyeCLYeni.KayitEdildimi)
                {

                    typeBildiri.IslemSonuc = bvkBeyanDetayIsgaliyeCLYeni.SonucAciklama;
                    tsi.Dispose();
                    return typeBildiri;
                }
                #endregion
                #region Tahakkuk Detay Hesap


                // The list holds a single detail, which matches satirMiktari 1 below. Carpan and
                // Bolen are 1 and Muafiyet and Kdv are 0, so Matrah goes unchanged into NetMatrah,
                // Vergi, Tutar and Toplam.
                List<BireyKurum.Lib.CLib.BvkTahakkukDetayCL> listTahakkukDetay = new List<BireyKurum.Lib.CLib.BvkTahakkukDetayCL>();
                BireyKurum.Lib.CLib.BvkTahakkukDetayCL bvkTahakkukDetayCL = new BireyKurum.Lib.CLib.BvkTahakkukDetayCL();
                bvkTahakkukDetayCL = new BireyKurum.Lib.CLib.BvkTahakkukDetayCL();
                bvkTahakkukDetayCL.Id = 0;
                bvkTahakkukDetayCL.TahakkukBaslikId = 0;
                bvkTahakkukDetayCL.VergiKalemiId = ObjeDonustur.KentLong(pType.VergiKalemiId);
                // The due date is the working-day adjusted assessment date computed near the start
                // of the method.
                bvkTahakkukDetayCL.VadeTarihi = ObjeDonustur.KentDate(vadeTarihi);
                bvkTahakkukDetayCL.TahakkukSira = 0;
                bvkTahakkukDetayCL.BeyanAltSira = 1;
                bvkTahakkukDetayCL.Yili = pType.YeniYil;
                bvkTahakkukDetayCL.Donem = pType.YeniDonem;
                bvkTahakkukDetayCL.DonemSira = 0;
                bvkTahakkukDetayCL.TaksitNo = 1;
                bvkTahakkukDetayCL.Carpan = 1;
                bvkTahakkukDetayCL.Bolen = 1;
                bvkTahakkukDetayCL.Matrah = Matrah;
                bvkTahakkukDetayCL.Muafiyet = 0;
                bvkTahakkukDetayCL.NetMatrah = Matrah;
                bvkTahakkukDetayCL.Vergi = Matrah;
                bvkTahakkukDetayCL.Tutar = Matrah;
                bvkTahakkukDetayCL.Kdv = 0;
                bvkTahakkukDetayCL.Toplam = Matrah;
                bvkTahakkukDetayCL.TahakkukTecilBaslikId = 0;
                listTahakkukDetay.Add(bvkTahakkukDetayCL);


                int satirMiktari = 1;
                string sonuc = "";
                foreach (BireyKurum.Lib.CLib.BvkTahakkukDetayCL fprop in listTahakkukDetay)
                {
                    fprop.LogIslemNo = logIslemNo;
                }
                // This code treats an empty string from TahakkukKayit as success and any other
                // text as the error to return.
                sonuc = new BireyKurum.WS.CIslem.BvkTahakkukCI().TahakkukKayit(satirMiktari,
                    bvkBeyanCLYeni.Id,
                    pType.TahakkukTarihi,
                    listTahakkukDetay,
                    pType.ServisKontrol);

                if (sonuc.Length > 0)
                {
                    typeBildiri.IslemSonuc = sonuc;
                    tsi.Dispose();
                    return typeBildiri;
                }
                #endregion

                // The inner scope is completed first. The outer scope is completed next, and
                // without both nothing commits.
                tsi.Complete();
            }
            // tsSil is a using declaration, so it is disposed when the method returns. The
            // removals and new records commit then.
            tsSil.Complete();

            // Reports one installment and Matrah as formatted by KentString. With the 750 example
            // above it reports 750 TL.
            typeBildiri.IslemSonuc = "1 adet taksit sayısı ve " + ObjeDonustur.KentString(Matrah) + " TL tahakkuk yapıldı.";



            return typeBildiri;
        }


        /// <summary>
        /// Removes assessments for one declaration, registry and tax item. Every assessment row of
        /// that combination is read, in any year or period. Each row free of collections and
        /// cancellations is deleted in its own transaction, and one line per row is added to the
        /// reply. Afterwards, if nothing is left for YeniYil and YeniDonem, the declaration's
        /// İşgaliye detail, assessment headers and the declaration itself are deleted as well.
        /// </summary>
        public GenThkIsgaliyeAylikTahakkukType YeniDonemTahakkukIptal(GenThkIsgaliyeAylikTahakkukType pType)
        {
            GenThkIsgaliyeAylikTahakkukType typeBildiri = new GenThkIsgaliyeAylikTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string logIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            string strSQL = "";


            if (!ObjeDonustur.KentIsDate(pType.ServisKontrol.SistemTarih))
            {
                typeBildiri.IslemSonuc = "Sistem tarihi geçerli değil";
                return typeBildiri;
            }

            // YeniYil and YeniDonem are used only by the final total query that decides whether
            // the declaration itself is deleted.
            if (pType.YeniYil <= 0 || pType.YeniDonem <= 0)
            {
                typeBildiri.IslemSonuc = "Yeni yıl ve dönem geçerli değil";
                return typeBildiri;
            }



            SabitTanitimlar.Lib.CLib.SbtBolgeCL sbtBolgeCL = new SabitTanitimlar.WS.CIslem.SbtBolgeCI().OkuId(pType.BolgeId);
            if (!sbtBolgeCL.KayitVarmi)
            {
                typeBildiri.IslemSonuc = "Bölge tanımlı değil";
                return typeBildiri;
            }

            BireyKurum.Lib.CLib.BvkBeyanCL bvkBeyanCL = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuId(pType.BeyanId);
            if (!bvkBeyanCL.KayitVarmi)
            {
                typeBildiri.IslemSonuc = "Beyan tanımlı değil";
                return typeBildiri;
            }

            if (!new BireyKurum.WS.CIslem.BvkSicilCI().OkuIdVarmi(pType.SicilId))
            {
                typeBildiri.IslemSonuc = "Sicil tanımsız";
                return typeBildiri;
            }

            SabitTanitimlar.Lib.CLib.SbtVergiKalemiCL sbtVergiKalemiCL = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI().OkuId(pType.VergiKalemiId);
            if (!sbtVergiKalemiCL.KayitVarmi)
            {
                typeBildiri.IslemSonuc = sbtVergiKalemiCL.Kodu + " kodlu vergi kalemi tanımsız ";
                return typeBildiri;
            }





            #region Tahakkuk İptal 
            SabitTanitimlar.Lib.CLib.GelirBeyanTipleri GelirBeyanTipleri = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri();

            strSQL = "";
            string strSQLUpdate = "";
            DataTable DtTahakkuk = new DataTable();
            // This query has no year or period condition, so assessment rows of every period of
            // the declaration are candidates.
            strSQL = @"Select BVKTAHAKKUKDETAYID, TOPLAM, IPTALTOPLAM, TAHSILATTOPLAM, 
                            IPTALONAYLIVEONAYSIZTOPLAM, TAHSILATGERCEKVEIPTALTOPLAM, VADETARIHI
                     From V_BVKTAHAKKUKTAHSILATDETAY 
                         WHERE BVKBEYANID > 0 
                               AND BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(GelirBeyanTipleri.BeyanTipi_Isgaliye) + @"                                                              
                               AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(bvkBeyanCL.Id) + @"
                               AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pType.SicilId) + @"                                
                               AND SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(pType.VergiKalemiId);



            DtTahakkuk = VtIslem.ExecuteReader(strSQL);
            DateTime? VadeTarihi;
            long BvkTahakkukDetayId;
            decimal Toplam;
            decimal IptalToplam;
            decimal TahsilatToplam;
            decimal IptalOnayliVeOnaysizToplam;
            decimal TahsilatGercekVeIptalToplam;
            string hataString = "";

            // Rows are handled one by one and a blocked or failed row does not stop the others.
            // For example, a first row with a collection and a clean second row give "Tahsilat var
            // iptal edilemez \nİptal gerçekleştirildi \n".
            foreach (DataRow dr in DtTahakkuk.Rows)
            {
                VadeTarihi = ObjeDonustur.KentDate(dr["VADETARIHI"]);
                BvkTahakkukDetayId = ObjeDonustur.KentLong(dr["BVKTAHAKKUKDETAYID"]);
                Toplam = ObjeDonustur.KentDecimal(dr["TOPLAM"]);
                IptalToplam = ObjeDonustur.KentDecimal(dr["IPTALTOPLAM"]);
                TahsilatToplam = ObjeDonustur.KentDecimal(dr["TAHSILATTOPLAM"]);
                IptalOnayliVeOnaysizToplam = ObjeDonustur.KentDecimal(dr["IPTALONAYLIVEONAYSIZTOPLAM"]);
                TahsilatGercekVeIptalToplam = ObjeDonustur.KentDecimal(dr["TAHSILATGERCEKVEIPTALTOPLAM"]);
                if (TahsilatToplam > 0)
                {
                    hataString += "Tahsilat var iptal edilemez \n";
                    continue;
                }
                if (IptalToplam > 0)
                {
                    hataString += "İptal tahakkuk var iptal edilemez \n";
                    continue;
                }
                if (IptalOnayliVeOnaysizToplam > 0)
                {
                    hataString += "Tahakkuk iptal hareketi var iptal edilemez \n";
                    continue;
                }
                if (TahsilatGercekVeIptalToplam > 0)
                {
                    hataString += "Tahsilat hareketi var iptal edilemez \n";
                    continue;
                }
                // Each row has its own scope. If the UPDATE or the DELETE throws an
                // OracleException, the scope is disposed without Complete, that row's changes roll
                // back, the error text is added and the loop moves on. Other exception types are
                // not caught here.
                using (TransactionScope tsi = new TransactionScope())
                {
                    try
                    {
                        strSQL = String.Format(@"UPDATE BVKTAHAKKUKDETAY
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(BvkTahakkukDetayId)
                                        , SqlVtIslem.SqlKolonEkle(logIslemNo)
                                        , SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId)
                                        , SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                        VtIslem.ExecuteNonQuery(strSQL);
                    }
                    catch (Oracle.DataAccess.Client.OracleException ex)
                    {

                        tsi.Dispose();
                        hataString += ex.Message + " \n";
                        continue;

                    }
                    try
                    {
                        strSQL = @"DELETE BVKTAHAKKUKDETAY WHERE ID = " + SqlVtIslem.SqlKolonEkle(BvkTahakkukDetayId);

                        VtIslem.ExecuteNonQuery(strSQL);
                    }
                    catch (Oracle.DataAccess.Client.OracleException ex)
                    {

                        tsi.Dispose();
                        hataString += ex.Message + " \n";
                        continue;

                    }

                    // The per-row success line is added only after Complete, so it appears only
                    // for rows whose update and delete both ran.
                    tsi.Complete();
                    hataString += "İptal gerçekleştirildi \n";
                }
            }
            #endregion
            // After the deletions, sums what is still assessed for the new year and period. The
            // declaration is removed only when this gives 0.
            strSQL = @"Select SUM(TOPLAM) AS TOPLAM
                     From V_BVKTAHAKKUKTAHSILATDETAY 
                         WHERE BVKBEYANID > 0 
                               AND BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(GelirBeyanTipleri.BeyanTipi_Isgaliye) + @"                                                              
                               AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(bvkBeyanCL.Id) + @"
                               AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pType.SicilId) + @"                                
                               AND SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(pType.VergiKalemiId) + @"                               
                               AND YILI = " + SqlVtIslem.SqlKolonEkle(pType.YeniYil) + @"
                               AND DONEM = " + SqlVtIslem.SqlKolonEkle(pType.YeniDonem);
            Toplam = ObjeDonustur.KentDecimal(VtIslem.ExecuteScalar(strSQL));
            // The deletions run child tables first: İşgaliye detail, assessment headers, then the
            // declaration. Each is stamped with the log number, user and date just before it is
            // deleted. This also runs when no assessment rows were found at all.
            if (Toplam == 0)
            {
                using (TransactionScope tsi = new TransactionScope())
                {
                    try
                    {

                        strSQLUpdate = String.Format(@"UPDATE BVKBEYANDETAYISGALIYE
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(bvkBeyanCL.Id)
                                       , SqlVtIslem.SqlKolonEkle(logIslemNo)
                                       , SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId)
                                       , SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                        VtIslem.ExecuteNonQuery(strSQLUpdate);


                        string strSQLDelete = "";
                        strSQLDelete = @"DELETE BVKBEYANDETAYISGALIYE WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(bvkBeyanCL.Id);

                        VtIslem.ExecuteNonQuery(strSQLDelete);


                        strSQLUpdate = String.Format(@"UPDATE BVKTAHAKKUKBASLIK
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(bvkBeyanCL.Id)
                                       , SqlVtIslem.SqlKolonEkle(logIslemNo)
                                       , SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId)
                                       , SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                        VtIslem.ExecuteNonQuery(strSQLUpdate);


                        strSQLDelete = @"DELETE BVKTAHAKKUKBASLIK WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(bvkBeyanCL.Id);

                        VtIslem.ExecuteNonQuery(strSQLDelete);



                        strSQLUpdate = String.Format(@"UPDATE BVKBEYAN
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(bvkBeyanCL.Id)
                                       , SqlVtIslem.SqlKolonEkle(logIslemNo)
                                       , SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId)
                                       , SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                        VtIslem.ExecuteNonQuery(strSQLUpdate);


                        strSQLDelete = @"DELETE BVKBEYAN WHERE ID = " + SqlVtIslem.SqlKolonEkle(bvkBeyanCL.Id);

                        VtIslem.ExecuteNonQuery(strSQLDelete);
                    }
                    catch (Exception ex)
                    {

                        tsi.Dispose();
                        typeBildiri.IslemSonuc = hataString + ex.Message;
                        return typeBildiri;

                    }

                    tsi.Complete();
                }
            }


            // hataString can only be empty when no assessment rows were read. In that case the
            // reply says no assessment was found, even though the cleanup above may have removed
            // the declaration.
            if (hataString.Length <= 0)
            {
                hataString = "Tahakkuk bulunamadı \n";
            }
            typeBildiri.IslemSonuc += hataString;


            return typeBildiri;
        }
    }
}
