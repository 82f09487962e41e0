/*
 * Declares a WCF service contract whose three operations each accept and return an
 * AdaParselGuncellemeType. One envelope carries the general parameters, the neighbourhood record,
 * the block/parcel record, a DataSet and the request-control object in both directions.
 */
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
    public interface IAdaParselGuncellemeSV
    {
        [OperationContract]
        AdaParselGuncellemeType SabitYukleme(AdaParselGuncellemeType pType);
        [OperationContract]
        AdaParselGuncellemeType MahalleKayit(AdaParselGuncellemeType pType);
        [OperationContract]
        AdaParselGuncellemeType AdaParselKayit(AdaParselGuncellemeType pType);
    }
    
    public class AdaParselGuncellemeType 
    {
        public TakbisParametreCL genelParametre = new TakbisParametreCL();
        public TakbisMahalleCL mahalle = new TakbisMahalleCL();
        public TakbisAdaParselBilgiCL adaParselBilgi = new TakbisAdaParselBilgiCL();
        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();

        /// <summary>
        /// Reassigns genelParametre and ServisKontrol after their field initializers have already
        /// run, so each instance begins with its own new objects; the other members keep their
        /// initializer values.
        /// </summary>
        public AdaParselGuncellemeType()
        {
            genelParametre = new TakbisParametreCL();
            ServisKontrol = new ServisIstek();
        }
    }
}
