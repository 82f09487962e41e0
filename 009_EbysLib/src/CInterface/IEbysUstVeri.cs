/*
 * Declares a WCF contract with a command-driven Islem and four DataSet queries over three
 * parameter types. It also has BelgeUstVeriKayit and BelgeUstVeriIptal, which take and return
 * EbysBelgeUstVeriType.
 */
using Ebys.Lib.CLib;
using System.Data;
using System.ServiceModel;

namespace Ebys.Lib.CInterface
{
    [ServiceContract]
    public interface IEbysUstVeri
    {
        [OperationContract]
        EbysUstVeriType Islem(string komut, EbysUstVeriType paramIslem);

        [OperationContract]
        DataSet GridListe(EbysUstVeriType paramIslem);

        /// <summary>
        /// Takes EbysBelgeTurType, the same type that IRaporlarSV.BelgeTurRaporIcinDoldur takes.
        /// </summary>
        [OperationContract]
        DataSet BelgeTurDoldur(EbysBelgeTurType paramIslem);

        [OperationContract]
        DataSet AtmaIcinUstVeriDoldur(EbysBelgeUstVeriType paramIslem);

        [OperationContract]
        DataSet BelgeIcinAdanmisUstVeriDoldur(EbysBelgeUstVeriType paramIslem);

        [OperationContract]
        EbysBelgeUstVeriType BelgeUstVeriKayit(EbysBelgeUstVeriType paramIslem);

        [OperationContract]
        EbysBelgeUstVeriType BelgeUstVeriIptal(EbysBelgeUstVeriType paramIslem);
    }
}
