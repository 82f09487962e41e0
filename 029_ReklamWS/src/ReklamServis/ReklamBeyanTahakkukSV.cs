/*
 * Handles requests around Beyan records of the advertisement kind: each has a BVKBEYAN row, a
 * BVKBEYANDETAYREKLAM detail row, BVKBEYANKAPSAMREKLAM rows (one per ReklamSira) and
 * BVKTAHAKKUKBASLIK/BVKTAHAKKUKDETAY tahakkuk rows. Each public method except MesaiTarihi passes
 * the request's ServisKontrol to ServisIstekIslemCI.IstekKontrol before touching the database. It
 * then reads through CI classes of the Numarataj, BireyKurum, SabitTanitimlar and Reklam modules,
 * or runs SQL through VtIslem, and returns a new ReklamBeyanTahakkukType (or ReklamGoruntuType)
 * filled with records, DataTables and a result flag. A refused request comes back with IslemSonuc
 * set to true and the reason in IslemSonucAciklama; success paths never set IslemSonuc. Most write
 * paths stamp their rows with one LogIslemNo built from DateTime.Now.Ticks and run inside a
 * TransactionScope that commits only when Complete is reached.
 */
using System;
using System.Data;
using Reklam.Lib.CLib;
using Reklam.Lib.CInterface;
using BelmeRo.WS.Vt;
using BelmeRo.WS.CIslem;
using SabitTanitimlar.WS.CIslem;
using BireyKurum.WS.CIslem;
using Reklam.WS.CIslem;
using System.ServiceModel;
using Numarataj.WS.CIslem;
using System.Transactions;
using SabitTanitimlar.Lib.CLib;
using Numarataj.Lib.CLib;
using BireyKurum.Lib.CLib;
using Kent.Common;
using BelmeRo.Lib.Vt;
using Oracle.DataAccess.Client;

namespace Reklam.WS.ReklamServis
{
    /// <summary>
    /// Has no fields, so calls share no state; each method creates the CI helpers it needs and
    /// builds its own response object.
    /// </summary>
    public class ReklamBeyanTahakkukSV : IReklamBeyanTahakkukSV
    {
        /// <summary>
        /// Mesai Tarihi
        /// </summary>
        /// <param name="pTarih"></param>
        /// <returns></returns>
        public DateTime MesaiTarihi(DateTime pTarih)
        {
            // Does no request check and no other reads; the result is whatever
            // VtIslem.KentDateMesai returns for pTarih.
            DateTime _dtTarih = default(DateTime);
            _dtTarih = VtIslem.KentDateMesai(pTarih);
            return _dtTarih;
        }

        #region SABIT TANIMLAR
        /// <summary>
        /// Sabit Yukleme
        /// pType.TableKontrol
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public ReklamBeyanTahakkukType SabitYukleme(ReklamBeyanTahakkukType pType)
        {
            // GridListe gets three tables in a fixed order: tax items for pType.BeyanTipi, the
            // full Bolge list, then the Bolge rows of the calling user. A caller that reads these
            // tables by index depends on that order.
            ReklamBeyanTahakkukType _rType = new ReklamBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //listeler
            DataTable _dtMain = new ReklamBeyanTahakkukCI().ReklamTahakkukEkleVergiKalemiListe(pType.BeyanTipi);
            _rType.GridListe.Tables.Add(_dtMain);
            _dtMain = new SabitTanitimlar.WS.CIslem.SbtBolgeCI().BolgeListe(1, 0, "");
            _rType.GridListe.Tables.Add(_dtMain);
            _dtMain = new KullaniciIslemleriCI().KullaniciBolgeDoldur(pType.ServisKontrol.KullaniciId);
            // Only this table is renamed, so a caller can find the user's Bolge list by the name
            // SBTBOLGEYETKI. The other two keep the names their CI methods give them.
            _dtMain.TableName = "SBTBOLGEYETKI";
            _rType.GridListe.Tables.Add(_dtMain);

            return _rType;
        }

        /// <summary>
        /// Adres No Oku
        /// Bina Birim Data Olmalı
        /// pType.AdresNo
        /// pType.BolgeId
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public ReklamBeyanTahakkukType AdresNoOku(ReklamBeyanTahakkukType pType)
        {
            ReklamBeyanTahakkukType _rType = new ReklamBeyanTahakkukType();
            GelirBolumleri _islem = new GelirBolumleri();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The bagimsiz bolum is looked up by the address number the client typed, not by its
            // Id.
            _rType.BagimsizBolum = new Numarataj.WS.CIslem.NumBagimsizBolumCI().AdresNoOku(pType.AdresNo);
            // SonBeyanSira is filled only when the address exists. It is the last BeyanSira for
            // this BolgeId, BeyanSekli, bolum and BeyanTipi, with DetayKod passed as 0. When the
            // address is missing, SonBeyanSira keeps its default.
            if (_rType.BagimsizBolum.KayitVarmi == true) _rType.SonBeyanSira = new BvkBeyanCI().OkuSonBeyanSira(pType.BolgeId, pType.BeyanSekli, _rType.BagimsizBolum.Id, 0, pType.BeyanTipi);
            // This query runs even when the address was not found, using whatever Id the empty
            // BagimsizBolum record holds. Its table goes into Data, not GridListe.
            DataTable _dtMain = new BvkBeyanCI().BeyanpBolumTipiBagimsizBolumId(_islem.BolumTipi_Reklam, _rType.BagimsizBolum.Id);
            _rType.Data.Tables.Add(_dtMain);

            return _rType;
        }

        /// <summary>
        /// Sicil Oku Id
        /// pType.SicilId
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public ReklamBeyanTahakkukType SicilOkuId(ReklamBeyanTahakkukType pType)
        {
            ReklamBeyanTahakkukType _rType = new ReklamBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Returns only the Sicil record. A missing Id is reported through Sicil.KayitVarmi and
            // not through IslemSonuc.
            _rType.Sicil = new BvkSicilCI().OkuId(pType.SicilId);

            return _rType;
        }

        /// <summary>
        /// Sicil Oku Key
        /// pType.SicilKodu
        /// pType.BolgeId
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public ReklamBeyanTahakkukType SicilOkuKey(ReklamBeyanTahakkukType pType)
        {
            ReklamBeyanTahakkukType _rType = new ReklamBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The lookups below use Sicil.Id without checking Sicil.KayitVarmi, so an unknown
            // SicilKodu flows on with the Id of the empty record.
            _rType.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            // This is the last BeyanSira this Sicil already has in the Bolge for the given
            // BeyanTipi. The client derives the next number from it.
            _rType.SonBeyanSira = new BvkBeyanCI().OkuSonSicilBeyanSira(pType.BolgeId, _rType.Sicil.Id, pType.BeyanTipi);
            GelirBolumleri _islem = new GelirBolumleri();
            // The Bolum tipi comes from GelirBolumleri.BolumTipi_Reklam, and the detail key is
            // passed as 0.
            _rType.SicilDosyaNo = new BvkBeyanCI().SicilDosyaNo(pType.BolgeId, _islem.BolumTipi_Reklam, 0, _rType.Sicil.Id);

            //TEK UNIQUE
            DataTable _dtMain = new ReklamBeyanTahakkukCI().ReklamSicilAktifSayisi(pType.BolgeId, pType.BeyanSekli, _rType.Sicil.Id, pType.BeyanTipi);
            // Counts are read from the first row only. An empty result leaves
            // SicilAktifBeyanSayisi and SicilPasifBeyanSayisi at their defaults.
            if (_dtMain.Rows.Count > 0)
            {
                _rType.SicilAktifBeyanSayisi = ObjeDonustur.KentInt(_dtMain.Rows[0]["AKTIFSAYISI"]);
                _rType.SicilPasifBeyanSayisi = ObjeDonustur.KentInt(_dtMain.Rows[0]["PASIFSAYISI"]);
            }

            return _rType;
        }

        /// <summary>
        /// Reklam Son Sira
        /// pType.BolgeId
        /// pType.BeyanId
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public ReklamBeyanTahakkukType ReklamSonSira(ReklamBeyanTahakkukType pType)
        {
            ReklamBeyanTahakkukType _rType = new ReklamBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // This is the highest ReklamSira under BeyanId. The response also carries the Bolge's
            // price groups in GridListe.
            _rType.SonReklamSira = new BvkBeyanKapsamReklamCI().OkuSonReklamSira(pType.BeyanId);
            DataTable _dtMain = new SbtFiyatGrubuCI().FiyatGrubuTableListe(pType.BolgeId,1, 0, "");
            _rType.GridListe.Tables.Add(_dtMain);

            return _rType;
        }

        /// <summary>
        /// Sicil Beyan Sıra No
        /// pType.BolgeId
        /// pType.SicilKodu
        /// pType.BeyanTipi
        /// pType.SicilBeyanSira
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public ReklamBeyanTahakkukType SicilBeyanSira(ReklamBeyanTahakkukType pType)
        {
            ReklamBeyanTahakkukType _rType = new ReklamBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            _rType.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            // Looks up a Beyan by BolgeId, Sicil Id, BeyanTipi and SicilBeyanSira, the Sicil's own
            // running number. BeyanSira, which is per bagimsiz bolum, is not used here.
            _rType.Beyan = new BvkBeyanCI().SicilBeyanTipiOkuKey(pType.BolgeId, _rType.Sicil.Id, pType.BeyanTipi, pType.SicilBeyanSira);

            return _rType;
        }

        #endregion

