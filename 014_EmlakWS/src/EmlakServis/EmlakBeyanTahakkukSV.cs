/*
 * Serves emlak beyan requests. Each public method takes an EmlakBeyanTahakkukType or
 * RaporAdaPaftaType request, checks its ServisKontrol with ServisIstekIslemCI.IstekKontrol in all
 * but two cases, builds a fresh response, and fills it from the Bvk*, Num*, Sbt* and Emlak* CI
 * helpers or from SQL run through VtIslem. Read methods set response properties and append
 * DataTables to aReturn.Data in a fixed order. Write methods save a beyan header, its emlak
 * detail, its yearly hesap rows, bina data and tahakkuk detail rows inside one TransactionScope,
 * and commit only at scope.Complete. Delete paths first stamp each row's LOGISLEMNO,
 * SONKAYITKULLANICIID and SONKAYITTARIHI and then remove it. The class holds no fields, so calls
 * share only database state, and the checks here report failure as IslemSonuc = true with the text
 * in IslemSonucAciklama.
 */
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using BireyKurum.WS.CIslem;
using BireyKurum.Lib.CLib;
using System;
using System.Collections.Generic;
using System.Data;
using Emlak.Lib.CLib;
using Kent.Common;
using System.Transactions;
using BelmeRo.Lib.Vt;
using SabitTanitimlar.WS.CIslem;
using Numarataj.WS.CIslem;
using Numarataj.Lib.CLib;
using SabitTanitimlar.Lib.CLib;
using Emlak.WS.CIslem;

namespace Emlak.WS.EmlakServis
{
    /// <summary>
    /// Implements IEmlakBeyanTahakkukSV. Every method creates its CI helpers per call and keeps
    /// nothing between calls. Whenever a check fails, the method sets IslemSonuc to true, puts the
    /// reason in IslemSonucAciklama and returns at once, so true in this class means the request
    /// did not succeed. Write methods stamp every row they save with one LogIslemNo built from
    /// DateTime.Now.Ticks, which ties together all rows changed by one call.
    /// </summary>
    public class EmlakBeyanTahakkukSV : Emlak.Lib.CInterface.IEmlakBeyanTahakkukSV
    {
        /// <summary>
        /// Returns the value VtIslem.KentDateMesai gives for pTarih; the DateTime created first is
        /// replaced by that result. This method and AdaPaftaListesi are the two here that run
        /// without IstekKontrol.
        /// </summary>
        public DateTime MesaiTarihi(DateTime pTarih)
        {
            DateTime aReturn;
            aReturn = new DateTime();
            aReturn = VtIslem.KentDateMesai(pTarih);
            return aReturn;
        }

        /// <summary>
        /// Loads the fixed data a declaration screen starts from: the emlak general parameters, the
        /// code of the sicil whose id is held in IntikalSicilId, the caller's EmlakYetki row and
        /// the sabit vergi kalemi id string. It also appends four tables to Data in this order:
        /// bolge list, muafiyet list, vergi kalemi list for adding tahakkuk, and the latest YILI of
        /// SBTYILLIKORANLAR. Any code that reads Data by position depends on this order.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType SabitYukleme(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            DataTable aDataParametre = new BvkGenelParametreCI().Kontol();
            aReturn.EmlakParametre = new EmlakGenelParametreCI().Oku();
            // IntikalSicilKodu is the code that BeyanIptal compares with pType.Kodu to lift its
            // same-day date checks. EmlakBeyanHesapKayit skips tahakkuk calculation when the saved
            // sicil has this id.
            BvkSicilCL aBvkSicil = new BvkSicilCI().OkuId(aReturn.EmlakParametre.IntikalSicilId);
            aReturn.IntikalSicilKodu = aBvkSicil.Kodu;
            aReturn.EmlakYetki = new EmlakYetkiCI().OkuKey(pType.ServisKontrol.KullaniciId);
            DataTable aData = new DataTable();
            aData = new SbtBolgeCI().BolgeListe(1 , 0 , "");
            aReturn.Data.Tables.Add(aData);
            aData = new SbtMuafiyetCI().MuafiyetListe(2, 0, 1, "");
            aReturn.Data.Tables.Add(aData);
            // The same string is placed directly after IN by EmlakBeyanHesapIptal without added
            // parentheses, so it has to arrive as a complete parenthesised id list.
            aReturn.VergiKalemileri = new EmlakBeyanTahakkukCI().EmlakSabitVergiKalemIdleri();
            aData = new EmlakBeyanTahakkukCI().EmlakTahakkukEkleVergiKalemiListe();
            aReturn.Data.Tables.Add(aData);
            // MAX over the whole table yields a single row, whose YILI is the last year that has
            // yearly rates. EmlakBeyanHesapKopya runs the same query for the end year of its
            // recalculation. The table name is set so the table can be found by name as well as by
            // position.
            string aSql = "SELECT MAX(YILI) YILI FROM SBTYILLIKORANLAR";
            aData = VtIslem.ExecuteReader(aSql);
            aData.TableName = "SBTYILLIKORANLAR";
            aReturn.Data.Tables.Add(aData);
            return aReturn;
        }

