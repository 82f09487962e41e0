/*
 * Answers service calls that each take an EmanetBeyanTahakkukType request and return a new
 * EmanetBeyanTahakkukType reply. Every method except MesaiTarihi first passes the request's
 * ServisKontrol to IstekKontrol. Read methods fill reply fields from sicil, beyan, vergi kalemi
 * and region lookups, and add DataTables to the reply's Data set. Kayit checks a beyan and then
 * writes the beyan, its emanet detail and optional tahakkuk lines inside one TransactionScope, all
 * tagged with one LogIslemNo. Validation failures are returned rather than thrown: IslemSonuc is
 * set to true and IslemSonucAciklama holds the message, so callers must check the reply.
 */
using Emanet.Lib.CInterface;
using System;

namespace Emanet.WS.EmanetServis
{
    public class EmanetBeyanTahakkukSV : IEmanetBeyanTahakkukSV
    {
        /// <summary>
        /// Sends the date to KentDateMesai and returns that result unchanged. It takes no
        /// ServisKontrol and runs no IstekKontrol.
        /// </summary>
        public DateTime MesaiTarihi(DateTime pTarih)
        {
            DateTime cevap = new DateTime();
            cevap = BelmeRo.WS.Vt.VtIslem.KentDateMesai(pTarih);
            return cevap;
        }

        /// <summary>
        /// Returns two things. The first is the region table built for the caller's KullaniciId.
        /// The second is the BeyanTipiVergiListe for the requested BeyanTipi.
        /// </summary>
        public EmanetBeyanTahakkukType SabitYukleme(EmanetBeyanTahakkukType pType)
        {
            EmanetBeyanTahakkukType cevap = new EmanetBeyanTahakkukType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            var bolgeDt = new BelmeRo.WS.CIslem.KullaniciIslemleriCI().KullaniciBolgeDoldur(pType.ServisKontrol.KullaniciId);
            // The table is renamed so it can be found in Data by the name SBTBOLGEYETKI.
            bolgeDt.TableName = "SBTBOLGEYETKI";
            cevap.Data.Tables.Add(bolgeDt);
            cevap.BeyanTipiVergiListe = new SabitTanitimlar.WS.CIslem.SbtBeyanTipiVergiKalemiCI().BeyanTipiOku(pType.BeyanTipi);
            return cevap;
        }

        /// <summary>
        /// Loads the sicil by SicilId. Only when it exists does it also read SonBeyanSira for that
        /// sicil, scoped by the request's BolgeId, BeyanSekli and BeyanTipi, with detail code 0. A
        /// missing sicil leaves SonBeyanSira at the reply's default.
        /// </summary>
        public EmanetBeyanTahakkukType SicilOkuId(EmanetBeyanTahakkukType pType)
        {
            EmanetBeyanTahakkukType cevap = new EmanetBeyanTahakkukType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            cevap.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(pType.SicilId);
            if (cevap.Sicil.KayitVarmi)
                cevap.SonBeyanSira = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuSonBeyanSira(pType.BolgeId, pType.BeyanSekli, cevap.Sicil.Id, 0, pType.BeyanTipi);
            return cevap;
        }

        /// <summary>
        /// Works the same way as SicilOkuId, but finds the sicil by SicilKodu instead of by id.
        /// </summary>
        public EmanetBeyanTahakkukType SicilOkuKey(EmanetBeyanTahakkukType pType)
        {
            EmanetBeyanTahakkukType cevap = new EmanetBeyanTahakkukType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            cevap.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.SicilKodu);
            if (cevap.Sicil.KayitVarmi)
                cevap.SonBeyanSira = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuSonBeyanSira(pType.BolgeId, pType.BeyanSekli, cevap.Sicil.Id, 0, pType.BeyanTipi);
            return cevap;
        }