        #region REKLAM BEYAN TAHAKKUK
        /// <summary>
        /// Adres ve Id ve KayitPeneli kullanılıyor
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public ReklamBeyanTahakkukType ReklamBeyanOku(string komut, ReklamBeyanTahakkukType pType)
        {
            ReklamBeyanTahakkukType _rType = new ReklamBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // komut selects the lookup and is compared as an exact, case-sensitive string.
            // "ADRESNO" finds the Beyan by its full key of Bolge, BeyanSekli, bagimsiz bolum,
            // BeyanTipi and BeyanSira. "ID" finds it by primary key and then works out the last
            // sira from the loaded record.
            if (komut == "ADRESNO")
            {
                _rType.Beyan = new BvkBeyanCI().OkuKey(pType.BolgeId, pType.BeyanSekli, pType.BagimsizBolumId, 0, pType.BeyanTipi, pType.BeyanSira);
                _rType.AcikOlanBeyanSayisi = new ReklamBeyanTahakkukCI().ReklamBeyanAcikSayisi(pType.BolgeId, pType.BeyanSekli, pType.BagimsizBolumId, pType.BeyanTipi);
            }
            if (komut == "ID")
            {
                _rType.Beyan = new BvkBeyanCI().OkuId(pType.BeyanId);
                // For the "ID" case the last sira and the open count are computed from the loaded
                // Beyan's own key fields, because the request carries only BeyanId.
                _rType.SonBeyanSira = new BvkBeyanCI().OkuSonBeyanSira(_rType.Beyan.BolgeId, _rType.Beyan.BeyanSekli, _rType.Beyan.BagimsizBolumId, 0, _rType.Beyan.BeyanTipi);
                _rType.AcikOlanBeyanSayisi = new ReklamBeyanTahakkukCI().ReklamBeyanAcikSayisi(_rType.Beyan.BolgeId, _rType.Beyan.BeyanSekli, _rType.Beyan.BagimsizBolumId, _rType.Beyan.BeyanTipi);
            }

            // When no Beyan is found, the response carries just the Beyan record and any counts
            // already filled, with no Sicil, bolum, reklam or grid data.
            if (_rType.Beyan.KayitVarmi == false)
                return _rType;

            if (_rType.Beyan.KayitVarmi == true)
            {
                // Loads every record linked to the Beyan: Sicil, bagimsiz bolum, the
                // BVKBEYANDETAYREKLAM row (read by Beyan Id), the Sicil sube selected by SubeId,
                // and the kapsam rows.
                _rType.Sicil = new BvkSicilCI().OkuId(_rType.Beyan.SicilId);
                _rType.BagimsizBolum = new Numarataj.WS.CIslem.NumBagimsizBolumCI().OkuId(_rType.Beyan.BagimsizBolumId);
                _rType.Reklam = new BvkBeyanDetayReklamCI().OkuId(_rType.Beyan.Id);
                _rType.SicilSube = new BvkSicilSubeCI().OkuKey(_rType.Beyan.SicilId, _rType.Beyan.SubeId);
                DataTable _dtFrom = new BvkBeyanKapsamReklamCI().ReklamBeyanKapsamBeyandanOku(_rType.Beyan.Id);
                // Kapsam rows go into GridListe; the last-recorder row goes into Data.
                _rType.GridListe.Tables.Add(_dtFrom);
                _dtFrom = new BvkBeyanCI().SonKayitYapan(_rType.Beyan.Id);
                _rType.Data.Tables.Add(_dtFrom);

                //TEK UNIQUE
                DataTable _dtMain = new ReklamBeyanTahakkukCI().ReklamSicilAktifSayisi(_rType.Beyan.BolgeId, _rType.Beyan.BeyanSekli, _rType.Sicil.Id, _rType.Beyan.BeyanTipi);
                if (_dtMain.Rows.Count > 0)
                {
                    _rType.SicilAktifBeyanSayisi = ObjeDonustur.KentInt(_dtMain.Rows[0]["AKTIFSAYISI"]);
                    _rType.SicilPasifBeyanSayisi = ObjeDonustur.KentInt(_dtMain.Rows[0]["PASIFSAYISI"]);
                }
            }

            return _rType;
        }
        /// <summary>
        /// BireyKurum.WS --> BVKBEYAN
        /// Reklam.WS --> BVKBEYANDETAYREKLAM
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public ReklamBeyanTahakkukType ReklamBeyanKayit(ReklamBeyanTahakkukType pType)
        {
            // Saves a Beyan and its BVKBEYANDETAYREKLAM row together. One LogIslemNo, the current
            // tick count as a string, is stamped on both rows.
            ReklamBeyanTahakkukType _rType = new ReklamBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            //LOGICALNO
            String _LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            //BOLGEKONTROL
            SbtBolgeCL _SbtBolge = new SbtBolgeCI().OkuId(pType.BolgeId);
            // Checks run in this order: Bolge, Sicil, bagimsiz bolum, BeyanTarihi, KabulTarihi.
            // The first failure returns before any write is made. The Bolge check uses
            // pType.BolgeId, while the saved record carries pType.Beyan.BolgeId.
            if (_SbtBolge.KayitVarmi == false)
            {

                _rType.IslemSonuc = true;
                _rType.IslemSonucAciklama = "Bölge tanımlı değil(ReklamBeyanTahakkuk.Svc_ReklamBeyanKayit)";
                return _rType;
            }

            //SICILKONTROL
            if (new BvkSicilCI().OkuIdVarmi(pType.Beyan.SicilId) == false)
            {

                _rType.IslemSonuc = true;
                _rType.IslemSonucAciklama = "Sicil tanımlı değil(ReklamBeyanTahakkuk.Svc_ReklamBeyanKayit)";
                return _rType;
            }

            //BAGIMSIZBOLUMKONTROL
            if (new Numarataj.WS.CIslem.NumBagimsizBolumCI().OkuIdVarMi(pType.Beyan.BagimsizBolumId) == false)
            {

                _rType.IslemSonuc = true;
                _rType.IslemSonucAciklama = "Numarataj bağımsız bölüm, Adres No tanımlı değil(ReklamBeyanTahakkuk.Svc_ReklamBeyanKayit)";
                return _rType;
            }

            //BEYANTARIHI
            if (ObjeDonustur.KentIsDate(pType.Beyan.BeyanTarihi) == false)
            {

                _rType.IslemSonuc = true;
                _rType.IslemSonucAciklama = "Beyan tarihi boş geçilemez(ReklamBeyanTahakkuk.Svc_ReklamBeyanKayit)";
                return _rType;
            }

            //KABULTARIHI
            if (ObjeDonustur.KentIsDate(pType.Beyan.KabulTarihi) == false)
            {

                _rType.IslemSonuc = true;
                _rType.IslemSonucAciklama = "Beyan kabul tarihi boş geçilemez(ReklamBeyanTahakkuk.Svc_ReklamBeyanKayit)";
                return _rType;
            }

            //BEYANSIRAYAZ
            if (pType.Beyan.Id == 0 && pType.Beyan.BeyanSira == 0)
            {
                // Only a new record (Id 0) with no sira given gets a number. It is the last sira
                // on the same key plus one; for example, a last sira of 4 gives 5. An existing
                // record, or one sent with a sira, keeps its value. The number is read before the
                // transaction opens.
                pType.Beyan.BeyanSira = new BvkBeyanCI().OkuSonBeyanSira(pType.Beyan.BolgeId, pType.Beyan.BeyanSekli, pType.Beyan.BagimsizBolumId, 0, pType.Beyan.BeyanTipi) + 1;
            }

            //KAYITAYAZ
            using (TransactionScope _ts = new TransactionScope())
            {
                //BvkBeyanCL
                pType.Beyan.HedefId = pType.Beyan.BagimsizBolumId;
                // DetayKod is forced to 0 and HedefId is set to the bagimsiz bolum. This matches
                // the key that OkuSonBeyanSira was just called with.
                pType.Beyan.DetayKod = 0;
                pType.Beyan.LogIslemNo = _LogIslemNo;
                // Kayit returns the stored record. KayitEdildimi false means it refused, and its
                // SonucAciklama becomes the response message.
                _rType.Beyan = new BvkBeyanCI().Kayit(pType.Beyan, pType.ServisKontrol);
                if (_rType.Beyan.KayitEdildimi == false)
                {
                    _rType.IslemSonuc = true;
                    _rType.IslemSonucAciklama = _rType.Beyan.SonucAciklama;
                    // Disposing the scope without Complete rolls back everything enlisted in it.
                    // The using block would also dispose it on return, so nothing is committed on
                    // this path.
                    _ts.Dispose();
                    return _rType;
                }

                //BvkBeyanDetayReklamCL
                pType.Reklam.BeyanId = _rType.Beyan.Id;
                // The detail row needs the Id just assigned to the Beyan, so it can only be saved
                // after the Beyan succeeds.
                pType.Reklam.LogIslemNo = _LogIslemNo;
                _rType.Reklam = new BvkBeyanDetayReklamCI().Kayit(pType.Reklam, pType.ServisKontrol);
                if (_rType.Reklam.KayitEdildimi == false)
                {
                    _rType.IslemSonuc = true;
                    _rType.IslemSonucAciklama = _rType.Reklam.SonucAciklama;
                    _ts.Dispose();
                    return _rType;
                }

                // Both rows commit together here; a failure in either one leaves neither row
                // written.
                _ts.Complete();
            }


            // The Beyan is read again after commit, so the response shows the stored values rather
            // than those returned by Kayit.
            _rType.Beyan = new BvkBeyanCI().OkuId(_rType.Beyan.Id);
            return _rType;
        }
        /// <summary>
        /// BvkBeyanIptalGOREVEKLENDI
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public ReklamBeyanTahakkukType BeyanIptal(ReklamBeyanTahakkukType pType)
        {
            // Removes a whole Beyan. Kapsam rows go first, then the detay reklam row, then each
            // tahakkuk baslik with its detay rows, and the Beyan itself last through
            // BvkBeyanCI.Iptal. All of this runs in one transaction stamped with one LogIslemNo.
            ReklamBeyanTahakkukType _rType = new ReklamBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            DateTime dtTarih = DateTime.Now;
            //LOGICALNO
            String _LogIslemNo = ObjeDonustur.KentString(dtTarih.Ticks);

            //BEYANKONTROL
            BvkBeyanCL _BvkBeyan = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (_BvkBeyan.KayitVarmi == false)
            {

                _rType.IslemSonuc = true;
                _rType.IslemSonucAciklama = "Beyan tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanHesapIptal)";
                return _rType;
            }

            //KABUL TARIHI SISTEM TARIHI KONTROL
            DateTime? pBeyanTarihi = ObjeDonustur.KentDate(_BvkBeyan.KabulTarihi);
            DateTime? pSistemTarih = ObjeDonustur.KentDate(DateTime.Now);
            // Both values pass through the same ObjeDonustur.KentDate conversion, and the Beyan
            // can be removed only when its KabulTarihi converts to the same value as the current
            // time.
            if (pBeyanTarihi != pSistemTarih)
            {
                _rType.IslemSonuc = true;
                _rType.IslemSonucAciklama = "Kabul Tarihi ile Sistem Tarihi Aynı değil";
                return _rType;
            }

            //KAYITSIL
            using (TransactionScope _ts = new TransactionScope())
            {
                //DEVAM KAPSAM REKLAM
                string _sqlCommand = "SELECT ID FROM BVKBEYANKAPSAMREKLAM WHERE BVKBEYANID= " + pType.BeyanId.ToString();
                DataTable _dtReklamKapsam = new DataTable();
                // Lists the Ids of every kapsam row of the Beyan. Each Id is re-read and then
                // removed one by one.
                _dtReklamKapsam = VtIslem.ExecuteReader(_sqlCommand);
                foreach (DataRow _dr in _dtReklamKapsam.Rows)
                {
                    //BvkBeyanKapsamReklamCL
                    BvkBeyanKapsamReklamCL _BvkBeyanKapsamReklam = new BvkBeyanKapsamReklamCI().OkuId(ObjeDonustur.KentDbLong(_dr["ID"]));
                    // Returning here leaves the using block without Complete, so rows already
                    // removed earlier in this call are rolled back.
                    if (_BvkBeyanKapsamReklam.KayitVarmi == false)
                    {
                        _rType.IslemSonuc = true;
                        _rType.IslemSonucAciklama = "Kapsam Reklam Id tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanHesapIptal)";
                        return _rType;
                    }

                    // The row is first updated with this call's LogIslemNo, user and SistemTarih,
                    // so those values are on the row when the following DELETE removes it. Every
                    // delete in this class follows the same update-then-delete pattern.
                    _sqlCommand = string.Format(@"UPDATE BVKBEYANKAPSAMREKLAM
                            SET 
                            LOGISLEMNO = {0},
                            SONKAYITKULLANICIID = {1},
                            SONKAYITTARIHI = {2}
                            WHERE ID = " + SqlVtIslem.SqlKolonEkle(_BvkBeyanKapsamReklam.Id), 
                SqlVtIslem.SqlKolonEkle(_LogIslemNo),
                SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));

                    // Any exception from the database ends the call with its message and rolls the
                    // scope back.
                    try { VtIslem.ExecuteNonQuery(_sqlCommand); }
                    catch (Exception ex)
                    {
                        _rType.IslemSonuc = true;
                        _rType.IslemSonucAciklama = ex.Message;
                        _ts.Dispose();
                        return _rType;
                    }

                    _sqlCommand = "Delete From BVKBEYANKAPSAMREKLAM Where ID = " + SqlVtIslem.SqlKolonEkle(_BvkBeyanKapsamReklam.Id);
                    try { VtIslem.ExecuteNonQuery(_sqlCommand); }
                    catch (Exception ex)
                    {
                        _rType.IslemSonuc = true;
                        _rType.IslemSonucAciklama = ex.Message;
                        _ts.Dispose();
                        return _rType;
                    }

                }

                //BvkBeyanDetayReklamCL
                BvkBeyanDetayReklamCL _BvkBeyanDetayReklam = new BvkBeyanDetayReklamCI().OkuId(pType.BeyanId);
                // The detay reklam row is read by Beyan Id, not by its own Id, and is then updated
                // and deleted through its BVKBEYANID.
                if (_BvkBeyanDetayReklam.KayitVarmi == false)
                {
                    _rType.IslemSonuc = true;
                    _rType.IslemSonucAciklama = "Kapsam Reklam Id tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanHesapIptal)";
                    return _rType;
                }

                _sqlCommand = string.Format(@"UPDATE BVKBEYANDETAYREKLAM
                            SET 
                            LOGISLEMNO = {0},
                            SONKAYITKULLANICIID = {1},
                            SONKAYITTARIHI = {2}
                            WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(pType.BeyanId), 
                SqlVtIslem.SqlKolonEkle(_LogIslemNo),
                SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                try { VtIslem.ExecuteNonQuery(_sqlCommand); }
                catch (Exception ex)
                {
                    _rType.IslemSonuc = true;
                    _rType.IslemSonucAciklama = ex.Message;
                    _ts.Dispose();
                    return _rType;
                }

                _sqlCommand = "Delete From BVKBEYANDETAYREKLAM Where BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(pType.BeyanId);
                try { VtIslem.ExecuteNonQuery(_sqlCommand); }
                catch (Exception ex)
                {
                    _rType.IslemSonuc = true;
                    _rType.IslemSonucAciklama = ex.Message;
                    _ts.Dispose();
                    return _rType;
                }

                //TAHAKKUK SIL
                //DEVAM BASLIK
                _sqlCommand = "SELECT ID FROM BVKTAHAKKUKBASLIK WHERE BVKBEYANID= " + pType.BeyanId.ToString();
                // The same DataTable variable is reused for the tahakkuk baslik Ids of this Beyan.
                _dtReklamKapsam = VtIslem.ExecuteReader(_sqlCommand);
                foreach (DataRow _dr in _dtReklamKapsam.Rows)
                {
                    //BvkTahakkukBaslikCL
                    BvkTahakkukBaslikCL _BvkTahakkBaslikCL = new BvkTahakkukCI().TahakkukBaslikOkuId(ObjeDonustur.KentDbLong(_dr["ID"]));
                    if (_BvkTahakkBaslikCL.KayitVarmi == false)
                    {
                        _rType.IslemSonuc = true;
                        _rType.IslemSonucAciklama = "Tahakkuk Baslik Id tanımlı değil";
                        return _rType;
                    }

                    // Each baslik must also carry today's date. A baslik from an earlier day stops
                    // the whole removal, and everything done so far is rolled back.
                    pBeyanTarihi = ObjeDonustur.KentDate(_BvkTahakkBaslikCL.TahakkukTarihi);
                    pSistemTarih = ObjeDonustur.KentDate(DateTime.Now);
                    if (pBeyanTarihi != pSistemTarih)
                    {
                        _rType.IslemSonuc = true;
                        _rType.IslemSonucAciklama = "Tahakkuk Tarihi ile Sistem Tarihi Aynı değil";
                        return _rType;
                    }
                    //DEVAM DETAY                       
                    _sqlCommand = "SELECT ID FROM BVKTAHAKKUKDETAY WHERE BVKTAHAKKUKBASLIKID= " + ObjeDonustur.KentDbLong(_dr["ID"]).ToString();
                    // Reassigning this variable does not disturb the outer foreach. That loop took
                    // the Rows collection of the baslik table once, at its start, and keeps
                    // enumerating it.
                    _dtReklamKapsam = VtIslem.ExecuteReader(_sqlCommand);
                    foreach (DataRow _drdetay in _dtReklamKapsam.Rows)
                    {
                        //BvkTahakkukDetayCL
                        BvkTahakkukDetayCL _BvkTahakkDetayCL = new BvkTahakkukCI().TahakkukDetayOkuId(ObjeDonustur.KentDbLong(_drdetay["ID"]));
                        if (_BvkTahakkBaslikCL.KayitVarmi == false)
                        {
                            _rType.IslemSonuc = true;
                            _rType.IslemSonucAciklama = "Tahakkuk Baslik Id tanımlı değil";
                            return _rType;
                        }

                        // Detay rows of this baslik are stamped and deleted before the baslik
                        // itself, so child rows never outlive their parent inside the transaction.
                        _sqlCommand = string.Format(@"UPDATE BVKTAHAKKUKDETAY
                                SET 
                                LOGISLEMNO = {0},
                                SONKAYITKULLANICIID = {1},
                                SONKAYITTARIHI = {2}
                                WHERE ID = " + SqlVtIslem.SqlKolonEkle(_BvkTahakkDetayCL.Id), 
                        SqlVtIslem.SqlKolonEkle(_LogIslemNo),
                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));

                        try { VtIslem.ExecuteNonQuery(_sqlCommand); }
                        catch (Exception ex)
                        {
                            _rType.IslemSonuc = true;
                            _rType.IslemSonucAciklama = ex.Message;
                            _ts.Dispose();
                            return _rType;
                        }

                        _sqlCommand = "Delete From BVKTAHAKKUKDETAY Where ID = " + SqlVtIslem.SqlKolonEkle(_BvkTahakkDetayCL.Id);
                        try { VtIslem.ExecuteNonQuery(_sqlCommand); }
                        catch (Exception ex)
                        {
                            _rType.IslemSonuc = true;
                            _rType.IslemSonucAciklama = ex.Message;
                            _ts.Dispose();
                            return _rType;
                        }
                    }

                    // The baslik is stamped and deleted only after all of its detay rows are gone.
                    _sqlCommand = string.Format(@"UPDATE BVKTAHAKKUKBASLIK
                            SET 
                            LOGISLEMNO = {0},
                            SONKAYITKULLANICIID = {1},
                            SONKAYITTARIHI = {2}
                            WHERE ID = " + SqlVtIslem.SqlKolonEkle(_BvkTahakkBaslikCL.Id), 
                SqlVtIslem.SqlKolonEkle(_LogIslemNo),
                SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));

                    try { VtIslem.ExecuteNonQuery(_sqlCommand); }
                    catch (Exception ex)
                    {
                        _rType.IslemSonuc = true;
                        _rType.IslemSonucAciklama = ex.Message;
                        _ts.Dispose();
                        return _rType;
                    }

                    _sqlCommand = "Delete From BVKTAHAKKUKBASLIK Where ID = " + SqlVtIslem.SqlKolonEkle(_BvkTahakkBaslikCL.Id);
                    try { VtIslem.ExecuteNonQuery(_sqlCommand); }
                    catch (Exception ex)
                    {
                        _rType.IslemSonuc = true;
                        _rType.IslemSonucAciklama = ex.Message;
                        _ts.Dispose();
                        return _rType;
                    }
                }

