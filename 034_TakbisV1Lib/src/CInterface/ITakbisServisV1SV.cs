/*
 * Declares a WCF lookup contract whose queries narrow step by step. IlTumGetir lists Il items, an
 * il id gives Ilce items, an ilce id gives Mahalle items, a mahalle id gives block numbers, and
 * mahalle plus block gives parcel numbers. Those values then feed the Tasinmaz, Hisse and
 * SerhBeyan queries. Every lookup takes a ServisIstek control object as its last argument, while
 * the three Megsis operations instead pass a single MegsisType envelope in and out.
 */
using System;
using TakbisV1.Lib.Takbis;
using System.ServiceModel;
using System.Data;
using TakbisV1.Lib.CLib;
using TakbisV1.Lib.CInterface;
using Kent.Common;
using BelmeRo.Lib.CIstek;

namespace TakbisV1.Lib.CInterface
{
    [ServiceContract]
    public interface ITakbisServisV1SV
    {
        [OperationContract]
        Il[] IlTumGetir(ServisIstek pKontrol);

        [OperationContract]
        Ilce[] IlceTumGetir(decimal ilID, ServisIstek pKontrol);

        [OperationContract]
        Mahalle[] GetirMahalleIlce(decimal ilceID, ServisIstek pKontrol);

        [OperationContract]
        string[] GetirAdaNumaralari(decimal mahalleID, ServisIstek pKontrol);

        /// <summary>
        /// Block and parcel numbers travel as strings, so a parcel list needs both the mahalle id
        /// and an adaNo string, such as one returned by GetirAdaNumaralari.
        /// </summary>
        [OperationContract]
        string[] GetirParselNumaralari(decimal mahalleID, string adaNo, ServisIstek pKontrol);

        /// <summary>
        /// Accepts several mahalle ids at once plus a tapuBolumDurum filter value;
        /// GetirBagimsizBolum repeats this array-plus-filter shape.
        /// </summary>
        [OperationContract]
        Tasinmaz[] GetirAnaTasinmaz(decimal[] mahalleIds, string adaNo, string parselNo, TapuBolumDurum tapuBolumDurum, ServisIstek pKontrol);

        /// <summary>
        /// Takes the GetirAnaTasinmaz arguments plus four more strings, bbno, kat, blok and giris,
        /// as extra selection criteria.
        /// </summary>
        [OperationContract]
        Tasinmaz[] GetirBagimsizBolum(decimal[] mahalleIds, string adaNo, string parselNo, TapuBolumDurum tapuBolumDurum, string bbno, string kat, string blok, string giris, ServisIstek pKontrol);

        /// <summary>
        /// Searches GercekKisi records by five string criteria at once; a single record is fetched
        /// by its decimal id through GetirGercekKisiIDDen.
        /// </summary>
        [OperationContract]
        GercekKisi[] GercekkisiList(string ad, string soyAd, string tckn, string babaAd, string anaAd, ServisIstek pKontrol);

        [OperationContract]
        GercekKisi GetirGercekKisiIDDen(decimal Id, ServisIstek pKontrol);

        /// <summary>
        /// Owner-based queries take malikID together with a MalikTip value;
        /// GetirHisseMalikIDDenListe and GetirSerhBeyanLehtarIDDen use the same pairing.
        /// </summary>
        [OperationContract]
        Tasinmaz[] GetirTasinmazMalikBilgisindenList(decimal malikID, MalikTip malikTipAd, TapuBolumDurum tapuBolumDurum, ServisIstek pKontrol);

        [OperationContract]
        Tasinmaz GetirTasinmazIDDenList(decimal tasinmazID, ServisIstek pKontrol);

        [OperationContract]
        Hisse[] GetirHisseMalikIDDenListe(decimal malikID, MalikTip malikTipAd, TapuBolumDurum tapuBolumDurum, ServisIstek pKontrol);

        [OperationContract]
        Hisse[] GetirHisseTasinmazIDDenListe(decimal tasinmazID, TapuBolumDurum tapuBolumDurum, ServisIstek pKontrol);

        /// <summary>
        /// Unlike the other queries, this one selects by a TapuBolum kind and a single decimal
        /// referans rather than by a named id parameter.
        /// </summary>
        [OperationContract]
        SerhBeyan[] SerhBeyan(TapuBolum TapuBolumTipi, decimal referans, TapuBolumDurum tapuBolumDurum, ServisIstek pKontrol);

        [OperationContract]
        SerhBeyan[] GetirSerhBeyanLehtarIDDen(decimal[] mahalleIds, MalikTip malikTipAd, decimal malikID, ServisIstek pKontrol);

        [OperationContract]
        TuzelKisi[] TuzelKisiList(string ad, string vergiNo, ServisIstek pKontrol);

        /// <summary>
        /// This is the only date-driven query: it takes a DateTime and a set of mahalle ids and
        /// returns Hisse items.
        /// </summary>
        [OperationContract]
        Hisse[] GetirHisseIslemTarihDen(decimal[] mahalleIds, DateTime tarih, ServisIstek pKontrol);

        [OperationContract]
        Alan[] GetirAlanTasinmazIDDen(decimal tasinmazID, TapuBolumDurum tapuBolumDurum, ServisIstek pKontrol);

        [OperationContract]
        Muhdesat[] GetirMuhdesat(decimal tasinmazID, TapuBolumDurum tapuBolumDurum, ServisIstek pKontrol);

        [OperationContract]
        TuzelKisi GetirTuzelKisiIDDen(decimal Id, ServisIstek pKontrol);

        [OperationContract]
        Rehin[] GetirRehinHisseIDDen(decimal hisseID, TapuBolumDurum tapuBolumDurum, ServisIstek pKontrol);

        /// <summary>
        /// The caller sets fields on a MegsisType and reads results from the instance returned,
        /// instead of passing plain arguments.
        /// </summary>
        [OperationContract]
        MegsisType TasinmazId(MegsisType pType);

        [OperationContract]
        MegsisType MahalleId(MegsisType pType);

        [OperationContract]
        MegsisType Koordinat(MegsisType pType);
    }

    /// <summary>
    /// Envelope for the Megsis operations. Numeric keys default to 0 and geom to an empty string,
    /// while IslemSonuc and IslemSonucAciklama carry a boolean outcome and its text, starting as
    /// false and empty.
    /// </summary>
    public class MegsisType
    {
        public long MahalleKodu = 0;
        public long MahalleId = 0;
        public long Tasinmazid = 0;
        public string geom = "";
        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public MegsisType()
        {
            ServisKontrol = new ServisIstek();
        }
    }
}