        /// <summary>
        /// Fetches one SbtVergiKalemi by its id; VergiKalemiOkuKey below does the same by code.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType VergiKalemiOkuId(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            aReturn.VergiKalemi = new SbtVergiKalemiCI().OkuId(pType.VergiKalemiId);
            return aReturn;
        }

        /// <summary>
        /// Both the beyan and its emlak part are read with the same TurksatTasinmazBeyanId value
        /// and returned side by side.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType TasinmazBeyanId(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            aReturn.TasinmazBeyan = new TasinmazBeyanCI().OkuId(pType.TurksatTasinmazBeyanId);
            aReturn.TasinmazBeyanEmlak = new TasinmazBeyanEmlakCI().OkuId(pType.TurksatTasinmazBeyanId); 
            return aReturn;
        }

        /// <summary>
        /// Same lookup as VergiKalemiOkuId but keyed by VergiKalemiKodu.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType VergiKalemiOkuKey(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            aReturn.VergiKalemi = new SbtVergiKalemiCI().OkuKey(pType.VergiKalemiKodu);
            return aReturn;
        }

        /// <summary>
        /// Returns the id of the neighbouring beyan for record navigation. The four KayitKonumlan
        /// methods differ only in the command string handed to BvkBeyanCI.KayitKonumlan:
        /// KAYITONCEKI and KAYITSONRAKI for the plain pair, SICILKAYITONCEKI and SICILKAYITSONRAKI
        /// for the sicil pair. All of them pass the same beyan id, bolge, beyan types, sicil code
        /// and sicil beyan sira from the request, and only BeyanId is filled in the response.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType KayitKonumlanOnceki(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            aReturn.BeyanId = new BvkBeyanCI().KayitKonumlan("KAYITONCEKI", pType.BeyanId, pType.BolgeId, pType.pBeyanTipleri, pType.SicilKodu, pType.SicilBeyanSira);
            return aReturn;
        }

        /// <summary>
        /// Same call as KayitKonumlanOnceki, with the KAYITSONRAKI command.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType KayitKonumlanSonraki(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            aReturn.BeyanId = new BvkBeyanCI().KayitKonumlan("KAYITSONRAKI", pType.BeyanId, pType.BolgeId, pType.pBeyanTipleri, pType.SicilKodu, pType.SicilBeyanSira);
            return aReturn;
        }

        /// <summary>
        /// Sicil variant of the backward step; only the command string SICILKAYITONCEKI differs.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType KayitKonumlanSicilOnceki(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            aReturn.BeyanId = new BvkBeyanCI().KayitKonumlan("SICILKAYITONCEKI", pType.BeyanId, pType.BolgeId, pType.pBeyanTipleri, pType.SicilKodu, pType.SicilBeyanSira);
            return aReturn;
        }

        /// <summary>
        /// Sicil variant of the forward step, using the SICILKAYITSONRAKI command.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType KayitKonumlanSicilSonraki(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            aReturn.BeyanId = new BvkBeyanCI().KayitKonumlan("SICILKAYITSONRAKI", pType.BeyanId, pType.BolgeId, pType.pBeyanTipleri, pType.SicilKodu, pType.SicilBeyanSira);
            return aReturn;
        }

        /// <summary>
        /// Reads a bagimsiz bolum by id and, only when it exists, adds the empty land area of its
        /// building and the last BeyanSira used on it. The last sira is looked up with the
        /// request's BolgeId and BeyanSekli but with the beyan type stored on the bagimsiz bolum
        /// (EmlakBeyanTipi), so the client does not choose the type. When the record is missing,
        /// the response carries just the lookup result with KayitVarmi false and no error flag.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType AdresNoOku(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            aReturn.BagimsizBolum = new NumBagimsizBolumCI().OkuId(pType.BagimsizBolumId);
            if (aReturn.BagimsizBolum.KayitVarmi)
            {
                // BosArsaalani receives the building id taken from the bagimsiz bolum together
                // with the requested bolum id.
                aReturn.BosArsaAlani =     new EmlakBeyanTahakkukCI().BosArsaalani(aReturn.BagimsizBolum.NumBinaid, pType.BagimsizBolumId); 
                int aBeyanTipik = aReturn.BagimsizBolum.EmlakBeyanTipi;
                aReturn.SonBeyanSira = new BvkBeyanCI().OkuSonBeyanSira(pType.BolgeId, pType.BeyanSekli, aReturn.BagimsizBolum.Id , 0, aBeyanTipik);
            }
            return aReturn;
        }

        /// <summary>
        /// Looks up a sicil by code and returns an error when the code is unknown. When
        /// DigerBilgilerVarmi is set, the response also gets the active emlak count for the bolge,
        /// the sicil's debt table if BorcGelecekmi is 1, and the sicil's dosya number for the emlak
        /// gelir bolumu. The count table is appended before the optional debt table.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType SicilOkuKey(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            GelirBolumleri aGB = new GelirBolumleri();
            aReturn.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            if (!aReturn.Sicil.KayitVarmi)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = "Sicil kodu tanımlı değil";
                return aReturn;
            }

            if (pType.DigerBilgilerVarmi)
            {
                DataTable aData = new DataTable();
                aData = new EmlakBeyanTahakkukCI().EmlakSicilAktifSayisi(pType.BolgeId, aReturn.Sicil.Id);
                aReturn.Data.Tables.Add(aData);

                if (pType.BorcGelecekmi == 1)
                {
                    // Here the beyan argument of BeyanSicilBorc is 0, while EmlakBeyanOku passes
                    // the loaded beyan's id.
                    aData = new EmlakBeyanTahakkukCI().BeyanSicilBorc(0, aReturn.Sicil.Id);
                    aReturn.Data.Tables.Add(aData);
                }
                // GelirBolumleri supplies the emlak bolum type that selects which dosya number of
                // the sicil is returned.
                aReturn.SicilDosyaNo = new BvkSicilDosyaNoCI().SicildenDosyaNoBulma(pType.BolgeId, aGB.BolumTipi_Emlak, 0, aReturn.Sicil.Id);
            }

            return aReturn;
        }

        /// <summary>
        /// Returns the sicil read by code together with the last SicilBeyanSira recorded for that
        /// sicil in the given bolge and beyan type.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType OkuSonSicilBeyanSira(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            aReturn.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            aReturn.SonBeyanSira = new BvkBeyanCI().OkuSonSicilBeyanSira(pType.BolgeId, aReturn.Sicil.Id, pType.BeyanTipi);
            return aReturn;
        }

        /// <summary>
        /// Loads a full beyan view. komut "ID" finds the beyan by BeyanId and also returns the last
        /// BeyanSira on its bagimsiz bolum, and "SICILBEYANSIRA" finds it by bolge, sicil, beyan
        /// type and sicil beyan sira. When no beyan is found, the method returns early with only
        /// the sicil and the emeklilikVarmi flag set, and no error flag. Otherwise it fills the
        /// owner sicil, closing data, address, detail, yearly hesap, classification lookups and
        /// several tables.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType EmlakBeyanOku(string komut,Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            GelirBolumleri aGB = new GelirBolumleri();
            // This sicil comes from the requested code and is used by the SICILBEYANSIRA lookup
            // and by the emeklilik query. Once a beyan is found, it is replaced by the beyan's own
            // sicil.
            aReturn.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            string aSql = "";
            if (komut == "ID")
            {
                aReturn.Beyan = new BvkBeyanCI().OkuId(pType.BeyanId);
                 aReturn.SonBeyanSira = new BvkBeyanCI().OkuSonBeyanSira(aReturn.Beyan.BolgeId, aReturn.Beyan.BeyanSekli, aReturn.Beyan.BagimsizBolumId, 0, aReturn.Beyan.BeyanTipi);
            }
            if (komut == "SICILBEYANSIRA")
            {
                aReturn.Beyan = new BvkBeyanCI().SicilBeyanTipiOkuKey(pType.BolgeId, aReturn.Sicil.Id, pType.BeyanTipi , pType.SicilBeyanSira) ;
            }
            if (!aReturn.Beyan.KayitVarmi)
            {
                EmlakGenelParametreCL aEmlakGenelParametreCL = new EmlakGenelParametreCI().Oku();
                aReturn.emeklilikVarmi = false;
                // Only a non-blank EmeklimuafiyetIdler triggers the check. Its text is pasted
                // inside IN (...), so it has to be a comma-separated id list: for "4,9" the filter
                // reads SBTMUAFIYETID IN (4,9). The query looks at the sicil's BEYANTIPI 1 beyans,
                // and for each only the hesap row of the year FN_EMLAKBEYANSONYILI returns. Any
                // matching row sets emeklilikVarmi.
                if (aEmlakGenelParametreCL.EmeklimuafiyetIdler.Trim().Length > 0)
                {
                    aSql = @"SELECT E.SBTMUAFIYETID FROM BVKBEYAN B
                        INNER JOIN BVKBEYANHESAPEMLAK E ON B.ID=E.BVKBEYANID
                        WHERE B.BEYANTIPI=1 AND E.YILI=FN_EMLAKBEYANSONYILI(B.ID) AND B.BVKSICILID=" + SqlVtIslem.SqlKolonEkle(aReturn.Sicil.Id);
                    aSql = aSql + " AND E.SBTMUAFIYETID IN (" + aEmlakGenelParametreCL.EmeklimuafiyetIdler + ")" ;
                    DataTable aDataMuafiyet = VtIslem.ExecuteReader(aSql);
                    if (aDataMuafiyet.Rows.Count>0) aReturn.emeklilikVarmi = true;
                }
                return aReturn;
            }
            // Re-read from the beyan's SicilId, so the response shows the owner stored on the
            // beyan even when the beyan was reached by id with a different or empty SicilKodu.
            aReturn.Sicil = new BvkSicilCI().OkuId(aReturn.Beyan.SicilId);

            // Reads the closing header with the key (beyan id, 1), and SatinKisi is the sicil
            // stored on it. The query after it returns the ADI of the user who last saved that
            // header. It uses a LEFT JOIN, so a header without a matching user still yields a row.
            BvkBeyanKapanisBaslikCL aBvkBeyanKapanisBaslik = new BvkBeyanKapanisCI().BeyanKapanisBaslikOkuKey(aReturn.Beyan.Id, 1);
            aReturn.SatinKisi = new BvkSicilCI().OkuId(aBvkBeyanKapanisBaslik.SicilId);
            aSql = @"SELECT SK.ADI  FROM BVKBEYANKAPANISBASLIK BK
                          LEFT JOIN SERVISKULLANICI SK ON BK.SONKAYITKULLANICIID=SK.ID
                          WHERE BK.BVKBEYANID=" + SqlVtIslem.SqlKolonEkle(aReturn.Beyan.Id);
            aReturn.sSatmaIsleminiYapanKullanici = ObjeDonustur.KentString(VtIslem.ExecuteScalar(aSql));

            aReturn.BagimsizBolum = new NumBagimsizBolumCI().OkuId(aReturn.Beyan.BagimsizBolumId);
            // Uses the bagimsiz bolum just read from the beyan, so BosArsaAlani follows the stored
            // address rather than an id from the request.
            aReturn.BosArsaAlani = new EmlakBeyanTahakkukCI().BosArsaalani(aReturn.BagimsizBolum.NumBinaid, aReturn.BagimsizBolum.Id);

            aReturn.EmlakDetay = new BvkBeyanDetayEmlakCI().OkuId(aReturn.Beyan.Id);
            // Takbis data is keyed by the TasinmazId and HisseId of the emlak detail just read.
            aReturn.TakbisBilgileri = new BvkTakbisBilgileriCI().OkuKey(aReturn.EmlakDetay.TasinmazId, aReturn.EmlakDetay.HisseId);

            // A Yili of 0 selects the beyan's latest hesap year. The chosen year is written back
            // into pType and decides which EmlakHesap row is returned, and with it which insaat
            // sinifi, insaat turu, kullanim turu and arazi tipi are returned.
            if (pType.Yili == 0) pType.Yili = new BvkBeyanHesapEmlakCI().OkuSonYili(aReturn.Beyan.Id);
            aReturn.EmlakHesap = new BvkBeyanHesapEmlakCI().OkuKey(aReturn.Beyan.Id, pType.Yili);

            // Data receives tables in this order: yearly hesap table, tahakkuk detail, active
            // count for the beyan's bolge, the debt table only when BorcGelecekmi is 1, then the
            // last-saved-by table. Because the debt table is optional, the position of the
            // SonKayitYapan table moves by one.
            DataTable aDataBeyanHesap = new EmlakBeyanTahakkukCI().EmlakBeyanYilHesapTable(aReturn.Beyan.Id);
            aReturn.Data.Tables.Add(aDataBeyanHesap);
            aReturn.InsaatSinifi = new SbtInsaatSinifiCI().OkuId( ObjeDonustur.KentLong(aReturn.EmlakHesap.SbtInsaatSinifiId));
            aReturn.InsaatTuru = new SbtInsaatTuruCI().OkuId(ObjeDonustur.KentLong(aReturn.EmlakHesap.SbtInsaatTuruId));
            aReturn.KullanimTuru = new SbtKullanimTuruCI().OkuId(ObjeDonustur.KentLong(aReturn.EmlakHesap.SbtKullanimTuruId));
            aReturn.AraziTipi = new SbtAraziTipiCI().OkuId(ObjeDonustur.KentLong(aReturn.EmlakHesap.SbtAraziTipiId));
            DataTable aData = new DataTable();

            // The empty vergi kalemi string and zero year and tur are the same arguments used for
            // the refresh after each save. Only the Tahakkuk method passes filter values from the
            // request.
            aData = new EmlakBeyanTahakkukCI().EmlakBeyanTahakkukDetayOku(aReturn.Beyan.Id, "", 0,0);
            aReturn.Data.Tables.Add(aData);

            aData = new EmlakBeyanTahakkukCI().EmlakSicilAktifSayisi(aReturn.Beyan.BolgeId, aReturn.Sicil.Id);
            aReturn.Data.Tables.Add(aData);

            if (pType.BorcGelecekmi==1)
            {                
                aData = new EmlakBeyanTahakkukCI().BeyanSicilBorc(aReturn.Beyan.Id, aReturn.Sicil.Id);
                aReturn.Data.Tables.Add(aData);
            }

            aData = new BvkBeyanCI().SonKayitYapan(aReturn.Beyan.Id);
            aReturn.Data.Tables.Add(aData);

            aReturn.SicilDosyaNo = new BvkSicilDosyaNoCI().SicildenDosyaNoBulma(aReturn.Beyan.BolgeId, aGB.BolumTipi_Emlak, 0, aReturn.Sicil.Id);
 
            return aReturn;
        }

        /// <summary>
        /// Saves a beyan with its emlak detail and yearly hesap rows. Unless the sicil is the
        /// intikal sicil, it also brings the beyan's tahakkuk rows in line with the recalculated
        /// tax. For a beyan that already existed, an old tahakkuk row of a submitted year is
        /// deleted when it was made today and has no payment history; otherwise it is gathered into
        /// a cancel record. New rows are then added only for the amount by which the new tax
        /// exceeds what is already accrued or deferred. All writes share one TransactionScope, and
        /// the refreshed hesap and tahakkuk tables are returned after the commit.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType EmlakBeyanHesapKayit(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            // One value from DateTime.Now.Ticks becomes the LogIslemNo of every row this call
            // writes or stamps, so all changes made by one request share a number.
            string aLogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            BvkSicilCL aBvkSicilCL = new BvkSicilCI().OkuKey(pType.SicilKodu);          

            // Both the sicil and the bagimsiz bolum must exist before anything is written. Their
            // looked-up ids, not ids the client placed in Beyan, are stored on the beyan.
            if (!aBvkSicilCL.KayitVarmi)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = "sicil tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanKayit)";
                return aReturn;
            }

            NumBagimsizBolumCL aNumBagimsizBolumCL = new NumBagimsizBolumCI().OkuId(pType.BagimsizBolumId);
            if (!aNumBagimsizBolumCL.KayitVarmi)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = "Numarataj bağımsız bölüm, Adres No tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanKayit)";
                return aReturn;
            }

            string aSql = "";
            // Each property change is passed to SetDegisenler right after the assignment.
            // BeyanSekli is forced to Manuel and HedefId mirrors the bagimsiz bolum id; HedefId
            // and DetayKod are assigned without that call.
            pType.Beyan.BagimsizBolumId = aNumBagimsizBolumCL.Id;
            pType.Beyan.SetDegisenler(pType.Beyan.BagimsizBolumId);
            pType.Beyan.SicilId = aBvkSicilCL.Id;
            pType.Beyan.SetDegisenler(pType.Beyan.SicilId);
            pType.Beyan.BeyanSekli = (int)Kent.Common.Enums.BvkBeyanSekliEnum.Manuel;
            pType.Beyan.SetDegisenler(pType.Beyan.BeyanSekli);
            pType.Beyan.HedefId = pType.Beyan.BagimsizBolumId;
            pType.Beyan.DetayKod = 0;


            aSql = "";

            // Captured before Kayit assigns an id. A value of 0 marks a new beyan, which later
            // decides whether old tahakkuk rows are reviewed and whether the
            // current-year-minus-four floor applies.
            long aBvkBeyanId = pType.Beyan.Id;
            // A new beyan without a sira gets the last BeyanSira for its bolge, sekli, bagimsiz
            // bolum and type plus one, so a last value of 3 gives 4. This lookup runs before the
            // transaction opens.
            if (pType.Beyan.Id == 0 && pType.Beyan.BeyanSira == 0)
            {
                pType.Beyan.BeyanSira = new BvkBeyanCI().OkuSonBeyanSira(pType.Beyan.BolgeId, pType.Beyan.BeyanSekli, pType.Beyan.BagimsizBolumId, 0, pType.Beyan.BeyanTipi) + 1;
            }


            EmlakGenelParametreCL aEmlakGenelParametreCL = new EmlakGenelParametreCI().Oku();

            // Everything written from here to scope.Complete is one unit. Each failure path leaves
            // the block without reaching Complete, so nothing this call wrote is committed.
            using (TransactionScope scope = new TransactionScope())
            {
                pType.Beyan.LogIslemNo = aLogIslemNo;
                pType.Beyan.SetDegisenler(pType.Beyan.LogIslemNo);
                // Kayit returns the saved beyan, and its Id then feeds pType.BeyanId and the emlak
                // detail's BeyanId.
                aReturn.Beyan = new BvkBeyanCI().Kayit(pType.Beyan, pType.ServisKontrol);
                if (!aReturn.Beyan.KayitEdildimi)
                {
                    aReturn.IslemSonuc = true;
                    aReturn.IslemSonucAciklama = aReturn.Beyan.SonucAciklama;
                    scope.Dispose();
                    return aReturn;
                }

                pType.BeyanId = aReturn.Beyan.Id;
                pType.EmlakDetay.BeyanId = aReturn.Beyan.Id;
                pType.EmlakDetay.LogIslemNo = aLogIslemNo;
                pType.EmlakDetay.SetDegisenler(pType.EmlakDetay.LogIslemNo);
                aReturn.EmlakDetay = new BvkBeyanDetayEmlakCI().Kayit(pType.EmlakDetay, pType.ServisKontrol);
                if (!aReturn.EmlakDetay.KayitEdildimi)
                {
                    aReturn.IslemSonuc = true;
                    aReturn.IslemSonucAciklama = aReturn.EmlakDetay.SonucAciklama;
                    scope.Dispose();
                    return aReturn;
                }

                // Each hesap row gets the shared log number before the whole list is saved in one
                // call; a non-empty string returned by Kayit is the error text.
                foreach (var item in pType.EmlakHesapList)
                {
                    item.LogIslemNo = aLogIslemNo;
                    item.SetDegisenler(item.LogIslemNo);
                }

                aSql = new BvkBeyanHesapEmlakCI().Kayit(pType.EmlakHesapList, pType.BeyanId, pType.ServisKontrol);
                if (aSql.Length > 0)
                {
                    aReturn.IslemSonuc = true;
                    aReturn.IslemSonucAciklama = aSql;
                    scope.Dispose();
                    return aReturn;
                }

                // The building and bagimsiz bolum are saved only when BinaBilgi is supplied, and
                // that branch also uses pType.BagimsizBolum, so a client sending BinaBilgi must
                // send BagimsizBolum too. These two saves report errors through a non-empty
                // SonucAciklama rather than a KayitEdildimi flag.
                if (pType.BinaBilgi != null)
                {
                    pType.BinaBilgi.LogIslemNo = aLogIslemNo;
                    pType.BinaBilgi.SetDegisenler(pType.BinaBilgi.LogIslemNo);
                    aReturn.BinaBilgi = new NumBinaCI().Kayit(pType.BinaBilgi, pType.ServisKontrol);
                    if (aReturn.BinaBilgi.SonucAciklama.Length > 0)
                    {
                        aReturn.IslemSonuc = true;
                        aReturn.IslemSonucAciklama = aReturn.BinaBilgi.SonucAciklama;
                        scope.Dispose();
                        return aReturn;
                    }

                    pType.BagimsizBolum.LogIslemNo = aLogIslemNo;
                    pType.BagimsizBolum.SetDegisenler(pType.BagimsizBolum.LogIslemNo);
                    aReturn.BagimsizBolum = new NumBagimsizBolumCI().Kayit(pType.BagimsizBolum, pType.ServisKontrol);
                    if (aReturn.BagimsizBolum.SonucAciklama.Length > 0)
                    {
                        aReturn.IslemSonuc = true;
                        aReturn.IslemSonucAciklama = aReturn.BagimsizBolum.SonucAciklama;
                        scope.Dispose();
                        return aReturn;
                    }                   

                }
                // For the intikal sicil, no tahakkuk is calculated or changed; only the
                // declaration data above is saved.
                if (!(aEmlakGenelParametreCL.IntikalSicilId == aBvkSicilCL.Id)  )
                {
                    int aMin = 0;
                    int aMax = 0;
                    // Finds the first and last year in the list, with 0 meaning not yet set. For
                    // years Y+1, Y, Y+2, aMin becomes Y and aMax becomes Y+2; an empty list leaves
                    // both at 0.
                    foreach (BvkBeyanHesapEmlakCL item in pType.EmlakHesapList)
                    {
                        int aYili = item.Yili;
                        if (aMin == 0) aMin = aYili;
                        if (aMax == 0) aMax = aYili;
                        if (aYili < aMin) aMin = aYili;
                        if (aYili > aMax) aMax = aYili;
                    }

                    EmlakBeyanTahakkukHesaplamaKriteri aEmlakTahHesaplamaK = new EmlakBeyanTahakkukHesaplamaKriteri();
                    aEmlakTahHesaplamaK.BeyanId = pType.BeyanId;
                    aEmlakTahHesaplamaK.BagimsizBolumId = pType.BagimsizBolumId;
                    // The start year is DegisimYili when given. Otherwise it is the first list
                    // year plus one, or the first year itself when IlkYilTahakkukVarmi is set.
                    // With aMin = Y and no DegisimYili, the range starts at Y+1 unless the first
                    // year is to be accrued.
                    if (pType.DegisimYili > 0) aEmlakTahHesaplamaK.BslYili = pType.DegisimYili;
                    else
                    {
                        if (!pType.IlkYilTahakkukVarmi)
                            aEmlakTahHesaplamaK.BslYili = aMin + 1;
                        else
                            aEmlakTahHesaplamaK.BslYili = aMin;
                    }
                    aEmlakTahHesaplamaK.BtsYili = aMax;
                    aEmlakTahHesaplamaK.TahakkukTuru = 0;


                    // The client's limits narrow the range: the end is lowered to BtsTahakkukYili
                    // when above it, and the start is raised to BslTahakkukYili when below it.
                    if (aEmlakTahHesaplamaK.BtsYili > pType.BtsTahakkukYili)
                    {
                        aEmlakTahHesaplamaK.BtsYili = pType.BtsTahakkukYili;
                    }
                    if (aEmlakTahHesaplamaK.BslYili < pType.BslTahakkukYili)
                    {
                        aEmlakTahHesaplamaK.BslYili = pType.BslTahakkukYili;
                    }
                    aEmlakTahHesaplamaK.IlkYilTahakkukVarmi = pType.IlkYilTahakkukVarmi;
                    // The parameter floor GeriDonukTahakkukYili is applied next. Then, only for a
                    // new beyan and when GeriDonukTahakkuk5Yilimi is on, a start before the
                    // current year minus four is raised to it. With current year Y and a start of
                    // Y-7, accrual begins at Y-4, so an end of Y leaves five years.
                    EmlakGenelParametreCL aEmlakParametre = new EmlakGenelParametreCI().Oku();
                    if (aEmlakTahHesaplamaK.BslYili < aEmlakParametre.GeriDonukTahakkukYili) aEmlakTahHesaplamaK.BslYili = aEmlakParametre.GeriDonukTahakkukYili;
                    if (ObjeDonustur.KentBool(aEmlakParametre.GeriDonukTahakkuk5Yilimi) && aBvkBeyanId==0)
                    {
                        int aMinYil = aEmlakTahHesaplamaK.BslYili;
                        if (aMinYil < (ObjeDonustur.KentDateYil(DateTime.Now.Date) - 4)) aEmlakTahHesaplamaK.BslYili = ObjeDonustur.KentDateYil(DateTime.Now.Date) -4;
                    }
                    EmlakBeyanTahakkukHesaplamaKriteri aEmlakBeyanTahakkukHesaplamaKriteri = new EmlakBeyanTahakkukHesaplamaKriteri();

                    // EmlakBeyanTahakkukHesaplama returns the computed instalments in TableSonuc.
                    // The loop further down reads its YILI, VADEYILI, VADEAYI, VADEGUN, VERGIID,
                    // TAKSITNO, MATRAH, VERGI and TUTAR columns.
                    aEmlakBeyanTahakkukHesaplamaKriteri = new EmlakBeyanTahakkukCI().EmlakBeyanTahakkukHesaplama(aEmlakTahHesaplamaK);

                    aEmlakBeyanTahakkukHesaplamaKriteri.BeyanId = pType.BeyanId;

                    // A calculation error returns from inside the using block, so the beyan,
                    // detail and hesap rows saved above are not committed.
                    if (aEmlakBeyanTahakkukHesaplamaKriteri.IslemSonuc)
                    {
                        aReturn.IslemSonuc = true;
                        aReturn.IslemSonucAciklama = aEmlakBeyanTahakkukHesaplamaKriteri.IslemSonucAciklama;
                        return aReturn;
                    }

                    List<BvkTahakkukIptalDetayCL> aTahakkukIptalDetayList = new List<BvkTahakkukIptalDetayCL>();
                    // The caller's FARKTAHAKKUKVARMI switches on a per-year makbuz check. When it
                    // is 1, a year that has any makbuz detail for vergi kalemi ids below 7 keeps
                    // its old tahakkuk as it is and gets no new difference row.
                    aSql = " SELECT FARKTAHAKKUKVARMI FROM EMLAKYETKI WHERE SERVISKULLANICIID=" + pType.ServisKontrol.KullaniciId;
                    int aTahakkukvrmi = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(aSql)); // 1 onaylanmış tahakkuk varsa tahakkuk işlemini yaptrtmamasını parametre olarak almak için

                    int aTahSilIslVarmi =0;

                    // Old tahakkuk rows are reviewed only for a beyan that existed before this
                    // call, and only for the years present in the submitted hesap list.
                    if (aBvkBeyanId != 0)
                    {
                            foreach (BvkBeyanHesapEmlakCL item in pType.EmlakHesapList)
                            {
                                int aYil = item.Yili;
                                // Reads this beyan's debt rows for the year with vergi kalemi ids
                                // below 7, including their amounts and VERGIADI. These values feed
                                // both the delete path and the cancel record.
                                aSql = @" SELECT D.BVKTAHAKKUKDETAYID,D.TAHAKKUKTARIHI,VERGIADI,D.VADETARIHI, 
                            BORCTUTAR,BORCKDV, BORCTOPLAM,d.GECIKME  FROM V_BVKBORCEX D WHERE D.SBTVERGIKALEMIID <7 AND D.BVKBEYANID =" + SqlVtIslem.SqlKolonEkle(pType.BeyanId) + @" AND D.YILI=" + SqlVtIslem.SqlKolonEkle(aYil);
                                DataTable aDataBorc = VtIslem.ExecuteReader(aSql);
                                aTahSilIslVarmi = 0;
                                if (aTahakkukvrmi == 1)
                                {
                                    //------------tahsilat ya da iptal var mı kontrolu??
                                    aSql = "SELECT COUNT(*) FROM V_BVKTAHSILATMAKBUZDETAY D WHERE  D.SBTVERGIKALEMIID <7 and BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(pType.BeyanId) + @" AND D.YILI=" + SqlVtIslem.SqlKolonEkle(aYil);
                                    aTahSilIslVarmi = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(aSql));
                                }

                                // When the check is off, aTahSilIslVarmi stays 0 and every debt
                                // row of the year is processed.
                                if (aTahSilIslVarmi == 0)//tahsilat işlemi yok ise tahakkuku sil
                                {
                                    foreach (DataRow dr in aDataBorc.Rows)
                                    {
                                        BvkTahakkukDetayCL aBvkTahakkukDetay = new BvkTahakkukCI().TahakkukDetayOkuId(ObjeDonustur.KentLong(dr["BVKTAHAKKUKDETAYID"]));
                                        BvkTahakkukBaslikCL aBvkTahakkukBaslik = new BvkTahakkukCI().TahakkukBaslikOkuId(aBvkTahakkukDetay.TahakkukBaslikId);
                                        aSql = "SELECT ID FROM  BVKTAHSILATMAKBUZDETAY WHERE BVKTAHAKKUKDETAYID=" + ObjeDonustur.KentLong(dr["BVKTAHAKKUKDETAYID"]);
                                        DataTable aDataT = VtIslem.ExecuteReader(aSql);
                                        // A row accrued today with no makbuz detail is removed
                                        // outright after the totals check. Any other row, whether
                                        // accrued on an earlier day or already in a makbuz, goes
                                        // into the cancel list instead.
                                        if (ObjeDonustur.KentDate(aBvkTahakkukBaslik.TahakkukTarihi) == DateTime.Now.Date && aDataT.Rows.Count == 0) {
                                            //------tahsilat  veya iptal var mı kontrol et başlık düzeyinde 

                                            aSql = "";
                                            // SUM without GROUP BY yields exactly one row, so
                                            // Rows[0] exists even for a detail with no collection
                                            // history. Any positive cancel, approved-or-pending
                                            // cancel, collection or real-or-cancelled payment
                                            // total stops the whole save. The early return leaves
                                            // the transaction uncommitted.
                                            aSql = @"SELECT SUM(IPTALTOPLAM) AS IPTALTOPLAM,
                                             SUM(TAHSILATTOPLAM) AS TAHSILATTOPLAM,
                                            SUM(IPTALONAYLIVEONAYSIZTOPLAM) AS IPTALONAYLIVEONAYSIZTOPLAM,
                                             SUM(TAHSILATGERCEKVEIPTALTOPLAM) AS TAHSILATGERCEKVEIPTALTOPLAM
                                             From V_BVKTAHAKKUKTAHSILATDETAY
                                           Where BVKTAHAKKUKDETAYID = " + SqlVtIslem.SqlKolonEkle(aBvkTahakkukDetay.Id);
                                            DataTable aDataT1 = VtIslem.ExecuteReader(aSql);
                                            DataRow dr1 = aDataT1.Rows[0];
                                            decimal aIptalTutar = ObjeDonustur.KentDecimal(dr1["IPTALTOPLAM"]);
                                            decimal aTahsilattoplam = ObjeDonustur.KentDecimal(dr1["TAHSILATTOPLAM"]);
                                            decimal aIptalonaylivecevapsizvarvoplam = ObjeDonustur.KentDecimal(dr1["IPTALONAYLIVEONAYSIZTOPLAM"]);
                                            decimal aOdemetoplam = ObjeDonustur.KentDecimal(dr1["TAHSILATGERCEKVEIPTALTOPLAM"]);

                                            if (aIptalTutar > 0)
                                            {
                                                aReturn.IslemSonuc = true;
                                                aReturn.IslemSonucAciklama = "Tahakkukta iptal işlemi uygulanmış(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                                                return aReturn;
                                            }

                                            if (aIptalonaylivecevapsizvarvoplam > 0)
                                            {
                                                aReturn.IslemSonuc = true;
                                                aReturn.IslemSonucAciklama = "Tahakkukta iptal işlemi uygulanmış(Onaylı/Onaysız)(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                                                return aReturn;
                                            }

                                            if (aTahsilattoplam > 0)
                                            {
                                                aReturn.IslemSonuc = true;
                                                aReturn.IslemSonucAciklama = "Tahakkukta tahsilat yapılmış(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                                                return aReturn;
                                            }

                                            if (aOdemetoplam > 0)
                                            {
                                                aReturn.IslemSonuc = true;
                                                aReturn.IslemSonucAciklama = "Tahakkukta tahsilat yapılmış(Gerçek/İptal)(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                                                return aReturn;
                                            }

                                            // The header and the detail row are first stamped with
                                            // this call's log number, user and SistemTarih, and
                                            // then the detail is deleted; the header itself stays.
                                            // Each Oracle error disposes the scope and returns the
                                            // exception message.
                                            try
                                            {
                                                aSql = string.Format(@"UPDATE BVKTAHAKKUKBASLIK
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(aBvkTahakkukBaslik.Id))
                                        ,
                                                SqlVtIslem.SqlKolonEkle(aLogIslemNo)
                                                ,
                                                SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId)
                                                , 
                                                SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                                                );

                                                VtIslem.ExecuteNonQuery(aSql);
                                            }

                                            catch (Oracle.DataAccess.Client.OracleException e)
                                            {
                                                scope.Dispose();
                                                aReturn.IslemSonuc = true;
                                                aReturn.IslemSonucAciklama = e.Message;
                                                return aReturn;
                                            }

                                            try
                                            {
                                                aSql = string.Format(@"UPDATE BvkTahakkukDetay
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(dr["BVKTAHAKKUKDETAYID"]))
                                        ,
                                                SqlVtIslem.SqlKolonEkle(aLogIslemNo)
                                                ,
                                                SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId)
                                        , 
                                                SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                                                );

                                                VtIslem.ExecuteNonQuery(aSql);
                                            }

                                            catch (Oracle.DataAccess.Client.OracleException e)
                                            {
                                                scope.Dispose();
                                                aReturn.IslemSonuc = true;
                                                aReturn.IslemSonucAciklama = e.Message;
                                                return aReturn;
                                            }

                                            try
                                            {
                                                aSql = @"Delete From BvkTahakkukDetay Where ID = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(dr["BVKTAHAKKUKDETAYID"]));
                                                VtIslem.ExecuteNonQuery(aSql);
                                            }

                                            catch (Oracle.DataAccess.Client.OracleException e)
                                            {
                                                scope.Dispose();
                                                aReturn.IslemSonuc = true;
                                                aReturn.IslemSonucAciklama = e.Message;
                                                return aReturn;
                                            }
                                        }
                                        else
                                        {
                                            //iptal kaydı ekle 
                                            BvkTahakkukIptalDetayCL aBvkTahakkukIptalDetayCL = new BvkTahakkukIptalDetayCL();
                                            // The cancel line copies the debt row:
                                            // TahakkukAciklama from VERGIADI; BorcTutar,
                                            // BorcToplam and IptalToplam from BORCTOPLAM;
                                            // IptalTutar from BORCTUTAR; BorcKdv and IptalKdv from
                                            // BORCKDV. Id, Yili and the header id are 0 here and
                                            // are set once the header exists.
                                            aBvkTahakkukIptalDetayCL.SetDegisenler(aBvkTahakkukIptalDetayCL.Id = 0);
                                            aBvkTahakkukIptalDetayCL.SetDegisenler(aBvkTahakkukIptalDetayCL.Yili = 0);
                                            aBvkTahakkukIptalDetayCL.SetDegisenler(aBvkTahakkukIptalDetayCL.TahakkukIptalBaslikId = 0);
                                            aBvkTahakkukIptalDetayCL.SetDegisenler(aBvkTahakkukIptalDetayCL.TahakkukDetayId = ObjeDonustur.KentLong(dr["BVKTAHAKKUKDETAYID"]));
                                            aBvkTahakkukIptalDetayCL.SetDegisenler(aBvkTahakkukIptalDetayCL.TahakkukAciklama = ObjeDonustur.KentString(dr["VERGIADI"]));
                                            aBvkTahakkukIptalDetayCL.SetDegisenler(aBvkTahakkukIptalDetayCL.BorcTutar = ObjeDonustur.KentDecimal(dr["BORCTOPLAM"]));
                                            aBvkTahakkukIptalDetayCL.SetDegisenler(aBvkTahakkukIptalDetayCL.BorcKdv = ObjeDonustur.KentDecimal(dr["BORCKDV"]));
                                            aBvkTahakkukIptalDetayCL.SetDegisenler(aBvkTahakkukIptalDetayCL.BorcToplam = ObjeDonustur.KentDecimal(dr["BORCTOPLAM"]));
                                            aBvkTahakkukIptalDetayCL.SetDegisenler(aBvkTahakkukIptalDetayCL.IptalTutar = ObjeDonustur.KentDecimal(dr["BORCTUTAR"]));
                                            aBvkTahakkukIptalDetayCL.SetDegisenler(aBvkTahakkukIptalDetayCL.IptalKdv = ObjeDonustur.KentDecimal(dr["BORCKDV"]));
                                            aBvkTahakkukIptalDetayCL.SetDegisenler(aBvkTahakkukIptalDetayCL.IptalToplam = ObjeDonustur.KentDecimal(dr["BORCTOPLAM"]));
                                            aBvkTahakkukIptalDetayCL.SetDegisenler(aBvkTahakkukIptalDetayCL.LogIslemNo = aLogIslemNo);
                                            aTahakkukIptalDetayList.Add(aBvkTahakkukIptalDetayCL);
                                        }

                                    }
                                }
                            }
                        // All collected lines are filed under one new cancel header. Its year
                        // comes from SistemTarih, and its IslemNo is that year's last number plus
                        // one, so 57 becomes 58. The header is saved as already approved:
                        // OnayDurumu 1, OnayTarihi equal to IptalTarihi, and the caller as
                        // approver.
                        if (aTahakkukIptalDetayList.Count > 0)
                        {
                            int aBelgeYili = ObjeDonustur.KentDateYil(pType.ServisKontrol.SistemTarih);
                            long aIslemNo = new BvkTahakkukIptalCI().TahakkukIptalSonIslemNo(aBelgeYili) + 1;
                            BvkTahakkukIptalBaslikCL aBvkTahakkukIptalBaslik = new BvkTahakkukIptalBaslikCL();

                            aBvkTahakkukIptalBaslik.SetDegisenler(aBvkTahakkukIptalBaslik.Id = 0);
                            aBvkTahakkukIptalBaslik.SetDegisenler(aBvkTahakkukIptalBaslik.Yili = aBelgeYili);
                            aBvkTahakkukIptalBaslik.SetDegisenler(aBvkTahakkukIptalBaslik.IslemNo = aIslemNo);
                            aBvkTahakkukIptalBaslik.SetDegisenler(aBvkTahakkukIptalBaslik.BolumTipi = (int)Kent.Common.Enums.TahakkukModul.Emlak);
                            aBvkTahakkukIptalBaslik.SetDegisenler(aBvkTahakkukIptalBaslik.SicilId = aBvkSicilCL.Id);
                            aBvkTahakkukIptalBaslik.SetDegisenler(aBvkTahakkukIptalBaslik.IptalTarihi = ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih));
                            aBvkTahakkukIptalBaslik.SetDegisenler(aBvkTahakkukIptalBaslik.IptalAciklama = "Beyan Düzeltme");
                            aBvkTahakkukIptalBaslik.SetDegisenler(aBvkTahakkukIptalBaslik.DuzenlemeTarihi = ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih));
                            aBvkTahakkukIptalBaslik.SetDegisenler(aBvkTahakkukIptalBaslik.DuzenleyenKullaniciId = pType.ServisKontrol.KullaniciId);
                            aBvkTahakkukIptalBaslik.SetDegisenler(aBvkTahakkukIptalBaslik.KayitVarmi = false);
                            aBvkTahakkukIptalBaslik.SetDegisenler(aBvkTahakkukIptalBaslik.LogIslemNo = aLogIslemNo);
                            aBvkTahakkukIptalBaslik.SetDegisenler(aBvkTahakkukIptalBaslik.OnayTarihi = aBvkTahakkukIptalBaslik.IptalTarihi);
                            aBvkTahakkukIptalBaslik.SetDegisenler(aBvkTahakkukIptalBaslik.OnayDurumu = 1);
                            aBvkTahakkukIptalBaslik.SetDegisenler(aBvkTahakkukIptalBaslik.OnayKullaniciId = pType.ServisKontrol.KullaniciId);



                            BvkTahakkukIptalBaslikCL aTahakkukIptalBaslik = new BvkTahakkukIptalBaslikCL();
                            aTahakkukIptalBaslik = new BvkTahakkukIptalCI().TahakkukIptalBaslikKayit(aBvkTahakkukIptalBaslik, pType.ServisKontrol);
                            // The header id is known only after TahakkukIptalBaslikKayit returns.
                            // The lines then receive that id, the header's year and Id 0, and are
                            // saved together; a non-empty return string is the error.
                            if (!aTahakkukIptalBaslik.KayitEdildimi)
                            {
                                aReturn.IslemSonuc = true;
                                aReturn.IslemSonucAciklama = aTahakkukIptalBaslik.SonucAciklama;
                                scope.Dispose();
                                return aReturn;
                            }
                            foreach (BvkTahakkukIptalDetayCL item in aTahakkukIptalDetayList)
                            {
                                item.SetDegisenler(item.Id = 0);
                                item.SetDegisenler(item.Yili = aBelgeYili);
                                item.SetDegisenler(item.TahakkukIptalBaslikId = aTahakkukIptalBaslik.Id);
                            }
                            aSql = "";
                            aSql = new BvkTahakkukIptalCI().TahakkukIptalDetayKayit(aBelgeYili, aTahakkukIptalBaslik.Id, aTahakkukIptalDetayList, pType.ServisKontrol);
                            if (aSql.Length > 0)
                            {
                                aReturn.IslemSonuc = true;
                                aReturn.IslemSonucAciklama = aSql;
                                scope.Dispose();
                                return aReturn;
                            }
                        }

                    }

                    // Each computed instalment is compared with what is already on record for the
                    // same beyan, vergi kalemi, year and taksit.
                    DataTable aDataSonuc = aEmlakBeyanTahakkukHesaplamaKriteri.TableSonuc;
                    
                    SbtMuafiyetCL aSbtMuafiyetCL = new SbtMuafiyetCI().OkuId(pType.MufiyetId);
                    // The Koydenmahalledonus value of the request's muafiyet switches on the year
                    // rule below. That rule sets the computed amount of the listed years and
                    // taksit to 0, so no row is produced for them.
                    long aKoydenMahalleDonus = aSbtMuafiyetCL.Koydenmahalledonus;
                    List<BvkTahakkukDetayCL> aBvkTahakkukDetayList = new List<BvkTahakkukDetayCL>();

                    foreach (DataRow item in aDataSonuc.Rows)
                    {
                        int aYili = ObjeDonustur.KentInt(item["YILI"]);
                        int aVadeYili = ObjeDonustur.KentInt(item["VADEYILI"]);
                        int aVadeAyi = ObjeDonustur.KentInt(item["VADEAYI"]);
                        int aVadeGun = ObjeDonustur.KentInt(item["VADEGUN"]);
                        long aVergiKalemiId = ObjeDonustur.KentLong(item["VERGIID"]);
                        int aTaksitNo = ObjeDonustur.KentInt(item["TAKSITNO"]);
                        decimal aMatrah = ObjeDonustur.KentDecimal(item["MATRAH"]);
                        decimal aVergi = ObjeDonustur.KentDecimal(item["VERGI"]);
                        decimal aVergiTutari = ObjeDonustur.KentDecimal(item["TUTAR"]);

                        // Applies only when Koydenmahalledonus equals SbtEvetHayirEnum.Evet. This
                        // method zeroes every taksit from 2015 through 2019, while
                        // EmlakBeyanHesapKopya zeroes only taksit 1 of 2019.
                        if (aKoydenMahalleDonus== (int)Kent.Common.Enums.SbtEvetHayirEnum.Evet)
                        {
                            if (aYili == 2014 && aTaksitNo == 2) aVergiTutari = 0;  //2014 2.taksiti tahakkuk ettirme
                            if (aYili == 2015 || aYili == 2016 || aYili == 2017 || aYili == 2018 || aYili == 2019) aVergiTutari = 0;
                        }

                        // Sums the accrued TUTAR minus IPTALTUTAR and, separately, the tecil
                        // amounts of those details, counting tecil lines under a header with
                        // BASVURUIPTAL = 1 as 0. As an aggregate without GROUP BY, the query
                        // returns one row even when nothing matches.
                        aSql = @"  SELECT SUM(nvl(TUTAR,0)-nvl(IPTALTUTAR,0)) TUTAR,SUM(nvl(TECIL,0)) TECIL FROM V_BVKTAHAKKUKTAHSILATDETAY D
                            LEFT JOIN (SELECT D.BVKTAHAKKUKDETAYID, SUM(CASE WHEN B.BASVURUIPTAL=1 THEN 0 ELSE NVL(D.BORCTOPLAM,0 ) END)  TECIL FROM BVKTAHAKKUKTECILDETAY D
                             LEFT JOIN BVKTAHAKKUKTECILBASLIK B ON D.BVKTAHAKKUKTECILBASLIKID=B.ID
                             GROUP BY D.BVKTAHAKKUKDETAYID ) T ON D.BVKTAHAKKUKDETAYID=T.BVKTAHAKKUKDETAYID 
                            WHERE BVKBEYANID =" + SqlVtIslem.SqlKolonEkle(pType.BeyanId) + "  AND SBTVERGIKALEMIID =" + SqlVtIslem.SqlKolonEkle(aVergiKalemiId) + " AND YILI=" + SqlVtIslem.SqlKolonEkle(aYili) + " AND TAKSITNO= " + SqlVtIslem.SqlKolonEkle(aTaksitNo);
                        DataTable aDataTahakkuk = VtIslem.ExecuteReader(aSql);
                        decimal aOncekiTutar = 0;
                        decimal aTecilTutar = ObjeDonustur.KentDbDecimal(aDataTahakkuk.Rows[0]["TECIL"]);
                        if (aDataTahakkuk.Rows.Count > 0)
                        {
                            aOncekiTutar = ObjeDonustur.KentDbDecimal(aDataTahakkuk.Rows[0]["TUTAR"]);
                        }

                        aTahSilIslVarmi = 0;
                        if (aTahakkukvrmi == 1)
                        {
                            aSql = "SELECT COUNT(*) FROM V_BVKTAHSILATMAKBUZDETAY D WHERE  D.SBTVERGIKALEMIID <7 and BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(pType.BeyanId) + @" AND D.YILI=" + SqlVtIslem.SqlKolonEkle(aYili);
                            aTahSilIslVarmi = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(aSql));
                        }

                        if (aTahSilIslVarmi == 0)
                        {
                            // Only the part above existing accrual plus tecil is added. A new
                            // amount of 500 with 300 accrued and 50 deferred gives 150. A new
                            // amount of 200 with 300 accrued gives -100 and no row, so a lower
                            // recalculation reduces nothing here.
                            decimal aFarkTutar = aVergiTutari - (aOncekiTutar + aTecilTutar);
                            if (aFarkTutar > 0)
                            {
                                // The new detail has header id 0, TahakkukSira 0, factor and
                                // divisor 1, and no muafiyet or KDV. Tutar and Toplam both carry
                                // the difference, and the vade date is built from VADEGUN, VADEAYI
                                // and VADEYILI.
                                BvkTahakkukDetayCL aBvkTahakkukDetay = new BvkTahakkukDetayCL();
                                aBvkTahakkukDetay.Id = 0;
                                aBvkTahakkukDetay.TahakkukBaslikId = 0;
                                aBvkTahakkukDetay.VergiKalemiId = aVergiKalemiId;
                                aBvkTahakkukDetay.VadeTarihi = KentCommon.KentTarihOlustur(aVadeGun, aVadeAyi, aVadeYili);
                                aBvkTahakkukDetay.TahakkukSira = 0;
                                aBvkTahakkukDetay.BeyanAltSira = 1;
                                aBvkTahakkukDetay.Yili = aYili;
                                aBvkTahakkukDetay.Donem = 0;
                                aBvkTahakkukDetay.DonemSira = 0;
                                aBvkTahakkukDetay.TaksitNo = aTaksitNo;
                                aBvkTahakkukDetay.Carpan = 1;
                                aBvkTahakkukDetay.Bolen = 1;
                                aBvkTahakkukDetay.Matrah = aMatrah;
                                aBvkTahakkukDetay.Muafiyet = 0;
                                aBvkTahakkukDetay.NetMatrah = aMatrah;
                                aBvkTahakkukDetay.Vergi = aVergi;
                                aBvkTahakkukDetay.Tutar = aFarkTutar;
                                aBvkTahakkukDetay.Kdv = 0;
                                aBvkTahakkukDetay.Toplam = aFarkTutar;
                                aBvkTahakkukDetay.TahakkukTecilBaslikId = 0;
                                aBvkTahakkukDetay.LogIslemNo = aLogIslemNo;
                                aBvkTahakkukDetayList.Add(aBvkTahakkukDetay);
                            }
                        }
                    }

                    // New rows are recorded through TahakkukKayit under today's date and the Emlak
                    // module for this beyan; a non-empty return is the error text.
                    if (aBvkTahakkukDetayList.Count > 0)
                    {
                        DateTime aTarih = DateTime.Now.Date;
                        int aModulKodu = (int)Kent.Common.Enums.TahakkukModul.Emlak;
                        aSql = "";
                        aSql = new BvkTahakkukCI().TahakkukKayit(aModulKodu, pType.BeyanId, aTarih, aBvkTahakkukDetayList, pType.ServisKontrol);
                        if (aSql.Length > 0)
                        {
                            aReturn.IslemSonuc = true;
                            aReturn.IslemSonucAciklama = aSql;
                            scope.Dispose();
                            return aReturn;
                        }
                    }
                }
                // Commits all of this call's writes together, including any deleted details and
                // cancel records.
                scope.Complete();
            }
            // After the commit, the yearly hesap table and the tahakkuk detail table are read
            // again and returned, so the client sees the stored values.
            pType.VergiKalemileri = "";
            DataTable aBeyanHesap = new EmlakBeyanTahakkukCI().EmlakBeyanYilHesapTable(pType.BeyanId);
            aReturn.Data.Tables.Add(aBeyanHesap);

            DataTable aData = new EmlakBeyanTahakkukCI().EmlakBeyanTahakkukDetayOku(pType.BeyanId, pType.VergiKalemileri, 0,0);            
            aReturn.Data.Tables.Add(aData);

            return aReturn;
        }


        /// <summary>
        /// Updates an existing beyan without touching tahakkuk. It changes only BeyanVerilisSekli
        /// and Aciklama on the beyan, YapiRuhsatıVarmı and TapuMahalle on the emlak detail, and the
        /// tapu and location fields of each yearly hesap row from BslYili to BtsYili. It also
        /// changes selected bina fields and the bagimsiz bolum's tapu bolum and inner door numbers.
        /// Each stored record is read first and only these fields are overwritten, so other columns
        /// keep their saved values, and all saves share one TransactionScope.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType EmlakBeyanKayit(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            string aLogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            BvkSicilCL aBvkSicilCL = new BvkSicilCI().OkuKey(pType.SicilKodu);          

            // The sicil is only checked for existence, and the stored beyan keeps its own SicilId.
            // The bagimsiz bolum and bina checked next are taken from the stored beyan, not from
            // the request.
            if (!aBvkSicilCL.KayitVarmi)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = "sicil tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanKayit)";
                return aReturn;
            }

            BvkBeyanCL aBvkBeyanCL = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (!aBvkBeyanCL.KayitVarmi)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = "Beyan tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanKayit)";
                return aReturn;
            }

            NumBagimsizBolumCL aNumBagimsizBolumCL = new NumBagimsizBolumCI().OkuId(aBvkBeyanCL.BagimsizBolumId);
            if (!aNumBagimsizBolumCL.KayitVarmi)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = "Numarataj bağımsız bölüm, Adres No tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanKayit)";
                return aReturn;
            }

            NumBinaCL aNumBinaCL = new NumBinaCI().OkuId(aNumBagimsizBolumCL.NumBinaid);
            if (!aNumBinaCL.KayitVarmi)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = "Numarataj Bina, Adres No tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanKayit)";
                return aReturn;
            }

            string aSql = "";

            

            using (TransactionScope scope = new TransactionScope())
            {
                //--------bvkbeyan-------------
                aBvkBeyanCL.BeyanVerilisSekli = pType.Beyan.BeyanVerilisSekli;
                aBvkBeyanCL.SetDegisenler(aBvkBeyanCL.BeyanVerilisSekli);
                aBvkBeyanCL.Aciklama = pType.Beyan.Aciklama;
                aBvkBeyanCL.SetDegisenler(aBvkBeyanCL.Aciklama);
                aBvkBeyanCL.LogIslemNo = aLogIslemNo;
                aBvkBeyanCL.SetDegisenler(aLogIslemNo);
                aReturn.Beyan = new BvkBeyanCI().Kayit(aBvkBeyanCL, pType.ServisKontrol);
                if (!aReturn.Beyan.KayitEdildimi)
                {
                    aReturn.IslemSonuc = true;
                    aReturn.IslemSonucAciklama = aReturn.Beyan.SonucAciklama;
                    scope.Dispose();
                    return aReturn;
                }
           
                //--------bvkbeyandetayemlak

                BvkBeyanDetayEmlakCL aBvkBeyanDetayEmlakCL = new BvkBeyanDetayEmlakCI().OkuId(pType.BeyanId);
                aBvkBeyanDetayEmlakCL.YapiRuhsatıVarmı = pType.EmlakDetay.YapiRuhsatıVarmı;
                aBvkBeyanDetayEmlakCL.SetDegisenler(aBvkBeyanDetayEmlakCL.YapiRuhsatıVarmı);
                aBvkBeyanDetayEmlakCL.TapuMahalle = pType.EmlakDetay.TapuMahalle;
                aBvkBeyanDetayEmlakCL.SetDegisenler(aBvkBeyanDetayEmlakCL.TapuMahalle);
                aBvkBeyanDetayEmlakCL.LogIslemNo = aLogIslemNo;
                aBvkBeyanDetayEmlakCL.SetDegisenler(aLogIslemNo);

                aReturn.EmlakDetay = new BvkBeyanDetayEmlakCI().Kayit(aBvkBeyanDetayEmlakCL, pType.ServisKontrol);
                if (!aReturn.EmlakDetay.KayitEdildimi)
                {
                    aReturn.IslemSonuc = true;
                    aReturn.IslemSonucAciklama = aReturn.EmlakDetay.SonucAciklama;
                    scope.Dispose();
                    return aReturn;
                }



                //--------bvkbeyanhesap

                int aYili = pType.BslYili;
                // The range is inclusive, so BslYili Y and BtsYili Y+2 update three rows. The rows
                // are read by pType.EmlakHesap.BeyanId, and a BslYili above BtsYili leaves the
                // list empty.
                for (; aYili < pType.BtsYili + 1; aYili++)
                {
                    BvkBeyanHesapEmlakCL aBvkBeyanHesapEmlak = new BvkBeyanHesapEmlakCI().OkuKey(pType.EmlakHesap.BeyanId, aYili);
                    aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.IktisapTarihi = pType.EmlakHesap.IktisapTarihi);
                    aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.BinaBitisTarihi = pType.EmlakHesap.BinaBitisTarihi);
                    aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.TapuMudPafta = pType.EmlakHesap.TapuMudPafta);
                    aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.TapuMudAda = pType.EmlakHesap.TapuMudAda);
                    aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.TapuMudParsel = pType.EmlakHesap.TapuMudParsel);
                    aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.TapuCiltNo = pType.EmlakHesap.TapuCiltNo);
                    aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.TapuSayfaNo = pType.EmlakHesap.TapuSayfaNo);
                    aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.TapuBagimsizBolumNo = pType.EmlakHesap.TapuBagimsizBolumNo);
                    aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.Mevki = pType.EmlakHesap.Mevki);
                    aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.Nitelik = pType.EmlakHesap.Nitelik);
                    aBvkBeyanHesapEmlak.LogIslemNo = aLogIslemNo;
                    aBvkBeyanHesapEmlak.SetDegisenler(aLogIslemNo);
                    aReturn.EmlakHesapList.Add(aBvkBeyanHesapEmlak);
                }

                // The rebuilt rows are saved from aReturn.EmlakHesapList, so the response carries
                // them as well.
                aSql = new BvkBeyanHesapEmlakCI().Kayit(aReturn.EmlakHesapList, pType.BeyanId, pType.ServisKontrol);
                if (aSql.Length > 0)
                {
                    aReturn.IslemSonuc = true;
                    aReturn.IslemSonucAciklama = aSql;
                    scope.Dispose();
                    return aReturn;
                }

                //-------numbina-------------

                NumBinaCL aBinaBilgi = aNumBinaCL;
                aBinaBilgi.SetDegisenler(aBinaBilgi.Pafta = pType.BinaBilgi.Pafta);
                aBinaBilgi.SetDegisenler(aBinaBilgi.Ada = pType.BinaBilgi.Ada);
                aBinaBilgi.SetDegisenler(aBinaBilgi.Parsel = pType.BinaBilgi.Parsel);
                aBinaBilgi.SetDegisenler(aBinaBilgi.SiteAdi = pType.BinaBilgi.SiteAdi);
                aBinaBilgi.SetDegisenler(aBinaBilgi.BlokAdi = pType.BinaBilgi.BlokAdi);
                aBinaBilgi.SetDegisenler(aBinaBilgi.DiskapiNo = pType.BinaBilgi.DiskapiNo);
                aBinaBilgi.SetDegisenler(aBinaBilgi.BinaBitisTarihi = pType.BinaBilgi.BinaBitisTarihi);
                aBinaBilgi.SetDegisenler(aBinaBilgi.BinaMuafBitisTarihi = pType.BinaBilgi.BinaMuafBitisTarihi);
                aBinaBilgi.SetDegisenler(aBinaBilgi.Mevki = pType.BinaBilgi.Mevki);
                aBinaBilgi.LogIslemNo = aLogIslemNo;
                aBinaBilgi.SetDegisenler(aLogIslemNo);
                aReturn.BinaBilgi = new NumBinaCI().Kayit(aBinaBilgi, pType.ServisKontrol);
                // The bina and bagimsiz bolum saves report failure through a non-empty
                // SonucAciklama, which rolls back the beyan, detail and hesap updates above.
                if (aReturn.BinaBilgi.SonucAciklama.Length > 0)
                {
                    aReturn.IslemSonuc = true;
                    aReturn.IslemSonucAciklama = aReturn.BinaBilgi.SonucAciklama;
                    scope.Dispose();
                    return aReturn;
                }

                //------numbağımsız-------------
                NumBagimsizBolumCL aBagimsizBolum = aNumBagimsizBolumCL;

                aBagimsizBolum.SetDegisenler(aBagimsizBolum.TapuBagimsizBolumNo = pType.BagimsizBolum.TapuBagimsizBolumNo);
                aBagimsizBolum.SetDegisenler(aBagimsizBolum.IckapiNo = pType.BagimsizBolum.IckapiNo);
                aBagimsizBolum.LogIslemNo = aLogIslemNo;
                aBagimsizBolum.SetDegisenler(aLogIslemNo);
                aReturn.BagimsizBolum = new NumBagimsizBolumCI().Kayit(aBagimsizBolum, pType.ServisKontrol);
                if (aReturn.BagimsizBolum.SonucAciklama.Length > 0)
                {
                    aReturn.IslemSonuc = true;
                    aReturn.IslemSonucAciklama = aReturn.BagimsizBolum.SonucAciklama;
                    scope.Dispose();
                    return aReturn;
                }

                // Commits the beyan, detail, hesap, bina and bagimsiz bolum updates together.
                scope.Complete();
            }
            pType.VergiKalemileri = "";
            DataTable aBeyanHesap = new EmlakBeyanTahakkukCI().EmlakBeyanYilHesapTable(pType.BeyanId);
            aReturn.Data.Tables.Add(aBeyanHesap);
            DataTable aData = new EmlakBeyanTahakkukCI().EmlakBeyanTahakkukDetayOku(pType.BeyanId, pType.VergiKalemileri, 0,0);
            aReturn.Data.Tables.Add(aData);
            
        
            return aReturn;
        }

        /// <summary>
        /// Runs the declaration value calculation without saving anything. The criteria carry the
        /// request's hesap row, bagimsiz bolum, sicil code, beyan id, year range, bolge,
        /// RayicdenmiArtacak and KabulTarihi. An empty GecBeyanHesaplama marks a normal
        /// calculation, in contrast to "G" in EmlakBeyanGeciciHesaplama. A calculation error is
        /// returned as failure; otherwise the warning and the result table are passed back, and the
        /// warning is not treated as an error here.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType EmlakBeyanHesaplama(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            EmlakBeyanTahakkukHesaplamaKriteri aEmlakBeyanTahakkukHesaplamaKriteri = new EmlakBeyanTahakkukHesaplamaKriteri();
            aEmlakBeyanTahakkukHesaplamaKriteri.beyanHesapyEmlakCL = pType.EmlakHesap;
            aEmlakBeyanTahakkukHesaplamaKriteri.BagimsizBolumId = pType.BagimsizBolumId;
            aEmlakBeyanTahakkukHesaplamaKriteri.SicilKodu = pType.SicilKodu;
            aEmlakBeyanTahakkukHesaplamaKriteri.BeyanId = pType.BeyanId;
            aEmlakBeyanTahakkukHesaplamaKriteri.BslYili = pType.BslYili;
            aEmlakBeyanTahakkukHesaplamaKriteri.GecHesapBolgeId = pType.BolgeId;
            aEmlakBeyanTahakkukHesaplamaKriteri.RayicdenmiArtacak = pType.EmlakDetay.RayicdenmiArtacak;
            aEmlakBeyanTahakkukHesaplamaKriteri.BtsYili = pType.BtsYili;
            aEmlakBeyanTahakkukHesaplamaKriteri.KabulTarihi = pType.KabulTarihi;
            aEmlakBeyanTahakkukHesaplamaKriteri.GecBeyanHesaplama = "";
            EmlakBeyanTahakkukHesaplamaKriteri aEmlakBeyanTahakkukHesaplamaSonuc = new EmlakBeyanTahakkukHesaplamaKriteri();
                aEmlakBeyanTahakkukHesaplamaSonuc = new EmlakBeyanTahakkukCI().EmlakBeyanHesaplama(aEmlakBeyanTahakkukHesaplamaKriteri, pType.ServisKontrol.KurumLisans);

            if (aEmlakBeyanTahakkukHesaplamaSonuc.IslemSonuc)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = aEmlakBeyanTahakkukHesaplamaSonuc.IslemSonucAciklama;
                return aReturn;
            }

            aReturn.UyariMesaji = aEmlakBeyanTahakkukHesaplamaSonuc.UyariMesaji;

            aReturn.Data.Tables.Add(aEmlakBeyanTahakkukHesaplamaSonuc.TableSonuc); 


            return aReturn;
        }

        /// <summary>
        /// Provisional calculation with GecBeyanHesaplama "G". The property attributes are taken
        /// field by field from EmlakHesap, and the bagimsiz bolum id is taken both from the request
        /// and from Beyan. Only ASGARIBEYANTUTARI of the first result row is returned, 0 when the
        /// table is empty, together with any warning.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType EmlakBeyanGeciciHesaplama(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            EmlakBeyanTahakkukHesaplamaKriteri aEmlakBeyanTahakkukHesaplamaKriteri = new EmlakBeyanTahakkukHesaplamaKriteri();

            //-------------emlak beyan geçici hesaplama--------------------------
                aEmlakBeyanTahakkukHesaplamaKriteri.BagimsizBolumId= pType.BagimsizBolumId;                
                aEmlakBeyanTahakkukHesaplamaKriteri.BslYili = pType.BslYili;
                aEmlakBeyanTahakkukHesaplamaKriteri.BtsYili = pType.BtsYili;
                aEmlakBeyanTahakkukHesaplamaKriteri.GecBeyanHesaplama = "G";
                aEmlakBeyanTahakkukHesaplamaKriteri.GecHesapBeyanTuru = pType.EmlakHesap.BeyanTuru;
                aEmlakBeyanTahakkukHesaplamaKriteri.GecHesapIktisapTarihi = pType.EmlakHesap.IktisapTarihi;
                aEmlakBeyanTahakkukHesaplamaKriteri.BinaBitisTarihi = pType.EmlakHesap.BinaBitisTarihi;
                aEmlakBeyanTahakkukHesaplamaKriteri.GecHesapArsaAlani = pType.EmlakHesap.ArsaAlani;
                aEmlakBeyanTahakkukHesaplamaKriteri.GecHesapDistanDisaAlani = pType.EmlakHesap.DistandisaAlani;
                aEmlakBeyanTahakkukHesaplamaKriteri.GecHesapInsaatMaliyetBedeliTuru = pType.EmlakHesap.InsaatMaliyetBedeliTuru;  
                aEmlakBeyanTahakkukHesaplamaKriteri.GecHesapBolgeId = pType.BolgeId;
                aEmlakBeyanTahakkukHesaplamaKriteri.GecHesapNumBagimsizId = pType.Beyan.BagimsizBolumId;              
                aEmlakBeyanTahakkukHesaplamaKriteri.SbtInsaatTuruId = pType.EmlakHesap.SbtInsaatTuruId;
                aEmlakBeyanTahakkukHesaplamaKriteri.SbtInsaatSinifiId = pType.EmlakHesap.SbtInsaatSinifiId;
                aEmlakBeyanTahakkukHesaplamaKriteri.SbtKullanimTuruId = pType.EmlakHesap.SbtKullanimTuruId;
                aEmlakBeyanTahakkukHesaplamaKriteri.SbtAraziTipiId = pType.EmlakHesap.SbtAraziTipiId;                        
                aEmlakBeyanTahakkukHesaplamaKriteri.KaloroferVarmi = pType.EmlakHesap.KaloroferVarmi;
                aEmlakBeyanTahakkukHesaplamaKriteri.AsansorVarmi = pType.EmlakHesap.AsansorVarmi;
                aEmlakBeyanTahakkukHesaplamaKriteri.HazineArazisiMi = pType.EmlakHesap.HazineArazisiMi; 
                EmlakBeyanTahakkukHesaplamaKriteri aEmlakBeyanTahakkukHesaplamaSonuc = new EmlakBeyanTahakkukHesaplamaKriteri();
                aEmlakBeyanTahakkukHesaplamaSonuc = new EmlakBeyanTahakkukCI().EmlakBeyanHesaplama(aEmlakBeyanTahakkukHesaplamaKriteri, pType.ServisKontrol.KurumLisans);



            if (aEmlakBeyanTahakkukHesaplamaSonuc.IslemSonuc)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = aEmlakBeyanTahakkukHesaplamaSonuc.IslemSonucAciklama;
                return aReturn;
            }
            aReturn.UyariMesaji = aEmlakBeyanTahakkukHesaplamaSonuc.UyariMesaji;
            DataTable aData = aEmlakBeyanTahakkukHesaplamaSonuc.TableSonuc;
            aReturn.GecHesapAsgariBeyanTutari = 0;
            if (aData.Rows.Count > 0)
            {
                aReturn.GecHesapAsgariBeyanTutari = ObjeDonustur.KentDecimal(aData.Rows[0]["ASGARIBEYANTUTARI"]);
            }  

            return aReturn;
        }

        /// <summary>
        /// Cancels a whole beyan: its emlak detail, every yearly hesap row, every tahakkuk header
        /// and detail, and then the beyan itself through BvkBeyanCI.Iptal. Unless pType.Kodu equals
        /// the intikal sicil's code, the beyan must have been accepted today and each tahakkuk
        /// header must be dated today. Any detail that appears in a makbuz stops the cancel. Each
        /// row is stamped with the log number, user and SistemTarih before it is deleted, and all
        /// deletes share one TransactionScope.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType BeyanIptal(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            string aLogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            string aSql;
            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            
            BvkBeyanCL aBvkBeyanCL = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (!aBvkBeyanCL.KayitVarmi)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = "Beyan tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanHesapIptal)";
                return aReturn;
            }

            EmlakGenelParametreCL aEmlakGelParametre = new EmlakGenelParametreCI().Oku();
            BvkSicilCL aBvkSicil = new BvkSicilCI().OkuId(aEmlakGelParametre.IntikalSicilId);

            // Matching the intikal sicil code lifts both same-day checks: this one for the beyan
            // and the one below for each tahakkuk header.
            if (pType.Kodu != aBvkSicil.Kodu)
            {
                if (ObjeDonustur.KentDate(aBvkBeyanCL.KabulTarihi) != ObjeDonustur.KentDate(DateTime.Now))
                {
                    aReturn.IslemSonuc = true;
                    aReturn.IslemSonucAciklama = "Kabul Tarihi ile Sistem Tarihi Aynı değil";
                    return aReturn;
                }
            }

            

            // Hesap row ids are read before the transaction opens. Each one is read again by id
            // inside the scope before it is stamped and deleted.
            aSql = "SELECT ID FROM BVKBEYANHESAPEMLAK WHERE BVKBEYANID= " + pType.BeyanId.ToString();
            DataTable aData = new DataTable();
            aData = VtIslem.ExecuteReader(aSql);

            using (TransactionScope scope = new TransactionScope())
            {
                //--------------------------DETAY EMLAK SİL-----------------------------------------------------------------------------
                BvkBeyanDetayEmlakCL aBvkBeyanDetayEmlakCL = new BvkBeyanDetayEmlakCI().OkuId(pType.BeyanId);
                if (aBvkBeyanDetayEmlakCL.KayitVarmi)
                {
                    try
                    {
                        aSql = string.Format(@"UPDATE BVKBEYANDETAYEMLAK
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(aBvkBeyanDetayEmlakCL.BeyanId)
                                    ,
                                        SqlVtIslem.SqlKolonEkle(aLogIslemNo)
                                            ,
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId)
                                            , 
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                                        );

                        VtIslem.ExecuteNonQuery(aSql);
                    }

                    catch (Oracle.DataAccess.Client.OracleException e)
                    {
                        scope.Dispose();
                        aReturn.IslemSonuc = true;
                        aReturn.IslemSonucAciklama = e.Message;
                        return aReturn;

                    }

                    // DELETE----
                    aSql = @"Delete From BVKBEYANDETAYEMLAK Where BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(aBvkBeyanDetayEmlakCL.BeyanId);

                    
                    try
                    {
                        VtIslem.ExecuteNonQuery(aSql);
                    }
                    catch (Exception e)
                    {
                        aReturn.IslemSonuc = true;
                        aReturn.IslemSonucAciklama = e.Message;
                        scope.Dispose();
                        return aReturn;
                    }

                }
                //--------------------------Emlahesap silmek ıcın ----------------------------------------------------------------------

                foreach (DataRow drTahId in aData.Rows)
                {
                    BvkBeyanHesapEmlakCL aBvkBeyanHesapEmlakCL = new BvkBeyanHesapEmlakCI().OkuId(ObjeDonustur.KentDbLong(drTahId["ID"]));
                    // A listed id that no longer reads back ends the call from inside the scope,
                    // so the deletes made before it are not committed.
                    if (!aBvkBeyanHesapEmlakCL.KayitVarmi)
                    {
                        aReturn.IslemSonuc = true;
                        aReturn.IslemSonucAciklama = "Emlak hesap Id tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanHesapIptal)";
                        return aReturn;
                    }

                    try
                    {
                        aSql = string.Format(@"UPDATE BvkBeyanHesapEmlak
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(aBvkBeyanHesapEmlakCL.Id)
                    ,
                                        SqlVtIslem.SqlKolonEkle(aLogIslemNo)
                            ,
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId)
                            , 
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                        );

                        VtIslem.ExecuteNonQuery(aSql);


                    }
                    catch (Oracle.DataAccess.Client.OracleException e)
                    {
                        scope.Dispose();
                        aReturn.IslemSonuc = true;
                        aReturn.IslemSonucAciklama = e.Message;
                        return aReturn;
                    }

                    // DELETE
                    aSql = @"Delete From BvkBeyanHesapEmlak Where ID = " + SqlVtIslem.SqlKolonEkle(aBvkBeyanHesapEmlakCL.Id);

                    try
                    {
                        VtIslem.ExecuteNonQuery(aSql);
                    }
                    catch (Exception e)
                    {
                        aReturn.IslemSonuc = true;
                        aReturn.IslemSonucAciklama = e.Message;
                        scope.Dispose();
                        return aReturn;
                    }
                  
                }

                // aData is reused here for the ids of the beyan's tahakkuk headers.
                aSql = "SELECT ID FROM BVKTAHAKKUKBASLIK WHERE BVKBEYANID= " + pType.BeyanId.ToString();
                aData = VtIslem.ExecuteReader(aSql);
                foreach (DataRow drTah in aData.Rows)
                {
                    BvkTahakkukBaslikCL aBvkTahakkukBaslik = new BvkTahakkukCI().TahakkukBaslikOkuId(ObjeDonustur.KentDbLong(drTah["ID"]));
                    if (!aBvkTahakkukBaslik.KayitVarmi)
                    {
                        aReturn.IslemSonuc = true;
                        aReturn.IslemSonucAciklama = "Tahakkuk Baslik Id tanımlı değil";
                        return aReturn;
                    }
                    if (pType.Kodu != aBvkSicil.Kodu)
                    {
                        if (ObjeDonustur.KentDate(aBvkTahakkukBaslik.TahakkukTarihi) != ObjeDonustur.KentDate(DateTime.Now))
                        {
                            aReturn.IslemSonuc = true;
                            aReturn.IslemSonucAciklama = "Tahakkuk Tarihi ile Sistem Tarihi Aynı değil";
                            return aReturn;
                        }
                    }

//-------------------------------tahakkukdetay sil-------------------------------------------

                    aSql = "SELECT ID FROM BVKTAHAKKUKDETAY WHERE BVKTAHAKKUKBASLIKID= " + ObjeDonustur.KentDbLong(drTah["ID"]).ToString();
                    DataTable aDataTahDetay = VtIslem.ExecuteReader(aSql);
                   
                    foreach (DataRow drTahDetay in aDataTahDetay.Rows)
                    {
                        // Checked for each detail while deleting. A makbuz line on any detail
                        // returns from inside the scope, so details already deleted under earlier
                        // headers are rolled back along with everything else.
                        aSql = "SELECT ID FROM BVKTAHSILATMAKBUZDETAY WHERE BVKTAHAKKUKDETAYID= " + ObjeDonustur.KentDbLong(drTahDetay["ID"]).ToString();
                        DataTable aDataTahSil = VtIslem.ExecuteReader(aSql);
                        if (aDataTahSil.Rows.Count > 0)
                        {
                            aReturn.IslemSonuc = true;
                            aReturn.IslemSonucAciklama = "Bu Tahakkuk Tahsilatı var ";
                            return aReturn;
                        }

                        BvkTahakkukDetayCL aBvkTahakkukDetay = new BvkTahakkukCI().TahakkukDetayOkuId(ObjeDonustur.KentDbLong(drTahDetay["ID"]));
                    

                        if (!aBvkTahakkukBaslik.KayitVarmi)
                        {
                            aReturn.IslemSonuc = true;
                            aReturn.IslemSonucAciklama = "Tahakkuk Baslik Id tanımlı değil";
                            return aReturn;
                        }

                        try
                        {
                            aSql = string.Format(@"UPDATE BVKTAHAKKUKDETAY
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(aBvkTahakkukDetay.Id)
                        ,
                                            SqlVtIslem.SqlKolonEkle(aLogIslemNo)
                                ,
                                            SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId)
                                , 
                                            SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                                );

                            VtIslem.ExecuteNonQuery(aSql);
                        }

                        catch (Oracle.DataAccess.Client.OracleException e)
                        {
                            scope.Dispose();
                            aReturn.IslemSonuc = true;
                            aReturn.IslemSonucAciklama = e.Message;
                            return aReturn;
                        }

                        // DELETE
                        aSql = @"Delete From BVKTAHAKKUKDETAY Where ID = " + SqlVtIslem.SqlKolonEkle(aBvkTahakkukDetay.Id);

                        try
                        {
                            VtIslem.ExecuteNonQuery(aSql);
                        }
                        catch (Exception e)
                        {
                            aReturn.IslemSonuc = true;
                            aReturn.IslemSonucAciklama = e.Message;
                            scope.Dispose();
                            return aReturn;
                        }
                        
                    }

                    

                    // A header is stamped and deleted only after all of its details are gone.
                    try
                    {
                        aSql = string.Format(@"UPDATE BVKTAHAKKUKBASLIK
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(aBvkTahakkukBaslik.Id)
                    ,
                                        SqlVtIslem.SqlKolonEkle(aLogIslemNo)
                            ,
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId)
                            , 
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                        );

                        VtIslem.ExecuteNonQuery(aSql);
                    }

                    catch (Oracle.DataAccess.Client.OracleException e)
                    {
                        scope.Dispose();
                        aReturn.IslemSonuc = true;
                        aReturn.IslemSonucAciklama = e.Message;
                        return aReturn;
                    }
                    // DELETE
                    aSql = @"Delete From BVKTAHAKKUKBASLIK Where ID = " + SqlVtIslem.SqlKolonEkle(aBvkTahakkukBaslik.Id);

                    try
                    {
                        VtIslem.ExecuteNonQuery(aSql);
                    }
                    catch (Exception e)
                    {
                        aReturn.IslemSonuc = true;
                        aReturn.IslemSonucAciklama = e.Message;
                        scope.Dispose();
                        return aReturn;
                    }
                }


                //--------------------------BEYAN SİL----------------------------------------------------------------------

                aBvkBeyanCL.SetDegisenler(aBvkBeyanCL.LogIslemNo = aLogIslemNo);
                // The beyan row is not deleted here but passed to BvkBeyanCI.Iptal with the log
                // number. A non-empty SonucAciklama means that step failed and rolls back the
                // whole cancel.
                aReturn.Beyan = new BvkBeyanCI().Iptal(aBvkBeyanCL, pType.ServisKontrol);
                if (aReturn.Beyan.SonucAciklama.Length > 0)
                {
                    aReturn.IslemSonuc = true;
                    aReturn.IslemSonucAciklama = aReturn.Beyan.SonucAciklama;
                    scope.Dispose();
                    return aReturn;
                }

                scope.Complete();
            }
            return aReturn;
                
        }

        /// <summary>
        /// Deletes one yearly hesap row of a beyan when four rules hold. The row was last saved
        /// today; no net tahakkuk exists for its year among the emlak vergi kalemleri; no later
        /// year exists when the latest row's acquisition year is not after the requested year; and
        /// it is not the beyan's only row. After the delete, the refreshed yearly table is
        /// returned.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType EmlakBeyanHesapIptal(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            string aLogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            string aSql;
            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            BvkBeyanHesapEmlakCL aBvkBeyanHesapEmlakCL = new BvkBeyanHesapEmlakCI().OkuId(pType.EmlakHesapId);
            if (!aBvkBeyanHesapEmlakCL.KayitVarmi)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = "Emlak hesap Id tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanHesapIptal)";
                return aReturn;
            }

            BvkBeyanCL aBvkBeyanCL = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (!aBvkBeyanCL.KayitVarmi)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = "Beyan tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanHesapIptal)";
                return aReturn;
            }

            // The row's SonKayitTarihi must fall on today's date, or the delete is refused.
            if (ObjeDonustur.KentDate(aBvkBeyanHesapEmlakCL.SonKayitTarihi) != DateTime.Now.Date)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = "Bu Tahakkuk İptal Edemezsiz  Gün İçinde Değil";
                return aReturn;
            }           
                

            if (!ObjeDonustur.KentIsDate(ObjeDonustur.KentDate(aBvkBeyanHesapEmlakCL.SonKayitTarihi)))
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = "Bu Tahakkuk İptal Edemezsiz  Gün İçinde Değil";
                return aReturn;
            }


            // The id string is inserted right after IN, so EmlakSabitVergiKalemIdleri has to
            // supply its own parentheses. The count covers only rows whose TOPLAM exceeds
            // IPTALTOPLAM for this beyan and year, so fully cancelled tahakkuk does not block the
            // delete.
            string aVergiKalemleri = new EmlakBeyanTahakkukCI().EmlakSabitVergiKalemIdleri(); // Emlak Vergi Kalemlerinin Getirilmesi
            aSql = "";
            aSql = aSql + " SELECT COUNT(BVKBEYANID) AS ADET FROM V_BVKTAHAKKUKDETAY ";
            aSql = aSql + " WHERE TOPLAM-IPTALTOPLAM>0 AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(pType.BeyanId);
            aSql = aSql + "       AND YILI = " + SqlVtIslem.SqlKolonEkle(aBvkBeyanHesapEmlakCL.Yili);
            aSql = aSql + "       AND SBTVERGIKALEMIID IN " + aVergiKalemleri;

            int aTahIslemKontrol = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(aSql));
            if (aTahIslemKontrol > 0)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = "Tahakkuk var iptal edilemez(EmlakBeyanTahakkuk.Svc_EmlakBeyanHesapIptal)";
                return aReturn;
            }

                // ExecuteScalar takes the first row, and with ORDER BY YILI DESC that is the
                // acquisition date of the latest year; only its year part is kept.
                aSql = " SELECT IKTISAPTARIHI FROM BVKBEYANHESAPEMLAK ";
                aSql = aSql + " WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(pType.BeyanId);
                aSql = aSql + " ORDER BY YILI DESC ";
                int aSon1YilVarmi = ObjeDonustur.KentDateYil(VtIslem.ExecuteScalar(aSql));

                // When that year is not after the requested Yili, any row with a later year blocks
                // the delete, so rows are removed from the latest downward. For example, with a
                // latest row for year Y, an acquisition year of Y-3 and a request for Y-1, the Y
                // row is found and the delete is refused.
                if (aSon1YilVarmi <= pType.Yili)
                {
                    aSql = " SELECT COUNT(BVKBEYANID) AS SAYI FROM BVKBEYANHESAPEMLAK ";
                    aSql = aSql + " WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(pType.BeyanId);
                    aSql = aSql + " AND YILI > " + SqlVtIslem.SqlKolonEkle(pType.Yili);
                    
                    int aBuyukYilVarmi = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(aSql));
                    if (aBuyukYilVarmi > 0)
                    {
                        aReturn.IslemSonuc = true;
                        aReturn.IslemSonucAciklama = "En Büyük Dönemden Başlamanız lazım (EmlakBeyanTahakkuk.Svc_EmlakBeyanHesapIptal)";
                        return aReturn;
                    }

                }