        /// <summary>
        /// komut chooses how the beyan is found. "KEY" finds it by region, BeyanSekli, sicil, type
        /// and sequence. "ID" finds it by BeyanId and also reads SonBeyanSira. Any other komut
        /// leaves cevap.Beyan as the reply type created it, and the steps after the branches still
        /// run against it.
        /// </summary>
        public EmanetBeyanTahakkukType BeyanOku(string komut, EmanetBeyanTahakkukType pType)
        {
            EmanetBeyanTahakkukType cevap = new EmanetBeyanTahakkukType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            if (komut == "KEY")
            {
                // Key lookups accept only BeyanSekli 2. Any other value returns early with no
                // Beyan and no detail table.
                if (pType.BeyanSekli != 2)
                {
                    cevap.IslemSonuc = true;
                    cevap.IslemSonucAciklama = "Beyan şekli tanımlı değil(2)(EmanetBeyanTahakkuk.Svc_BeyanOku)";
                    return cevap;
                }
                // The sicil id comes straight from the request; it is not resolved from a sicil
                // code.
                var sicilId = pType.SicilId;
                cevap.Beyan = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuKey(pType.BolgeId, pType.BeyanSekli, sicilId, 0, pType.BeyanTipi, pType.BeyanSira);
            }
            if (komut == "ID")
            {
                cevap.Beyan = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuId(pType.BeyanId);
                // Region and form are read from the declaration just loaded, not from the request.
                cevap.SonBeyanSira = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuSonBeyanSira(cevap.Beyan.BolgeId, Kent.Common.ObjeDonustur.KentInt(cevap.Beyan.BeyanSekli), cevap.Beyan.HedefId, cevap.Beyan.DetayKod, pType.BeyanTipi);
            }
            // Runs after either branch. The tahakkuk detail rows are read by cevap.Beyan.Id and
            // added to Data before the KayitVarmi check, so the table is added even when no beyan
            // was found.
            var detayDt = new System.Data.DataTable();
            detayDt = new Emanet.WS.CIslem.EmanetBeyanTahakkukCI().TahakkukDetayBeyandanOku(cevap.Beyan.Id);
            cevap.Data.Tables.Add(detayDt);
            // Sicil and Emanet are filled only for an existing beyan. The emanet is read by the
            // beyan's Id, which matches the BeyanId that Kayit stores on the emanet.
            if (cevap.Beyan.KayitVarmi)
            {
                cevap.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(cevap.Beyan.SicilId);
                cevap.Emanet = new Emanet.WS.CIslem.BvkBeyanDetayEmanetCI().OkuId(cevap.Beyan.Id);
            }

            return cevap;
        }

        /// <summary>
        /// Sets only VergiKalemi in the reply, looked up by VergiKalemiId.
        /// </summary>
        public EmanetBeyanTahakkukType VergiOkuId(EmanetBeyanTahakkukType pType)
        {
            EmanetBeyanTahakkukType cevap = new EmanetBeyanTahakkukType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            cevap.VergiKalemi = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI().OkuId(pType.VergiKalemiId);
            return cevap;
        }

        /// <summary>
        /// Sets only VergiKalemi in the reply, looked up by VergiKalemiKodu.
        /// </summary>
        public EmanetBeyanTahakkukType VergiOkuKey(EmanetBeyanTahakkukType pType)
        {
            EmanetBeyanTahakkukType cevap = new EmanetBeyanTahakkukType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            cevap.VergiKalemi = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI().OkuKey(pType.VergiKalemiKodu);
            return cevap;
        }

