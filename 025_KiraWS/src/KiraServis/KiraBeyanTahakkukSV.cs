/*
 * Serves a rental declaration screen: apart from MesaiTarihi, each public method passes the
 * request's ServisKontrol to ServisIstekIslemCI.IstekKontrol and then fills a fresh
 * KiraBeyanTahakkukType. Read methods chain helper classes, often using an Id from one read as the
 * key for the next. They return tables in GridListe in a fixed order that callers read by
 * position. Several write and cancel methods first check region, declaration and date
 * preconditions, then run their saves or deletes inside a TransactionScope, so a failing step
 * leaves earlier steps uncommitted. Validation failures come back as IslemSonuc set to true with a
 * message in IslemSonucAciklama rather than as exceptions. TahakkukIptal and BeyanIptal write a
 * log entry holding each deleted row's prior state.
 */
using System;
using System.Data;
using System.Transactions;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using Kent.Common;
using BelmeRo.WS.CIslem;
using BelmeRo.Lib.CLib;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.CIslem;
using Kira.WS.CIslem;
using Kira.Lib.CLib;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.CIslem;
using Numarataj.WS.CIslem;
using Kira.Lib.CInterface;

namespace Kira.WS.KiraServis
{
    /// <summary>
    /// Implements IKiraBeyanTahakkukSV with no fields; every method creates its own helper objects
    /// per call, so nothing is carried from one request to the next.
    /// </summary>
    public class KiraBeyanTahakkukSV : Kira.Lib.CInterface.IKiraBeyanTahakkukSV
    {
        /// <summary>
        /// Passes pTarih to VtIslem.KentDateMesai and returns its result unchanged; this is the
        /// only method in the class that does not run IstekKontrol on a request.
        /// </summary>
        public DateTime MesaiTarihi(DateTime pTarih)
        {
            DateTime dtSonuc;
            dtSonuc = new DateTime();
            dtSonuc = VtIslem.KentDateMesai(pTarih);
            return dtSonuc;
        }

        /// <summary>
        /// Loads the fixed lists a declaration form needs, plus KiraGenelParametre. GridListe
        /// receives four tables in this order: accrual tax items for BeyanTipi, additional accrual
        /// tax items for BeyanTipi, the region list, then the KiraFaliyetTuru list. Callers read
        /// them by index 0 to 3, so inserting or reordering an Add shifts every later index.
        /// </summary>
        public KiraBeyanTahakkukType SabitYukleme(KiraBeyanTahakkukType pType)
        {
            KiraBeyanTahakkukType sonuc = new KiraBeyanTahakkukType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            sonuc.KiraGenelParametre = new KiraGenelParametreCI().Oku();

            DataTable dt = new KiraBeyanTahakkukCI().KiraTahakkukEkleVergiKalemiListe(pType.BeyanTipi);
            sonuc.GridListe.Tables.Add(dt);

            dt = new KiraBeyanTahakkukCI().KiraEkTahakkukEkleVergiKalemiListe(pType.BeyanTipi);
            sonuc.GridListe.Tables.Add(dt);

            dt = new SbtBolgeCI().BolgeListe(1, 0, "");
            sonuc.GridListe.Tables.Add(dt);

            dt = new KiraFaliyetTuruCI().ListeTable(1, 0, "");
            sonuc.GridListe.Tables.Add(dt);

            return sonuc;
        }

        /// <summary>
        /// Looks up the BagimsizBolum by address number and, only when one is found, reads the last
        /// declaration sequence for that unit under the requested region, form and type; when none
        /// is found SonBeyanSira keeps whatever the new result object holds.
        /// </summary>
        public KiraBeyanTahakkukType AdresNoOku(KiraBeyanTahakkukType pType)
        {
            KiraBeyanTahakkukType sonuc = new KiraBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            sonuc.BagimsizBolum = new NumBagimsizBolumCI().AdresNoOku(pType.AdresNo);
            // The fourth argument is the detail code; Kayit stores DetayKod = 0 and HedefId =
            // BagimsizBolumId for rental declarations, so passing 0 here matches the records that
            // Kayit writes.
            if (sonuc.BagimsizBolum.KayitVarmi)
                sonuc.SonBeyanSira = new BvkBeyanCI().OkuSonBeyanSira(pType.BolgeId, pType.BeyanSekli, sonuc.BagimsizBolum.Id, 0, pType.BeyanTipi);

            return sonuc;
        }

        /// <summary>
        /// Resolves MenkulKodu to its KiraMenkulTanimi, follows that record's BagimsizbolumId to
        /// the BagimsizBolum, reads the last sequence when the unit exists, and reports whether the
        /// code is already used by a declaration that is not closed.
        /// </summary>
        public KiraBeyanTahakkukType MenkulKoduOku(KiraBeyanTahakkukType pType)
        {
            KiraBeyanTahakkukType sonuc = new KiraBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            //Kira Menkul
            sonuc.KiraMenkulTanimi = new KiraMenkulTanimiCI().OkuKey(pType.MenkulKodu);

            // There is no KayitVarmi check on the KiraMenkulTanimi, so this lookup runs with
            // whatever OkuKey returned; only the BagimsizBolum's KayitVarmi decides whether the
            // sequence is read.
            sonuc.BagimsizBolum = new NumBagimsizBolumCI().OkuId(sonuc.KiraMenkulTanimi.BagimsizbolumId);

            if (sonuc.BagimsizBolum.KayitVarmi)
                sonuc.SonBeyanSira = new BvkBeyanCI().OkuSonBeyanSira(pType.BolgeId, pType.BeyanSekli, sonuc.BagimsizBolum.Id, 0, pType.BeyanTipi);

            // COUNT(*) without GROUP BY returns exactly one row, so Rows[0][0] can be read with no
            // row count check; a count of 2 sets MenkulDolumu, while a count of 0 leaves it at its
            // default.
            string strSql = "SELECT COUNT(*) SAYI FROM V_KIRABEYAN WHERE BEYANKAPANMISMI=0 AND KIRAMENKULTANIMIKODU=" + SqlVtIslem.SqlKolonEkle(pType.MenkulKodu);

            DataTable dtbeyan = VtIslem.ExecuteReader(strSql);

            if (ObjeDonustur.KentLong(dtbeyan.Rows[0][0]) > 0)
                sonuc.MenkulDolumu = true;

            return sonuc;
        }

