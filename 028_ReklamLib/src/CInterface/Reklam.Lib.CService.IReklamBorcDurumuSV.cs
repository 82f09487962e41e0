/*
 * WCF contract of five operations. Islem takes a komut string with a SicilType and returns a
 * SicilType, while the other four each take and return ReklamBorcDurumuType.
 */
using BelmeRo.Lib.CIstek;
using System.ServiceModel;
using System.ServiceModel.Web;


namespace Reklam.Lib.CInterface
{
    [ServiceContract]
    public interface IReklamBorcDurumuSV
    {
        [OperationContract]
        SicilType Islem(string komut, SicilType pType);
        [OperationContract]
        ReklamBorcDurumuType BeyanDoldur(ReklamBorcDurumuType pType);
        [OperationContract]
        ReklamBorcDurumuType DetayDoldur(ReklamBorcDurumuType pType);
        [OperationContract]
        ReklamBorcDurumuType RaporDoldur(ReklamBorcDurumuType pType);
        [OperationContract]
        ReklamBorcDurumuType SicilGetir(ReklamBorcDurumuType pType);

    }
}
