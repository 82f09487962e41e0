using System.ServiceModel;
using TakbisV2.Lib.Takbis;
using TakbisV1.Lib.CLib;
using BelmeRo.Lib.CIstek;

namespace TakbisV2.Lib.CInterface
{
    /// <summary>
    /// Parcel update service of version 2: the version 1 operations, plus the neighbourhood, block
    /// and parcel lists read from the registry. Each operation takes the whole request object and
    /// returns a new one.
    /// </summary>
    [ServiceContract]
    public interface IAdaParselGuncellemeSV
    {
        [OperationContract]
        AdaParselGuncellemeType SabitYukleme(AdaParselGuncellemeType pType);
        [OperationContract]
        AdaParselGuncellemeType GetirMahalleIlce(AdaParselGuncellemeType pType);
        [OperationContract]
        AdaParselGuncellemeType GetirAdaNumaralari(AdaParselGuncellemeType pType);
        [OperationContract]
        AdaParselGuncellemeType GetirParselNumaralari(AdaParselGuncellemeType pType);
        [OperationContract]
        AdaParselGuncellemeType MahalleKayit(AdaParselGuncellemeType pType);
        [OperationContract]
        AdaParselGuncellemeType AdaParselKayit(AdaParselGuncellemeType pType);
    }

    /// <summary>
    /// Request and response carrier: the records saved locally, the registry keys a list is asked
    /// for (ilceID, mahalleID, adaNo), and the lists the registry answers with.
    /// </summary>
    public class AdaParselGuncellemeType
    {
        public TakbisParametreCL genelParametre = new TakbisParametreCL();
        public TakbisMahalleCL mahalle = new TakbisMahalleCL();
        public TakbisAdaParselBilgiCL adaParselBilgi = new TakbisAdaParselBilgiCL();
        public decimal ilceID = 0;
        public decimal mahalleID = 0;
        public string adaNo = "";
        public Mahalle[] MahalleListe;
        public string[] AdaNumaralari;
        public string[] ParselNumaralar;
        public ServisIstek ServisKontrol = new ServisIstek();
    }
}