        /// <summary>
        /// Returns only the Sicil read by SicilId; every other field of the result stays as the
        /// constructor left it.
        /// </summary>
        public KiraBeyanTahakkukType SicilOkuId(KiraBeyanTahakkukType pType)
        {
            KiraBeyanTahakkukType sonuc = new KiraBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            sonuc.Sicil = new BvkSicilCI().OkuId(pType.SicilId);

            return sonuc;

        }

        /// <summary>
        /// Reads the Sicil by code, then uses that Sicil's Id for two follow-up reads: its last
        /// declaration sequence for the region and type, and its file number in the BolumTipi_Kira
        /// section. Neither read checks KayitVarmi first, so both run with whatever Id OkuKey
        /// produced.
        /// </summary>
        public KiraBeyanTahakkukType SicilOkuKey(KiraBeyanTahakkukType pType)
        {
            KiraBeyanTahakkukType sonuc = new KiraBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            GelirBolumleri pArac = new GelirBolumleri();

            sonuc.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);

            sonuc.SonBeyanSira = new BvkBeyanCI().OkuSonSicilBeyanSira(pType.BolgeId, sonuc.Sicil.Id, pType.BeyanTipi);

            sonuc.SicilDosyaNo = new BvkBeyanCI().SicilDosyaNo(pType.BolgeId, pArac.BolumTipi_Kira, 0, sonuc.Sicil.Id);


            return sonuc;

        }

        /// <summary>
        /// Finds the Sicil by code, then the declaration keyed by region, that Sicil's Id,
        /// declaration type and the Sicil's own sequence number SicilBeyanSira.
        /// </summary>
        public KiraBeyanTahakkukType SicilBeyanSira(KiraBeyanTahakkukType pType)
        {
            KiraBeyanTahakkukType sonuc = new KiraBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            sonuc.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            sonuc.Beyan = new BvkBeyanCI().SicilBeyanTipiOkuKey(pType.BolgeId, sonuc.Sicil.Id, pType.BeyanTipi, pType.SicilBeyanSira);

            return sonuc;
        }

        /// <summary>
        /// Reads a tax item by Id, limited to BeyanTipi, and only when it exists reads its prices
        /// for Yili and FiyatGrubuId; the price lookup uses the Id of the item found rather than
        /// the request's VergiKalemiId.
        /// </summary>
        public KiraBeyanTahakkukType VergiKalemiOkuId(KiraBeyanTahakkukType pType)
        {
            KiraBeyanTahakkukType sonuc = new KiraBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            sonuc.VergiKalemi = new SbtVergiKalemiCI().VergiKalemiBeyanTipineGoreOkuId(pType.BeyanTipi, pType.VergiKalemiId);

            if (sonuc.VergiKalemi.KayitVarmi)
            {
                sonuc.VergiKalemiFiyatlari = new SbtVergiKalemiFiyatlariCI().OkuKey(pType.Yili, pType.FiyatGrubuId, sonuc.VergiKalemi.Id);
            }

            return sonuc;
        }


        /// <summary>
        /// Same flow as VergiKalemiOkuId but the item is found by VergiKalemiKodu; prices are then
        /// read with the found item's Id, so an unknown code leaves VergiKalemiFiyatlari untouched.
        /// </summary>
        public KiraBeyanTahakkukType VergiKalemiOkuKey(KiraBeyanTahakkukType pType)
        {
            KiraBeyanTahakkukType sonuc = new KiraBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            sonuc.VergiKalemi = new SbtVergiKalemiCI().VergiKalemiBeyanTipineGoreOkuKey(pType.BeyanTipi, pType.VergiKalemiKodu);

            if (sonuc.VergiKalemi.KayitVarmi)
            {
                sonuc.VergiKalemiFiyatlari = new SbtVergiKalemiFiyatlariCI().OkuKey(pType.Yili, pType.FiyatGrubuId, sonuc.VergiKalemi.Id);
            }

            return sonuc;
        }

        /// <summary>
        /// Reads an additional (EK) tax item by Id for BeyanTipi; unlike the two lookups above, no
        /// prices are loaded.
        /// </summary>
        public KiraBeyanTahakkukType EkVergiKalemiOkuId(KiraBeyanTahakkukType pType)
        {
            KiraBeyanTahakkukType sonuc = new KiraBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            sonuc.VergiKalemi = new SbtVergiKalemiCI().EKVergiKalemiBeyanTipineGoreOkuId(pType.BeyanTipi, pType.VergiKalemiId);

            return sonuc;
        }


        /// <summary>
        /// The four KayitKonumlan methods pass identical request fields and differ only in the
        /// command string, so whether the move runs over the general sequence or a Sicil's own
        /// sequence, and in which direction, is decided entirely by that string; the Id returned
        /// lands in BeyanId.
        /// </summary>
        public KiraBeyanTahakkukType KayitKonumlanOnceki(KiraBeyanTahakkukType pType)
        {
            KiraBeyanTahakkukType sonuc = new KiraBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            sonuc.BeyanId = new BvkBeyanCI().KayitKonumlan("KAYITONCEKI", pType.BeyanId, pType.BolgeId, pType.pBeyanTipleri, pType.SicilKodu, pType.SicilBeyanSira);

            return sonuc;
        }


        /// <summary>
        /// Same call as KayitKonumlanOnceki with the KAYITSONRAKI command.
        /// </summary>
        public KiraBeyanTahakkukType KayitKonumlanSonraki(KiraBeyanTahakkukType pType)
        {
            KiraBeyanTahakkukType sonuc = new KiraBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            sonuc.BeyanId = new BvkBeyanCI().KayitKonumlan("KAYITSONRAKI", pType.BeyanId, pType.BolgeId, pType.pBeyanTipleri, pType.SicilKodu, pType.SicilBeyanSira);

            return sonuc;
        }