//---------------------SON DÖNEM KONTROLÜ---------------------------------
                aSql = " SELECT COUNT(BVKBEYANID) AS SAYI FROM BVKBEYANHESAPEMLAK ";
                aSql = aSql + " WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(pType.BeyanId);
                int aSayi = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(aSql));
                if (aSayi == 1)
                {
                    aReturn.IslemSonuc = true;
                    aReturn.IslemSonucAciklama = "Son Dönem Silinemez (EmlakBeyanTahakkuk.Svc_EmlakBeyanHesapIptal)";
                    return aReturn;
                }





                //------------------------------------------------SİLME İŞLEMİ-------------------------------------------
                using (TransactionScope scope = new TransactionScope())
                {
                    //----EMLAK BEYAN HESAP SİLİNDİ
                    try
                    {
                        // The row is stamped with the log number, user and SistemTarih, then
                        // deleted by EmlakHesapId. Errors return the whole exception converted
                        // with KentString rather than only its Message.
                        aSql = string.Format(@"UPDATE BvkBeyanHesapEmlak
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(pType.EmlakHesapId)
                    ,
                                        SqlVtIslem.SqlKolonEkle(aLogIslemNo)
                            ,
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId)
                            , 
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                        );

                        VtIslem.ExecuteNonQuery(aSql);
                    }

                    catch (Oracle.DataAccess.Client.OracleException e)
                    {
                        scope.Dispose();
                        aReturn.IslemSonuc = true;
                        aReturn.IslemSonucAciklama = ObjeDonustur.KentString(e);
                        return aReturn;
                    }
                    //----EMLAK BEYAN HESAP DELETE
                    try
                    {
                        aSql = @"Delete From BvkBeyanHesapEmlak Where ID = " + SqlVtIslem.SqlKolonEkle(pType.EmlakHesapId);
                        VtIslem.ExecuteNonQuery(aSql);
                    }
                    catch (Oracle.DataAccess.Client.OracleException e)
                    {
                        scope.Dispose();
                        aReturn.IslemSonuc = true;
                        aReturn.IslemSonucAciklama = ObjeDonustur.KentString(e);
                        return aReturn;
                    }

                    scope.Complete();
                }

                DataTable aBeyanHesap = new EmlakBeyanTahakkukCI().EmlakBeyanYilHesapTable(pType.BeyanId);
                aReturn.Data.Tables.Add(aBeyanHesap);
               
            
            return aReturn;
        }

        /// <summary>
        /// Previews tahakkuk for a beyan, bagimsiz bolum, year range and TahakkukTuru without
        /// writing; the result table goes straight into Data.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType EmlakBeyanTahakkukHesaplama(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            EmlakBeyanTahakkukHesaplamaKriteri aEmlakBeyanTahakkukHesaplamaKriteri = new EmlakBeyanTahakkukHesaplamaKriteri();
            aEmlakBeyanTahakkukHesaplamaKriteri.BeyanId = pType.BeyanId;
            aEmlakBeyanTahakkukHesaplamaKriteri.BagimsizBolumId = pType.BagimsizBolumId;
            aEmlakBeyanTahakkukHesaplamaKriteri.BslYili = pType.BslYili;
            aEmlakBeyanTahakkukHesaplamaKriteri.BtsYili = pType.BtsYili;
            aEmlakBeyanTahakkukHesaplamaKriteri.TahakkukTuru = pType.TahakkukTuru;
            EmlakBeyanTahakkukHesaplamaKriteri aEmlakBeyanTahakkukHesaplamaSonuc = new EmlakBeyanTahakkukHesaplamaKriteri();
            aEmlakBeyanTahakkukHesaplamaSonuc = new EmlakBeyanTahakkukCI().EmlakBeyanTahakkukHesaplama(aEmlakBeyanTahakkukHesaplamaKriteri);
            if (aEmlakBeyanTahakkukHesaplamaSonuc.IslemSonuc)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = aEmlakBeyanTahakkukHesaplamaSonuc.IslemSonucAciklama;
                return aReturn;
            }
            aReturn.Data.Tables.Add( aEmlakBeyanTahakkukHesaplamaSonuc.TableSonuc);
            

            return aReturn;
        }

        /// <summary>
        /// Saves tahakkuk detail rows sent by the client, only when TahakkukDetayKayitEdilsinmi is
        /// set, the beyan exists and the list is not empty. Each row gets the call's log number.
        /// ModulKodu and TahakkukTarihi come from the request rather than being fixed to Emlak and
        /// today as in the save methods. The beyan's tahakkuk detail table is returned whether or
        /// not anything was saved.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType EmlakBeyanTahakkukKayit(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            string aLogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            BvkBeyanCL aBvkBeyanCL = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (!aBvkBeyanCL.KayitVarmi)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = "Beyan tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukKayit)";
                return aReturn;
            }