                //BvkBeyanCL
                _BvkBeyan.LogIslemNo = _LogIslemNo;
                // Iptal is called on the Beyan read at the start, carrying this call's LogIslemNo.
                _rType.Beyan = new BvkBeyanCI().Iptal(_BvkBeyan, pType.ServisKontrol);
                // Any non-empty SonucAciklama from Iptal counts as failure and rolls back every
                // delete above.
                if (_rType.Beyan.SonucAciklama.Length > 0)
                {

                    _rType.IslemSonuc = true;
                    _rType.IslemSonucAciklama = _rType.Beyan.SonucAciklama;
                    _ts.Dispose();
                    return _rType;
                }

                // All deletes and the Beyan Iptal commit together only here.
                _ts.Complete();
            }


            return _rType;
        }
        #endregion

        #region REKLAM SIRA TAHAKKUK
        /// <summary>
        /// Reklam Iptal
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public ReklamBeyanTahakkukType ReklamIptal(ReklamBeyanTahakkukType pType)
        {
            // Removes a single advertisement (one kapsam row) with its tahakkuk detay rows,
            // leaving the Beyan in place. pType.ReklamSiraId is the kapsam row's Id.
            ReklamBeyanTahakkukType _rType = new ReklamBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            //LOGICALNO
            String _LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            //BEYANKONTROL
            BvkBeyanKapsamReklamCL _BvkBeyanKapsamReklam = new BvkBeyanKapsamReklamCI().OkuId(pType.ReklamSiraId);
            if (_BvkBeyanKapsamReklam.KayitVarmi == false)
            {

                _rType.IslemSonuc = true;
                _rType.IslemSonucAciklama = "Beyan tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return _rType;
            }

            //KABUL TARIHI SISTEM TARIHI KONTROL
            DateTime? pBeyanTarihi = ObjeDonustur.KentDate(_BvkBeyanKapsamReklam.BeyanTarihi);
            // The kapsam row's BeyanTarihi, after KentDate conversion, must equal today's date
            // with a zero time part.
            DateTime pSistemTarih = DateTime.Now.Date;
            if (pBeyanTarihi != pSistemTarih)
            {
                _rType.IslemSonuc = true;
                _rType.IslemSonucAciklama = "Bu Beyan Tarhi İptal Edemezsiz  Gün İçinde Değil";
                return _rType;
            }
          
            //KAYITSIL
            using (TransactionScope _ts = new TransactionScope())
            {              
                //TAHAKKUK SIL
                //DEVAM BASLIK
                string _sqlCommand = "SELECT BVKTAHAKKUKDETAYID,TAHAKKUKTARIHI,SUM(IPTALTOPLAM) AS IPTALTOPLAM,  SUM(TAHSILATTOPLAM) AS TAHSILATTOPLAM,  SUM(IPTALONAYLIVEONAYSIZTOPLAM) AS IPTALONAYLIVEONAYSIZTOPLAM,\r\n                        SUM(TAHSILATGERCEKVEIPTALTOPLAM) AS TAHSILATGERCEKVEIPTALTOPLAM  FROM V_BVKTAHAKKUKTAHSILATDETAY WHERE BVKBEYANID = " + ObjeDonustur.KentDbLong(pType.BeyanId).ToString() + @"
                        AND BEYANALTSIRA = " + _BvkBeyanKapsamReklam.ReklamSira.ToString() + "  GROUP BY BVKTAHAKKUKDETAYID,TAHAKKUKTARIHI";
                // Groups V_BVKTAHAKKUKTAHSILATDETAY by detay Id and TAHAKKUKTARIHI for this Beyan,
                // with BEYANALTSIRA equal to the row's ReklamSira. KapsamReklamKayit writes this
                // same link into each detay. Each resulting row holds the cancel and collection
                // totals of one detay.
                DataTable _dtTahakkukDetay = VtIslem.ExecuteReader(_sqlCommand);
                foreach (DataRow _dr in _dtTahakkukDetay.Rows)
                {
                    //BvkTahakkukDetayCL
                    BvkTahakkukDetayCL _BvkTahakkDetayCL = new BvkTahakkukCI().TahakkukDetayOkuId(ObjeDonustur.KentDbLong(_dr["BVKTAHAKKUKDETAYID"]));
                  
                    // Every tahakkuk detay of the advertisement must also be dated today,
                    // otherwise nothing is removed.
                    pBeyanTarihi = ObjeDonustur.KentDate(_dr["TAHAKKUKTARIHI"]);
                    pSistemTarih = DateTime.Now.Date;
                    if (pBeyanTarihi != pSistemTarih)
                    {
                        _rType.IslemSonuc = true;
                        _rType.IslemSonucAciklama = "Bu Tahakkuk İptal Edemezsiz  Gün İçinde Değil";
                        return _rType;
                    }

                    // Any positive total refuses the removal. For example, a detay with
                    // TAHSILATTOPLAM 10 and all other sums 0 still stops the whole call and rolls
                    // back.
                    if (ObjeDonustur.KentDecimal(_dr["IPTALTOPLAM"]) > 0 || ObjeDonustur.KentDecimal(_dr["IPTALONAYLIVEONAYSIZTOPLAM"]) > 0
                        || ObjeDonustur.KentDecimal(_dr["TAHSILATTOPLAM"]) > 0 || ObjeDonustur.KentDecimal(_dr["TAHSILATGERCEKVEIPTALTOPLAM"]) > 0)
                    {
                        _rType.IslemSonuc = true;
                        _rType.IslemSonucAciklama = "Tahakkukta iptal veya tahsilat işlemi uygulanmış";
                        return _rType;
                    }

                    // The detay is stamped and then deleted by its Id, which comes from
                    // TahakkukDetayOkuId on the grouped row's BVKTAHAKKUKDETAYID.
                    _sqlCommand = string.Format(@"UPDATE BVKTAHAKKUKDETAY
                            SET 
                            LOGISLEMNO = {0},
                            SONKAYITKULLANICIID = {1},
                            SONKAYITTARIHI = {2}
                            WHERE ID = " + SqlVtIslem.SqlKolonEkle(_BvkTahakkDetayCL.Id), 
                SqlVtIslem.SqlKolonEkle(_LogIslemNo),
                SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));

                    try { VtIslem.ExecuteNonQuery(_sqlCommand); }
                    catch (Exception ex)
                    {
                        _rType.IslemSonuc = true;
                        _rType.IslemSonucAciklama = ex.Message;
                        _ts.Dispose();
                        return _rType;
                    }

                    _sqlCommand = "Delete From BVKTAHAKKUKDETAY Where ID = " + SqlVtIslem.SqlKolonEkle(_BvkTahakkDetayCL.Id);
                    try { VtIslem.ExecuteNonQuery(_sqlCommand); }
                    catch (Exception ex)
                    {
                        _rType.IslemSonuc = true;
                        _rType.IslemSonucAciklama = ex.Message;
                        _ts.Dispose();
                        return _rType;
                    }
                }                
              
                if (_BvkBeyanKapsamReklam.KayitVarmi == false)
                {
                    _rType.IslemSonuc = true;
                    _rType.IslemSonucAciklama = "Kapsam Reklam Id tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanHesapIptal)";
                    return _rType;
                }

                // The kapsam row is removed only after all of its tahakkuk detay rows have been
                // removed.
                _sqlCommand = string.Format(@"UPDATE BVKBEYANKAPSAMREKLAM
                            SET 
                            LOGISLEMNO = {0},
                            SONKAYITKULLANICIID = {1},
                            SONKAYITTARIHI = {2}
                            WHERE ID = " + SqlVtIslem.SqlKolonEkle(_BvkBeyanKapsamReklam.Id), 
                SqlVtIslem.SqlKolonEkle(_LogIslemNo),
                SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                try { VtIslem.ExecuteNonQuery(_sqlCommand); }
                catch (Exception ex)
                {
                    _rType.IslemSonuc = true;
                    _rType.IslemSonucAciklama = ex.Message;
                    _ts.Dispose();
                    return _rType;
                }

                _sqlCommand = "Delete From BVKBEYANKAPSAMREKLAM Where ID = " + SqlVtIslem.SqlKolonEkle(_BvkBeyanKapsamReklam.Id);
                try { VtIslem.ExecuteNonQuery(_sqlCommand); }
                catch (Exception ex)
                {
                    _rType.IslemSonuc = true;
                    _rType.IslemSonucAciklama = ex.Message;
                    _ts.Dispose();
                    return _rType;
                }

               
                if (_rType.Beyan.SonucAciklama.Length > 0)
                {

                    _rType.IslemSonuc = true;
                    _rType.IslemSonucAciklama = _rType.Beyan.SonucAciklama;
                    _ts.Dispose();
                    return _rType;
                }

                // Detay rows and the kapsam row commit together here.
                _ts.Complete();
            }


            return _rType;
        }

        /// <summary>
        /// tahakkuk iptal fonksiyonu
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public ReklamBeyanTahakkukType TahakkukIptal(ReklamBeyanTahakkukType pType)
        {
            // Removes one tahakkuk detay row. Every check runs before the transaction opens: the
            // Beyan exists, the detay exists, its baslik is dated today, and nothing has been
            // cancelled or collected on it.
            ReklamBeyanTahakkukType _rType = new ReklamBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            
            //BEYANKONTROL
            BvkBeyanCL _BvkBeyan = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (_BvkBeyan.KayitVarmi == false)
            {

                _rType.IslemSonuc = true;
                _rType.IslemSonucAciklama = "Beyan tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return _rType;
            }

            // The detay is read by pType.TahakkukDetayId, and its TahakkukBaslikId leads to the
            // baslik whose date is checked.
            BvkTahakkukDetayCL _BvkTahakkDetayCL = new BvkTahakkukCI().TahakkukDetayOkuId(pType.TahakkukDetayId);
            //TAHAKKUKKONTROL
            if (_BvkTahakkDetayCL.KayitVarmi == false)
            {

                _rType.IslemSonuc = true;
                _rType.IslemSonucAciklama = "Tahakkuk detay Id tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return _rType;
            }            

            //BvkTahakkukBaslikCL
            BvkTahakkukBaslikCL _BvkTahakkBaslikCL = new BvkTahakkukCI().TahakkukBaslikOkuId(_BvkTahakkDetayCL.TahakkukBaslikId);            
            DateTime? pBeyanTarihi = ObjeDonustur.KentDate(_BvkTahakkBaslikCL.TahakkukTarihi);
            DateTime pSistemTarih = DateTime.Now.Date;
            if (pBeyanTarihi != pSistemTarih)
            {
                _rType.IslemSonuc = true;
                _rType.IslemSonucAciklama = "Bu Tahakkuk İptal Edemezsiz  Gün İçinde Değil";
                return _rType;
            }

            //iptal islemi yapmış mı
            string _sqlCommand = "";
            // Sums the cancel and collection columns of V_BVKTAHAKKUKTAHSILATDETAY for this one
            // detay.
            _sqlCommand = @"SELECT SUM(IPTALTOPLAM) AS IPTALTOPLAM, 
                            SUM(TAHSILATTOPLAM) AS TAHSILATTOPLAM,
                            SUM(IPTALONAYLIVEONAYSIZTOPLAM) AS IPTALONAYLIVEONAYSIZTOPLAM,
                            SUM(TAHSILATGERCEKVEIPTALTOPLAM) AS TAHSILATGERCEKVEIPTALTOPLAM
                     From V_BVKTAHAKKUKTAHSILATDETAY 
                     Where BVKTAHAKKUKDETAYID = " + SqlVtIslem.SqlKolonEkle(_BvkTahakkDetayCL.Id);

            //tahakkuk iptali?
            DataTable _dtIptalVarmi;

            _dtIptalVarmi = VtIslem.ExecuteReader(_sqlCommand);
            // An aggregate query without GROUP BY always returns exactly one row, so Rows[0]
            // exists even when the view has no matching rows; the sums are then NULL.
            DataRow _drIptalVarmi = _dtIptalVarmi.Rows[0];
            decimal _dIptalToplam = ObjeDonustur.KentDecimal(_drIptalVarmi["IPTALTOPLAM"]);
            decimal _dTahsilatToplam = ObjeDonustur.KentDecimal(_drIptalVarmi["TAHSILATTOPLAM"]);
            decimal _dIptalOnaylivePasifToplam = ObjeDonustur.KentDecimal(_drIptalVarmi["IPTALONAYLIVEONAYSIZTOPLAM"]);
            decimal _dGerceklivePasifToplam = ObjeDonustur.KentDecimal(_drIptalVarmi["TAHSILATGERCEKVEIPTALTOPLAM"]);

            // The four totals are checked in this order and the first positive one gives its own
            // message. For example, IPTALTOPLAM 0 with TAHSILATTOPLAM 5 reports the collection
            // message.
            if (_dIptalToplam > 0)
            {
                _rType.IslemSonuc = true;
                _rType.IslemSonucAciklama = "Tahakkukta iptal işlemi uygulanmış(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return _rType;
            }

            if (_dIptalOnaylivePasifToplam > 0)
            {
                _rType.IslemSonuc = true;
                _rType.IslemSonucAciklama = "Tahakkukta iptal işlemi uygulanmış(Onaylı/Onaysız)(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return _rType;
            }

            if (_dTahsilatToplam > 0)
            {
                _rType.IslemSonuc = true;
                _rType.IslemSonucAciklama = "Tahakkukta tahsilat yapılmış(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return _rType;
            }

            if (_dGerceklivePasifToplam > 0)
            {
                _rType.IslemSonuc = true;
                _rType.IslemSonucAciklama = "Tahakkukta tahsilat yapılmış(Gerçek/İptal)(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return _rType;
            }


            //KAYITSIL
            using (TransactionScope _ts = new TransactionScope())
            {
                try
                {
                    // The LogIslemNo stamped here is a fresh tick count taken inline, since this
                    // method builds no shared log number.
                    _sqlCommand = string.Format(@"UPDATE BvkTahakkukDetay
                                    SET 
                                    LOGISLEMNO = {0},
                                    SONKAYITKULLANICIID = {1},
                                    SONKAYITTARIHI = {2}
                                    WHERE ID = " + SqlVtIslem.SqlKolonEkle(pType.TahakkukDetayId), 
                    SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentString(DateTime.Now.Ticks)),
                    SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                    SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                    VtIslem.ExecuteNonQuery(_sqlCommand);
                }
                catch (OracleException ex)
                {
                    // Only OracleException is caught. Any other exception leaves the using block,
                    // which disposes the scope without Complete.
                    _rType.IslemSonuc = true;
                    _rType.IslemSonucAciklama = ex.Message;
                    _ts.Dispose();
                    return _rType;
                }

                try
                {
                    // The detay row is deleted right after being stamped, both by the request's
                    // TahakkukDetayId.
                    _sqlCommand = "Delete From BvkTahakkukDetay Where ID = " + SqlVtIslem.SqlKolonEkle(pType.TahakkukDetayId);
                    VtIslem.ExecuteNonQuery(_sqlCommand);
                }
                catch (OracleException ex)
                {
                    _rType.IslemSonuc = true;
                    _rType.IslemSonucAciklama = ex.Message;
                    _ts.Dispose();
                    return _rType;
                }
                _ts.Complete();
            }


            return _rType;
        }

        /// <summary>
        /// Kapsam Reklam Id Okuma
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public ReklamBeyanTahakkukType KapsamReklamOkuId(ReklamBeyanTahakkukType pType)
        {
            ReklamBeyanTahakkukType _rType = new ReklamBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            _rType.KapsamReklam = new BvkBeyanKapsamReklamCI().OkuId(pType.KapsamReklamId);
            // Tax item, tahakkuk detay and price group data are added only when the kapsam row
            // exists.
            if (_rType.KapsamReklam.KayitVarmi)
            {
                _rType.VergiKalemi = new SbtVergiKalemiCI().OkuId(_rType.KapsamReklam.VergiKalemiId);
                // The tahakkuk detay rows are selected by the kapsam row's BeyanId and ReklamSira,
                // the pair that links a detay to its advertisement.
                DataTable _dtMain = new ReklamBeyanTahakkukCI().ReklamSiraTahakkukDetayOku(_rType.KapsamReklam.BeyanId, _rType.KapsamReklam.ReklamSira);
                _rType.GridListe.Tables.Add(_dtMain);
                // The price groups come from the request's BolgeId, not from the kapsam row.
                _dtMain = new SbtFiyatGrubuCI().FiyatGrubuTableListe(pType.BolgeId, 1, 0, "");
                _rType.GridListe.Tables.Add(_dtMain);
            }

            return _rType;
        }

        /// <summary>
        /// Vergi Kalemi Oku Id
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public ReklamBeyanTahakkukType VergiKalemiOkuId(ReklamBeyanTahakkukType pType)
        {
            ReklamBeyanTahakkukType _rType = new ReklamBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The tax item must belong to pType.BeyanTipi. Prices are read only when it is found,
            // for the requested Yili and FiyatGrubuId.
            _rType.VergiKalemi = new SbtVergiKalemiCI().VergiKalemiBeyanTipineGoreOkuId(pType.BeyanTipi, pType.VergiKalemiId);
            if (_rType.VergiKalemi.KayitVarmi)
            {
                _rType.VergiKalemiFiyatlari = new SbtVergiKalemiFiyatlariCI().OkuKey(pType.Yili, pType.FiyatGrubuId, _rType.VergiKalemi.Id);
            }

            return _rType;
        }


        /// <summary>
        /// Vergi Kalemi Oku Key
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public ReklamBeyanTahakkukType VergiKalemiOkuKey(ReklamBeyanTahakkukType pType)
        {
            ReklamBeyanTahakkukType _rType = new ReklamBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            _rType.VergiKalemi = new SbtVergiKalemiCI().VergiKalemiBeyanTipineGoreOkuKey(pType.BeyanTipi, pType.VergiKalemiKodu);
            if (_rType.VergiKalemi.KayitVarmi)
            {
                _rType.VergiKalemiFiyatlari = new SbtVergiKalemiFiyatlariCI().OkuKey(pType.Yili, pType.FiyatGrubuId, _rType.VergiKalemi.Id);
            }

            // With a BeyanId above 0, the response also carries the total MUAFALAN of the Beyan's
            // advertisements that have no BITISTARIHI yet.
            if (pType.BeyanId>0)
            {
                string _sqlCommand = "";
                _sqlCommand = @" SELECT SUM(MUAFALAN) AS MUAFTOPLAM FROM V_REKLAMBEYANDAKIREKLAMLAR 
                          WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(pType.BeyanId) + @"                                
                                AND BITISTARIHI IS NULL";
                // ExecuteScalar returns the single SUM value, which ObjeDonustur.KentDecimal
                // converts.
                _rType.AdresToplamMuafiyet = ObjeDonustur.KentDecimal(VtIslem.ExecuteScalar(_sqlCommand));                
            }

            return _rType;
        }

        /// <summary>
        /// Kapsam Reklam Kayit
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public ReklamBeyanTahakkukType KapsamReklamKayit(ReklamBeyanTahakkukType pType)
        {
            // Saves one kapsam row and, when asked, its tahakkuk detay rows in one transaction
            // stamped with one LogIslemNo. It then returns fresh grids of the Beyan's kapsam rows
            // and of this advertisement's detay rows.
            ReklamBeyanTahakkukType _rType = new ReklamBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            //LOGICALNO
            String _LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            //BOLGEKONTROL
            SbtBolgeCL _SbtBolge = new SbtBolgeCI().OkuId(pType.BolgeId);
            // Checks run in this order: Bolge, the parent Beyan from KapsamReklam.BeyanId,
            // BeyanTarihi, then BaslamaTarihi. All run before any write.
            if (_SbtBolge.KayitVarmi == false)
            {

                _rType.IslemSonuc = true;
                _rType.IslemSonucAciklama = "Bölge tanımlı değil(ReklamBeyanTahakkuk.Svc_KapsamReklamKayit)";
                return _rType;
            }

            //BEYANKONTROL
            BvkBeyanCL _BvkBeyan = new BvkBeyanCI().OkuId(pType.KapsamReklam.BeyanId);
            if (_BvkBeyan.KayitVarmi == false)
            {

                _rType.IslemSonuc = true;
                _rType.IslemSonucAciklama = "Beyan tanımlı değil(KapsamReklam kayıt edilemez. KapsamReklam.BeyanId)";
                return _rType;
            }

            //BEYANTARIHI
            if (ObjeDonustur.KentIsDate(pType.KapsamReklam.BeyanTarihi) == false)
            {

                _rType.IslemSonuc = true;
                _rType.IslemSonucAciklama = "Beyan tarihi boş geçilemez(KapsamReklam.BeyanTarihi)";
                return _rType;
            }


            //BASLAMATARIHI
            if (ObjeDonustur.KentIsDate(pType.KapsamReklam.BaslamaTarihi) == false)
            {

                _rType.IslemSonuc = true;
                _rType.IslemSonucAciklama = "Başlama tarihi boş geçilemez(KapsamReklam.BaslamaTarihi)";
                return _rType;
            }

            //KAYITAYAZ
            using (TransactionScope _ts = new TransactionScope())
            {
                //BvkBeyanKapsamReklamCL
                pType.KapsamReklam.LogIslemNo = _LogIslemNo;
                // Kayit returns the stored kapsam row; its ReklamSira and BeyanId are what the
                // tahakkuk detay rows are tied to below.
                _rType.KapsamReklam = new BvkBeyanKapsamReklamCI().Kayit(pType.KapsamReklam, pType.ServisKontrol);
                if (_rType.KapsamReklam.KayitEdildimi == false)
                {
                    _rType.IslemSonuc = true;
                    _rType.IslemSonucAciklama = _rType.KapsamReklam.SonucAciklama;
                    _ts.Dispose();
                    return _rType;
                }
                // Tahakkuk rows are written only when the request asks for them, the saved row has
                // a positive BeyanId and ReklamSira, and the list is not empty. Otherwise only the
                // kapsam row is saved.
                if (pType.TahakkukDetayKayitEdilsinmi && _rType.KapsamReklam.BeyanId > 0 && _rType.KapsamReklam.ReklamSira > 0 && pType.TahakkukDetayList.Count > 0)
                {
                    // Each detay gets BeyanAltSira equal to the saved ReklamSira. For example,
                    // ReklamSira 3 gives BeyanAltSira 3 on every detay, which is how ReklamIptal
                    // and ReklamSiraTahakkukDetayOku find them later.
                    for (long i = 0; i < pType.TahakkukDetayList.Count; i++)
                    {
                        pType.TahakkukDetayList[(int)i].BeyanAltSira = ObjeDonustur.KentLong(_rType.KapsamReklam.ReklamSira);
                    }
                    string pHataStr = "";
                    foreach (BvkTahakkukDetayCL _BvkTahakkukDetayCL in pType.TahakkukDetayList)
                    {
                        // The assignment expression sets LogIslemNo on the detay, and its value is
                        // what gets passed to SetDegisenler.
                        _BvkTahakkukDetayCL.SetDegisenler( _BvkTahakkukDetayCL.LogIslemNo = _LogIslemNo);
                    }

                    //tahakkukkayit
                    pHataStr = new BvkTahakkukCI().TahakkukKayit(pType.ModulKodu, _rType.KapsamReklam.BeyanId
                                                    , pType.TahakkukTarihi, pType.TahakkukDetayList, pType.ServisKontrol);
                    // TahakkukKayit reports failure as a non-empty string. That rolls back the
                    // kapsam row saved above as well.
                    if (pHataStr.Length > 0)
                    {
                        _rType.IslemSonuc = true;
                        _rType.IslemSonucAciklama = pHataStr;
                        _ts.Dispose();
                        return _rType;
                    }

                }

                // The kapsam row and its tahakkuk detay rows commit together here.
                _ts.Complete();
            }

            //GRID RESULT
            _rType.GridListe.Tables.Add(new BvkBeyanKapsamReklamCI().ReklamBeyanKapsamBeyandanOku(pType.KapsamReklam.BeyanId));
            // Both grids are read after commit, so they show the stored state.
            DataTable _dtDryGrid= new ReklamBeyanTahakkukCI().ReklamSiraTahakkukDetayOku(_rType.KapsamReklam.BeyanId, _rType.KapsamReklam.ReklamSira);
            _rType.GridListe.Tables.Add(_dtDryGrid);

            return _rType;
        }


        #endregion

        #region NAVIGATION
        /// <summary>
        /// KAYIT KONUMLANMA
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public ReklamBeyanTahakkukType KayitKonumlanOnceki(ReklamBeyanTahakkukType pType)
        {
            ReklamBeyanTahakkukType _rType = new ReklamBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The four KayitKonumlan methods differ only in this command string: previous or next
            // Beyan overall, or previous or next within the Sicil. Only the found BeyanId is
            // returned.
            _rType.BeyanId = new BvkBeyanCI().KayitKonumlan("KAYITONCEKI", pType.BeyanId, pType.BolgeId, pType.pBeyanTipleri, pType.SicilKodu, pType.SicilBeyanSira);
            return _rType;
        }

        /// <summary>
        /// KAYIT KONUMLANMA
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public ReklamBeyanTahakkukType KayitKonumlanSonraki(ReklamBeyanTahakkukType pType)
        {
            ReklamBeyanTahakkukType _rType = new ReklamBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            _rType.BeyanId = new BvkBeyanCI().KayitKonumlan("KAYITSONRAKI", pType.BeyanId, pType.BolgeId, pType.pBeyanTipleri, pType.SicilKodu, pType.SicilBeyanSira);
            return _rType;
        }
        /// <summary>
        /// KAYIT KONUMLANMA
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public ReklamBeyanTahakkukType KayitKonumlanSicilOnceki(ReklamBeyanTahakkukType pType)
        {
            ReklamBeyanTahakkukType _rType = new ReklamBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The SICIL variants receive the same arguments as the others; the command string
            // alone selects the Sicil-based order.
            _rType.BeyanId = new BvkBeyanCI().KayitKonumlan("SICILKAYITONCEKI", pType.BeyanId, pType.BolgeId, pType.pBeyanTipleri, pType.SicilKodu, pType.SicilBeyanSira);
            return _rType;
        }

        /// <summary>
        /// KAYIT KONUMLANMA
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public ReklamBeyanTahakkukType KayitKonumlanSicilSonraki(ReklamBeyanTahakkukType pType)
        {
            ReklamBeyanTahakkukType _rType = new ReklamBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            _rType.BeyanId = new BvkBeyanCI().KayitKonumlan("SICILKAYITSONRAKI", pType.BeyanId, pType.BolgeId, pType.pBeyanTipleri, pType.SicilKodu, pType.SicilBeyanSira);
            return _rType;
        }


        #endregion
                


        #region RAPOR
        #region GELIR4

        /// <summary>
        /// Tahakkuk Hesaplama
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public ReklamBeyanTahakkukType TahakkukHesaplama(ReklamBeyanTahakkukType pType)
        {
            ReklamBeyanTahakkukType _rType = new ReklamBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The tax item must exist before any yearly data is read.
            _rType.VergiKalemi = new SbtVergiKalemiCI().OkuId(pType.VergiKalemiId);
            if (_rType.VergiKalemi.KayitVarmi == false)
            {
                _rType.IslemSonuc = true;
                _rType.IslemSonucAciklama = "Vergi Kalemi Tanımsız";
                return _rType;
            }

            // BslYili below 1986 or BtsYili above 2030 is refused. A BslYili greater than BtsYili
            // passes these checks and yields empty lists.
            if (pType.BslYili < 1986)
            {
                _rType.IslemSonuc = true;
                _rType.IslemSonucAciklama = "Başlangıç yılı 1986 küçük olamaz";
                return _rType;

            }

            if (pType.BtsYili > 2030)
            {
                _rType.IslemSonuc = true;
                _rType.IslemSonucAciklama = "Bitiş yılı 2030 büyük olamaz";
                return _rType;

            }

            // i starts one below BslYili and is incremented at the top of each pass, so the years
            // run from BslYili to BtsYili inclusive. For example, 2020 to 2022 reads 2020, 2021
            // and 2022.
            for (int i = pType.BslYili-1; i < pType.BtsYili; )
            {
                i++;               
                SbtVergiKalemiFiyatlariCL _SbtVergiKalemiFiyatlari=new SbtVergiKalemiFiyatlariCL();
                _SbtVergiKalemiFiyatlari = new SbtVergiKalemiFiyatlariCI().OkuKey(i, pType.FiyatGrubuId, pType.VergiKalemiId);
                // Yili is set from the loop, so each entry carries its year even when OkuKey finds
                // no price row for it.
                _SbtVergiKalemiFiyatlari.Yili = i;
                _rType.VergiKalemiFiyatlariListe.Add(_SbtVergiKalemiFiyatlari);

                SbtVergiKalemiOdemePlaniCL _SbtVergiKalemiOdePlani = new SbtVergiKalemiOdemePlaniCL();
                // The payment plan list is filled in step with the price list: same length, same
                // year order.
                _SbtVergiKalemiOdePlani = new SbtVergiKalemiOdemePlaniCI().OkuKey(i, pType.VergiKalemiId);
                _SbtVergiKalemiOdePlani.Yili = i;
                _rType.VergiKalemiOdemePlaniListe.Add(_SbtVergiKalemiOdePlani);
            }

            return _rType;
        }



        /// <summary>
        /// Tahakkuk Karti Rapor
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public ReklamBeyanTahakkukType TahakkukKartiRapor(ReklamBeyanTahakkukType pType)
        {
            ReklamBeyanTahakkukType _rType = new ReklamBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The Sicil record is returned next to the report table.
            _rType.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            string _sqlWhere = "";
            // Each filter is added only when its value is above 0. With both at 0, the query
            // returns every row of BEYANTIPI 9.
            if(pType.SicilKodu > 0 ) _sqlWhere = _sqlWhere + " AND T.SICILKODU=" + SqlVtIslem.SqlKolonEkle(pType.SicilKodu);
            if(pType.BeyanId > 0 ) _sqlWhere = _sqlWhere + " AND T.BVKBEYANID=" + SqlVtIslem.SqlKolonEkle(pType.BeyanId);
            string _sqlCommand = "";
            // DONEM is the year of TAHAKKUKTARIHI, and BAKIYE is TOPLAM minus IPTALTUTAR minus
            // TAHSILATTOPLAM; for example, 100 - 20 - 30 gives 50. The LEFT JOIN keeps tahakkuk
            // rows that have no matching kapsam row, leaving their R columns NULL. ADET is a
            // constant 1 on every row.
            _sqlCommand = @"SELECT T.BEYANSIRA,R.REKLAMSIRA,TO_CHAR(T.TAHAKKUKTARIHI,'YYYY') DONEM,T.TAKSITNO,T.VERGIADI,R.ACIKLAMA,
                        T.TOPLAM TAHAKKUK,T.IPTALTUTAR IPTAL,T.TAHSILATTOPLAM,T.TOPLAM-T.IPTALTUTAR-T.TAHSILATTOPLAM BAKIYE,
                        FN_NUMADRES(T.NUMBAGIMSIZBOLUMID) BEYANADRES,T.NUMBAGIMSIZBOLUMID,1 ADET

                    FROM V_BVKTAHAKKUKTAHSILATDETAY T
                    LEFT JOIN BVKBEYANKAPSAMREKLAM R ON R.BVKBEYANID=T.BVKBEYANID AND T.BEYANALTSIRA=R.REKLAMSIRA

                    WHERE T.BEYANTIPI=9 " + _sqlWhere;
            // Rows are ordered by bagimsiz bolum, tahakkuk date, tax name, ReklamSira and
            // installment.
            _sqlCommand += " ORDER BY T.NUMBAGIMSIZBOLUMID,T.TAHAKKUKTARIHI,T.VERGIADI,R.REKLAMSIRA,T.TAKSITNO ";

            DataTable _dtMain = VtIslem.ExecuteReader(_sqlCommand);
            // The table is named TAHAKKUKKARTI so a report can find it by name in Data.
            _dtMain.TableName = "TAHAKKUKKARTI";
            _rType.Data.Tables.Add(_dtMain);


            return _rType;
        }

        #endregion
        #endregion

        /// <summary>
        /// REKLAM GORUNTU OKU
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public ReklamGoruntuType ReklamGoruntuOku(ReklamGoruntuType pType)
        {
            ReklamGoruntuType _rType = new ReklamGoruntuType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string _sqlCommand = "";
            // Reads the stored image column of one kapsam row by pType.ReklamId.
            _sqlCommand = @"SELECT REKLAMGORUNTUSU FROM BVKBEYANKAPSAMREKLAM WHERE ID=" + SqlVtIslem.SqlKolonEkle(pType.ReklamId);

            DataTable _dt = VtIslem.ExecuteReader(_sqlCommand);

            // An Id with no row makes Rows[0] throw. A NULL column arrives as DBNull, which the as
            // cast turns into null.
            byte[] _row = _dt.Rows[0]["REKLAMGORUNTUSU"] as byte[];
            _rType.ReklamGoruntusu = _row;

            return _rType;

        }
        /// <summary>
        /// Bolge Degistir
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public ReklamBeyanTahakkukType BolgeDegistir(ReklamBeyanTahakkukType pType)
        {
            // Moves a Beyan to another Bolge by giving it the next free BeyanSira there. The
            // request check runs before anything else, and the work is a single UPDATE with no
            // TransactionScope.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            ReklamBeyanTahakkukType _rType = new ReklamBeyanTahakkukType();
            string _LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            //BEYAN AL
            BvkBeyanCL _BvkBeyan = new BvkBeyanCI().OkuId(pType.BeyanId);

            //HATA KONTROLLERI
            if (_BvkBeyan.BolgeId == pType.BolgeId) { _rType.IslemSonuc = true; _rType.IslemSonucAciklama = "Seçilen Bölgeler Farklı Olmak Zorunda!"; return _rType; }

            //BEYAN BOLGEDEKI SON SIRA
            long _LBeyanSira;
            // The next sira is computed on the target Bolge with the Beyan's own BeyanSekli,
            // HedefId, DetayKod and BeyanTipi. For example, a last sira of 7 there gives 8.
            _LBeyanSira = new BvkBeyanCI().OkuSonBeyanSira(pType.BolgeId, _BvkBeyan.BeyanSekli, _BvkBeyan.HedefId, _BvkBeyan.DetayKod, _BvkBeyan.BeyanTipi) + 1;

            //KAYIT
            string _sqlCommand = "";
            // Only SBTBOLGEID, BEYANSIRA and the last-record stamp change. Any exception from
            // ExecuteNonQuery is not caught here.
            _sqlCommand = @"UPDATE BVKBEYAN SET 
                     SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(pType.BolgeId) + @",
                     BEYANSIRA=" + SqlVtIslem.SqlKolonEkle(_LBeyanSira) + @",
                     SONKAYITTARIHI=" + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + @",
                     SONKAYITKULLANICIID=" + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + @",
                     LOGISLEMNO=" + SqlVtIslem.SqlKolonEkle(_LogIslemNo) + @"
                     WHERE ID=" + SqlVtIslem.SqlKolonEkle(_BvkBeyan.Id);
            VtIslem.ExecuteNonQuery(_sqlCommand);



            return _rType;
        }

        /// <summary>
        /// Sube Kodu Oku
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public ReklamBeyanTahakkukType SubeKoduOku(ReklamBeyanTahakkukType pType)
        {
            ReklamBeyanTahakkukType _rType = new ReklamBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The sube is looked up by the Sicil Id and sube Kodu the caller sends in
            // pType.SicilSube.
            _rType.SicilSube = new BvkSicilSubeCI().OkuKey(pType.SicilSube.BvkScilId, pType.SicilSube.Kodu);
            
            return _rType;
        }

        /// <summary>
        /// Adres Tasima
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public ReklamBeyanTahakkukType AdresTasima(ReklamBeyanTahakkukType pType)
        {
            // Moves a Beyan to the bagimsiz bolum of pType.AdresNo. When the new building has no
            // ArsaAlani it copies building data from the old one, renumbers the Beyan, may remove
            // the old bolum and building rows, and records the move in BVKBEYANTASIMA. All writes
            // share one transaction and one LogIslemNo.
            String _LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            ReklamBeyanTahakkukType _rType = new ReklamBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            #region  YENI BAGIMSIZ BOLUM ADRES KAYIT EDILMISMI
            NumBagimsizBolumCL _NumBagimsizBolumCL = new NumBagimsizBolumCL();
            NumBagimsizBolumCL _NumBagimsizBolumCLYeni = new NumBagimsizBolumCL();

            //TASINMAK ISTENEN YER KAYITLI MI/
            BvkBeyanCL _BvkBeyan = new BvkBeyanCI().OkuId(pType.BeyanId);
            // Checks run in this order: Beyan, its Sicil, then the target address. All return
            // before the transaction opens.
            if (_BvkBeyan.KayitVarmi == false)
            {
                _rType.IslemSonuc = true;
                _rType.IslemSonucAciklama = "Beyan tanımlı değil";
                return _rType;

            }
            BvkSicilCL _BvkSicilCL = new BvkSicilCI().OkuId(_BvkBeyan.SicilId);
            if (_BvkSicilCL.KayitVarmi == false)
            {
                _rType.IslemSonuc = true;
                _rType.IslemSonucAciklama = "Sicil tanımlı değil";
                return _rType;
            }
            _NumBagimsizBolumCLYeni = new NumBagimsizBolumCI().AdresNoOku(pType.AdresNo);
            if (_NumBagimsizBolumCLYeni.KayitVarmi == false)
            {
                _rType.IslemSonuc = true;
                _rType.IslemSonucAciklama = "Numarataj bağımsız bölüm, Adres No tanımlı değil";
                return _rType;
            }
            // The old bolum is read from the Beyan's current BagimsizBolumId and is used for the
            // old building, the cleanup below and the move record.
            _NumBagimsizBolumCL = new Numarataj.WS.CIslem.NumBagimsizBolumCI().OkuId(_BvkBeyan.BagimsizBolumId);

            NumBinaCL _NumBinaCL = new NumBinaCI().OkuId(_NumBagimsizBolumCLYeni.NumBinaid);
            NumBinaCL _NumBinaCLESKi = new NumBinaCI().OkuId(_NumBagimsizBolumCL.NumBinaid);

            long _lBolumIdyeni = _NumBagimsizBolumCLYeni.Id;
            long _lBolumIdEski = _NumBagimsizBolumCL.Id;
            #endregion
            using (TransactionScope _ts = new TransactionScope())
            {
                #region  BINAIDKONTROL
                // When the new building's ArsaAlani converts to 0, ten fields are copied from the
                // old building, each registered with SetDegisenler, and the building is saved. A
                // non-empty SonucAciklama rolls back.
                if (ObjeDonustur.KentDecimal(_NumBinaCL.ArsaAlani) == 0)
                {
                    _NumBinaCL.SiteAdi = _NumBinaCL.SiteAdi = _NumBinaCLESKi.SiteAdi; _NumBinaCL.SetDegisenler(_NumBinaCL.SiteAdi);
                    _NumBinaCL.BlokAdi = _NumBinaCL.BlokAdi = _NumBinaCLESKi.BlokAdi; _NumBinaCL.SetDegisenler(_NumBinaCL.BlokAdi);
                    _NumBinaCL.ArsaAlani = _NumBinaCL.ArsaAlani = _NumBinaCLESKi.ArsaAlani; _NumBinaCL.SetDegisenler(_NumBinaCL.ArsaAlani);
                    _NumBinaCL.BinaPayi = _NumBinaCL.BinaPayi = _NumBinaCLESKi.BinaPayi; _NumBinaCL.SetDegisenler(_NumBinaCL.BinaPayi);
                    _NumBinaCL.BinaPaydasi = _NumBinaCL.BinaPaydasi = _NumBinaCLESKi.BinaPaydasi; _NumBinaCL.SetDegisenler(_NumBinaCL.BinaPaydasi);
                    _NumBinaCL.BinaArsaAlani = _NumBinaCL.BinaArsaAlani = _NumBinaCLESKi.BinaArsaAlani; _NumBinaCL.SetDegisenler(_NumBinaCL.BinaArsaAlani);
                    _NumBinaCL.SbtAraziTipiId = _NumBinaCL.SbtAraziTipiId = _NumBinaCLESKi.SbtAraziTipiId; _NumBinaCL.SetDegisenler(_NumBinaCL.SbtAraziTipiId);
                    _NumBinaCL.SbtKullanimTuruId = _NumBinaCL.SbtKullanimTuruId = _NumBinaCLESKi.SbtKullanimTuruId; _NumBinaCL.SetDegisenler(_NumBinaCL.SbtKullanimTuruId);
                    _NumBinaCL.SbtInsaatTuruId = _NumBinaCL.SbtInsaatTuruId = _NumBinaCLESKi.SbtInsaatTuruId; _NumBinaCL.SetDegisenler(_NumBinaCL.SbtInsaatTuruId);
                    _NumBinaCL.SbtInsaatSinifiId = _NumBinaCL.SbtInsaatSinifiId = _NumBinaCLESKi.SbtInsaatSinifiId; _NumBinaCL.SetDegisenler(_NumBinaCL.SbtInsaatSinifiId);
                    _NumBinaCL = new Numarataj.WS.CIslem.NumBinaCI().Kayit(_NumBinaCL, pType.ServisKontrol);
                    if (_NumBinaCL.SonucAciklama.Length > 0)
                    { _rType.IslemSonuc = true; _rType.IslemSonucAciklama = _NumBinaCL.SonucAciklama; _ts.Dispose(); return _rType; }
                }
                #endregion

                #region BEYAN DUZENLE
                //BEYAN BOLGEDE OLMASI GEREKEN SIRA
                long _BeyanSira;
                // The new BeyanSira is the last sira under the new bolum in the same Bolge, plus
                // one; for example, a last sira of 2 gives 3. The Bolge itself does not change.
                _BeyanSira = new BvkBeyanCI().OkuSonBeyanSira(_BvkBeyan.BolgeId, _BvkBeyan.BeyanSekli, _lBolumIdyeni, 0, _BvkBeyan.BeyanTipi); _BeyanSira++;
                string _sqlCommand = "";
                // HEDEFID and NUMBAGIMSIZBOLUMID both point to the new bolum and DETAYKOD becomes
                // 0. SICILBEYANSIRA and BVKSICILID are written back with their current values.
                _sqlCommand = @"UPDATE BVKBEYAN SET 
                                HEDEFID = " + SqlVtIslem.SqlKolonEkle(_lBolumIdyeni) + @",
                                DETAYKOD = 0,
                                BEYANSIRA = " + SqlVtIslem.SqlKolonEkle(_BeyanSira) + @",
                                SICILBEYANSIRA = " + SqlVtIslem.SqlKolonEkle(_BvkBeyan.SicilBeyanSira) + @",
                                BVKSICILID = " + SqlVtIslem.SqlKolonEkle(_BvkBeyan.SicilId) + @",
                                NUMBAGIMSIZBOLUMID = " + SqlVtIslem.SqlKolonEkle(_lBolumIdyeni) + @",
                                LOGISLEMNO = " + SqlVtIslem.SqlKolonEkle(_LogIslemNo) + @"
                                WHERE ID = " + SqlVtIslem.SqlKolonEkle(_BvkBeyan.Id);
                try { VtIslem.ExecuteNonQuery(_sqlCommand); }
                catch (Exception ex) { _rType.IslemSonuc = true; _rType.IslemSonucAciklama = ex.Message; _ts.Dispose(); return _rType; }
                #endregion

                #region NUMBAGIMSIZBOLUM SIL
                // The old bolum row is removed only when its AdresNo is exactly 12 characters as a
                // string. Errors in the update and the delete are ignored, so the move goes on
                // either way.
                if (ObjeDonustur.KentString(_NumBagimsizBolumCL.AdresNo).Length == 12)
                {
                    try
                    {
                        _sqlCommand = string.Format(@"UPDATE NUMBAGIMSIZBOLUM
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(_NumBagimsizBolumCL.Id), 
                        SqlVtIslem.SqlKolonEkle(_LogIslemNo),
                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                        VtIslem.ExecuteNonQuery(_sqlCommand);
                    }
                    catch (Exception) { }

                    try
                    {
                        // The ID > 0 condition keeps the delete from touching a row when the old
                        // bolum's Id is 0 or negative.
                        _sqlCommand = "Delete FROM NUMBAGIMSIZBOLUM WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(_NumBagimsizBolumCL.Id);
                        VtIslem.ExecuteNonQuery(_sqlCommand);
                    }
                    catch (Exception) { }
                }

                #endregion

                #region NUMBINA SIL
                // The old building row is removed only when its KpsKodu is exactly 12 characters.
                // As with the bolum, its errors are ignored.
                if (ObjeDonustur.KentString(_NumBagimsizBolumCL.BinaBilgi.KpsKodu).Length == 12)
                {
                    try
                    {
                        _sqlCommand = string.Format(@"UPDATE NUMBINA
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(_NumBagimsizBolumCL.NumBinaid), 
                        SqlVtIslem.SqlKolonEkle(_LogIslemNo),
                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                        VtIslem.ExecuteNonQuery(_sqlCommand);
                    }
                    catch (Exception) { }

                    try
                    {
                        _sqlCommand = "Delete FROM NUMBINA WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(_NumBagimsizBolumCL.NumBinaid);
                        VtIslem.ExecuteNonQuery(_sqlCommand);
                    }
                    catch (Exception) { }
                }

                #endregion

                #region BEYAN TASIMA

                // Hour and minute of the move are stored in their own columns, next to ISLEMTARIHI
                // from SistemTarih.
                int _iSaat = ObjeDonustur.KentInt(DateTime.Now.Hour);
                int _iDakika = ObjeDonustur.KentInt(DateTime.Now.Minute);
                //GETID
                KentIdReturn _KentIdReturn = new KentIdReturn();
                // VtDorlezaId with KentIdIslemTuru.IdArttirKeyYok gives the primary key in
                // PkValue. The UPDATE below then writes every column of the BVKBEYANTASIMA row
                // with that Id.
                _KentIdReturn = VtIslem.VtDorlezaId(
                "BVKBEYANTASIMA",
                 new KentColumn { ColAd = "ID", ColValue = ObjeDonustur.KentInt(0) },
                 KentIdIslemTuru.IdArttirKeyYok,
                 null,null);
                long _lId = _KentIdReturn.PkValue;
                // The Sicil does not change in a move, so the old and new Sicil columns get the
                // same values. The old and new bolum, address number and BeyanSira record where
                // the Beyan was and where it went.
                _sqlCommand = @"UPDATE BVKBEYANTASIMA SET 
                        BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(_BvkBeyan.Id) + @",
                                BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(_BvkBeyan.BeyanTipi) + @",
                                ISLEMTARIHI = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + @",  
                                SAAT = " + SqlVtIslem.SqlKolonEkle(_iSaat) + @",  
                                DAKIKA = " + SqlVtIslem.SqlKolonEkle(_iDakika) + @",  
                                SICILIDESKI = " + SqlVtIslem.SqlKolonEkle(_BvkSicilCL.Id) + @",
                                SICILKODUESKI = " + SqlVtIslem.SqlKolonEkle(_BvkSicilCL.Kodu) + @",
                                NUMBAGIMSIZBOLUMIDESKI = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(_NumBagimsizBolumCL.Id)) + @",
                                ADRESNOESKI = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(_NumBagimsizBolumCL.AdresNo)) + @",   
                                BEYANSIRAESKI = " + SqlVtIslem.SqlKolonEkle(_BvkBeyan.BeyanSira) + @",     
                                SICILIDYENI = " + SqlVtIslem.SqlKolonEkle(_BvkSicilCL.Id) + @",      
                                SICILKODUYENI = " + SqlVtIslem.SqlKolonEkle(_BvkSicilCL.Kodu) + @",       
                                NUMBAGIMSIZBOLUMIDYENI = " + SqlVtIslem.SqlKolonEkle(_NumBagimsizBolumCLYeni.Id) + @",       
                                ADRESNOYENI = " + SqlVtIslem.SqlKolonEkle(_NumBagimsizBolumCLYeni.AdresNo) + @",       
                                BEYANSIRAYENI = " + SqlVtIslem.SqlKolonEkle(_BeyanSira) + @",         
                                ILKKAYITKULLANICIID = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + @",       
                                ILKKAYITTARIHI = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + @",       
                                SONKAYITKULLANICIID = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + @",       
                                SONKAYITTARIHI = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + @",  
                                LOGISLEMNO = " + SqlVtIslem.SqlKolonEkle(_LogIslemNo) + @",
                                LINKID = 0 
                                WHERE ID = " + SqlVtIslem.SqlKolonEkle(_lId);
                try { VtIslem.ExecuteNonQuery(_sqlCommand); }
                catch (Exception ex) { _rType.IslemSonuc = true; _rType.IslemSonucAciklama = ex.Message; _ts.Dispose(); return _rType; }

                #endregion



                // The building copy, Beyan update, cleanup and move record commit together here.
                _ts.Complete();
            }

            return _rType;
        }


    }
}