        /// <summary>
        /// Same call with the SICILKAYITONCEKI command, which also receives SicilKodu and
        /// SicilBeyanSira.
        /// </summary>
        public KiraBeyanTahakkukType KayitKonumlanSicilOnceki(KiraBeyanTahakkukType pType)
        {
            KiraBeyanTahakkukType sonuc = new KiraBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            sonuc.BeyanId = new BvkBeyanCI().KayitKonumlan("SICILKAYITONCEKI", pType.BeyanId, pType.BolgeId, pType.pBeyanTipleri, pType.SicilKodu, pType.SicilBeyanSira);

            return sonuc;
        }


        /// <summary>
        /// Same call with the SICILKAYITSONRAKI command.
        /// </summary>
        public KiraBeyanTahakkukType KayitKonumlanSicilSonraki(KiraBeyanTahakkukType pType)
        {
            KiraBeyanTahakkukType sonuc = new KiraBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            sonuc.BeyanId = new BvkBeyanCI().KayitKonumlan("SICILKAYITSONRAKI", pType.BeyanId, pType.BolgeId, pType.pBeyanTipleri, pType.SicilKodu, pType.SicilBeyanSira);

            return sonuc;
        }


        /// <summary>
        /// Loads a full declaration view. komut picks the lookup: ADRESNO reads by region, form,
        /// BagimsizBolumId, type and sequence, while ID reads by BeyanId. Any other komut leaves
        /// sonuc.Beyan as the constructor created it.
        /// </summary>
        public KiraBeyanTahakkukType BeyanOku(string komut, KiraBeyanTahakkukType pType)
        {
            KiraBeyanTahakkukType sonuc = new KiraBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            GelirBolumleri pArac = new GelirBolumleri();


            if (komut == "ADRESNO")
            {
                sonuc.Beyan = new BvkBeyanCI().OkuKey(pType.BolgeId, pType.BeyanSekli, pType.BagimsizBolumId, 0, pType.BeyanTipi, pType.BeyanSira);
            }
            if (komut == "ID")
            {
                // Reading by Id also fetches the last sequence, using the region, form, unit and
                // type stored on the record just read rather than values from the request.
                sonuc.Beyan = new BvkBeyanCI().OkuId(pType.BeyanId);
                sonuc.SonBeyanSira = new BvkBeyanCI().OkuSonBeyanSira(sonuc.Beyan.BolgeId, sonuc.Beyan.BeyanSekli, sonuc.Beyan.BagimsizBolumId, 0, sonuc.Beyan.BeyanTipi);
            }


            // The period table is added before the existence check, so GridListe[0] is the period
            // list on both return paths; when the declaration exists, GridListe[1] is the
            // last-saver table added further down.
            DataTable dt = new DataTable();
            dt = new BvkBeyanHesapKiraCI().KiraBeyanDonemlerOku(sonuc.Beyan.Id);
            sonuc.GridListe.Tables.Add(dt);

            if (!sonuc.Beyan.KayitVarmi)
                return sonuc;

            if (sonuc.Beyan.KayitVarmi)
            {
                // Each read takes its key from the one before: SicilId and BagimsizBolumId from
                // the declaration, the rental detail by the declaration Id, then the
                // KiraMenkulTanimi by the detail's Menkultanimid, so these reads must keep this
                // order.
                sonuc.Sicil = new BvkSicilCI().OkuId(sonuc.Beyan.SicilId);
                sonuc.BagimsizBolum = new NumBagimsizBolumCI().OkuId(sonuc.Beyan.BagimsizBolumId);
                sonuc.Kira = new BvkBeyanDetayKiraCI().OkuId(sonuc.Beyan.Id);
                sonuc.KiraMenkulTanimi = new KiraMenkulTanimiCI().OkuId(sonuc.Kira.Menkultanimid);

                //Dosya No

                sonuc.SicilDosyaNo = new BvkBeyanCI().SicilDosyaNo(sonuc.Beyan.BolgeId, pArac.BolumTipi_Kira, 0, sonuc.Sicil.Id);
                //Son Kayıt Yapan
                dt = new BvkBeyanCI().SonKayitYapan(sonuc.Beyan.Id);
                sonuc.GridListe.Tables.Add(dt);

                //Satma İşlemini Yapan Kullanıcı
                string sql = "SELECT SK.ADI " +
                    "FROM BVKBEYANKAPANISBASLIK BK " +
                    "LEFT JOIN SERVISKULLANICI SK ON BK.SONKAYITKULLANICIID=SK.ID " +
                    "WHERE BK.BVKBEYANID=" + SqlVtIslem.SqlKolonEkle(sonuc.Beyan.Id);

                // Reads the name of the last saver recorded on the declaration's closing header.
                // The LEFT JOIN keeps a header whose user row is missing, ExecuteScalar takes the
                // first column of the first row, and the value goes through KentString before it
                // is stored.
                sonuc.sSatmaIsleminiYapanKullanici = ObjeDonustur.KentString(VtIslem.ExecuteScalar(sql));
            }

            return sonuc;

        }

        /// <summary>
        /// Saves a declaration and its rental detail together, so either both are committed or
        /// neither is.
        /// </summary>
        public KiraBeyanTahakkukType Kayit(KiraBeyanTahakkukType pType)
        {
            KiraBeyanTahakkukType sonuc = new KiraBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Checks run in the order region, Sicil, BagimsizBolum, BeyanTarihi, KabulTarihi; the
            // first failure returns its message and nothing has been written at that point.
            SbtBolgeCL bolge = new SbtBolgeCI().OkuId(pType.Beyan.BolgeId);
            if (!bolge.KayitVarmi)
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Bölge tanımlı değil(KiraBeyanTahakkuk.Svr.Kayit)";
                return sonuc;
            }