//--------------------------------------tahakkuk detay kayit---------------
            if (pType.TahakkukDetayKayitEdilsinmi)
            {
                // TahakkukDetayList is read only when the flag is set, so it may be left unset
                // otherwise.
                if (aBvkBeyanCL.Id > 0 && pType.TahakkukDetayList.Count > 0)
                {
                    using (TransactionScope scope = new TransactionScope())
                    {
                        string aSql = "";
                        foreach (BvkTahakkukDetayCL item in pType.TahakkukDetayList)
                        {
                            item.SetDegisenler(item.LogIslemNo = aLogIslemNo);
                        }
                        aSql = new BvkTahakkukCI().TahakkukKayit(pType.ModulKodu, aBvkBeyanCL.Id, pType.TahakkukTarihi, pType.TahakkukDetayList, pType.ServisKontrol);
                        if (aSql.Length > 0)
                        {
                            aReturn.IslemSonuc = true;
                            aReturn.IslemSonucAciklama = aSql;
                            scope.Dispose();
                            return aReturn;
                        }
                        scope.Complete();
                    }
                }
            }

            pType.VergiKalemileri = "";
            DataTable aData = new EmlakBeyanTahakkukCI().EmlakBeyanTahakkukDetayOku(pType.BeyanId, pType.VergiKalemileri, 0,0);
            aReturn.Data.Tables.Add(aData);

            return aReturn;
        }

        /// <summary>
        /// Removes one tahakkuk detail row. The row and its beyan must exist and its header must be
        /// dated today. The row must also have no cancel, pending cancel, collection or payment
        /// total, and no makbuz line. The detail is stamped and deleted while its header stays, and
        /// the response carries no tables.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType EmlakBeyanTahakkukIptal(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            string aLogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            BvkBeyanCL aBvkBeyanCL = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (!aBvkBeyanCL.KayitVarmi)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = "Beyan tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return aReturn;
            }

            BvkTahakkukDetayCL aBvkTahakkukDetay1 = new BvkTahakkukCI().TahakkukDetayOkuId(pType.TahakkukDetayId);
            if (!aBvkTahakkukDetay1.KayitVarmi)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = "Tahakkuk detay Id tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return aReturn;
            }
            BvkTahakkukBaslikCL aBvkTahakkukBaslik = new BvkTahakkukCI().TahakkukBaslikOkuId(aBvkTahakkukDetay1.TahakkukBaslikId);
            if (ObjeDonustur.KentDate(aBvkTahakkukBaslik.TahakkukTarihi) != DateTime.Now.Date)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = "Bu Tahakkuk İptal Edemezsiz  Gün İçinde Değil";
                return aReturn;
            }


