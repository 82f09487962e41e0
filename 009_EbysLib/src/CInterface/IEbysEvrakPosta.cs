/*
 * Declares a WCF service contract of four request-reply operations. Islem sends a command string
 * with an object and gets back an object of the same type, while the three detail operations each
 * take one detail object.
 */
using Ebys.Lib.CLib;
using System.Data;
using System.ServiceModel;

namespace Ebys.Lib.CInterface
{
    [ServiceContract]
    public interface IEbysEvrakPosta
    {
        [OperationContract]
        EbysEvrakPostaType Islem(string komut, EbysEvrakPostaType paramIslem);

        /// <summary>
        /// Returns a DataSet, which WCF serializes as XML together with its schema.
        /// </summary>
        [OperationContract]
        DataSet PostaDetayDoldur(EbysEvrakPostaDetayType paramIslem);

        [OperationContract]
        EbysEvrakPostaDetayType PostaDetayKayit(EbysEvrakPostaDetayType paramIslem);

        [OperationContract]
        EbysEvrakPostaDetayType PostaDetayIDOku(EbysEvrakPostaDetayType paramIslem);
    }
}
