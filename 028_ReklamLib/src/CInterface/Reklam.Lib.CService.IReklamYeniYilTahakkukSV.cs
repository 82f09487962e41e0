/*
 * WCF contract of five operations that each take and return ReklamYeniYilTahakkukType. Its Data
 * DataSet and string fields such as IslemSonuc reach the client only through the returned
 * instance.
 */
using BelmeRo.Lib.CIstek;
using System.ServiceModel;
using System.ServiceModel.Web;


namespace Reklam.Lib.CInterface
{
    [ServiceContract]
    public interface IReklamYeniYilTahakkukSV
    {
        [OperationContract]
        ReklamYeniYilTahakkukType SabitYukleme(ReklamYeniYilTahakkukType pType);
        [OperationContract]
        ReklamYeniYilTahakkukType YeniYilTahakkukYapilacaklariSec(ReklamYeniYilTahakkukType pType);
        [OperationContract]
        ReklamYeniYilTahakkukType YeniYilDamgaYapilacaklariSec(ReklamYeniYilTahakkukType pType);
        [OperationContract]
        ReklamYeniYilTahakkukType YeniYilTahakkuk(ReklamYeniYilTahakkukType pType);
        [OperationContract]
        ReklamYeniYilTahakkukType YeniYilTahakkukIptal(ReklamYeniYilTahakkukType pType);
    }
}
