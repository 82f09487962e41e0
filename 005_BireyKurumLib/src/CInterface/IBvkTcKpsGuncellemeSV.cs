/*
 * Declares a WCF contract whose first three operations exchange TcKpsGuncellemeType. IlceOkukskey
 * and AdresNoOku use Numarataj types with the same signatures as in IBvkSicilSV.
 */
using System.ServiceModel;
using BireyKurum.Lib.CLib;
using Numarataj.Lib.CInterface;
using Numarataj.Lib.CLib;

namespace BireyKurum.Lib.CInterface
{
    [ServiceContract]
    public interface IBvkTcKpsGuncellemeSV
    {
        [OperationContract]
        TcKpsGuncellemeType TcOlayanGecerliSiciler(TcKpsGuncellemeType pType);

        [OperationContract]
        TcKpsGuncellemeType SicilOkuKey(TcKpsGuncellemeType pType);

        [OperationContract]
        TcKpsGuncellemeType SicilKayit(TcKpsGuncellemeType pType);
        
        [OperationContract]
        NumIlceType IlceOkukskey(NumIlceType pType);
        
        [OperationContract]
        NumBagimsizBolumCL AdresNoOku(long paramAdresNo);
    }
}