        public EmanetBeyanTahakkukType KayitKonumlan(string komut, EmanetBeyanTahakkukType pType)
        {
            EmanetBeyanTahakkukType cevap = new EmanetBeyanTahakkukType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Passes komut and the request's key fields to the CI method of the same name. Only
            // the BeyanId it returns is copied into the reply.
            cevap.BeyanId = new Emanet.WS.CIslem.EmanetBeyanTahakkukCI().KayitKonumlan(komut
                , pType.BeyanSekli, pType.BolgeId, pType.BeyanTipi, pType.SicilKodu, pType.BeyanSira);
            return cevap;
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure. The region must exist, the
        /// sicil must exist, and BeyanSekli must be 2. BeyanTarihi and KabulTarihi must be dates.
        /// TahakkukTarihi must be a date when tahakkuk lines are to be saved. BeyanTipi must equal
        /// the emanet type from GelirBeyanTipleri. Nothing is written until every check passes.
        /// </summary>
        public EmanetBeyanTahakkukType Kayit(EmanetBeyanTahakkukType pType)
        {
            EmanetBeyanTahakkukType cevap = new EmanetBeyanTahakkukType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // One value from DateTime.Now.Ticks becomes the LogIslemNo for the beyan, the emanet
            // and every tahakkuk line below, so all rows from one call carry the same value.
            var logIslemNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);
            var bolgeCL = new SabitTanitimlar.WS.CIslem.SbtBolgeCI().OkuId(pType.Beyan.BolgeId);
            if (!bolgeCL.KayitVarmi)
            {
                cevap.IslemSonuc = true;
                cevap.IslemSonucAciklama = "Bölge tanımlı değil(EmanetBeyanTahakkuk.Svc_Kayit)";
                return cevap;
            }
            var sicilVarmi = new BireyKurum.WS.CIslem.BvkSicilCI().OkuIdVarmi(pType.Beyan.SicilId);
            if (!sicilVarmi)
            {
                cevap.IslemSonuc = true;
                cevap.IslemSonucAciklama = "Sicil tanımlı değil(EmanetBeyanTahakkuk.Svc_Kayit)";
                return cevap;
            }
            if (Kent.Common.ObjeDonustur.KentInt(pType.Beyan.BeyanSekli) != 2)
            {
                cevap.IslemSonuc = true;
                cevap.IslemSonucAciklama = "Beyan alma şekli hatalı (Sicilden-2) (EmanetBeyanTahakkuk.Svc_Kayit)";
                return cevap;
            }
            if (!Kent.Common.ObjeDonustur.KentIsDate(pType.Beyan.BeyanTarihi))
            {
                cevap.IslemSonuc = true;
                cevap.IslemSonucAciklama = "Beyan tarihi boş geçilemez(EmanetBeyanTahakkuk.Svc_Kayit)";
                return cevap;
            }
            if (!Kent.Common.ObjeDonustur.KentIsDate(pType.Beyan.KabulTarihi))
            {
                cevap.IslemSonuc = true;
                cevap.IslemSonucAciklama = "Beyan kabul tarihi boş geçilemez(EmanetBeyanTahakkuk.Svc_Kayit)";
                return cevap;
            }
            // A missing TahakkukTarihi is an error only when TahakkukDetayKayitEdilsinmi is true.
            // For example, with the flag false and no date, this check passes.
            if (!Kent.Common.ObjeDonustur.KentIsDate(pType.TahakkukTarihi) && pType.TahakkukDetayKayitEdilsinmi)
            {
                cevap.IslemSonuc = true;
                cevap.IslemSonucAciklama = "Tahakkuk tarihi oluşturulmamış(EmanetBeyanTahakkuk.Svc_Kayit)";
                return cevap;
            }
            var beyanSekilCL = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri();
            if (pType.Beyan.BeyanTipi != beyanSekilCL.BeyanTipi_Emanet)
            {
                cevap.IslemSonuc = true;
                cevap.IslemSonucAciklama = "Beyan tipi geçerli değil(EmanetBeyanTahakkuk.Svc_Kayit)";
                return cevap;
            }

            //gelen datalar geçerli
            pType.Beyan.HedefId = pType.Beyan.SicilId;
            // BeyanOku's ID branch reads these back as the target and detail code for
            // OkuSonBeyanSira. The 0 matches the detail code that SicilOkuId and SicilOkuKey pass.
            pType.Beyan.DetayKod = 0;
            // Transaction 
            using (System.Transactions.TransactionScope ts = new System.Transactions.TransactionScope())
            {
                //beyan kayıt
                pType.Beyan.SetDegisenler(pType.Beyan.LogIslemNo = logIslemNo);
                // If KayitEdildimi is false, the CI's SonucAciklama is returned and the scope is
                // disposed without Complete. That rolls back anything written in it.
                cevap.Beyan = new BireyKurum.WS.CIslem.BvkBeyanCI().Kayit(pType.Beyan, pType.ServisKontrol);
                if (!cevap.Beyan.KayitEdildimi)
                {
                    cevap.IslemSonuc = true;
                    cevap.IslemSonucAciklama = cevap.Beyan.SonucAciklama;
                    ts.Dispose();
                    return cevap;
                }

                //emanet kayıt
                pType.Emanet.BeyanId = cevap.Beyan.Id;
                // The emanet can only be linked after the beyan is saved, because its BeyanId
                // comes from the saved beyan's Id.
                pType.Emanet.SetDegisenler(pType.Emanet.LogIslemNo = logIslemNo);
                cevap.Emanet = new Emanet.WS.CIslem.BvkBeyanDetayEmanetCI().Kayit(pType.Emanet, pType.ServisKontrol);
                if (!cevap.Emanet.KayitEdildimi)
                {
                    cevap.IslemSonuc = true;
                    cevap.IslemSonucAciklama = cevap.Emanet.SonucAciklama;
                    ts.Dispose();
                    return cevap;
                }

                //tahakkuk
                if (pType.TahakkukDetayKayitEdilsinmi && cevap.Beyan.Id > 0 && pType.TahakkukDetayList.Count > 0)
                {
                    // This block runs only when all three hold: the flag is on, the beyan got a
                    // positive Id, and the list has items. Otherwise the transaction completes
                    // with just the beyan and the emanet.
                    string sonuc = "";
                    foreach (var detayCL in pType.TahakkukDetayList)
                        detayCL.SetDegisenler(detayCL.LogIslemNo = logIslemNo);
                    // TahakkukKayit reports failure as a non-empty string. An empty result means
                    // success and lets the scope complete.
                    sonuc = new BireyKurum.WS.CIslem.BvkTahakkukCI().TahakkukKayit(pType.ModulKodu,
                        cevap.Beyan.Id, pType.TahakkukTarihi, pType.TahakkukDetayList,
                        pType.ServisKontrol);
                    if (sonuc.Length > 0)
                    {
                        cevap.IslemSonuc = true;
                        cevap.IslemSonucAciklama = sonuc;
                        ts.Dispose();
                        return cevap;
                    }

                }

                // Reached only after every write succeeded; it commits the beyan, emanet and
                // tahakkuk rows together.
                ts.Complete();
            }

            return cevap;
        }