//-------------------------tahakkuk iptal kayıda müsait mi kontrol et ---------------
            string aSql = "";
            // One aggregate row over V_BVKTAHAKKUKTAHSILATDETAY gives the four totals. The checks
            // below use the same order and messages as the delete path in EmlakBeyanHesapKayit.
            aSql = "SELECT SUM(IPTALTOPLAM) AS IPTALTOPLAM,\r\n                            SUM(TAHSILATTOPLAM) AS TAHSILATTOPLAM,\r\n                            SUM(IPTALONAYLIVEONAYSIZTOPLAM) AS IPTALONAYLIVEONAYSIZTOPLAM,\r\n                            SUM(TAHSILATGERCEKVEIPTALTOPLAM) AS TAHSILATGERCEKVEIPTALTOPLAM\r\n                     From V_BVKTAHAKKUKTAHSILATDETAY\r\n                     Where BVKTAHAKKUKDETAYID = " + SqlVtIslem.SqlKolonEkle(aBvkTahakkukDetay1.Id);
            DataTable aData = VtIslem.ExecuteReader(aSql);
            DataRow dr = aData.Rows[0];
            decimal aIptalTutar = ObjeDonustur.KentDecimal(dr["IPTALTOPLAM"]);
            decimal aTahsilattoplam = ObjeDonustur.KentDecimal(dr["TAHSILATTOPLAM"]);
            decimal aIptalonaylivecevapsizvarvoplam = ObjeDonustur.KentDecimal(dr["IPTALONAYLIVEONAYSIZTOPLAM"]);
            decimal aOdemetoplam = ObjeDonustur.KentDecimal(dr["TAHSILATGERCEKVEIPTALTOPLAM"]);

            if (aIptalTutar > 0)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = "Tahakkukta iptal işlemi uygulanmış(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return aReturn;
            }

            if (aIptalonaylivecevapsizvarvoplam > 0)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = "Tahakkukta iptal işlemi uygulanmış(Onaylı/Onaysız)(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return aReturn;
            }

            if (aTahsilattoplam > 0)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = "Tahakkukta tahsilat yapılmış(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return aReturn;
            }

            if (aOdemetoplam > 0)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = "Tahakkukta tahsilat yapılmış(Gerçek/İptal)(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return aReturn;
            }


            using (TransactionScope scope = new TransactionScope())
            {
                // This makbuz check runs inside the scope but before any write, so its early
                // return has nothing to undo.
                aSql = "SELECT ID FROM BVKTAHSILATMAKBUZDETAY WHERE BVKTAHAKKUKDETAYID= " + ObjeDonustur.KentDbLong(pType.TahakkukDetayId).ToString();
                DataTable aDataTahSil = VtIslem.ExecuteReader(aSql);
                if (aDataTahSil.Rows.Count > 0)
                {
                    aReturn.IslemSonuc = true;
                    aReturn.IslemSonucAciklama = "Bu Tahakkuk Tahsilatı var ";
                    return aReturn;
                }

                try
                {
                    aSql = string.Format(@"UPDATE BvkTahakkukDetay
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(pType.TahakkukDetayId)
                    ,
                                        SqlVtIslem.SqlKolonEkle(aLogIslemNo)
                            ,
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId)
                            , 
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                    );

                    VtIslem.ExecuteNonQuery(aSql);
                }
                catch (Exception ep)
                {
                    scope.Dispose();
                    aReturn.IslemSonuc = true;
                    aReturn.IslemSonucAciklama = ObjeDonustur.KentString(ep.Message);
                    return aReturn;
                }
                //----DELETE
                try
                {
                    aSql = @"Delete From BvkTahakkukDetay Where ID = " + SqlVtIslem.SqlKolonEkle(pType.TahakkukDetayId);
                    VtIslem.ExecuteNonQuery(aSql);
                }
                catch (Exception ep)
                {
                    scope.Dispose();
                    aReturn.IslemSonuc = true;
                    aReturn.IslemSonucAciklama = ObjeDonustur.KentString(ep.Message);
                    return aReturn;
                }
                scope.Complete();
            }


            return aReturn;
        }

        /// <summary>
        /// Same save path as EmlakBeyanTahakkukKayit for client-built detail rows, but the response
        /// carries no tables.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType EmlakBeyanDigerTahakkukKayit(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            string aLogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            pType.VergiKalemileri = "";
            BvkBeyanCL aBvkBeyanCL = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (!aBvkBeyanCL.KayitVarmi)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = "Beyan tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanDigerTahakkukKayit)";
                return aReturn;
            }


//-------------------------------------tahakkuk detay kayıt-------------------------
            if (pType.TahakkukDetayKayitEdilsinmi)
                {
                    if (aBvkBeyanCL.Id > 0 && pType.TahakkukDetayList.Count >0)
                    {
                        using (TransactionScope scope = new TransactionScope())
                        {
                            string aSql1 = "";
                            foreach (BvkTahakkukDetayCL item in pType.TahakkukDetayList)
                            {
                                item.SetDegisenler(item.LogIslemNo= aLogIslemNo);
                            }
                            aSql1 = new BvkTahakkukCI().TahakkukKayit(pType.ModulKodu, aBvkBeyanCL.Id, pType.TahakkukTarihi, pType.TahakkukDetayList, pType.ServisKontrol);
                            if (aSql1.Length > 0)
                            {
                                aReturn.IslemSonuc = true;
                                aReturn.IslemSonucAciklama = aSql1;
                                scope.Dispose();
                                return aReturn;
                            }
                            scope.Complete();
                        }
                    }
                }
            
            return aReturn;
        }

        /// <summary>
        /// Reads what an usulsuzluk calculation needs and writes nothing. It refuses when the beyan
        /// already has net tahakkuk for vergi kalemi 100, 101 or 102. Otherwise it returns each
        /// hesap year with VERGIMATRAHI and VERGITUTARI, ordered by year.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType EmlakBeyanUsulsuzlukTahakkukOku(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            string aLogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            pType.VergiKalemileri = "";
            BvkBeyanCL aBvkBeyanCL = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (!aBvkBeyanCL.KayitVarmi)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = "Beyan tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanDigerTahakkukKayit)";
                return aReturn;
            }


