/*
 * WCF contract whose five operations, SicilOkuId, SicilOkuKey, BorcOku, Kayit and ParametreOku,
 * each take and return an EmanetTahakkukMahsupType envelope.
 */
using System.ServiceModel;
using Emanet.Lib.CInterface;

namespace Emanet.Lib.CInterface
{
    [ServiceContract]
    public interface IEmanetTahakkukMahsupSV
    {
        [OperationContract]
        EmanetTahakkukMahsupType SicilOkuId(EmanetTahakkukMahsupType pType);
        [OperationContract]
        EmanetTahakkukMahsupType SicilOkuKey(EmanetTahakkukMahsupType pType);
        [OperationContract]
        EmanetTahakkukMahsupType BorcOku(EmanetTahakkukMahsupType pType);
        [OperationContract]
        EmanetTahakkukMahsupType Kayit(EmanetTahakkukMahsupType pType);
		 [OperationContract]
        EmanetTahakkukMahsupType ParametreOku(EmanetTahakkukMahsupType pType);
    }
}
