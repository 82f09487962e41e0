/*
 * Reads, numbers, navigates, saves and cancels rows of the BVKTEBHACIZBASLIK table, mapping them
 * to and from BvkTebligatHacizBaslikCL through SQL run by VtIslem. OkuKey finds a row by year and
 * TEBLIGATNO and hands its ID to OkuId, which copies every column and loads the related registry,
 * payment-order and address objects through other CI classes. KayitKonumlan and OkuSonKod only
 * compute TEBLIGATNO values, which a caller then passes to OkuKey or uses for a new record. Kayit
 * inserts a row through VtDorlezaId when the object has never been loaded, then writes it with
 * GetUpdate; Iptal deletes linked BVKTEBIDARICEZAYAZI rows before marking the header cancelled.
 * The class keeps no state between calls.
 */
using System;
using System.Data;
using System.Data.OleDb;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;


namespace Tebligat.WS.CIslem
{
    /// <summary>
    /// Holds no fields, so every method builds its own objects and SQL and instances can be created
    /// per call.
    /// </summary>
    public class BvkTebligatHacizBaslikCI
    {
        /// <summary>
        /// Returns a DataSet with one table named BVKTEBHACIZBASLIK that holds the row whose ID
        /// equals paramRaporID, or no rows if none matches. The extra TEBLIGSEKLI column is the ADI
        /// from BVKTEBLIGSEKLI, found through the linked BVKTEBODEMEBASLIK row's BVKTEBLIGSEKLIID
        /// rather than this row's own BVKTEBLIGSEKLIID. When BVKTEBODEMEBASLIKID has no matching
        /// payment header, TEBLIGSEKLI comes back null.
        /// </summary>
        public DataSet RuhsatYazdir(Int64 paramRaporID)
        {
            DataSet dset = new DataSet();

            string strSQL = "SELECT A.*,(SELECT ADI FROM BVKTEBLIGSEKLI WHERE ID=(SELECT BVKTEBLIGSEKLIID " +
                            " FROM BVKTEBODEMEBASLIK WHERE ID=A.BVKTEBODEMEBASLIKID)) AS TEBLIGSEKLI FROM BVKTEBHACIZBASLIK A";

            strSQL = strSQL + "  WHERE A.ID=" + SqlVtIslem.SqlKolonEkle(paramRaporID);
            
            DataTable dtbl = VtIslem.ExecuteReader(strSQL);
            // The table is named before it is added, so consumers of the DataSet can find it by
            // this name rather than by position.
            dtbl.TableName = "BVKTEBHACIZBASLIK";
            dset.Tables.Add(dtbl);

            return dset;
        }

