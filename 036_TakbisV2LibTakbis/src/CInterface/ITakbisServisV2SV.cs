using System;
using System.Data;
using System.ServiceModel;
using TakbisV2.Lib.Takbis;
using BelmeRo.Lib.CIstek;

namespace TakbisV2.Lib.CInterface
{
    /// <summary>
    /// Registry lookup service of version 2. Every call takes the service request data, either
    /// directly or inside MegsisType.
    /// </summary>
    [ServiceContract]
    public interface ITakbisServisV2SV
    {
        [OperationContract]
        Il[] IlTumGetir(ServisIstek pKontrol);

        [OperationContract]
        Ilce[] IlceTumGetir(decimal ilID, ServisIstek pKontrol);

        [OperationContract]
        Mahalle[] GetirMahalleIlce(decimal ilceID, ServisIstek pKontrol);

        [OperationContract]
        string[] GetirAdaNumaralari(decimal mahalleID, ServisIstek pKontrol);

        [OperationContract]
        string[] GetirParselNumaralari(decimal mahalleID, string adaNo, ServisIstek pKontrol);

        [OperationContract]
        Tasinmaz[] GetirAnaTasinmaz(decimal[] mahalleIds, string adaNo, string parselNo, TapuBolumDurum tapuBolumDurum, ServisIstek pKontrol);

        /// <summary>
        /// The same name as the search above, so the operation is published under its own name.
        /// </summary>
        [OperationContract(Name = "GetirAnaTasinmazIDDen")]
        Tasinmaz GetirAnaTasinmaz(decimal tasinmazID, ServisIstek pKontrol);

        [OperationContract]
        Tasinmaz[] GetirBagimsizBolum(decimal[] mahalleIds, string adaNo, string parselNo, TapuBolumDurum tapuBolumDurum, string bbno, string kat, string blok, string giris, ServisIstek pKontrol);

        [OperationContract]
        GercekKisi[] GercekkisiList(string ad, string soyAd, string tckn, string babaAd, string anaAd, ServisIstek pKontrol);

        [OperationContract]
        GercekKisi GetirGercekKisiIDDen(decimal Id, ServisIstek pKontrol);

        [OperationContract]
        Tasinmaz[] GetirTasinmazMalikBilgisindenList(decimal[] mahalleIds, decimal malikID, MalikTip malikTipAd, TapuBolumDurum tapuBolumDurum, ServisIstek pKontrol);

        [OperationContract]
        Tasinmaz GetirTasinmazIDDenList(decimal tasinmazID, ServisIstek pKontrol);

        [OperationContract]
        TakbisV1.Lib.Takbis.Hisse[] GetirHisseMalikIDDenListe(decimal[] mahalleIds, decimal malikID, MalikTip malikTipAd, TapuBolumDurum tapuBolumDurum, ServisIstek pKontrol);

        [OperationContract]
        TakbisV1.Lib.Takbis.Hisse[] GetirHisseTasinmazIDDenListe(decimal GetirHisseTasinmazIDDenListe, TapuBolumDurum tapuBolumDurum, ServisIstek pKontrol);

        [OperationContract]
        TakbisV1.Lib.Takbis.SerhBeyan[] SerhBeyan(TapuBolum TapuBolumTipi, decimal referans, TapuBolumDurum tapuBolumDurum, ServisIstek pKontrol);

        [OperationContract]
        TakbisV1.Lib.Takbis.SerhBeyan[] GetirSerhBeyanLehtarIDDen(decimal[] mahalleIds, MalikTip malikTipAd, decimal malikID, ServisIstek pKontrol);

        [OperationContract]
        TakbisV1.Lib.Takbis.Rehin[] GetirRehinHisseIDDen(decimal hisseID, TapuBolumDurum tapuBolumDurum, ServisIstek pKontrol);

        [OperationContract]
        TakbisV1.Lib.Takbis.Hisse[] GetirHisseIslemTarihDen(decimal[] mahalleIds, DateTime tarih, ServisIstek pKontrol);

        [OperationContract]
        Alan[] GetirAlanTasinmazIDDen(decimal tasinmazID, TapuBolumDurum tapuBolumDurum, ServisIstek pKontrol);

        [OperationContract]
        Muhdesat[] GetirMuhdesat(decimal tasinmazID, TapuBolumDurum tapuBolumDurum, ServisIstek pKontrol);

        [OperationContract]
        TuzelKisi[] TuzelKisiList(string ad, string vergiNo, ServisIstek pKontrol);

        [OperationContract]
        TuzelKisi GetirTuzelKisiIDDen(decimal Id, ServisIstek pKontrol);

        /// <summary>
        /// The three map operations share MegsisType. Each one reads the id or geometry it needs
        /// and reports a failure in IslemSonuc and IslemSonucAciklama.
        /// </summary>
        [OperationContract]
        MegsisType TasinmazId(MegsisType pType);

        [OperationContract]
        MegsisType MahalleId(MegsisType pType);

        [OperationContract]
        MegsisType Koordinat(MegsisType pType);
    }

    /// <summary>
    /// Map request and result: the parcel id, the neighbourhood code or the geometry asked for,
    /// and the geometry or table that comes back.
    /// </summary>
    public class MegsisType
    {
        public long MahalleKodu = 0;
        public long Tasinmazid = 0;
        public string geom = "";
        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
    }
}