            if (!new BvkSicilCI().OkuIdVarmi(pType.Beyan.SicilId))
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Sicil tanımlı değil(KiraBeyanTahakkuk.Svr.Kayit)";
                return sonuc;
            }

            if (!new NumBagimsizBolumCI().OkuIdVarMi(pType.Beyan.BagimsizBolumId))
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Numarataj bağımsız bölüm, Adres No tanımlı değil(KiraBeyanTahakkuk.Svr.Kayit)";
                return sonuc;
            }

            if (!ObjeDonustur.KentIsDate(pType.Beyan.BeyanTarihi))
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Beyan tarihi boş geçilemez(KiraBeyanTahakkuk.Svr.Kayit)";
                return sonuc;
            }
            if (!ObjeDonustur.KentIsDate(pType.Beyan.KabulTarihi))
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Beyan kabul tarihi boş geçilemez(KiraBeyanTahakkuk.Svr.Kayit)";
                return sonuc;
            }

            // A new declaration (Id 0) with no sequence gets the last sequence for its region,
            // form, unit and type plus one; if the last is 4, this one becomes 5. An existing
            // record, or one sent with a sequence, keeps its value. This read runs before the
            // TransactionScope opens.
            if (pType.Beyan.Id == 0 && pType.Beyan.BeyanSira == 0)
            {
                pType.Beyan.BeyanSira = new BvkBeyanCI().OkuSonBeyanSira(pType.Beyan.BolgeId, pType.Beyan.BeyanSekli, pType.Beyan.BagimsizBolumId, 0, pType.Beyan.BeyanTipi) + 1;
            }

            using (TransactionScope trs = new TransactionScope())
            {
                // HedefId and DetayKod are overwritten before saving, so values sent by the caller
                // are ignored; on this path the target is the BagimsizBolum and the detail code is
                // 0, which is what the sequence lookups pass.
                pType.Beyan.HedefId = pType.Beyan.BagimsizBolumId;
                pType.Beyan.DetayKod = 0;

                // The declaration must be saved first because its new Id becomes the rental
                // detail's BeyanId two steps later.
                sonuc.Beyan = new BvkBeyanCI().Kayit(pType.Beyan, pType.ServisKontrol);

                // Leaving the scope without Complete rolls it back; Dispose ends it at once,
                // before the return.
                if (!sonuc.Beyan.KayitEdildimi)
                {
                    sonuc.IslemSonuc = true;
                    sonuc.IslemSonucAciklama = sonuc.Beyan.SonucAciklama;
                    trs.Dispose();
                    return sonuc;
                }

                pType.Kira.BeyanId = sonuc.Beyan.Id;
                // The rental detail is linked to the declaration by the Id just assigned; if this
                // save fails, the declaration saved above is rolled back with the scope.
                sonuc.Kira = new BvkBeyanDetayKiraCI().Kayit(pType.Kira, pType.ServisKontrol);
                if (!sonuc.Kira.KayitEdildimi)
                {
                    sonuc.IslemSonuc = true;
                    sonuc.IslemSonucAciklama = sonuc.Kira.SonucAciklama;
                    trs.Dispose();
                    return sonuc;
                }


                // Reached only when both saves succeeded; the commit takes effect when the using
                // block disposes the scope.
                trs.Complete();
            }

            return sonuc;


        }
        /// <summary>
        /// Returns the last period row for BeyanId as a table in GridListe; no other field of the
        /// result is filled.
        /// </summary>
        public KiraBeyanTahakkukType HesapKiraSonDonem(KiraBeyanTahakkukType pType)
        {
            KiraBeyanTahakkukType sonuc = new KiraBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            DataTable dt = new BvkBeyanHesapKiraCI().OkuSonDonem(pType.BeyanId);

            sonuc.GridListe.Tables.Add(dt);



            return sonuc;
        }

        /// <summary>
        /// Reads one rental accrual period by BeyanId and Donemi, then its tax accrual details
        /// keyed by the BeyanId and Donemi stored on the record read rather than the request
        /// values.
        /// </summary>
        public KiraBeyanTahakkukType HesapKiraDonemOku(KiraBeyanTahakkukType pType)
        {
            KiraBeyanTahakkukType sonuc = new KiraBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            sonuc.HesapKira = new BvkBeyanHesapKiraCI().OkuKey(pType.BeyanId, pType.Donemi);

            //Detay OKUMA
            DataTable dt = new KiraBeyanTahakkukCI().KiraTahakkukDetayOku(sonuc.HesapKira.BeyanId, sonuc.HesapKira.Donemi);

            sonuc.GridListe.Tables.Add(dt);


            return sonuc;
        }

        /// <summary>
        /// Same as HesapKiraDonemOku but locates the period by HesapKiraId; the details then follow
        /// from that record's BeyanId and Donemi.
        /// </summary>
        public KiraBeyanTahakkukType HesapKiraDonemOkuId(KiraBeyanTahakkukType pType)
        {
            KiraBeyanTahakkukType sonuc = new KiraBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            sonuc.HesapKira = new BvkBeyanHesapKiraCI().OkuId(pType.HesapKiraId);
            //Detay OKUMA
            DataTable dt = new KiraBeyanTahakkukCI().KiraTahakkukDetayOku(sonuc.HesapKira.BeyanId, sonuc.HesapKira.Donemi);

            sonuc.GridListe.Tables.Add(dt);


            return sonuc;
        }

        /// <summary>
        /// Saves one rental accrual period and, when asked, its tax accruals in one transaction,
        /// after checking that the region and the declaration exist and that a year is given.
        /// </summary>
        public KiraBeyanTahakkukType HesapKiraKayit(KiraBeyanTahakkukType pType)
        {
            KiraBeyanTahakkukType sonuc = new KiraBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            SbtBolgeCL bolge = new SbtBolgeCI().OkuId(pType.BolgeId);
            if (!bolge.KayitVarmi)
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Bölge tanımlı değil(KiraBeyanTahakkuk.Svr.HesapKiraKayit)";
                return sonuc;
            }
            BvkBeyanCL beyan = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (!beyan.KayitVarmi)
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Beyan tanımlı değil(KiraBeyanTahakkuk.Svr.HesapKiraKayit)";
                return sonuc;
            }

            // Yili goes through KentInt first, so any value it turns into zero or less fails this
            // check; 0 is rejected and any positive year passes.
            if (!(ObjeDonustur.KentInt(pType.HesapKira.Yili) > 0))
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Yılı boş geçilemez(KiraBeyanTahakkuk.Svr.HesapKiraKayit)";
                return sonuc;
            }





            using (TransactionScope trs = new TransactionScope())
            {

                sonuc.HesapKira = new BvkBeyanHesapKiraCI().Kayit(pType.HesapKira, pType.ServisKontrol);

                if (!sonuc.HesapKira.KayitEdildimi)
                {
                    sonuc.IslemSonuc = true;
                    sonuc.IslemSonucAciklama = sonuc.HesapKira.SonucAciklama;
                    trs.Dispose();
                    return sonuc;

                }

                // Tax accruals are written only when the caller asks for it, BeyanId is positive
                // and the list has at least one row; otherwise only the period is committed.
                if (pType.TahakkukDetayKayitEdilsinmi && pType.BeyanId > 0 && pType.TahakkukDetayList.Count > 0)
                {
                    string sonucAciklama = "";
                    // TahakkukKayit signals failure by returning a non-empty message; any message
                    // ends the scope without Complete, which also undoes the period saved just
                    // above.
                    sonucAciklama = new BvkTahakkukCI().TahakkukKayit(pType.ModulKodu, pType.BeyanId, pType.TahakkukTarihi,
                                                                                pType.TahakkukDetayList, pType.ServisKontrol);
                    if (sonucAciklama.Length > 0)
                    {
                        sonuc.IslemSonuc = true;
                        sonuc.IslemSonucAciklama = sonucAciklama;
                        trs.Dispose();
                        return sonuc;
                    }
                }

                trs.Complete();
            }
            // The period list is reloaded after the scope has ended, so it shows the committed
            // rows; it is keyed by the BeyanId on the period sent in, not by pType.BeyanId.
            DataTable dt = new BvkBeyanHesapKiraCI().KiraBeyanDonemlerOku(pType.HesapKira.BeyanId);
            sonuc.GridListe.Tables.Add(dt);


            return sonuc;
        }

        /// <summary>
        /// Writes additional tax accruals for an existing declaration, with the same region and
        /// declaration checks as HesapKiraKayit but with no period record.
        /// </summary>
        public KiraBeyanTahakkukType EkTahakkukKayit(KiraBeyanTahakkukType pType)
        {
            KiraBeyanTahakkukType sonuc = new KiraBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            SbtBolgeCL bolge = new SbtBolgeCI().OkuId(pType.BolgeId);
            if (!bolge.KayitVarmi)
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Bölge tanımlı değil(KiraBeyanTahakkuk.Svr.HesapKiraKayit)";
                return sonuc;
            }
            BvkBeyanCL beyan = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (!beyan.KayitVarmi)
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Beyan tanımlı değil(KiraBeyanTahakkuk.Svr.HesapKiraKayit)";
                return sonuc;
            }


            using (TransactionScope trs = new TransactionScope())
            {

                // When this condition is false nothing is written and the scope ends without
                // Complete; Complete is reached only after TahakkukKayit returns an empty message.
                if (pType.TahakkukDetayKayitEdilsinmi && pType.BeyanId > 0 && pType.TahakkukDetayList.Count > 0)
                {
                    string sonucAciklama = "";
                    sonucAciklama = new BvkTahakkukCI().TahakkukKayit(pType.ModulKodu, pType.BeyanId, pType.TahakkukTarihi,
                                                                                pType.TahakkukDetayList, pType.ServisKontrol);
                    if (sonucAciklama.Length > 0)
                    {
                        sonuc.IslemSonuc = true;
                        sonuc.IslemSonucAciklama = sonucAciklama;
                        trs.Dispose();
                        return sonuc;
                    }
                    trs.Complete();
                }
            }


            return sonuc;
        }

        /// <summary>
        /// Moves a declaration to another region and gives it a fresh sequence number there.
        /// </summary>
        public KiraBeyanTahakkukType BolgeDegistir(KiraBeyanTahakkukType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            KiraBeyanTahakkukType sonuc = new KiraBeyanTahakkukType();

            BvkBeyanCL beyan = new BvkBeyanCI().OkuId(pType.BeyanId);

            // Compares the stored region with the requested one; equal values return an error
            // result and no update is run.
            if (beyan.BolgeId == pType.BolgeId)
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Seçilen Bölgeler Farklı Olmak Zorunda!";
                return sonuc;
            }

            // The new sequence is the last one in the target region for the same form, target,
            // detail code and type, plus one; moving into a region whose last sequence is 7 gives
            // 8.
            long pSayi = new BvkBeyanCI().OkuSonBeyanSira(pType.BolgeId, beyan.BeyanSekli, beyan.HedefId, beyan.DetayKod, beyan.BeyanTipi) + 1;



            string strSql = "";
            // Region and sequence are changed by a single UPDATE, so one cannot change without the
            // other; this method opens no TransactionScope.
            strSql = "UPDATE BVKBEYAN SET " +
                     "SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(pType.BolgeId) + "," +
                     "BEYANSIRA=" + SqlVtIslem.SqlKolonEkle(pSayi) +
                     " WHERE ID=" + SqlVtIslem.SqlKolonEkle(beyan.Id);

            VtIslem.ExecuteNonQuery(strSql);

            return sonuc;
        }

        /// <summary>
        /// Deletes one tax accrual detail row. This is allowed only when the declaration and the
        /// detail exist, the header's accrual date is today, and no cancellation or collection
        /// amount is recorded against the detail.
        /// </summary>
        public KiraBeyanTahakkukType TahakkukIptal(KiraBeyanTahakkukType pType)
        {
            KiraBeyanTahakkukType sonuc = new KiraBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            BvkBeyanCL beyan = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (!beyan.KayitVarmi)
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Beyan tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return sonuc;
            }

            BvkTahakkukDetayCL tahakkukDetay = new BvkTahakkukCI().TahakkukDetayOkuId(pType.TahakkukDetayId);

            if (!tahakkukDetay.KayitVarmi)
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Tahakkuk detay Id tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return sonuc;
            }


            // The header is found through the detail's TahakkukBaslikId, and the header's date,
            // not the detail's, decides the same-day rule.
            BvkTahakkukBaslikCL tahakkuk = new BvkTahakkukCI().TahakkukBaslikOkuId(tahakkukDetay.TahakkukBaslikId);

            // The accrual date goes through KentDate and is compared with DateTime.Now.Date, which
            // carries no time part; an accrual dated yesterday is refused here.
            if (ObjeDonustur.KentDate(tahakkuk.TahakkukTarihi) != System.DateTime.Now.Date)
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Bu Tahakkuk İptal Edemezsiz  Gün İçinde Değil";
                return sonuc;
            }


            //Tahsilat ve Iptal Kontrolü

            string sql = "";
            // The four SUMs have no GROUP BY, so the query returns one row even when the detail
            // has no matching rows in the view, which is why Rows[0] is read without a row count
            // check.
            sql = "SELECT SUM(IPTALTOPLAM) AS IPTALTOPLAM,\r\n" +
                            "SUM(TAHSILATTOPLAM) AS TAHSILATTOPLAM,\r\n" +
                            "SUM(IPTALONAYLIVEONAYSIZTOPLAM) AS IPTALONAYLIVEONAYSIZTOPLAM,\r\n" +
                            "SUM(TAHSILATGERCEKVEIPTALTOPLAM) AS TAHSILATGERCEKVEIPTALTOPLAM\r\n" +
                     "From V_BVKTAHAKKUKTAHSILATDETAY\r\n" +
                     "Where BVKTAHAKKUKDETAYID = " + SqlVtIslem.SqlKolonEkle(tahakkukDetay.Id);

            DataTable dt = VtIslem.ExecuteReader(sql);

            DataRow dr = dt.Rows[0];

            decimal iptalTutar = ObjeDonustur.KentDecimal(dr["IPTALTOPLAM"]);
            decimal tahsilatTutar = ObjeDonustur.KentDecimal(dr["TAHSILATTOPLAM"]);
            decimal iptalOnaylıVeOnaysızTutar = ObjeDonustur.KentDecimal(dr["IPTALONAYLIVEONAYSIZTOPLAM"]);
            decimal tahsilatGercekVeiptalTutar = ObjeDonustur.KentDecimal(dr["TAHSILATGERCEKVEIPTALTOPLAM"]);

            // Each total blocks the deletion on its own, checked in this order: cancellation,
            // cancellation approved or not, collection, then real collection and cancellation. The
            // first positive amount returns with its own message.
            if (iptalTutar > 0)
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Tahakkukta iptal işlemi uygulanmış(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return sonuc;
            }

            if (iptalOnaylıVeOnaysızTutar > 0)
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Tahakkukta iptal işlemi uygulanmış(Onaylı/Onaysız)(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return sonuc;
            }

            if (tahsilatTutar > 0)
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Tahakkukta tahsilat yapılmış(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return sonuc;
            }

            if (tahsilatGercekVeiptalTutar > 0)
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Tahakkukta tahsilat yapılmış(Gerçek/İptal)(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return sonuc;
            }

            //Tahakkuk Detay Silme

            string pLog = tahakkukDetay.GetLog();

            // The detail's state was captured with GetLog before this delete because the row
            // cannot be read afterwards; that text becomes VeriOncekiKayit of the log entry.
            sql = "Delete From BvkTahakkukDetay Where ID = " + SqlVtIslem.SqlKolonEkle(pType.TahakkukDetayId);

            VtIslem.ExecuteNonQuery(sql);

            //Log Kayit

            Log sLog = new Log();

            // The entry records who deleted (KentNesneId, KullaniciId, LinkNo from ServisKontrol),
            // the table and row Id, the Delete operation, and the prior state with an empty after
            // state.
            sLog.KentNesneId = pType.ServisKontrol.KentNesneId;
            sLog.KullaniciId = pType.ServisKontrol.KullaniciId;
            sLog.LinkId = pType.ServisKontrol.LinkNo;
            sLog.Tablo = tahakkukDetay.TabloAdi;
            sLog.TabloKayitId = tahakkukDetay.Id;
            sLog.Islem = VtIslemTur.Delete;
            sLog.VeriOncekiKayit = pLog;
            sLog.VeriSonrakiKayit = "";
            sLog.LogYaz();

            return sonuc;
        }

        /// <summary>
        /// Removes a declaration with everything under it: rental accrual periods, the rental
        /// detail, then each tax accrual header with its details, and finally cancels the
        /// declaration through BvkBeyanCI().Iptal. It is allowed only on the day the declaration
        /// was accepted, and each accrual header must also be dated today.
        /// </summary>
        public KiraBeyanTahakkukType BeyanIptal(KiraBeyanTahakkukType pType)
        {
            KiraBeyanTahakkukType sonuc = new KiraBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);



            Log sLog = new Log();
            string pLog = "";

            BvkBeyanCL beyan = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (!beyan.KayitVarmi)
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Beyan tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanHesapIptal)";
                return sonuc;
            }

            // Both dates go through KentDate before the nullable comparison; a declaration
            // accepted today passes, while one accepted yesterday is refused before any delete
            // runs.
            DateTime? dtPbeyanTarihi = ObjeDonustur.KentDate(beyan.KabulTarihi);
            DateTime? dtPTarih = ObjeDonustur.KentDate(System.DateTime.Now);

            if (dtPbeyanTarihi != dtPTarih)
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Kabul Tarihi ile Sistem Tarihi Aynı değil";
                return sonuc;
            }

            // All deletes below share this scope; every return inside it skips Complete, so
            // deletes already run in this call are rolled back together.
            using (TransactionScope trs = new TransactionScope())
            {

                //Kira Hesap
                string pSql = "SELECT ID FROM BVKBEYANHESAPKIRA WHERE BVKBEYANID= " + pType.BeyanId.ToString();
                DataTable dt = new DataTable();
                dt = VtIslem.ExecuteReader(pSql);
                // Each period is read again through OkuId so its GetLog text is available before
                // the row is deleted; each delete is followed by one log entry.
                foreach (DataRow dr in dt.Rows)
                {
                    BvkBeyanHesapKiraCL hesapKira = new BvkBeyanHesapKiraCI().OkuId(ObjeDonustur.KentDbLong(dr["ID"]));

                    if (!hesapKira.KayitVarmi)
                    {
                        sonuc.IslemSonuc = true;
                        sonuc.IslemSonucAciklama = "Hesap Kira Id tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanHesapIptal)";
                        return sonuc;
                    }


                    //Log Yaz
                    pLog = hesapKira.GetLog();

                    pSql = "Delete From BVKBEYANHESAPKIRA Where ID = " + SqlVtIslem.SqlKolonEkle(hesapKira.Id);

                    try
                    {
                        VtIslem.ExecuteNonQuery(pSql);
                    }

                    catch (Exception ex)
                    {
                        sonuc.IslemSonuc = true;
                        sonuc.IslemSonucAciklama = ex.Message;
                        trs.Dispose();
                        return sonuc;
                    }

                    //Log Kayit
                    sLog = new Log();
                    sLog.KentNesneId = pType.ServisKontrol.KentNesneId;
                    sLog.KullaniciId = pType.ServisKontrol.KullaniciId;
                    sLog.LinkId = pType.ServisKontrol.LinkNo;
                    sLog.Tablo = hesapKira.TabloAdi;
                    sLog.TabloKayitId = hesapKira.Id;
                    sLog.Islem = VtIslemTur.Delete;
                    sLog.VeriOncekiKayit = pLog;
                    sLog.VeriSonrakiKayit = "";
                    sLog.LogYaz();
                }



                // Detay Kira

                BvkBeyanDetayKiraCL detayKira = new BvkBeyanDetayKiraCI().OkuId(pType.BeyanId);

                // The rental detail is read by the declaration Id, as in BeyanOku; if it is
                // missing, the cancellation stops and the period deletes above are rolled back.
                if (!detayKira.KayitVarmi)
                {
                    sonuc.IslemSonuc = true;
                    sonuc.IslemSonucAciklama = "Detay Kira  Id tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanHesapIptal)";
                    return sonuc;
                }


                //Log Yaz
                pLog = detayKira.GetLog();






                // The detail is deleted by BVKBEYANID rather than by a row Id, and its log entry
                // uses BeyanId as TabloKayitId to match.
                pSql = "Delete From BVKBEYANDETAYKIRA Where BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(pType.BeyanId);


                try
                {
                    VtIslem.ExecuteNonQuery(pSql);
                }
                catch (Exception ex)
                {
                    sonuc.IslemSonuc = true;
                    sonuc.IslemSonucAciklama = ex.Message;
                    trs.Dispose();
                    return sonuc;
                }



                //Log Kayit
                sLog = new Log();
                sLog.KentNesneId = pType.ServisKontrol.KentNesneId;
                sLog.KullaniciId = pType.ServisKontrol.KullaniciId;
                sLog.LinkId = pType.ServisKontrol.LinkNo;
                sLog.Tablo = detayKira.TabloAdi;
                sLog.TabloKayitId = detayKira.BeyanId;
                sLog.Islem = VtIslemTur.Delete;
                sLog.VeriOncekiKayit = pLog;
                sLog.VeriSonrakiKayit = "";
                sLog.LogYaz();




                //Tahakkuk


                pSql = "SELECT ID FROM BVKTAHAKKUKBASLIK WHERE BVKBEYANID= " + pType.BeyanId.ToString();
                // Accrual headers are handled one at a time: check the header date, delete its
                // detail rows, then delete the header itself, so details are always removed before
                // their header.
                dt = VtIslem.ExecuteReader(pSql);
                foreach (DataRow dr in dt.Rows)
                {

                    BvkTahakkukBaslikCL tahakkukBaslik = new BvkTahakkukCI().TahakkukBaslikOkuId(ObjeDonustur.KentDbLong(dr["ID"]));
                    

                    if (!tahakkukBaslik.KayitVarmi)
                    {
                        sonuc.IslemSonuc = true;
                        sonuc.IslemSonucAciklama = "Tahakkuk Baslik Id tanımlı değil";
                        return sonuc;
                    }

                    // Each header is held to the same same-day rule as the acceptance date; a
                    // header from another day stops the whole cancellation, even after earlier
                    // headers were removed in this scope.
                    dtPbeyanTarihi = ObjeDonustur.KentDate(tahakkukBaslik.TahakkukTarihi);
                    dtPTarih = ObjeDonustur.KentDate(System.DateTime.Now);

                    if (dtPbeyanTarihi != dtPTarih)
                    {
                        sonuc.IslemSonuc = true;
                        sonuc.IslemSonucAciklama = "Tahakkuk Tarihi ile Sistem Tarihi Aynı değil";
                        return sonuc;
                    }

                    pSql = "SELECT ID FROM BVKTAHAKKUKDETAY WHERE BVKTAHAKKUKBASLIKID= " + ObjeDonustur.KentDbLong(dr["ID"]).ToString();



                    // dt is reassigned here while the outer foreach is still running; the outer
                    // loop goes on over the Rows collection it started with, because foreach took
                    // that collection once when it began.
                    dt = VtIslem.ExecuteReader(pSql);

                    foreach (DataRow drTahakkukDetay in dt.Rows)
                    {
                        BvkTahakkukDetayCL tahakkukDetay = new BvkTahakkukCI().TahakkukDetayOkuId(ObjeDonustur.KentDbLong(drTahakkukDetay["ID"]));

                        if (!tahakkukBaslik.KayitVarmi)
                        {
                            sonuc.IslemSonuc = true;
                            sonuc.IslemSonucAciklama = "Tahakkuk Baslik Id tanımlı değil";
                            return sonuc;
                        }


                        //Log Yaz
                        pLog = tahakkukDetay.GetLog();
                        pSql = "Delete From BVKTAHAKKUKDETAY Where ID = " + SqlVtIslem.SqlKolonEkle(tahakkukDetay.Id);


                        try
                        {
                            VtIslem.ExecuteNonQuery(pSql);
                        }
                        catch (Exception ex)
                        {
                            sonuc.IslemSonuc = true;
                            sonuc.IslemSonucAciklama = ex.Message;
                            trs.Dispose();
                            return sonuc;
                        }

                        //Log Kayit
                        sLog = new Log();
                        sLog.KentNesneId = pType.ServisKontrol.KentNesneId;
                        sLog.KullaniciId = pType.ServisKontrol.KullaniciId;
                        sLog.LinkId = pType.ServisKontrol.LinkNo;
                        sLog.Tablo = tahakkukDetay.TabloAdi;
                        sLog.TabloKayitId = tahakkukDetay.Id;
                        sLog.Islem = VtIslemTur.Delete;
                        sLog.VeriOncekiKayit = pLog;
                        sLog.VeriSonrakiKayit = "";
                        sLog.LogYaz();

                    }


                    //Log Yaz
                    pLog = tahakkukBaslik.GetLog();
                    // The header is deleted only after all of its detail rows, then logged with
                    // its own GetLog text.
                    pSql = "Delete From BVKTAHAKKUKBASLIK Where ID = " + SqlVtIslem.SqlKolonEkle(tahakkukBaslik.Id);




                    try
                    {
                        VtIslem.ExecuteNonQuery(pSql);
                    }
                    catch (Exception ex)
                    {
                        sonuc.IslemSonuc = true;
                        sonuc.IslemSonucAciklama = ex.Message;
                        trs.Dispose();
                        return sonuc;
                    }

                    //Log Kayit
                    sLog = new Log();
                    sLog.KentNesneId = pType.ServisKontrol.KentNesneId;
                    sLog.KullaniciId = pType.ServisKontrol.KullaniciId;
                    sLog.LinkId = pType.ServisKontrol.LinkNo;
                    sLog.Tablo = tahakkukBaslik.TabloAdi;
                    sLog.TabloKayitId = tahakkukBaslik.Id;
                    sLog.Islem = VtIslemTur.Delete;
                    sLog.VeriOncekiKayit = pLog;
                    sLog.VeriSonrakiKayit = "";
                    sLog.LogYaz();


                }


                //Beyan


                sonuc.Beyan = new BvkBeyanCI().Iptal(beyan, pType.ServisKontrol);
                // Iptal reports failure through SonucAciklama; non-empty text ends the scope
                // without Complete, undoing every delete above.
                if (sonuc.Beyan.SonucAciklama.Length > 0)
                {
                    sonuc.IslemSonuc = true;
                    sonuc.IslemSonucAciklama = sonuc.Beyan.SonucAciklama;
                    trs.Dispose();
                    return sonuc;
                }


                // Single commit point for all the deletes and the cancellation together.
                trs.Complete();
            }

            return sonuc;

        }

        /// <summary>
        /// Deletes one rental accrual period; it refuses when the period is missing or when tax
        /// accrual details already exist for its declaration and period.
        /// </summary>
        public KiraBeyanTahakkukType KiraIptal(KiraBeyanTahakkukType pType)
        {
            KiraBeyanTahakkukType sonuc = new KiraBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            // The current tick count, as text, becomes the LOGISLEMNO stamped on the row just
            // before it is deleted.
            string strSonuc = ObjeDonustur.KentString(DateTime.Now.Ticks);


            sonuc.HesapKira = new BvkBeyanHesapKiraCI().OkuId(pType.HesapKiraId);
            if (!sonuc.HesapKira.KayitVarmi)
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Beyan tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return sonuc;
            }



            DataTable dt = new KiraBeyanTahakkukCI().KiraTahakkukDetayOku(sonuc.HesapKira.BeyanId, sonuc.HesapKira.Donemi);

            // Any detail row for the same BeyanId and Donemi blocks the delete before a
            // transaction is opened.
            if (dt.Rows.Count > 0)
            {
                sonuc.IslemSonuc = true;
                sonuc.IslemSonucAciklama = "Tahakkuk Var Silemezsiniz !";
                return sonuc;
            }



            using (TransactionScope trs = new TransactionScope())
            {

                if (!sonuc.HesapKira.KayitVarmi)
                {
                    sonuc.IslemSonuc = true;
                    sonuc.IslemSonucAciklama = "Kapsam Kira Id tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanHesapIptal)";
                    return sonuc;
                }

                // Stamps the row with the log number, the requesting user and the ServisKontrol
                // system date; the next statement deletes the row, and both run in the same scope,
                // so a failed delete also undoes the stamp.
                string hql = string.Format(
                        "UPDATE BVKBEYANHESAPKIRA\r\n" +
                        "SET \r\n" +
                        "LOGISLEMNO = {0},\r\n" +
                        "SONKAYITKULLANICIID = {1},\r\n" +
                        "SONKAYITTARIHI = {2}\r\n" +
                        "WHERE ID = " + SqlVtIslem.SqlKolonEkle(sonuc.HesapKira.Id),
                    SqlVtIslem.SqlKolonEkle(strSonuc),
                    SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                    SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));

                try
                {
                    VtIslem.ExecuteNonQuery(hql);

                }
                catch (Exception ex)
                {
                    sonuc.IslemSonuc = true;
                    sonuc.IslemSonucAciklama = ex.Message;
                    trs.Dispose();
                    return sonuc;
                }


                hql = "Delete From BVKBEYANHESAPKIRA Where ID = " + SqlVtIslem.SqlKolonEkle(sonuc.HesapKira.Id);

                try
                {
                    VtIslem.ExecuteNonQuery(hql);
                }

                catch (Exception ex)
                {
                    sonuc.IslemSonuc = true;
                    sonuc.IslemSonucAciklama = ex.Message;
                    trs.Dispose();
                    return sonuc;
                }



                if (sonuc.Beyan.SonucAciklama.Length > 0)
                {
                    sonuc.IslemSonuc = true;
                    sonuc.IslemSonucAciklama = sonuc.Beyan.SonucAciklama;
                    trs.Dispose();
                    return sonuc;
                }

                trs.Complete();
            }

            return sonuc;

        }

        /// <summary>
        /// Returns the report definition that RaporFormatCI finds for the request's ButtonId,
        /// placed in RaporFormatType.Rapor of a new result.
        /// </summary>
        public KiraBeyanTahakkukType KurumRaporOku(KiraBeyanTahakkukType pType)
        {
            KiraBeyanTahakkukType sonuc = new KiraBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            sonuc.RaporFormatType.Rapor = new RaporFormatCI().RaporOkuKey(pType.RaporFormatType.Rapor.ButtonId, 0);


            return sonuc;
        }

        /// <summary>
        /// Saves the report definition from the request through RaporKayit and returns what it
        /// hands back; no region or declaration checks apply to this call.
        /// </summary>
        public KiraBeyanTahakkukType KurumRaporYaz(KiraBeyanTahakkukType pType)
        {
            KiraBeyanTahakkukType sonuc = new KiraBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            sonuc.RaporFormatType.Rapor = new RaporFormatCI().RaporKayit(pType.RaporFormatType.Rapor, pType.ServisKontrol);


            return sonuc;
        }
    }
}