        /// <summary>
        /// BvkTebHacizBaslik Detay
        /// </summary>
        /// <param name="id"></param>      
        /// <returns></returns>
        public Tebligat.Lib.CLib.BvkTebligatHacizBaslikCL OkuId(long id)
        {
            // This object is returned as it is when no row matches, so callers can test KayitVarmi
            // instead of checking for null.
            Tebligat.Lib.CLib.BvkTebligatHacizBaslikCL cnsn = new Tebligat.Lib.CLib.BvkTebligatHacizBaslikCL();
            // DUZENLEYENBILGISI uses DUZENLEYEN when it is set and otherwise falls back to the ADI
            // of the SERVISKULLANICI row for ILKKAYITKULLANICIID. The ID > 0 condition also means
            // a zero or negative id never loads a row.
            string strSQL = "Select A.*,CASE WHEN A.DUZENLEYEN IS NULL THEN (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.ILKKAYITKULLANICIID) ELSE A.DUZENLEYEN END DUZENLEYENBILGISI FROM BVKTEBHACIZBASLIK A WHERE A.ID > 0 " + " AND A.ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dtbl = null;
            dtbl = VtIslem.ExecuteReader(strSQL);
            if (dtbl.Rows.Count > 0)
            {
                // Every matching row fills the same object, so if more than one row came back the
                // last row's values would remain.
                for (int i = 0; i < dtbl.Rows.Count; i++)
                {
                    // KayitVarmi marks the object as loaded from the database; Kayit checks it to
                    // choose between inserting a new row and only updating.
                    cnsn.KayitVarmi = true;

                    long _id;
                    // Each column is assigned to the property and then passed to SetDegisenler.
                    // The same assign-then-register pattern repeats for every column below, and
                    // Kayit later builds its UPDATE from the object through GetUpdate.
                    cnsn.Id = _id = ObjeDonustur.KentDbLong((dtbl.Rows[i]["ID"]));
                    cnsn.SetDegisenler(_id);
                    long _Yil;
                    cnsn.Yil = _Yil = ObjeDonustur.KentDbLong((dtbl.Rows[i]["YILI"]));
                    cnsn.SetDegisenler(_Yil);
                    long _BvkSicilId;
                    cnsn.BvkSicilId = _BvkSicilId = ObjeDonustur.KentDbLong(dtbl.Rows[i]["BVKSICILID"]);
                    cnsn.SetDegisenler(_BvkSicilId);
                    // The registry record is read through BvkSicilCI.OkuId on every load, without
                    // the positive-id check that is applied to the payment header and the address
                    // below.
                    cnsn.SetDegisenler(cnsn.SicilBilgi = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(dtbl.Rows[i]["BVKSICILID"])));
                    Tebligat.Lib.CLib.BvkTebligatOdemeBaslikCL _OdemeEmriBilgisi;
                    // A positive BVKTEBODEMEBASLIKID loads the full payment-order header through
                    // BvkTebligatOdemeBaslikCI.OkuId. Zero or null gives an empty
                    // BvkTebligatOdemeBaslikCL, so OdemeEmriBilgisi is never left unset after a
                    // row is read.
                    if (ObjeDonustur.KentDbLong(dtbl.Rows[i]["BVKTEBODEMEBASLIKID"])>0)
                    {
                        cnsn.OdemeEmriBilgisi = _OdemeEmriBilgisi = new BvkTebligatOdemeBaslikCI().OkuId(ObjeDonustur.KentDbLong(dtbl.Rows[i]["BVKTEBODEMEBASLIKID"]));
                        cnsn.SetDegisenler(_OdemeEmriBilgisi);
                    }
                    else
                    {
                        cnsn.OdemeEmriBilgisi =_OdemeEmriBilgisi = new Tebligat.Lib.CLib.BvkTebligatOdemeBaslikCL();
                        cnsn.SetDegisenler(_OdemeEmriBilgisi);
                    }
                    long _TebligatNo;
                    cnsn.TebligatNo = _TebligatNo = ObjeDonustur.KentDbLong((dtbl.Rows[i]["TEBLIGATNO"]));
                    cnsn.SetDegisenler(_TebligatNo);
                    long _BvkTebOdemeId;
                    // BvkTebOdemeId comes from the same column used to load OdemeEmriBilgisi
                    // above; Kayit checks it for zero before saving.
                    cnsn.BvkTebOdemeId = _BvkTebOdemeId = ObjeDonustur.KentDbLong((dtbl.Rows[i]["BVKTEBODEMEBASLIKID"]));
                    cnsn.SetDegisenler(_BvkTebOdemeId);
                    DateTime? _BelgeTarihi;
                    cnsn.BelgeTarihi = _BelgeTarihi = ObjeDonustur.KentDbDate((dtbl.Rows[i]["BELGETARIHI"]));
                    cnsn.SetDegisenler(_BelgeTarihi);
                    DateTime? _DuzenlemeTarihi;
                    cnsn.DuzenlemeTarihi = _DuzenlemeTarihi = ObjeDonustur.KentDbDate((dtbl.Rows[i]["DUZENLEMETARIHI"]));
                    cnsn.SetDegisenler(_DuzenlemeTarihi);
                    DateTime? _TebligatTarihi;
                    cnsn.TebligatTarihi = _TebligatTarihi = ObjeDonustur.KentDbDate((dtbl.Rows[i]["TEBLIGTARIHI"]));
                    cnsn.SetDegisenler(_TebligatTarihi);
                    string _TebligAciklama;
                    cnsn.TebligAciklama = _TebligAciklama = ObjeDonustur.KentDbString((dtbl.Rows[i]["TEBLIGACIKLAMA"]));
                    cnsn.SetDegisenler(_TebligAciklama);
                    DateTime? _IslemTarihi;
                    cnsn.IslemTarihi = _IslemTarihi = ObjeDonustur.KentDbDate((dtbl.Rows[i]["ISLEMTARIHI"]));
                    cnsn.SetDegisenler(_IslemTarihi);
                    DateTime? _VeritabaniTarihi;
                    cnsn.VeritabaniTarihi = _VeritabaniTarihi = ObjeDonustur.KentDbDate((dtbl.Rows[i]["VTTARIHI"]));
                    cnsn.SetDegisenler(_VeritabaniTarihi);
                    long _BolumTipi;
                    cnsn.BolumTipi = _BolumTipi = ObjeDonustur.KentDbLong((dtbl.Rows[i]["BOLUMTIPI"]));
                    cnsn.SetDegisenler(_BolumTipi);
                    long _PostaUcretiBeyanId;
                    cnsn.PostaUcretiBeyanId = _PostaUcretiBeyanId = ObjeDonustur.KentDbLong(dtbl.Rows[i]["POSTAUCRETIBEYANID"]);
                    cnsn.SetDegisenler(_PostaUcretiBeyanId);
                    long _SicilKodu;
                    cnsn.SicilKodu = _SicilKodu = ObjeDonustur.KentDbLong(dtbl.Rows[i]["SICILKODU"]);
                    cnsn.SetDegisenler(_SicilKodu);
                    long _TcKimlikNo;
                    cnsn.TcKimlikNo = _TcKimlikNo = ObjeDonustur.KentDbLong(dtbl.Rows[i]["TCKIMLIKNO"]);
                    cnsn.SetDegisenler(_TcKimlikNo);
                    string _VergiDairesi;
                    cnsn.VergiDairesi = _VergiDairesi = ObjeDonustur.KentDbString(dtbl.Rows[i]["VERGIDAIRESI"]);
                    cnsn.SetDegisenler(_VergiDairesi);
                    string _VergiNo;
                    cnsn.VergiNo = _VergiNo = ObjeDonustur.KentDbString(dtbl.Rows[i]["VERGINO"]);
                    cnsn.SetDegisenler(_VergiNo);
                    string _Adi;
                    cnsn.Adi = _Adi = ObjeDonustur.KentDbString(dtbl.Rows[i]["ADI"]);
                    cnsn.SetDegisenler(_Adi);
                    string _Soyadi;
                    cnsn.Soyadi = _Soyadi = ObjeDonustur.KentDbString(dtbl.Rows[i]["SOYADI"]);
                    cnsn.SetDegisenler(_Soyadi);
                    string _FirmaYekilisi;
                    cnsn.FirmaYekilisi = _FirmaYekilisi = ObjeDonustur.KentDbString(dtbl.Rows[i]["FIRMAYETKILISI"]);
                    cnsn.SetDegisenler(_FirmaYekilisi);
                    string _FirmaYekilisiSoyadi;
                    cnsn.FirmaYekilisiSoyadi = _FirmaYekilisiSoyadi = ObjeDonustur.KentDbString(dtbl.Rows[i]["FIRMAYETSOYADI"]);
                    cnsn.SetDegisenler(_FirmaYekilisiSoyadi);
                    string _BabaAdi;
                    cnsn.BabaAdi = _BabaAdi = ObjeDonustur.KentDbString(dtbl.Rows[i]["BABAADI"]);
                    cnsn.SetDegisenler(_BabaAdi);
                    string _AnaAdi;
                    cnsn.AnaAdi = _AnaAdi = ObjeDonustur.KentDbString(dtbl.Rows[i]["ANAADI"]);
                    cnsn.SetDegisenler(_AnaAdi);
                    string _DogumYeri;
                    cnsn.DogumYeri = _DogumYeri = ObjeDonustur.KentDbString(dtbl.Rows[i]["DOGUMYERI"]);
                    cnsn.SetDegisenler(_DogumYeri);
                    DateTime? _DogumTarihi;
                    // Date columns go through KentDbDate into nullable DateTime properties, so a
                    // missing date stays null instead of becoming a default date.
                    cnsn.DogumTarihi = _DogumTarihi = ObjeDonustur.KentDbDate(dtbl.Rows[i]["DOGUMTARIHI"]);
                    cnsn.SetDegisenler(_DogumTarihi);
                    long _SuAboneKodu;
                    cnsn.SuAboneKodu = _SuAboneKodu = ObjeDonustur.KentDbLong(dtbl.Rows[i]["SUABONEKODU"]);
                    cnsn.SetDegisenler(_SuAboneKodu);
                    string _GonderildigiAdres;
                    cnsn.GonderildigiAdres = _GonderildigiAdres = ObjeDonustur.KentDbString(dtbl.Rows[i]["GONDERILDIGIADRES"]);
                    cnsn.SetDegisenler(_GonderildigiAdres);
                    long _TebligSekli;
                    // TebligSekli holds the raw BVKTEBLIGSEKLIID from this row, not the name that
                    // RuhsatYazdir resolves through the payment header.
                    cnsn.TebligSekli = _TebligSekli = ObjeDonustur.KentDbLong(dtbl.Rows[i]["BVKTEBLIGSEKLIID"]);
                    cnsn.SetDegisenler(_TebligSekli);
                    int _FirYetkiliYollandiiMi;
                    cnsn.FirYetkiliYollandiiMi = _FirYetkiliYollandiiMi = ObjeDonustur.KentDbInt(dtbl.Rows[i]["FIRMAYETYOLLANDIMI"]);
                    cnsn.SetDegisenler(_FirYetkiliYollandiiMi);
                    DateTime? _FirmaYetTarih;
                    cnsn.FirmaYetTarih = _FirmaYetTarih = ObjeDonustur.KentDbDate(dtbl.Rows[i]["FIRMAYETTARIHI"]);
                    cnsn.SetDegisenler(_FirmaYetTarih);
                    int _ETebligatMi;
                    cnsn.ETebligatMi = _ETebligatMi = ObjeDonustur.KentDbInt(dtbl.Rows[i]["ETEBLIGATMI"]);
                    cnsn.SetDegisenler(_ETebligatMi);
                    string _BarkodNo;
                    cnsn.BarkodNo = _BarkodNo = ObjeDonustur.KentDbString(dtbl.Rows[i]["BARKODNO"]);
                    cnsn.SetDegisenler(_BarkodNo);
                    long _NumBagimsizBolumId;
                    cnsn.NumBagimsizBolumId = _NumBagimsizBolumId = ObjeDonustur.KentDbLong(dtbl.Rows[i]["NUMBAGIMSIZBOLUMID"]);
                    cnsn.SetDegisenler(_NumBagimsizBolumId);
                    // The address object is loaded through NumBagimsizBolumCI.OkuId only when the
                    // id is positive; otherwise TebligatAdresi keeps whatever the new object
                    // started with.
                    if (ObjeDonustur.KentDbLong(dtbl.Rows[i]["NUMBAGIMSIZBOLUMID"])>0)
                    {
                        cnsn.SetDegisenler(cnsn.TebligatAdresi = new Numarataj.WS.CIslem.NumBagimsizBolumCI().OkuId(ObjeDonustur.KentDbLong(dtbl.Rows[i]["NUMBAGIMSIZBOLUMID"])));
                    }
                    string _Duzenleyen;
                    // Duzenleyen is filled from the computed DUZENLEYENBILGISI column rather than
                    // the raw DUZENLEYEN, so it can hold the first recording user's name.
                    cnsn.Duzenleyen = _Duzenleyen = ObjeDonustur.KentDbString(dtbl.Rows[i]["DUZENLEYENBILGISI"]);
                    cnsn.SetDegisenler(_Duzenleyen);
                    string _Onaylayan;
                    cnsn.Onaylayan = _Onaylayan = ObjeDonustur.KentDbString(dtbl.Rows[i]["ONAYLAYAN"]);
                    cnsn.SetDegisenler(_Onaylayan);
                    string _TebligAlan;
                    cnsn.TebligAlan = _TebligAlan = ObjeDonustur.KentDbString(dtbl.Rows[i]["TEBLIGALAN"]);
                    cnsn.SetDegisenler(_TebligAlan);
                    string _TebligEden;
                    cnsn.TebligEden = _TebligEden = ObjeDonustur.KentDbString(dtbl.Rows[i]["TEBLIGEDEN"]);
                    cnsn.SetDegisenler(_TebligEden);
                    string _Imza1AdSoyad;
                    cnsn.Imza1AdSoyad = _Imza1AdSoyad = ObjeDonustur.KentDbString(dtbl.Rows[i]["IMZA1ADSOYAD"]);
                    cnsn.SetDegisenler(_Imza1AdSoyad);
                    string _Imza1Unvan;
                    cnsn.Imza1Unvan = _Imza1Unvan = ObjeDonustur.KentDbString(dtbl.Rows[i]["IMZA1UNVAN"]);
                    cnsn.SetDegisenler(_Imza1Unvan);
                    string _Imza2AdSoyad;
                    cnsn.Imza2AdSoyad = _Imza2AdSoyad = ObjeDonustur.KentDbString(dtbl.Rows[i]["IMZA2ADSOYAD"]);
                    cnsn.SetDegisenler(_Imza2AdSoyad);
                    string _Imza2Unvan;
                    cnsn.Imza2Unvan = _Imza2Unvan = ObjeDonustur.KentDbString(dtbl.Rows[i]["IMZA2UNVAN"]);
                    cnsn.SetDegisenler(_Imza2Unvan);
                    string _Imza3AdSoyad;
                    cnsn.Imza3AdSoyad = _Imza3AdSoyad = ObjeDonustur.KentDbString(dtbl.Rows[i]["IMZA3ADSOYAD"]);
                    cnsn.SetDegisenler(_Imza3AdSoyad);
                    string _Imza3Unvan;
                    cnsn.Imza3Unvan = _Imza3Unvan = ObjeDonustur.KentDbString(dtbl.Rows[i]["IMZA3UNVAN"]);
                    cnsn.SetDegisenler(_Imza3Unvan);
                    string _Imza4AdSoyad;
                    cnsn.Imza4AdSoyad = _Imza4AdSoyad = ObjeDonustur.KentDbString(dtbl.Rows[i]["IMZA4ADSOYAD"]);
                    cnsn.SetDegisenler(_Imza4AdSoyad);
                    string _Imza4Nvan;
                    cnsn.Imza4Nvan = _Imza4Nvan = ObjeDonustur.KentDbString(dtbl.Rows[i]["IMZA4UNVAN"]);
                    cnsn.SetDegisenler(_Imza4Nvan);
                    string _Imza5AdSoyad;
                    cnsn.Imza5AdSoyad = _Imza5AdSoyad = ObjeDonustur.KentDbString(dtbl.Rows[i]["IMZA5ADSOYAD"]);
                    cnsn.SetDegisenler(_Imza5AdSoyad);
                    string _Imza5Unvan;
                    cnsn.Imza5Unvan = _Imza5Unvan = ObjeDonustur.KentDbString(dtbl.Rows[i]["IMZA5UNVAN"]);
                    cnsn.SetDegisenler(_Imza5Unvan);
                    string _Imza6AdSoyad;
                    cnsn.Imza6AdSoyad = _Imza6AdSoyad = ObjeDonustur.KentDbString(dtbl.Rows[i]["IMZA6ADSOYAD"]);
                    cnsn.SetDegisenler(_Imza6AdSoyad);
                    string _Imza6Unvan;
                    cnsn.Imza6Unvan = _Imza6Unvan = ObjeDonustur.KentDbString(dtbl.Rows[i]["IMZA6UNVAN"]);
                    cnsn.SetDegisenler(_Imza6Unvan);
                    long _IcraOdemeEmriNo;
                    cnsn.IcraOdemeEmriNo = _IcraOdemeEmriNo = ObjeDonustur.KentDbLong(dtbl.Rows[i]["ICRA_ODEMEEMRINO"]);
                    cnsn.SetDegisenler(_IcraOdemeEmriNo);
                    long _IcraTipi;
                    cnsn.IcraTipi = _IcraTipi = ObjeDonustur.KentDbLong(dtbl.Rows[i]["ICRA_ICRATIPI"]);
                    cnsn.SetDegisenler(_IcraTipi);
                    string _IcraDosyaNo;
                    cnsn.IcraDosyaNo = _IcraDosyaNo = ObjeDonustur.KentDbString(dtbl.Rows[i]["ICRA_DOSYANO"]);
                    cnsn.SetDegisenler(_IcraDosyaNo);
                    string _IcraBorcSebebi;
                    cnsn.IcraBorcSebebi = _IcraBorcSebebi = ObjeDonustur.KentDbString(dtbl.Rows[i]["ICRA_BORCUNSEBEBI"]);
                    cnsn.SetDegisenler(_IcraBorcSebebi);
                    string _IcraTakipYolu;
                    cnsn.IcraTakipYolu = _IcraTakipYolu = ObjeDonustur.KentDbString(dtbl.Rows[i]["ICRA_TAKIPYOLU"]);
                    cnsn.SetDegisenler(_IcraTakipYolu);
                    string _IcraAciklamasi;
                    cnsn.IcraAciklamasi = _IcraAciklamasi = ObjeDonustur.KentDbString(dtbl.Rows[i]["ICRA_ACIKLAMA"]);
                    cnsn.SetDegisenler(_IcraAciklamasi);
                    string _IcraTakipNo;
                    cnsn.IcraTakipNo = _IcraTakipNo = ObjeDonustur.KentDbString(dtbl.Rows[i]["ICRA_TAKIPNO"]);
                    cnsn.SetDegisenler(_IcraTakipNo);
                    string _IcraUstYaziNo;
                    cnsn.IcraUstYaziNo = _IcraUstYaziNo = ObjeDonustur.KentDbString(dtbl.Rows[i]["ICRA_USTYAZINO"]);
                    cnsn.SetDegisenler(_IcraUstYaziNo);
                    DateTime? _IcraUstYaziTarihi;
                    cnsn.IcraUstYaziTarihi = _IcraUstYaziTarihi = ObjeDonustur.KentDbDate(dtbl.Rows[i]["ICRA_USTYAZITARIH"]);
                    cnsn.SetDegisenler(_IcraUstYaziTarihi);
                    string _IcraUstYaziGeldigiYer;
                    cnsn.IcraUstYaziGeldigiYer = _IcraUstYaziGeldigiYer = ObjeDonustur.KentDbString(dtbl.Rows[i]["ICRA_USTYAZIGELDIGIYER"]);
                    cnsn.SetDegisenler(_IcraUstYaziGeldigiYer);
                    int _TebligDurumu;
                    cnsn.TebligDurumu = _TebligDurumu = ObjeDonustur.KentDbInt(dtbl.Rows[i]["TEBLIGDURUMU"]);
                    cnsn.SetDegisenler(_TebligDurumu);
                    cnsn.TebligSekli = _TebligSekli = ObjeDonustur.KentDbLong(dtbl.Rows[i]["BVKTEBLIGSEKLIID"]);
                    cnsn.SetDegisenler(_TebligSekli);
                    int _IadeTebligatGonderilmeyecek;
                    cnsn.IadeTebligatGonderilmeyecek = _IadeTebligatGonderilmeyecek = ObjeDonustur.KentDbInt(dtbl.Rows[i]["IADETEBLIGATGONDERILMEYECEK"]);
                    cnsn.SetDegisenler(_IadeTebligatGonderilmeyecek);
                    string _IadeEden;
                    cnsn.IadeEden = _IadeEden = ObjeDonustur.KentDbString(dtbl.Rows[i]["IADEEDEN"]);
                    cnsn.SetDegisenler(_IadeEden);
                    DateTime? _IadeTarihi;
                    cnsn.IadeTarihi = _IadeTarihi = ObjeDonustur.KentDbDate(dtbl.Rows[i]["IADETARIHI"]);
                    cnsn.SetDegisenler(_IadeTarihi);
                    long _ListeSira;
                    cnsn.ListeSira = _ListeSira = ObjeDonustur.KentDbLong(dtbl.Rows[i]["LISTESIRA"]);
                    cnsn.SetDegisenler(_ListeSira);
                    DateTime? _ListeTarih;
                    cnsn.ListeTarih = _ListeTarih = ObjeDonustur.KentDbDate(dtbl.Rows[i]["LISTETARIH"]);
                    cnsn.SetDegisenler(_ListeTarih);
                    string _ListeAciklama;
                    cnsn.ListeAciklama = _ListeAciklama = ObjeDonustur.KentDbString(dtbl.Rows[i]["LISTEACIKLAMA"]);
                    cnsn.SetDegisenler(_ListeAciklama);
                    long _IptalDurumu;
                    // IPTALDURUMU is read as an int and stored in a long property; Iptal sets this
                    // column to 1.
                    cnsn.IptalDurumu = _IptalDurumu = ObjeDonustur.KentDbInt(dtbl.Rows[i]["IPTALDURUMU"]);
                    cnsn.SetDegisenler(_IptalDurumu);
                    string _IptalAciklama;
                    cnsn.IptalAciklama = _IptalAciklama = ObjeDonustur.KentDbString(dtbl.Rows[i]["IPTALACIKLAMA"]);
                    cnsn.SetDegisenler(_IptalAciklama);
                    DateTime? _IptalTarihi;
                    cnsn.IptalTarihi = _IptalTarihi = ObjeDonustur.KentDbDate(dtbl.Rows[i]["IPTALTARIHI"]);
                    cnsn.SetDegisenler(_IptalTarihi);
                    int _TahsilatOnayDurumu;
                    cnsn.TahsilatOnayDurumu = _TahsilatOnayDurumu = ObjeDonustur.KentDbInt(dtbl.Rows[i]["TAHSILATONAYDURUMU"]);
                    cnsn.SetDegisenler(_TahsilatOnayDurumu);
                    string _Dayanaklar;
                    cnsn.Dayanaklar = _Dayanaklar = ObjeDonustur.KentDbString(dtbl.Rows[i]["DAYANAKLAR"]);
                    cnsn.SetDegisenler(_Dayanaklar);
                    string _LogIslemNo;
                    cnsn.LogIslemNo = _LogIslemNo = ObjeDonustur.KentDbString(dtbl.Rows[i]["LOGISLEMNO"]);
                    cnsn.SetDegisenler(_LogIslemNo);
                    long _IlkKayitKullaniciId;
                    // The first-record user and date are loaded here for display, but Kayit sets
                    // them only in the insert step and passes both to SetDegisenlerBosalt before
                    // building its update.
                    cnsn.IlkKayitKullaniciId = _IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dtbl.Rows[i]["ILKKAYITKULLANICIID"]);
                    cnsn.SetDegisenler(_IlkKayitKullaniciId);
                    long _SonKayitKullaniciId;
                    cnsn.SonKayitKullaniciId = _SonKayitKullaniciId = ObjeDonustur.KentDbLong(dtbl.Rows[i]["SONKAYITKULLANICIID"]);
                    cnsn.SetDegisenler(_SonKayitKullaniciId);
                    DateTime? _IlkKayitTarihi;
                    cnsn.IlkKayitTarihi = _IlkKayitTarihi = ObjeDonustur.KentDbDate(dtbl.Rows[i]["ILKKAYITTARIHI"]);
                    cnsn.SetDegisenler(_IlkKayitTarihi);
                    DateTime? _SonKayitTarihi;
                    cnsn.SonKayitTarihi = _SonKayitTarihi = ObjeDonustur.KentDbDate(dtbl.Rows[i]["SONKAYITTARIHI"]);
                    cnsn.SetDegisenler(_SonKayitTarihi);
                    long _LinkId;
                    cnsn.LinkId = _LinkId = ObjeDonustur.KentDbLong(dtbl.Rows[i]["LINKID"]);
                    cnsn.SetDegisenler(_LinkId);
                }
            }
            // OkuId makes at least three extra database round trips per row, for the registry
            // record, the payment header when linked, and the address when linked.
            return cnsn;
        }

        /// <summary>
        /// BvkTebligatHacizBaslik Kaydını Okur
        /// </summary>
        /// <param name="yili"></param>
        /// <param name="kodu"></param>
        /// <returns></returns>
        public Tebligat.Lib.CLib.BvkTebligatHacizBaslikCL OkuKey(Int64 yili,Int64 kodu)
        {
            // When no row has the given year and number, this empty object is returned with
            // KayitVarmi not set by this method.
            Tebligat.Lib.CLib.BvkTebligatHacizBaslikCL _cnsn = new Tebligat.Lib.CLib.BvkTebligatHacizBaslikCL();
            // Only the ID is selected here; all column mapping and related-object loading is left
            // to OkuId, so both lookups return the same shape of object.
            string strSQL = "Select ID FROM BVKTEBHACIZBASLIK WHERE ID > 0" + " AND  YILI = " + SqlVtIslem.SqlKolonEkle(yili);
            strSQL = strSQL + " AND TEBLIGATNO= " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dtbl = null;
            dtbl = BelmeRo.WS.Vt.VtIslem.ExecuteReader(strSQL);
            if (dtbl.Rows.Count > 0)
            {
                // If several rows shared the same YILI and TEBLIGATNO, each would be read in full
                // and only the last one returned.
                for (int i = 0; i < dtbl.Rows.Count; i++)
                {
                    _cnsn = OkuId(ObjeDonustur.KentLong(dtbl.Rows[i]["ID"]));
                }
            }
            return _cnsn;
        }

        /// <summary>
        /// BvkTebligatHacizBaslik son kodu okur
        /// </summary>
        /// <param name="yil"></param>
        /// <returns></returns>
        public long OkuSonKod(long yil)
        {
            long sonKodu = 0;
            // NVL turns an empty year into 0, so the result is one more than the highest positive
            // TEBLIGATNO for that year. For example, numbers 1, 2 and 5 give 6, and a year with no
            // rows gives 1. The value is only a proposal; Kayit takes the stored number from
            // VtDorlezaId.
            string SQL = "Select NVL(MAX(TEBLIGATNO),0)+1 AS SONKODU FROM BVKTEBHACIZBASLIK WHERE ID > 0 AND TEBLIGATNO > 0 AND YILI=" + SqlVtIslem.SqlKolonEkle(yil);
            sonKodu = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(SQL));
            return sonKodu;
        }

        /// <summary>
        /// BvkTebligatHacizBaslik ekleme ve güncelleme
        /// </summary>
        /// <param name="paramSicil"></param>
        /// <returns></returns>
        public Tebligat.Lib.CLib.BvkTebligatHacizBaslikCL Kayit(Tebligat.Lib.CLib.BvkTebligatHacizBaslikCL paramSicil, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            // Saves the object. A never-loaded object with Id 0 first gets a row and new ID
            // through VtDorlezaId, then every record goes through GetUpdate, so new rows are
            // inserted and then updated in the same call.
            string strSQL = "";
            Tebligat.Lib.CLib.BvkTebligatHacizBaslikCL _Sicil = new Tebligat.Lib.CLib.BvkTebligatHacizBaslikCL();
            // _Sicil is set to the parameter itself, so the fields below are set on the object
            // passed in and that same object is returned.
            _Sicil = paramSicil;
            _Sicil.SetDegisenler(_Sicil.LogIslemNo = paramSicil.LogIslemNo);
            long _LinkId;
            // LinkId, the last-record user and the last-record date always come from the request,
            // not from the caller's object, whatever values it held.
            _Sicil.LinkId = _LinkId = paramIstek.LinkNo;
            _Sicil.SetDegisenler(_LinkId);
            long _SonKayitKullaniciId;
            _Sicil.SonKayitKullaniciId = _SonKayitKullaniciId = paramIstek.KullaniciId;
            _Sicil.SetDegisenler(_SonKayitKullaniciId);
            _Sicil.SetDegisenler(_Sicil.SonKayitTarihi = paramIstek.SistemTarih);
            // The first-record user and date are named to SetDegisenlerBosalt before GetUpdate
            // runs, so after the insert the only step that sets them from the request is the
            // VtDorlezaId column list.
            _Sicil.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            _Sicil.SetDegisenlerBosalt("ILKKAYITTARIHI");
            // Zero foreign keys for the address, registry record and payment header are named to
            // SetDegisenlerBosalt in the same way, so a zero id is not passed through as a link
            // value.
            if (_Sicil.NumBagimsizBolumId == 0) _Sicil.SetDegisenlerBosalt("NUMBAGIMSIZBOLUMID");
            if (_Sicil.BvkSicilId == 0) _Sicil.SetDegisenlerBosalt("BVKSICILID");
            if (_Sicil.BvkTebOdemeId == 0) _Sicil.SetDegisenlerBosalt("BVKTEBODEMEBASLIKID");
            // KayitEdildimi stays false until ExecuteNonQuery returns; if either database call
            // throws, the exception reaches the caller and the flag is not set.
            _Sicil.KayitEdildimi = false;
            // A row is inserted only when the object was not loaded by OkuId and has no Id. A
            // loaded object, or one that already has an Id, goes straight to the update.
            if (!_Sicil.KayitVarmi && Kent.Common.ObjeDonustur.KentLong(_Sicil.Id) == 0)
            {
                BelmeRo.WS.Vt.KentIdReturn _DokumanReturn = new BelmeRo.WS.Vt.KentIdReturn();

                // VtDorlezaId receives the table, the ID column, IdArttirKeyArttir mode, the key
                // columns YILI and TEBLIGATNO, and the columns to store at creation, including
                // both first-record and last-record user and date and LOGISLEMNO. It returns the
                // new primary key in PkValue and the key value in UiValue.
                _DokumanReturn = BelmeRo.WS.Vt.VtIslem.VtDorlezaId("BVKTEBHACIZBASLIK", new BelmeRo.WS.Vt.KentColumn() { ColAd = "ID", ColValue = 0 }, BelmeRo.WS.Vt.KentIdIslemTuru.IdArttirKeyArttir,
                    new System.Collections.Generic.List<BelmeRo.WS.Vt.KentColumn>()
                    {
                        new BelmeRo.WS.Vt.KentColumn() { ColAd = "YILI", ColValue = _Sicil.Yil },
                        new BelmeRo.WS.Vt.KentColumn() { ColAd = "TEBLIGATNO", ColValue = _Sicil.TebligatNo }
                    },
                  new System.Collections.Generic.List<BelmeRo.WS.Vt.KentColumn>()
                                    {
                                        new BelmeRo.WS.Vt.KentColumn() { ColAd = "BVKSICILID", ColValue = _Sicil.BvkSicilId },
                                       new BelmeRo.WS.Vt.KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                       new BelmeRo.WS.Vt.KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                       new BelmeRo.WS.Vt.KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                       new BelmeRo.WS.Vt.KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                       new BelmeRo.WS.Vt.KentColumn() { ColAd = "LOGISLEMNO", ColValue = paramSicil.LogIslemNo }
                                    }


                    );
                long _Id;
                // The object takes its ID from PkValue, which the GetUpdate statement below then
                // uses.
                _Sicil.Id = _Id = _DokumanReturn.PkValue;
                _Sicil.SetDegisenler(_Id);
                long _TebligatNo;
                // TebligatNo is replaced by the returned UiValue rather than kept from the input,
                // so callers should read the number from the returned object.
                _Sicil.TebligatNo = _TebligatNo = ObjeDonustur.KentLong(_DokumanReturn.UiValue);
                _Sicil.SetDegisenler(_TebligatNo);
            }
            // GetUpdate builds the statement from the object's state after the SetDegisenler and
            // SetDegisenlerBosalt calls above, so the order of those calls decides what is
            // written.
            strSQL = _Sicil.GetUpdate();
            BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(strSQL);
            _Sicil.KayitEdildimi = true;
            return _Sicil;
        }

        /// <summary>
        /// BvkTebligatHacizBaslik İptal
        /// </summary>
        /// <param name="paramSicil"></param>
        /// <returns></returns>
        public Tebligat.Lib.CLib.BvkTebligatHacizBaslikCL Iptal(Tebligat.Lib.CLib.BvkTebligatHacizBaslikCL paramSicil, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            // Cancels a record. A non-positive Id returns a fresh object without touching the
            // database. Otherwise, linked BVKTEBIDARICEZAYAZI rows are deleted first, then the
            // header is marked cancelled.
            string strSQL = "";
            Tebligat.Lib.CLib.BvkTebligatHacizBaslikCL _Sicil = new Tebligat.Lib.CLib.BvkTebligatHacizBaslikCL();
            if (Kent.Common.ObjeDonustur.KentLong(paramSicil.Id) > 0)
            {
                // The deletion runs before the UPDATE and outside the try block, so its own
                // failures reach the caller and it is not repeated if the update fails.
                IdariYaziIptal(Kent.Common.ObjeDonustur.KentLong(paramSicil.Id));
                try
                {
                    // Format placeholder {2}, the request's SistemTarih, is used for both
                    // SONKAYITTARIHI and IPTALTARIHI, so the cancel date and the last-record date
                    // are the same. IPTALDURUMU is set to 1 and IPTALACIKLAMA comes from the
                    // caller's object.
                    strSQL = string.Format(@"UPDATE BVKTEBHACIZBASLIK
                                    SET 
                                    LOGISLEMNO = {0},
                                    SONKAYITKULLANICIID = {1},
                                    SONKAYITTARIHI = {2},
                                    IPTALDURUMU = 1,
                                    IPTALACIKLAMA = {3},
                                    IPTALTARIHI = {2}
                                    WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id), SqlVtIslem.SqlKolonEkle(paramSicil.LogIslemNo), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih), SqlVtIslem.SqlKolonEkle(paramSicil.IptalAciklama));

                    BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(strSQL);
                }
                catch (Oracle.DataAccess.Client.OracleException)
                {
                    // An OracleException during the update returns the empty object created above,
                    // with IptalEdildimi not set to true, so callers can tell that the cancel did
                    // not go through.
                    return _Sicil;
                }
                // On success the caller gets a new object carrying only IptalEdildimi = true, not
                // the updated record; call OkuId to read the cancelled row.
                _Sicil = new Tebligat.Lib.CLib.BvkTebligatHacizBaslikCL();
                _Sicil.IptalEdildimi = true;
            }
            return _Sicil;
        }

        /// <summary>
        /// BvkTebligatHacizBaslik Konumlandıma
        /// </summary>
        /// <param name="paramIslemTuru"></param>
        /// <param name="paramYil"></param>
        /// <param name="paramTebligatNo"></param>
        /// <returns></returns>
        public Tebligat.Lib.CLib.BvkTebligatHacizBaslikCL KayitKonumlan(string paramIslemTuru, Int64 paramYil, Int64 paramTebligatNo)
        {
            // Returns an object with only TebligatNo filled, plus KayitVarmi when a number was
            // found; pass the year and that number to OkuKey to load the full record.
            Tebligat.Lib.CLib.BvkTebligatHacizBaslikCL _Sicil = new Tebligat.Lib.CLib.BvkTebligatHacizBaslikCL();
            string strSQL = "";
            // With numbers 3, 5, 7 and 9 in a year and paramTebligatNo 7: KAYITILK gives 3,
            // KAYITONCEKI gives 5, KAYITSONRAKI gives 9 and KAYITSON gives 9.
            if (paramIslemTuru == "KAYITILK")
                strSQL = "Select MIN(TEBLIGATNO) AS KODU FROM BVKTEBHACIZBASLIK WHERE ID > 0 AND YILI=" + SqlVtIslem.SqlKolonEkle(paramYil) + " AND TEBLIGATNO > 0 ";
            // Unlike the other modes, KAYITONCEKI has no TEBLIGATNO > 0 condition, so rows
            // numbered zero or below can still be returned; any such result leaves KayitVarmi
            // unset.
            if (paramIslemTuru == "KAYITONCEKI")
                strSQL = "Select MAX(TEBLIGATNO) AS KODU FROM BVKTEBHACIZBASLIK WHERE ID > 0 AND YILI=" + SqlVtIslem.SqlKolonEkle(paramYil) + " AND TEBLIGATNO < " + SqlVtIslem.SqlKolonEkle(paramTebligatNo);
            if (paramIslemTuru == "KAYITSONRAKI")
                strSQL = "Select MIN(TEBLIGATNO) AS KODU FROM BVKTEBHACIZBASLIK WHERE ID > 0 AND YILI=" + SqlVtIslem.SqlKolonEkle(paramYil) + " AND TEBLIGATNO > " + SqlVtIslem.SqlKolonEkle(paramTebligatNo);
            if (paramIslemTuru == "KAYITSON")
                strSQL = "Select MAX(TEBLIGATNO) AS KODU FROM BVKTEBHACIZBASLIK WHERE ID > 0 AND YILI=" + SqlVtIslem.SqlKolonEkle(paramYil) + " AND TEBLIGATNO > 0 ";
            // MIN and MAX return NULL when no row qualifies, such as asking for the next number
            // after the last one; the check below treats any non-positive result as no record
            // found.
            _Sicil.TebligatNo = ObjeDonustur.KentLong(BelmeRo.WS.Vt.VtIslem.ExecuteScalar(strSQL));
            if (_Sicil.TebligatNo > 0) _Sicil.KayitVarmi = true;
            return _Sicil;
        }

        /// <summary>
        /// İİK İdari Yazı İptal
        /// </summary>
        /// <param name="ParamID"></param>
        public void IdariYaziIptal(long ParamID)
        {

            // Deletes the BVKTEBIDARICEZAYAZI rows linked to a header id; non-positive ids do
            // nothing.
            string strSQL = "";
            if (Kent.Common.ObjeDonustur.KentLong(ParamID) > 0)
            {
                // The DETAYTABLOADI condition limits deletion to rows tagged with this table's
                // name, so rows with the same BVKTEBIHBARNAMEBASLIKID value tagged for other
                // tables are kept.
                strSQL = "Delete FROM BVKTEBIDARICEZAYAZI WHERE BVKTEBIHBARNAMEBASLIKID > 0 AND DETAYTABLOADI='BVKTEBHACIZBASLIK' " + " AND  BVKTEBIHBARNAMEBASLIKID = " + SqlVtIslem.SqlKolonEkle(ParamID);
                BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(strSQL);
            }
        }
    }
}