        public EmanetBeyanTahakkukType IlgilidenArama(EmanetBeyanTahakkukType pType)
        {
            EmanetBeyanTahakkukType cevap = new EmanetBeyanTahakkukType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string sql = "";
            // The query joins V_EMANETTAHAKKUK to BVKSICIL and BVKBEYANDETAYEMANET. DECODE builds
            // ADSOYAD from MUKELLEFTIPI: type 1 gives ADI, a space, then SOYADI; type 2 gives ADI
            // alone; any other type gives null. With no filters, every row with BVKBEYANID above
            // zero is returned.
            sql = @"SELECT S.KODU SICILKODU,DECODE(S.MUKELLEFTIPI, 1,S.ADI||' '||S.SOYADI, 2,S.ADI ) ADSOYAD,B.EMANETTARIHI,E.BEYANACIKLAMA,B.ILGILI,B.MATRAH,E.BEYANSIRA,E.BVKBEYANID

                        FROM V_EMANETTAHAKKUK E
                        LEFT JOIN BVKSICIL S ON E.BVKSICILID=S.ID
                        LEFT JOIN BVKBEYANDETAYEMANET B ON B.BVKBEYANID=E.BVKBEYANID

                        WHERE E.BVKBEYANID>0";

            // Each filter is added only when set. The % wildcards wrap Ilgili before SqlKolonEkle,
            // so Ilgili "abc" matches any ILGILI that contains abc, ignoring case. EmanetTarihi
            // and Tutar must match exactly, and Tutar is used only when it is above zero.
            if (pType.Ilgili != "") sql += " AND UPPER(B.ILGILI) LIKE UPPER(" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle("%" + pType.Ilgili + "%") + ") ";
            if (Kent.Common.ObjeDonustur.KentIsDate(pType.EmanetTarihi)) sql += " AND B.EMANETTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.EmanetTarihi);
            if (pType.Tutar > 0) sql += " AND B.MATRAH = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Tutar);
            sql += " ORDER BY B.EMANETTARIHI, ADSOYAD";
            var emanetDt = new System.Data.DataTable();
            emanetDt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sql);
            // The caller finds the results in Data under the name EMANETLER.
            emanetDt.TableName = "EMANETLER";
            cevap.Data.Tables.Add(emanetDt);
            return cevap;
        }
    }
}