//--------------------------CEZA DAHA ÖNCE TAHAKUK EDİLMİŞ Mİ KONTROLU-------------------------
            string aSql;
            aSql = "SELECT * FROM V_BVKTAHAKKUKDETAY WHERE SBTVERGIKALEMIID IN(100,101,102) AND (TOPLAM-IPTALTOPLAM)>0 AND  BVKBEYANID=" + pType.BeyanId.ToString();
            DataTable aData = VtIslem.ExecuteReader(aSql);
            if (aData.Rows.Count > 0)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = "Ceza İşlemi Daha Önceden Uygulanmış";
                return aReturn;
            }


            // The LEFT JOIN to SBTUSULSUZLUKFIYATLARI for vergi kalemi 100 keeps years that have
            // no price row. For those years FIYATI is empty and UZLASMALIMIT becomes 0 through
            // NVL.
            aSql = @" SELECT E.YILI,E.VERGIMATRAHI,E.VERGITUTARI,U.FIYATI,NVL(U.UZLASMALIMIT,0) UZLASMALIMIT FROM BVKBEYANHESAPEMLAK E 
                            LEFT JOIN SBTUSULSUZLUKFIYATLARI U ON E.YILI=U.YILI AND U.SBTVERGIKALEMIID=100
                            WHERE  E.BVKBEYANID=" + pType.BeyanId.ToString()+@"
                            ORDER BY E.YILI";
            aData = VtIslem.ExecuteReader(aSql);

            aReturn.Data.Tables.Add(aData);

            return aReturn;
        }

        /// <summary>
        /// Returns the beyan's sicil and one table named SBTGENELPARAMETRE with KURUMADI and the il
        /// and ilce names joined from NUMIL and NUMILCE. The inner joins drop the row when either
        /// id has no match.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType EmlakBeyanUsulsuzlukDilekce(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            string aLogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            BvkBeyanCL aBvkBeyanCL = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (!aBvkBeyanCL.KayitVarmi)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = "Beyan tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanDigerTahakkukKayit)";
                return aReturn;
            }

            aReturn.Sicil = new BvkSicilCI().OkuId(aBvkBeyanCL.SicilId);
            string aSql;
            aSql = "SELECT KURUMADI,IL.ADI IL ,ILCE.ADI ILCE FROM SBTGENELPARAMETRE P\r\n                            INNER JOIN NUMIL IL ON P.KURUMIL = IL.ID\r\n                            INNER JOIN NUMILCE ILCE ON P.KURUMILCE = ILCE.ID";
            DataTable aData = VtIslem.ExecuteReader(aSql);
            aData.TableName = "SBTGENELPARAMETRE";
            aReturn.Data.Tables.Add(aData);
            

            return aReturn;
        }

        /// <summary>
        /// The sicil is found by code, and its Id and the request's BeyanId are passed to
        /// EmlakBeyanTahakkukCI.DigerBeyanlar, which builds the list.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType DigerBeyanlar(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            aReturn.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            DataTable aData = new EmlakBeyanTahakkukCI().DigerBeyanlar(aReturn.Sicil.Id, pType.BeyanId);
            aReturn.Data.Tables.Add(aData);


            return aReturn;
        }

        /// <summary>
        /// Passes the bagimsiz bolum and beyan ids to EmlakBeyanTahakkukCI.DigerAdresnoBeyanlar and
        /// returns its table.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType DigerAdresnoBeyanlar(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            DataTable aData = new EmlakBeyanTahakkukCI().DigerAdresnoBeyanlar(pType.BagimsizBolumId, pType.BeyanId);
            aReturn.Data.Tables.Add(aData);
            
            return aReturn;
        }

        /// <summary>
        /// The refresh after each save passes empty and zero filters; this method instead passes
        /// the request's VergiKalemileri, Yili and Tur to EmlakBeyanTahakkukDetayOku.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType Tahakkuk(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            DataTable aData = new EmlakBeyanTahakkukCI().EmlakBeyanTahakkukDetayOku(pType.BeyanId, pType.VergiKalemileri ,pType.Yili ,pType.Tur);
            aReturn.Data.Tables.Add(aData);
            
            return aReturn;
        }

        /// <summary>
        /// An empty price table for the year and vergi kalemi is reported as failure, and no table
        /// is returned.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType UsulsuzlukOkuKey(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            DataTable aData = new SbtUsulsuzlukFiyatlariCI().UsulsuzlukOkuKey(pType.Yili,pType.VergiKalemiId);
            if (aData.Rows.Count == 0)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = "usulsuzluk Fiyatları tanımlı değil(EmlakBeyanTahakkuk.Svc_UsulsuzlukOkuKey)";
                return aReturn;
            }
            aReturn.Data.Tables.Add(aData);

            return aReturn;
        }

        /// <summary>
        /// Runs without IstekKontrol and passes the whole request to
        /// EmlakBeyanTahakkukCI.AdaPaftaListesi.
        /// </summary>
        public RaporAdaPaftaType AdaPaftaListesi(RaporAdaPaftaType pType)
        {
            RaporAdaPaftaType aReturn = new RaporAdaPaftaType();
            DataTable aData = new EmlakBeyanTahakkukCI().AdaPaftaListesi(pType);
            aReturn.Data.Tables.Add(aData);

            return aReturn;
        }

        /// <summary>
        /// Checks the request, then hands it whole to EmlakBeyanTahakkukCI.TopluBeyanKopyalama and
        /// returns its table.
        /// </summary>
        public RaporAdaPaftaType TopluBeyanKopyalama(RaporAdaPaftaType pType)
        {
            RaporAdaPaftaType aReturn = new RaporAdaPaftaType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            DataTable aData = new EmlakBeyanTahakkukCI().TopluBeyanKopyalama(pType);
            aReturn.Data.Tables.Add(aData);

            return aReturn;
        }

        /// <summary>
        /// Saves the building and then the bagimsiz bolum outside any TransactionScope and returns
        /// both results as they come. Each result's SonucAciklama carries its own error, and
        /// IslemSonuc is not set.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType EmlakBinaBagimsizBolumKayit(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            aReturn.BinaBilgi = new NumBinaCI().Kayit(pType.BinaBilgi, pType.ServisKontrol);
            aReturn.BagimsizBolum = new NumBagimsizBolumCI().Kayit(pType.BagimsizBolum, pType.ServisKontrol);


            return aReturn;
        }

        /// <summary>
        /// Lists the beyans on one bagimsiz bolum for which FN_BVKBEYANKAPANMISMI returns 0. Each
        /// row has the sicil code, name and surname from the hesap view row of the beyan's latest
        /// year, and the table is named EMLAKBEYAN.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType DoluAdresNoOku(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string aSql = @"SELECT BB.ADRESNO, H.SICILKODU, H.SICILADI||' '||H.SICILSOYADI ADISOYADI,B.SICILBEYANSIRA,b.BEYANTIPI,
                FN_BVKBEYANTIPIADI(b.BEYANTIPI) BVKBEYANTIPIADI           FROM NUMBAGIMSIZBOLUM BB 
                   INNER JOIN  BVKBEYAN B ON BB.ID=B.NUMBAGIMSIZBOLUMID
                INNER JOIN V_EMLAKBEYANHESAP H ON H.BVKBEYANID=B.ID AND H.YILI=FN_EMLAKBEYANSONYILI(B.ID)
                       WHERE FN_BVKBEYANKAPANMISMI(B.ID)=0
                       AND  BB.ID= "+ pType.BagimsizBolumId.ToString();
            DataTable aData = new DataTable();
            aData = VtIslem.ExecuteReader(aSql);
            aData.TableName = "EMLAKBEYAN";
            aReturn.Data.Tables.Add(aData);
            return aReturn;
        }

        /// <summary>
        /// Returns only the caller's EmlakYetki, read by the user id in ServisKontrol.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType BeyanDuzelt(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            aReturn.EmlakYetki = new EmlakYetkiCI().OkuKey(pType.ServisKontrol.KullaniciId);


            return aReturn;
        }

        /// <summary>
        /// Moves a beyan to another bagimsiz bolum within one scope. It fills an empty target
        /// building from the old one and gives the beyan the next BeyanSira on the new bolum. It
        /// removes the old bagimsiz bolum and building when their codes are 12 characters long, and
        /// writes a BVKBEYANTASIMA row with the old and new values. The sicil does not change: its
        /// id and code are written as both the old and the new value.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType AdresTasima(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            string aLogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            NumBagimsizBolumCL aOncekiBagimsiz = new NumBagimsizBolumCL();
            NumBagimsizBolumCL aNumBagimsizBolum = new NumBagimsizBolumCL();
            BvkBeyanCL aBvkBeyancl = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (!aBvkBeyancl.KayitVarmi)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = "Beyan tanımlı değil";
                return aReturn;
            }

            BvkSicilCL aBvkSicilCL = new BvkSicilCI().OkuId(aBvkBeyancl.SicilId);
            if (!aBvkSicilCL.KayitVarmi)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = "Sicil tanımlı değil";
                return aReturn;
            }

            // Both the target and the current bolum are read before the scope, and their buildings
            // come from each bolum's NumBinaid. aOncekiBagimsiz.BinaBilgi is used further down for
            // the old building's KpsKodu.
            aNumBagimsizBolum = new NumBagimsizBolumCI().OkuId(pType.BagimsizBolumId);
            aOncekiBagimsiz = new NumBagimsizBolumCI().OkuId(aBvkBeyancl.BagimsizBolumId);
            NumBinaCL aYeniNumBina = new NumBinaCI().OkuId(aNumBagimsizBolum.NumBinaid);
            NumBinaCL aOncekiNumBina = new NumBinaCI().OkuId(aOncekiBagimsiz.NumBinaid);
            long aYeniBagimsizId = aNumBagimsizBolum.Id;
            long aOncekiBagimsizId = aOncekiBagimsiz.Id;

            using (TransactionScope scope = new TransactionScope())
            {
                // A target building with ArsaAlani 0 takes site, block, land share and
                // classification ids from the old building and is saved; a save error rolls the
                // move back.
                if (ObjeDonustur.KentDecimal(aYeniNumBina.ArsaAlani) == 0)
                {
                    aYeniNumBina.SetDegisenler(aYeniNumBina.SiteAdi = aOncekiNumBina.SiteAdi);
                    aYeniNumBina.SetDegisenler(aYeniNumBina.BlokAdi = aOncekiNumBina.BlokAdi);
                    aYeniNumBina.SetDegisenler(aYeniNumBina.ArsaAlani = aOncekiNumBina.ArsaAlani);
                    aYeniNumBina.SetDegisenler(aYeniNumBina.BinaPayi = aOncekiNumBina.BinaPayi);
                    aYeniNumBina.SetDegisenler(aYeniNumBina.BinaPaydasi = aOncekiNumBina.BinaPaydasi);
                    aYeniNumBina.SetDegisenler(aYeniNumBina.BinaArsaAlani = aOncekiNumBina.BinaArsaAlani);
                    aYeniNumBina.SetDegisenler(aYeniNumBina.SbtAraziTipiId = aOncekiNumBina.SbtAraziTipiId);
                    aYeniNumBina.SetDegisenler(aYeniNumBina.SbtKullanimTuruId = aOncekiNumBina.SbtKullanimTuruId);
                    aYeniNumBina.SetDegisenler(aYeniNumBina.SbtInsaatTuruId = aOncekiNumBina.SbtInsaatTuruId);
                    aYeniNumBina.SetDegisenler(aYeniNumBina.SbtInsaatSinifiId = aOncekiNumBina.SbtInsaatSinifiId);
                    aYeniNumBina = new NumBinaCI().Kayit(aYeniNumBina, pType.ServisKontrol);
                    if (aYeniNumBina.SonucAciklama.Length > 0)
                    {
                        aReturn.IslemSonuc = true;
                        aReturn.IslemSonucAciklama = aYeniNumBina.SonucAciklama;
                        scope.Dispose();
                        return aReturn;
                    }
                }
                // The sira is counted on the new bagimsiz bolum with the beyan's own bolge, sekli
                // and type, so a last value of 2 there gives 3.
                long aBeyanSira = 0;
                aBeyanSira = new BvkBeyanCI().OkuSonBeyanSira(aBvkBeyancl.BolgeId, aBvkBeyancl.BeyanSekli, aYeniBagimsizId, 0, aBvkBeyancl.BeyanTipi); 
                aBeyanSira++;


                string aSql;
                // HEDEFID and NUMBAGIMSIZBOLUMID both get the new id, while SICILBEYANSIRA and
                // BVKSICILID are written back with the beyan's current values.
                aSql =
                    "UPDATE BVKBEYAN SET \r\n                                HEDEFID = " + SqlVtIslem.SqlKolonEkle(aYeniBagimsizId) + ",\r\n                                DETAYKOD = 0,\r\n                                BEYANSIRA = " + SqlVtIslem.SqlKolonEkle(aBeyanSira) + ",\r\n                                SICILBEYANSIRA = " + SqlVtIslem.SqlKolonEkle(aBvkBeyancl.SicilBeyanSira) + ",\r\n                                BVKSICILID = " + SqlVtIslem.SqlKolonEkle(aBvkBeyancl.SicilId) + ",\r\n                                NUMBAGIMSIZBOLUMID = " + SqlVtIslem.SqlKolonEkle(aYeniBagimsizId) + ",\r\n                                LOGISLEMNO = " + SqlVtIslem.SqlKolonEkle(aLogIslemNo) + "\r\n                                WHERE ID = " + SqlVtIslem.SqlKolonEkle(aBvkBeyancl.Id);


                try
                {
                    VtIslem.ExecuteNonQuery(aSql);
                }

                catch (Exception ep)
                {
                    scope.Dispose();
                    aReturn.IslemSonuc = true;
                    aReturn.IslemSonucAciklama = ep.Message;
                    return aReturn;

                }

                // Old records are removed only when the AdresNo string, or below the building's
                // KpsKodu, is exactly 12 characters long. Exceptions from these stamps and deletes
                // are caught and ignored, so the move continues whether or not the old rows were
                // removed. The ID > 0 term makes a zero id delete nothing.
                if (ObjeDonustur.KentString(aOncekiBagimsiz.AdresNo).Length == 12)
                {
                    try
                    {
                        aSql = string.Format(@"UPDATE NUMBAGIMSIZBOLUM
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(aOncekiBagimsiz.Id)
                    ,
                                        SqlVtIslem.SqlKolonEkle(aLogIslemNo)
                            ,
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId)
                            , 
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                        );
                        VtIslem.ExecuteNonQuery(aSql);

                    }

                    catch (Exception ep)
                    {
                    }

                    aSql = @"Delete FROM NUMBAGIMSIZBOLUM WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(aOncekiBagimsiz.Id);

                    try
                    {
                        VtIslem.ExecuteNonQuery(aSql);
                    }
                    catch (Exception ep)
                    {
                    }
                }


                if (ObjeDonustur.KentString(aOncekiBagimsiz.BinaBilgi.KpsKodu).Length == 12)
                {
                    try
                    {
                        aSql = string.Format(@"UPDATE NUMBINA
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(aOncekiBagimsiz.NumBinaid)
                        ,
                                            SqlVtIslem.SqlKolonEkle(aLogIslemNo)
                                ,
                                            SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId)
                                , 
                                            SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                            );
                        VtIslem.ExecuteNonQuery(aSql);

                    }

                    catch (Exception ep)
                    {
                    }

                    aSql = @"Delete FROM NUMBINA WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(aOncekiBagimsiz.NumBinaid);

                    try
                    {
                        VtIslem.ExecuteNonQuery(aSql);
                    }
                    catch (Exception ep)
                    {
                    }
                }
                // SAAT and DAKIKA come from the server clock, while ISLEMTARIHI is the request's
                // SistemTarih.
                int aIslemTarihSaat = ObjeDonustur.KentInt(DateTime.Now.Hour);
                int aIslemTarihDakika = ObjeDonustur.KentInt(DateTime.Now.Minute);
                BelmeRo.WS.Vt.KentIdReturn aKentIdReturn = new BelmeRo.WS.Vt.KentIdReturn();

                // VtDorlezaId returns in PkValue the key that the UPDATE below uses to fill the
                // columns of the BVKBEYANTASIMA row with that ID.
                aKentIdReturn = VtIslem.VtDorlezaId("BVKBEYANTASIMA", new KentColumn { ColAd = "ID", ColValue = 0 }, 0, null, null);
                long aNewBvkBeyanTasimaId = aKentIdReturn.PkValue;


                // The row records the old and new bagimsiz bolum id, AdresNo and BeyanSira, the
                // same sicil id and code in both the ESKI and YENI columns, and LINKID 0.
                aSql = "UPDATE BVKBEYANTASIMA SET \r\n                        BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(aBvkBeyancl.Id) + ",\r\n                                BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(aBvkBeyancl.BeyanTipi) + ",\r\n                                ISLEMTARIHI = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + ",  \r\n                                SAAT = " + SqlVtIslem.SqlKolonEkle(aIslemTarihSaat) + ",  \r\n                                DAKIKA = " + SqlVtIslem.SqlKolonEkle(aIslemTarihDakika) + ",  \r\n                                SICILIDESKI = " + SqlVtIslem.SqlKolonEkle(aBvkSicilCL.Id) + ",\r\n                                SICILKODUESKI = " + SqlVtIslem.SqlKolonEkle(aBvkSicilCL.Kodu) + ",\r\n                                NUMBAGIMSIZBOLUMIDESKI = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(aOncekiBagimsiz.Id)) + ",\r\n                                ADRESNOESKI = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(aOncekiBagimsiz.AdresNo)) + ",   \r\n                                BEYANSIRAESKI = " + SqlVtIslem.SqlKolonEkle(aBvkBeyancl.BeyanSira) + ",     \r\n                                SICILIDYENI = " + SqlVtIslem.SqlKolonEkle(aBvkSicilCL.Id) + ",      \r\n                                SICILKODUYENI = " + SqlVtIslem.SqlKolonEkle(aBvkSicilCL.Kodu) + ",       \r\n                                NUMBAGIMSIZBOLUMIDYENI = " + SqlVtIslem.SqlKolonEkle(aNumBagimsizBolum.Id) + ",       \r\n                                ADRESNOYENI = " + SqlVtIslem.SqlKolonEkle(aNumBagimsizBolum.AdresNo) + ",       \r\n                                BEYANSIRAYENI = " + SqlVtIslem.SqlKolonEkle(aBeyanSira) + ",         \r\n                                ILKKAYITKULLANICIID = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + ",       \r\n                                ILKKAYITTARIHI = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + ",       \r\n                                SONKAYITKULLANICIID = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + ",       \r\n                                SONKAYITTARIHI = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + ",  \r\n                                LOGISLEMNO = " + SqlVtIslem.SqlKolonEkle(aLogIslemNo) + ",\r\n                                LINKID = 0 \r\n                                WHERE ID = " + SqlVtIslem.SqlKolonEkle(aNewBvkBeyanTasimaId);

                try
                {
                    VtIslem.ExecuteNonQuery(aSql);
                }

                catch (Exception ep)
                {
                    scope.Dispose();
                    aReturn.IslemSonuc = true;
                    aReturn.IslemSonucAciklama = ep.Message;
                    return aReturn;
                }
                scope.Complete();
            }
            return aReturn;
        }

        /// <summary>
        /// Returns the musterek list read for the request's BeyanId.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType MusterekBeyanIdOku(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            aReturn.EmlakMustereklerListe = new EmlakMustereklerCI().BeyanIdOku(pType.BeyanId);


            return aReturn;
        }

        /// <summary>
        /// Stamps every musterek item with one log number, even before the request check, then
        /// hands the whole request to EmlakMustereklerCI.Kayit. The result of Kayit is not
        /// examined, and the response comes back empty.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType MusterekKayit(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            string aLogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            foreach (EmlakMustereklerCL item in pType.EmlakMustereklerListe)
            {
                item.SetDegisenler(item.LogIslemNo = aLogIslemNo);
            }
            
            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            new EmlakMustereklerCI().Kayit(pType);


            return aReturn;
        }

        /// <summary>
        /// Saves the musterek list as sent, then once more for every other beyan of the same sicil,
        /// meaning each BVKBEYAN row whose ID differs from BeyanId. For each of those, the same
        /// item objects are reset to Id 0 and pointed at that beyan before Kayit runs, so they
        /// finish holding the last beyan's id. With beyans A (requested), B and C, Kayit runs three
        /// times, and no TransactionScope wraps the calls.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType MusterekTumKayit(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string aLogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            BvkSicilCL aBvkSicilCL = new BvkSicilCI().OkuKey(pType.SicilKodu);

            if (!aBvkSicilCL.KayitVarmi)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = "sicil tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanKayit)";
                return aReturn;
            }

            foreach (EmlakMustereklerCL item in pType.EmlakMustereklerListe)
            {
                item.SetDegisenler(item.LogIslemNo = aLogIslemNo);
            }
            new EmlakMustereklerCI().Kayit(pType);

            string aSql = " SELECT ID FROM BVKBEYAN WHERE BVKSICILID=" + SqlVtIslem.SqlKolonEkle(aBvkSicilCL.Id)+ " AND ID !=" + SqlVtIslem.SqlKolonEkle(pType.BeyanId);
            DataTable aData = VtIslem.ExecuteReader(aSql);
            foreach (DataRow dr in aData.Rows)
            {
                foreach (EmlakMustereklerCL item in pType.EmlakMustereklerListe)
                {
                    item.SetDegisenler(item.Id = 0);
                    item.SetDegisenler(item.BeyanId = ObjeDonustur.KentDbLong(dr["ID"]));
                    item.SetDegisenler(item.LogIslemNo = aLogIslemNo);
                
                }
                new EmlakMustereklerCI().Kayit(pType);
            }

            return aReturn;
        }

        /// <summary>
        /// Creates a beyan from a submitted hesap row and recalculates it up to the last year that
        /// has yearly rates. The last item of EmlakHesapList becomes the source. When
        /// HesapYapılacakmi is set, the calculation yields one new hesap row per year, and that row
        /// replaces any submitted row of the same year. The beyan, detail and rows are then saved
        /// in one scope; tahakkuk can also be calculated and accrued in full, and ceza tahakkuk can
        /// be copied from EskliBeyanId.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType EmlakBeyanHesapKopya(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            string aLogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            BvkSicilCL aBvkSicilCL = new BvkSicilCI().OkuKey(pType.SicilKodu);

            if (!aBvkSicilCL.KayitVarmi)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = "sicil tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanKayit)";
                return aReturn;
            }

            NumBagimsizBolumCL aNumBagimsizBolumCL = new NumBagimsizBolumCI().OkuId(pType.BagimsizBolumId);
            if (!aNumBagimsizBolumCL.KayitVarmi)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = "Numarataj bağımsız bölüm, Adres No tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanKayit)";
                return aReturn;
            }

            string aSql = "";
            pType.Beyan.BagimsizBolumId = aNumBagimsizBolumCL.Id;
            pType.Beyan.SetDegisenler(pType.Beyan.BagimsizBolumId);
            pType.Beyan.SicilId = aBvkSicilCL.Id;
            pType.Beyan.SetDegisenler(pType.Beyan.SicilId);
            pType.Beyan.HedefId = pType.Beyan.BagimsizBolumId;
            pType.Beyan.DetayKod = 0;

            aSql = "";
            //---------------------------------BvkBeyanHesap-----------------------
            EmlakBeyanTahakkukHesaplamaKriteri aEmlakBeyanTahakkukHesaplamaKriteri = new EmlakBeyanTahakkukHesaplamaKriteri();
            BvkBeyanHesapEmlakCL aKaynakHesap = new BvkBeyanHesapEmlakCL();
            // Each pass overwrites the same aKaynakHesap and pType.Yili, so after the loop they
            // hold the last list item's values, with RayicBedel set to 0. That year also becomes
            // DegisimYili and the start year of the recalculation.
            foreach (BvkBeyanHesapEmlakCL item in pType.EmlakHesapList)
            {
                pType.Yili = item.Yili;
                aKaynakHesap.Yili = item.Yili;
                aKaynakHesap.BeyanTuru = item.BeyanTuru;
                aKaynakHesap.IktisapTarihi = item.IktisapTarihi;
                aKaynakHesap.BinaBitisTarihi = item.BinaBitisTarihi;
                aKaynakHesap.TapuMudPafta = item.TapuMudPafta;
                aKaynakHesap.TapuMudAda = item.TapuMudAda;
                aKaynakHesap.TapuMudParsel = item.TapuMudParsel;
                aKaynakHesap.TapuCiltNo = item.TapuCiltNo;
                aKaynakHesap.TapuSayfaNo = item.TapuSayfaNo;
                aKaynakHesap.BinaArsaAlani = item.BinaArsaAlani;
                aKaynakHesap.BagimsizArsaPay = item.BagimsizArsaPay;
                aKaynakHesap.BagimsizArsaPayda = item.BagimsizArsaPayda;
                aKaynakHesap.BagimsizArsaAlani = item.BagimsizArsaAlani;
                aKaynakHesap.ArsaPay = item.ArsaPay;
                aKaynakHesap.ArsaPayda = item.ArsaPayda;
                aKaynakHesap.ArsaAlani = item.ArsaAlani;
                aKaynakHesap.BinadistandisaAlani = item.BinadistandisaAlani;
                aKaynakHesap.DistandisaPay = item.DistandisaPay;
                aKaynakHesap.DistandisaPayda = item.DistandisaPayda;
                aKaynakHesap.DistandisaAlani = item.DistandisaAlani;
                aKaynakHesap.SbtInsaatTuruId = item.SbtInsaatTuruId;
                aKaynakHesap.SbtInsaatSinifiId = item.SbtInsaatSinifiId;
                aKaynakHesap.SbtKullanimTuruId = item.SbtKullanimTuruId;
                aKaynakHesap.KaloroferVarmi = item.KaloroferVarmi;
                aKaynakHesap.AsansorVarmi = item.AsansorVarmi;
                aKaynakHesap.HazineArazisiMi = item.HazineArazisiMi;
                aKaynakHesap.TapuBagimsizBolumNo = item.TapuBagimsizBolumNo;
                aKaynakHesap.Mevki = item.Mevki;
                aKaynakHesap.Nitelik = item.Nitelik;
                aKaynakHesap.SbtAraziTipiId = item.SbtAraziTipiId;
                aKaynakHesap.InsaatMaliyetBedeliTuru = item.InsaatMaliyetBedeliTuru;
                aKaynakHesap.MuafiyetId = item.MuafiyetId;
                aKaynakHesap.RayicBedel = 0;
                aKaynakHesap.KisitlilikBaslangicTarihi = item.KisitlilikBaslangicTarihi;
                aKaynakHesap.KisitlilikBitisTarihi = item.KisitlilikBitisTarihi;
            }
            pType.DegisimYili = pType.Yili;
            aEmlakBeyanTahakkukHesaplamaKriteri.beyanHesapyEmlakCL = aKaynakHesap;
            // Devir = 1 and an end year taken from MAX(YILI) of SBTYILLIKORANLAR are set only by
            // this method.
            aEmlakBeyanTahakkukHesaplamaKriteri.Devir = 1;
            aEmlakBeyanTahakkukHesaplamaKriteri.BagimsizBolumId = pType.BagimsizBolumId;
            aEmlakBeyanTahakkukHesaplamaKriteri.BslYili = pType.Yili;
            aEmlakBeyanTahakkukHesaplamaKriteri.SicilKodu = pType.SicilKodu;
            aEmlakBeyanTahakkukHesaplamaKriteri.BeyanId = pType.BeyanId;
            aEmlakBeyanTahakkukHesaplamaKriteri.GecHesapBolgeId = pType.BolgeId;
            aSql = "SELECT MAX(YILI) YILI FROM SBTYILLIKORANLAR";
            aEmlakBeyanTahakkukHesaplamaKriteri.BtsYili = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(aSql));
            aEmlakBeyanTahakkukHesaplamaKriteri.GecBeyanHesaplama = "";
            EmlakBeyanTahakkukHesaplamaKriteri aEmlakBeyanTahakkukHesaplamaSonuc = new EmlakBeyanTahakkukHesaplamaKriteri();
            // The calculation runs only when HesapYapılacakmi is set; otherwise the checks and the
            // loop below read the freshly constructed result object.
            if (pType.HesapYapılacakmi) aEmlakBeyanTahakkukHesaplamaSonuc = new EmlakBeyanTahakkukCI().EmlakBeyanHesaplama(aEmlakBeyanTahakkukHesaplamaKriteri, pType.ServisKontrol.KurumLisans);

            // Here a non-empty warning stops the copy as an error, whereas EmlakBeyanHesaplama
            // passes the same warning back as a plain message.
            if (aEmlakBeyanTahakkukHesaplamaSonuc.UyariMesaji.Length > 0)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = aEmlakBeyanTahakkukHesaplamaSonuc.UyariMesaji;
                return aReturn;
            }

            if (aEmlakBeyanTahakkukHesaplamaSonuc.IslemSonuc)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = aEmlakBeyanTahakkukHesaplamaSonuc.IslemSonucAciklama;
                return aReturn;
            }

            foreach (DataRow dr in aEmlakBeyanTahakkukHesaplamaSonuc.TableSonuc.Rows)
            {
                // Each new row takes its descriptive fields from the source row and its computed
                // amounts from the result columns, with BeyanId 0 until the beyan is saved.
                BvkBeyanHesapEmlakCL aBvkBeyanHesapEmlak = new BvkBeyanHesapEmlakCL();
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.BeyanId = 0);
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.Yili = ObjeDonustur.KentInt(dr["YILI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.IktisapTarihi = aKaynakHesap.IktisapTarihi);
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.TapuCiltNo = aKaynakHesap.TapuCiltNo);
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.TapuSayfaNo = aKaynakHesap.TapuSayfaNo);
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.TapuMudPafta = aKaynakHesap.TapuMudPafta);
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.TapuMudAda = aKaynakHesap.TapuMudAda);
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.TapuMudParsel = aKaynakHesap.TapuMudParsel);
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.BinaArsaAlani = aKaynakHesap.BinaArsaAlani);
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.BagimsizArsaPay = aKaynakHesap.BagimsizArsaPay);
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.BagimsizArsaPayda = aKaynakHesap.BagimsizArsaPayda);
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.BagimsizArsaAlani = aKaynakHesap.BagimsizArsaAlani);
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.ArsaPay = aKaynakHesap.ArsaPay);
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.ArsaPayda = aKaynakHesap.ArsaPayda);
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.ArsaAlani = aKaynakHesap.ArsaAlani);
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.BinadistandisaAlani = aKaynakHesap.BinadistandisaAlani);
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.DistandisaPay = aKaynakHesap.DistandisaPay);
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.DistandisaPayda = aKaynakHesap.DistandisaPayda);
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.DistandisaAlani = aKaynakHesap.DistandisaAlani);
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.SbtKullanimTuruId = aKaynakHesap.SbtKullanimTuruId);
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.SbtInsaatTuruId = aKaynakHesap.SbtInsaatTuruId);
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.SbtInsaatSinifiId = aKaynakHesap.SbtInsaatSinifiId);
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.BinaBitisTarihi = aKaynakHesap.BinaBitisTarihi);
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.KaloroferVarmi = aKaynakHesap.KaloroferVarmi);
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.AsansorVarmi = aKaynakHesap.AsansorVarmi);
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.HazineArazisiMi = aKaynakHesap.HazineArazisiMi);
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.InsaatMaliyetBedeliTuru = aKaynakHesap.InsaatMaliyetBedeliTuru);
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.SbtAraziTipiId = aKaynakHesap.SbtAraziTipiId);
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.Mevki = aKaynakHesap.Mevki);
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.Nitelik = aKaynakHesap.Nitelik);
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.MuafiyetId = aKaynakHesap.MuafiyetId);
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.KisitlilikBaslangicTarihi = aKaynakHesap.KisitlilikBaslangicTarihi);
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.KisitlilikBitisTarihi = aKaynakHesap.KisitlilikBitisTarihi);
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.TapuBagimsizBolumNo = aKaynakHesap.TapuBagimsizBolumNo);
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.BeyanTuru = aKaynakHesap.BeyanTuru);
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.InsaatMaliyetFiyati = ObjeDonustur.KentDecimal(dr["INSAATMALIYETFIYATI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.InsaatMaliyetBedeli = ObjeDonustur.KentDecimal(dr["INSAATMALIYETBEDELI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.Kalorifer = ObjeDonustur.KentDecimal(dr["KALORIFERTUTARI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.Asansor = ObjeDonustur.KentDecimal(dr["ASANSORTUTARI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.InsaatToplamMaliyeti = ObjeDonustur.KentDecimal(dr["INSAATTOPLAMMALIYETI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.AsinmaTutari = ObjeDonustur.KentDecimal(dr["ASINMATUTARI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.BinaInsaatMaliyetBedeli = ObjeDonustur.KentDecimal(dr["BINAINSAATMALIYETBEDELI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.ArsaBedeli = ObjeDonustur.KentDecimal(dr["ARSABEDELI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.ArsaFiyati = ObjeDonustur.KentDecimal(dr["ARSAFIYATI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.AsgariBeyanTutari = ObjeDonustur.KentDecimal(dr["ASGARIBEYANTUTARI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.AraziFiyati = ObjeDonustur.KentDecimal(dr["ARAZIFIYATI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.AraziTutari = ObjeDonustur.KentDecimal(dr["ARAZITUTARI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.RayicBedel = ObjeDonustur.KentDecimal(dr["RAYICBEDEL"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.HesaplananVergiMatrahi = ObjeDonustur.KentDecimal(dr["HESAPLANANVERGIMATRAHI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.HesaplananVergiMuafiyeti = ObjeDonustur.KentDecimal(dr["HESAPLANANVERGIMUAFIYETI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.VergiMatrahi = ObjeDonustur.KentDecimal(dr["VERGIMATRAHI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.VergiTutari = ObjeDonustur.KentDecimal(dr["VERGITUTARI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.MuafKisitlilik = ObjeDonustur.KentDecimal(dr["MUAFKISITLILIK"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.MuafEmekli = ObjeDonustur.KentDecimal(dr["MUAFEMEKLI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.MuafYeniBina = ObjeDonustur.KentDecimal(dr["MUAFYENIBINA"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.MuafArazi = ObjeDonustur.KentDecimal(dr["MUAFARAZI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.MuafBeyan = ObjeDonustur.KentDecimal(dr["MUAFBEYAN"]));
                // Walks the list backward so that RemoveAt does not shift entries not yet checked,
                // and every earlier row of the same year is dropped before the new one is added.
                // For example, submitted years Y-1 and Y with results for Y and Y+1 end as Y-1,
                // new Y and new Y+1.
                for (int i = pType.EmlakHesapList.Count - 1; i >= 0; i--)
                {
                    if (pType.EmlakHesapList[i].Yili == aBvkBeyanHesapEmlak.Yili)
                        pType.EmlakHesapList.RemoveAt(i);
                }
                pType.EmlakHesapList.Add(aBvkBeyanHesapEmlak);
            }

 
            // Bvk Beyan Kayıt

            if (pType.Beyan.Id == 0 && pType.Beyan.BeyanSira == 0)
            {
                pType.Beyan.BeyanSira = new BvkBeyanCI().OkuSonBeyanSira(pType.Beyan.BolgeId, pType.Beyan.BeyanSekli, pType.Beyan.BagimsizBolumId, 0, pType.Beyan.BeyanTipi) + 1;
            }
            //---------------Tahakkuk Hesaplama

            using (TransactionScope scope = new TransactionScope())
            {
                pType.Beyan.LogIslemNo = aLogIslemNo;
                pType.Beyan.SetDegisenler(pType.Beyan.LogIslemNo);
                // The beyan, then the detail, then the hesap rows are saved in turn, each using
                // the beyan id returned by the first save.
                aReturn.Beyan = new BvkBeyanCI().Kayit(pType.Beyan, pType.ServisKontrol);
                if (!aReturn.Beyan.KayitEdildimi)
                {
                    aReturn.IslemSonuc = true;
                    aReturn.IslemSonucAciklama = aReturn.Beyan.SonucAciklama;
                    scope.Dispose();
                    return aReturn;
                }

                pType.BeyanId = aReturn.Beyan.Id;
                pType.EmlakDetay.BeyanId = aReturn.Beyan.Id;
                pType.EmlakDetay.LogIslemNo = aLogIslemNo;
                pType.EmlakDetay.SetDegisenler(pType.EmlakDetay.LogIslemNo);
                aReturn.EmlakDetay = new BvkBeyanDetayEmlakCI().Kayit(pType.EmlakDetay, pType.ServisKontrol);
                if (!aReturn.EmlakDetay.KayitEdildimi)
                {
                    aReturn.IslemSonuc = true;
                    aReturn.IslemSonucAciklama = aReturn.EmlakDetay.SonucAciklama;
                    scope.Dispose();
                    return aReturn;
                }

                foreach (BvkBeyanHesapEmlakCL item in pType.EmlakHesapList)
                {
                    item.LogIslemNo = aLogIslemNo;
                    item.SetDegisenler(item.LogIslemNo);
                }

                aSql = new BvkBeyanHesapEmlakCI().Kayit(pType.EmlakHesapList, pType.BeyanId, pType.ServisKontrol);
                if (aSql.Length > 0)
                {
                    aReturn.IslemSonuc = true;
                    aReturn.IslemSonucAciklama = aSql;
                    scope.Dispose();
                    return aReturn;
                }

                // The year range is built as in EmlakBeyanHesapKayit, with three differences.
                // DegisimYili is already set from the source row, so the start is that year
                // whenever it is non-zero. There is no BslTahakkukYili/BtsTahakkukYili limit, and
                // the current-year-minus-four floor applies to new and existing beyans alike.
                if (pType.TahakkukHesaplanacakmı)
                {
                    int aMin = 0;
                    int aMax = 0;
                    foreach (BvkBeyanHesapEmlakCL item in pType.EmlakHesapList)
                    {
                        int aYili = item.Yili;
                        if (aMin == 0) aMin = aYili;
                        if (aMax == 0) aMax = aYili;
                        if (aYili < aMin) aMin = aYili;
                        if (aYili > aMax) aMax = aYili;
                    }

                    aEmlakBeyanTahakkukHesaplamaKriteri = new EmlakBeyanTahakkukHesaplamaKriteri();
                    aEmlakBeyanTahakkukHesaplamaKriteri.BeyanId = pType.BeyanId;
                    aEmlakBeyanTahakkukHesaplamaKriteri.BagimsizBolumId = pType.BagimsizBolumId;
                    if (pType.DegisimYili > 0) aEmlakBeyanTahakkukHesaplamaKriteri.BslYili = pType.DegisimYili;
                    else
                    {
                        if (!pType.IlkYilTahakkukVarmi)
                            aEmlakBeyanTahakkukHesaplamaKriteri.BslYili = aMin + 1;
                        else
                            aEmlakBeyanTahakkukHesaplamaKriteri.BslYili = aMin;
                    }
                    aEmlakBeyanTahakkukHesaplamaKriteri.BtsYili = aMax;
                    aEmlakBeyanTahakkukHesaplamaKriteri.TahakkukTuru = 0;
                    aEmlakBeyanTahakkukHesaplamaKriteri.IlkYilTahakkukVarmi = pType.IlkYilTahakkukVarmi;
                    EmlakGenelParametreCL aEmlakParametre = new EmlakGenelParametreCI().Oku();
                    if (aEmlakBeyanTahakkukHesaplamaKriteri.BslYili < aEmlakParametre.GeriDonukTahakkukYili) aEmlakBeyanTahakkukHesaplamaKriteri.BslYili = aEmlakParametre.GeriDonukTahakkukYili;
                    if (ObjeDonustur.KentBool(aEmlakParametre.GeriDonukTahakkuk5Yilimi))
                    {
                        if (aEmlakBeyanTahakkukHesaplamaKriteri.BslYili < ObjeDonustur.KentDateYil(DateTime.Now.Date) - 4) aEmlakBeyanTahakkukHesaplamaKriteri.BslYili = ObjeDonustur.KentDateYil(DateTime.Now.Date) - 4;
                    }
                    EmlakBeyanTahakkukHesaplamaKriteri aTahakkukHesaplamaSonuc = new EmlakBeyanTahakkukHesaplamaKriteri();
                    aTahakkukHesaplamaSonuc = new EmlakBeyanTahakkukCI().EmlakBeyanTahakkukHesaplama(aEmlakBeyanTahakkukHesaplamaKriteri);
                    aTahakkukHesaplamaSonuc.BeyanId = pType.BeyanId;
                    if (aTahakkukHesaplamaSonuc.IslemSonuc)
                    {
                        aReturn.IslemSonuc = true;
                        aReturn.IslemSonucAciklama = aTahakkukHesaplamaSonuc.IslemSonucAciklama;
                        return aReturn;
                    }

                    DataTable aDataSonuc = aTahakkukHesaplamaSonuc.TableSonuc;
                    SbtMuafiyetCL aSbtMuafiyetCL = new SbtMuafiyetCI().OkuId(pType.MufiyetId);
                    long aKoydenMahalleDonus = aSbtMuafiyetCL.Koydenmahalledonus;
                    List<BvkTahakkukDetayCL> aBvkTahakkukDetayList = new List<BvkTahakkukDetayCL>();

                    foreach (DataRow item in aDataSonuc.Rows)
                    {
                        int aYili = ObjeDonustur.KentInt(item["YILI"]);
                        int aVadeYili = ObjeDonustur.KentInt(item["VADEYILI"]);
                        int aVadeAyi = ObjeDonustur.KentInt(item["VADEAYI"]);
                        int aVadeGun = ObjeDonustur.KentInt(item["VADEGUN"]);
                        long aVergiKalemiId = ObjeDonustur.KentLong(item["VERGIID"]);
                        int aTaksitNo = ObjeDonustur.KentInt(item["TAKSITNO"]);
                        decimal aMatrah = ObjeDonustur.KentDecimal(item["MATRAH"]);
                        decimal aVergi = ObjeDonustur.KentDecimal(item["VERGI"]);
                        decimal aVergiTutari = ObjeDonustur.KentDecimal(item["TUTAR"]);

                        // The Koydenmahalledonus rule here zeroes taksit 2 of 2014, every taksit
                        // from 2015 through 2018, and taksit 1 of 2019.
                        if (aKoydenMahalleDonus == (int)Kent.Common.Enums.SbtEvetHayirEnum.Evet)
                        {
                            if (aYili == 2014 && aTaksitNo == 2) aVergiTutari = 0;
                            if (aYili == 2015 || aYili == 2016 || aYili == 2017 || aYili == 2018) aVergiTutari = 0;
                            if (aYili == 2019 && aTaksitNo == 1) aVergiTutari = 0;
                        }

                        // Every positive computed amount is accrued in full; unlike
                        // EmlakBeyanHesapKayit, no existing tahakkuk or tecil is subtracted.
                        if (aVergiTutari > 0)
                        {
                            BvkTahakkukDetayCL aBvkTahakkukDetay = new BvkTahakkukDetayCL();
                            aBvkTahakkukDetay.Id = 0;
                            aBvkTahakkukDetay.TahakkukBaslikId = 0;
                            aBvkTahakkukDetay.VergiKalemiId = aVergiKalemiId;
                            aBvkTahakkukDetay.VadeTarihi = KentCommon.KentTarihOlustur(aVadeGun, aVadeAyi, aVadeYili);
                            aBvkTahakkukDetay.TahakkukSira = 0;
                            aBvkTahakkukDetay.BeyanAltSira = 1;
                            aBvkTahakkukDetay.Yili = aYili;
                            aBvkTahakkukDetay.Donem = 0;
                            aBvkTahakkukDetay.DonemSira = 0;
                            aBvkTahakkukDetay.TaksitNo = aTaksitNo;
                            aBvkTahakkukDetay.Carpan = 1;
                            aBvkTahakkukDetay.Bolen = 1;
                            aBvkTahakkukDetay.Matrah = aMatrah;
                            aBvkTahakkukDetay.Muafiyet = 0;
                            aBvkTahakkukDetay.NetMatrah = aMatrah;
                            aBvkTahakkukDetay.Vergi = aVergi;
                            aBvkTahakkukDetay.Tutar = aVergiTutari;
                            aBvkTahakkukDetay.Kdv = 0;
                            aBvkTahakkukDetay.Toplam = aVergiTutari;
                            aBvkTahakkukDetay.TahakkukTecilBaslikId = 0;
                            aBvkTahakkukDetay.LogIslemNo = aLogIslemNo;
                            aBvkTahakkukDetayList.Add(aBvkTahakkukDetay);
                        }
                    }

                    if (aBvkTahakkukDetayList.Count > 0)
                    {
                        DateTime aTarih = DateTime.Now.Date;
                        int aModulKodu = (int)Kent.Common.Enums.TahakkukModul.Emlak;
                        aSql = "";
                        aSql = new BvkTahakkukCI().TahakkukKayit(aModulKodu, pType.BeyanId, aTarih, aBvkTahakkukDetayList, pType.ServisKontrol);
                        if (aSql.Length > 0)
                        {
                            aReturn.IslemSonuc = true;
                            aReturn.IslemSonucAciklama = aSql;
                            scope.Dispose();
                            return aReturn;
                        }
                    }
                }
                // Copies the rows of vergi kalemi 100, 101 and 102 from the beyan in EskliBeyanId
                // to the new one, keeping their vade date, taksit and amounts and skipping rows
                // whose TUTAR is not positive. The copied rows are filed under today's date.
                if (pType.CezaTasınacakmı)
                {
                    aSql = "SELECT * FROM V_BVKTAHAKKUKDETAY WHERE SBTVERGIKALEMIID IN (100,101,102) AND BVKBEYANID=" + pType.EskliBeyanId;
                    DataTable aDtbCeza = VtIslem.ExecuteReader(aSql);
                    List<BvkTahakkukDetayCL> aBvkTahakkukDetayListCeza = new List<BvkTahakkukDetayCL>();
                    foreach (DataRow item in aDtbCeza.Rows)
                    {
                        int aYili = ObjeDonustur.KentInt(item["YILI"]);
                        DateTime? aVadeTarihi = ObjeDonustur.KentDate(item["VADETARIHI"]);
                        long aVergiKalemiId = ObjeDonustur.KentLong(item["SBTVERGIKALEMIID"]);
                        int aTaksitNo = ObjeDonustur.KentInt(item["TAKSITNO"]);
                        decimal aMatrah = ObjeDonustur.KentDecimal(item["MATRAH"]);
                        decimal aVergi = ObjeDonustur.KentDecimal(item["VERGI"]);
                        decimal aVergiTutari = ObjeDonustur.KentDecimal(item["TUTAR"]);

                        if (aVergiTutari > 0)
                        {
                            BvkTahakkukDetayCL aBvkTahakkukDetay = new BvkTahakkukDetayCL();
                            aBvkTahakkukDetay.Id = 0;
                            aBvkTahakkukDetay.TahakkukBaslikId = 0;
                            aBvkTahakkukDetay.VergiKalemiId = aVergiKalemiId;
                            aBvkTahakkukDetay.VadeTarihi = aVadeTarihi;
                            aBvkTahakkukDetay.TahakkukSira = 0;
                            aBvkTahakkukDetay.BeyanAltSira = 1;
                            aBvkTahakkukDetay.Yili = aYili;
                            aBvkTahakkukDetay.Donem = 0;
                            aBvkTahakkukDetay.DonemSira = 0;
                            aBvkTahakkukDetay.TaksitNo = aTaksitNo;
                            aBvkTahakkukDetay.Carpan = 1;
                            aBvkTahakkukDetay.Bolen = 1;
                            aBvkTahakkukDetay.Matrah = aMatrah;
                            aBvkTahakkukDetay.Muafiyet = 0;
                            aBvkTahakkukDetay.NetMatrah = aMatrah;
                            aBvkTahakkukDetay.Vergi = aVergi;
                            aBvkTahakkukDetay.Tutar = aVergiTutari;
                            aBvkTahakkukDetay.Kdv = 0;
                            aBvkTahakkukDetay.Toplam = aVergiTutari;
                            aBvkTahakkukDetay.TahakkukTecilBaslikId = 0;
                            aBvkTahakkukDetayListCeza.Add(aBvkTahakkukDetay);
                        }
                    }

                    if (aBvkTahakkukDetayListCeza.Count > 0)
                    {
                        DateTime aTarih = DateTime.Now.Date;
                        int aModulKodu = (int)Kent.Common.Enums.TahakkukModul.Emlak;
                        aSql = "";
                        aSql = new BvkTahakkukCI().TahakkukKayit(aModulKodu, pType.BeyanId, aTarih, aBvkTahakkukDetayListCeza, pType.ServisKontrol);
                        if (aSql.Length > 0)
                        {
                            aReturn.IslemSonuc = true;
                            aReturn.IslemSonucAciklama = aSql;
                            scope.Dispose();
                            return aReturn;
                        }
                    }
                }

                // Commits the beyan, detail, hesap rows and any tahakkuk and ceza rows together.
                scope.Complete();
            }
            pType.VergiKalemileri = "";
            DataTable aBeyanHesap = new EmlakBeyanTahakkukCI().EmlakBeyanYilHesapTable(pType.BeyanId);
            aReturn.Data.Tables.Add(aBeyanHesap);
            DataTable aData = new EmlakBeyanTahakkukCI().EmlakBeyanTahakkukDetayOku(pType.BeyanId, pType.VergiKalemileri,0 , 0);
            aReturn.Data.Tables.Add(aData);
            

            return aReturn;
        }

        /// <summary>
        /// Copies the beyan in EskliBeyanId one to one under a new beyan saved for the given sicil
        /// and bagimsiz bolum. It copies every yearly hesap row as stored, the TasinmazId, HisseId
        /// and YapiRuhsatıVarmı of its emlak detail, and every tahakkuk detail with positive TUTAR.
        /// Nothing is recalculated; amounts come straight from the stored columns.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType EmlakBeyanBireBirKopya(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            string aLogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            BvkSicilCL aBvkSicilCL = new BvkSicilCI().OkuKey(pType.SicilKodu);

            if (!aBvkSicilCL.KayitVarmi)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = "sicil tanımlı değil";
                return aReturn;
            }

            NumBagimsizBolumCL aNumBagimsizBolumCL = new NumBagimsizBolumCI().OkuId(pType.BagimsizBolumId);
            if (!aNumBagimsizBolumCL.KayitVarmi)
            {
                aReturn.IslemSonuc = true;
                aReturn.IslemSonucAciklama = "Numarataj bağımsız bölüm, Adres No tanımlı değil(NumBagimsizBolumCI.AdresNoOku)";
                return aReturn;
            }

            string aSql = "";
            pType.Beyan.BagimsizBolumId = aNumBagimsizBolumCL.Id;
            pType.Beyan.SetDegisenler(pType.Beyan.BagimsizBolumId);
            pType.Beyan.SicilId = aBvkSicilCL.Id;
            pType.Beyan.SetDegisenler(pType.Beyan.SicilId);
            pType.Beyan.HedefId = pType.Beyan.BagimsizBolumId;
            pType.Beyan.DetayKod = 0;

            aSql = "";

            //---------------------------------BvkBeyanHesap-----------------------
            aSql = "SELECT * FROM BVKBEYANHESAPEMLAK WHERE BVKBEYANID=" + pType.EskliBeyanId;
            DataTable aDtb = VtIslem.ExecuteReader(aSql);
            // Database columns map to properties by name with a few differences, such as
            // BAGIMSIZBOLUMARSAPAY to BagimsizArsaPay and BINADISTANDISAALAN to
            // BinadistandisaAlani. The rows are appended to EmlakHesapList after any submitted
            // rows.
            foreach (DataRow dr in aDtb.Rows)
            {
                BvkBeyanHesapEmlakCL aBvkBeyanHesapEmlak = new BvkBeyanHesapEmlakCL();
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.BeyanId = 0);
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.Yili = ObjeDonustur.KentInt(dr["YILI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.IktisapTarihi = ObjeDonustur.KentDate(dr["IKTISAPTARIHI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.TapuCiltNo = ObjeDonustur.KentString(dr["TAPUCILTNO"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.TapuSayfaNo = ObjeDonustur.KentString(dr["TAPUSAYFANO"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.TapuMudPafta = ObjeDonustur.KentString(dr["TAPUMUDPAFTA"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.TapuMudAda = ObjeDonustur.KentLong(dr["TAPUMUDADA"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.TapuMudParsel = ObjeDonustur.KentString(dr["TAPUMUDPARSEL"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.BinaArsaAlani = ObjeDonustur.KentDecimal(dr["BINAARSAALANI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.BagimsizArsaPay = ObjeDonustur.KentLong(dr["BAGIMSIZBOLUMARSAPAY"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.BagimsizArsaPayda = ObjeDonustur.KentLong(dr["BAGIMSIZBOLUMARSAPAYDA"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.BagimsizArsaAlani = ObjeDonustur.KentDecimal(dr["BAGIMSIZBOLUMARSAALANI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.ArsaPay = ObjeDonustur.KentLong(dr["ARSAPAY"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.ArsaPayda = ObjeDonustur.KentLong(dr["ARSAPAYDA"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.ArsaAlani = ObjeDonustur.KentDecimal(dr["ARSAALANI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.BinadistandisaAlani = ObjeDonustur.KentDecimal(dr["BINADISTANDISAALAN"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.DistandisaPay = ObjeDonustur.KentLong(dr["DISTANDISAPAY"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.DistandisaPayda = ObjeDonustur.KentLong(dr["DISTANDISAPAYDA"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.DistandisaAlani = ObjeDonustur.KentDecimal(dr["DISTANDISAALANI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.SbtKullanimTuruId = ObjeDonustur.KentInt(dr["SBTKULLANIMTURUID"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.SbtInsaatTuruId = ObjeDonustur.KentInt(dr["SBTINSAATTURUID"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.SbtInsaatSinifiId = ObjeDonustur.KentInt(dr["SBTINSAATSINIFIID"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.BinaBitisTarihi = ObjeDonustur.KentDate(dr["BINABITISTARIHI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.KaloroferVarmi = ObjeDonustur.KentInt(dr["KALORIFERVARMI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.AsansorVarmi = ObjeDonustur.KentInt(dr["ASANSORVARMI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.HazineArazisiMi = ObjeDonustur.KentInt(dr["HAZINEARAZISIMI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.InsaatMaliyetBedeliTuru = ObjeDonustur.KentInt(dr["INSAATMALIYETBEDELITURU"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.SbtAraziTipiId = ObjeDonustur.KentInt(dr["SBTARAZITIPIID"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.Mevki = ObjeDonustur.KentString(dr["MEVKI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.Nitelik = ObjeDonustur.KentString(dr["NITELIK"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.MuafiyetId = ObjeDonustur.KentInt(dr["SBTMUAFIYETID"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.KisitlilikBaslangicTarihi = ObjeDonustur.KentDate(dr["KISITLILIKBASLANGICTARIHI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.KisitlilikBitisTarihi = ObjeDonustur.KentDate(dr["KISITLILIKBITISTARIHI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.TapuBagimsizBolumNo = ObjeDonustur.KentString(dr["TAPUBAGIMSIZBOLUMNO"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.BeyanTuru = ObjeDonustur.KentInt(dr["BEYANTURU"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.InsaatMaliyetFiyati = ObjeDonustur.KentDecimal(dr["INSAATMALIYETFIYATI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.InsaatMaliyetBedeli = ObjeDonustur.KentDecimal(dr["INSAATMALIYETBEDELI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.Kalorifer = ObjeDonustur.KentDecimal(dr["KALORIFERTUTARI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.Asansor = ObjeDonustur.KentDecimal(dr["ASANSORTUTARI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.InsaatToplamMaliyeti = ObjeDonustur.KentDecimal(dr["INSAATTOPLAMMALIYETI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.AsinmaTutari = ObjeDonustur.KentDecimal(dr["ASINMATUTARI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.BinaInsaatMaliyetBedeli = ObjeDonustur.KentDecimal(dr["BINAINSAATMALIYETBEDELI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.ArsaBedeli = ObjeDonustur.KentDecimal(dr["ARSABEDELI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.ArsaFiyati = ObjeDonustur.KentDecimal(dr["ARSAFIYATI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.AsgariBeyanTutari = ObjeDonustur.KentDecimal(dr["ASGARIBEYANTUTARI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.AraziFiyati = ObjeDonustur.KentDecimal(dr["ARAZIFIYATI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.AraziTutari = ObjeDonustur.KentDecimal(dr["ARAZITUTARI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.RayicBedel = ObjeDonustur.KentDecimal(dr["RAYICBEDEL"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.HesaplananVergiMatrahi = ObjeDonustur.KentDecimal(dr["HESAPLANANVERGIMATRAHI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.HesaplananVergiMuafiyeti = ObjeDonustur.KentDecimal(dr["HESAPLANANVERGIMUAFIYETI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.VergiMatrahi = ObjeDonustur.KentDecimal(dr["VERGIMATRAHI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.VergiTutari = ObjeDonustur.KentDecimal(dr["VERGITUTARI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.MuafKisitlilik = ObjeDonustur.KentDecimal(dr["MUAFKISITLILIK"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.MuafEmekli = ObjeDonustur.KentDecimal(dr["MUAFEMEKLI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.MuafYeniBina = ObjeDonustur.KentDecimal(dr["MUAFYENIBINA"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.MuafArazi = ObjeDonustur.KentDecimal(dr["MUAFARAZI"]));
                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.MuafBeyan = ObjeDonustur.KentDecimal(dr["MUAFBEYAN"]));             

                aBvkBeyanHesapEmlak.SetDegisenler(aBvkBeyanHesapEmlak.LogIslemNo = aLogIslemNo);
                pType.EmlakHesapList.Add(aBvkBeyanHesapEmlak);
            }


            // Bvk Beyan Kayıt

            if (pType.Beyan.Id == 0 && pType.Beyan.BeyanSira == 0)
            {
                pType.Beyan.BeyanSira = new BvkBeyanCI().OkuSonBeyanSira(pType.Beyan.BolgeId, pType.Beyan.BeyanSekli, pType.Beyan.BagimsizBolumId, 0, pType.Beyan.BeyanTipi) + 1;
            }
            //---------------Tahakkuk Hesaplama

            using (TransactionScope scope = new TransactionScope())
            {
                pType.Beyan.LogIslemNo = aLogIslemNo;
                pType.Beyan.SetDegisenler(pType.Beyan.LogIslemNo);
                aReturn.Beyan = new BvkBeyanCI().Kayit(pType.Beyan, pType.ServisKontrol);
                if (!aReturn.Beyan.KayitEdildimi)
                {
                    aReturn.IslemSonuc = true;
                    aReturn.IslemSonucAciklama = aReturn.Beyan.SonucAciklama;
                    scope.Dispose();
                    return aReturn;
                }

                pType.BeyanId = aReturn.Beyan.Id;
                aSql = "";
                aSql = "SELECT * FROM BVKBEYANDETAYEMLAK WHERE BVKBEYANID=" + pType.EskliBeyanId;
                aDtb = VtIslem.ExecuteReader(aSql);
                pType.EmlakDetay.BeyanId = aReturn.Beyan.Id;

                // The TASINMAZID, HISSEID and YAPIRUHSATIVARMI of the old beyan's emlak detail are
                // carried over only when that detail exists; the other detail fields come from the
                // request.
                if (aDtb.Rows.Count > 0)
                {
                    pType.EmlakDetay.SetDegisenler(pType.EmlakDetay.TasinmazId = ObjeDonustur.KentLong(aDtb.Rows[0]["TASINMAZID"]));
                    pType.EmlakDetay.SetDegisenler(pType.EmlakDetay.HisseId = ObjeDonustur.KentLong(aDtb.Rows[0]["HISSEID"]));
                    pType.EmlakDetay.SetDegisenler(pType.EmlakDetay.YapiRuhsatıVarmı = ObjeDonustur.KentDbInt(aDtb.Rows[0]["YAPIRUHSATIVARMI"]));
                }
                pType.EmlakDetay.LogIslemNo = aLogIslemNo;
                pType.EmlakDetay.SetDegisenler(pType.EmlakDetay.LogIslemNo);
                aReturn.EmlakDetay = new BvkBeyanDetayEmlakCI().Kayit(pType.EmlakDetay, pType.ServisKontrol);
                if (!aReturn.EmlakDetay.KayitEdildimi)
                {
                    aReturn.IslemSonuc = true;
                    aReturn.IslemSonucAciklama = aReturn.EmlakDetay.SonucAciklama;
                    scope.Dispose();
                    return aReturn;
                }
                aSql = new BvkBeyanHesapEmlakCI().Kayit(pType.EmlakHesapList, pType.BeyanId, pType.ServisKontrol);
                if (aSql.Length > 0)
                {
                    aReturn.IslemSonuc = true;
                    aReturn.IslemSonucAciklama = aSql;
                    scope.Dispose();
                    return aReturn;
                }

                aSql = "";
                // All tahakkuk detail rows of the old beyan are read, whatever the vergi kalemi.
                // Their TUTAR column is copied as it is, and the rows are filed under today's date
                // with their original vade dates.
                aSql = "SELECT * FROM V_BVKTAHAKKUKDETAY WHERE BVKBEYANID=" + pType.EskliBeyanId;
                aDtb = VtIslem.ExecuteReader(aSql);

                
                List<BvkTahakkukDetayCL> aBvkTahakkukDetayList = new List<BvkTahakkukDetayCL>();

                foreach (DataRow item in aDtb.Rows)
                {
                    int aYili = ObjeDonustur.KentInt(item["YILI"]);
                    DateTime? aVadeTarihi = ObjeDonustur.KentDate(item["VADETARIHI"]);
                    long aVergiKalemiId = ObjeDonustur.KentLong(item["SBTVERGIKALEMIID"]);
                    int aTaksitNo = ObjeDonustur.KentInt(item["TAKSITNO"]);
                    decimal aMatrah = ObjeDonustur.KentDecimal(item["MATRAH"]);
                    decimal aVergi = ObjeDonustur.KentDecimal(item["VERGI"]);
                    decimal aVergiTutari = ObjeDonustur.KentDecimal(item["TUTAR"]);

                    if (aVergiTutari > 0)
                    {
                        BvkTahakkukDetayCL aBvkTahakkukDetay = new BvkTahakkukDetayCL();
                        aBvkTahakkukDetay.Id = 0;
                        aBvkTahakkukDetay.TahakkukBaslikId = 0;
                        aBvkTahakkukDetay.VergiKalemiId = aVergiKalemiId;
                        aBvkTahakkukDetay.VadeTarihi = aVadeTarihi;
                        aBvkTahakkukDetay.TahakkukSira = 0;
                        aBvkTahakkukDetay.BeyanAltSira = 1;
                        aBvkTahakkukDetay.Yili = aYili;
                        aBvkTahakkukDetay.Donem = 0;
                        aBvkTahakkukDetay.DonemSira = 0;
                        aBvkTahakkukDetay.TaksitNo = aTaksitNo;
                        aBvkTahakkukDetay.Carpan = 1;
                        aBvkTahakkukDetay.Bolen = 1;
                        aBvkTahakkukDetay.Matrah = aMatrah;
                        aBvkTahakkukDetay.Muafiyet = 0;
                        aBvkTahakkukDetay.NetMatrah = aMatrah;
                        aBvkTahakkukDetay.Vergi = aVergi;
                        aBvkTahakkukDetay.Tutar = aVergiTutari;
                        aBvkTahakkukDetay.Kdv = 0;
                        aBvkTahakkukDetay.Toplam = aVergiTutari;
                        aBvkTahakkukDetay.TahakkukTecilBaslikId = 0;
                        aBvkTahakkukDetay.LogIslemNo = aLogIslemNo;
                        aBvkTahakkukDetayList.Add(aBvkTahakkukDetay);
                    }
                }

                if (aBvkTahakkukDetayList.Count > 0)
                {
                    DateTime aTarih = DateTime.Now.Date;
                    int aModulKodu = (int)Kent.Common.Enums.TahakkukModul.Emlak;
                    aSql = "";
                    aSql = new BvkTahakkukCI().TahakkukKayit(aModulKodu, pType.BeyanId, aTarih, aBvkTahakkukDetayList, pType.ServisKontrol);
                    if (aSql.Length > 0)
                    {
                        aReturn.IslemSonuc = true;
                        aReturn.IslemSonucAciklama = aSql;
                        scope.Dispose();
                        return aReturn;
                    }
                }

                scope.Complete();
            }
            pType.VergiKalemileri = "";
            DataTable aBeyanHesap = new EmlakBeyanTahakkukCI().EmlakBeyanYilHesapTable(pType.BeyanId);
            aReturn.Data.Tables.Add(aBeyanHesap);
            DataTable aData = new EmlakBeyanTahakkukCI().EmlakBeyanTahakkukDetayOku(pType.BeyanId, pType.VergiKalemileri, 0,0);
            aReturn.Data.Tables.Add(aData);


            return aReturn;
        }

        /// <summary>
        /// This lookup and the three below each read one classification record by pType.Kodu and
        /// place it in the matching response property.
        /// </summary>
        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType InsaatSinifi(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            aReturn.InsaatSinifi = new SbtInsaatSinifiCI().OkuKey(pType.Kodu);
            return aReturn;
        }

        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType InsaatTuru(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            aReturn.InsaatTuru = new SbtInsaatTuruCI().OkuKey(pType.Kodu);
            return aReturn;
        }

        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType KullanimTuru(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            aReturn.KullanimTuru = new SbtKullanimTuruCI().OkuKey(pType.Kodu);
            return aReturn;
        }

        public Emlak.Lib.CInterface.EmlakBeyanTahakkukType AraziTipi(Emlak.Lib.CInterface.EmlakBeyanTahakkukType pType)
        {
            Emlak.Lib.CInterface.EmlakBeyanTahakkukType aReturn = new Emlak.Lib.CInterface.EmlakBeyanTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            aReturn.AraziTipi = new SbtAraziTipiCI().OkuKey(pType.Kodu);
            return aReturn;
        }
    }
}
