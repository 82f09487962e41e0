/*
 * Declares a WCF contract of report operations. Most of them return DataSets built from one
 * criteria object: EbysSorguKriteri, EbysPersonelKriteri, EbysDosyaTasnifPlaniKriteri or
 * LogSorguKriteri. Alongside these are single-record reads that return their parameter's type, a
 * write that returns EbysVekaletType, and an int-returning write for ArsivDosyalarType. Every
 * operation takes one argument except RaporAl, which adds an int.
 */
using Ebys.Lib.CLib;
using System.Data;
using System.ServiceModel;

namespace Ebys.Lib.CInterface
{
    [ServiceContract]
    public interface IRaporlarSV
    {
        [OperationContract]
        EbysBirimYetkiType YetkiOku(EbysBirimYetkiType paramIslem);
        [OperationContract]
        DataSet BelgeTurRaporIcinDoldur(EbysBelgeTurType paramIslem);
        [OperationContract]
        DataSet KullaniciListe(EbysBelgeDilType paramIslem);
        [OperationContract]
        EbysVekaletType VekaletOkuID(EbysVekaletType paramIslem);
        [OperationContract]
        EbysBirimType BirimOkuID(EbysBirimType paramIslem);
        [OperationContract]
        DataSet EvrakBilgi(EbysSorguKriteri kriter);
        [OperationContract]
        DataSet MenuDoldur(EbysSorguKriteri kriter);
        [OperationContract]
        DataSet MenuBigiDoldur(EbysSorguKriteri kriter);
        [OperationContract]
        DataSet HavaleListesi(EbysSorguKriteri kriter);
        [OperationContract]
        DataSet ZimmetHavaleListesi(EbysSorguKriteri kriter);
        /// <summary>
        /// The extra int travels as a second wrapped parameter, and the implementation decides what
        /// its values select.
        /// </summary>
        [OperationContract]
        DataSet RaporAl(EbysSorguKriteri kriter, int paramRaporGetirmeTur);
        [OperationContract]
        DataSet KlasorTasfiye(EbysSorguKriteri kriter);
        [OperationContract]
        DataSet PersonelDefterRapor(
            EbysSorguKriteri kriter
            );
        [OperationContract]
        DataSet PersonelRapor(
            EbysPersonelKriteri kriter
            );
        [OperationContract]
        DataSet PersonelBirimYetkiRapor(
            EbysPersonelKriteri kriter
            );
        [OperationContract]
        DataSet PersonelGrupYetkiRapor(
            EbysPersonelKriteri kriter
            );
        [OperationContract]
        DataSet PersonelRolYetkiRapor(
            EbysPersonelKriteri kriter
            );
        [OperationContract]
        DataSet PersonelBelgeErisimYetkiRapor(
            EbysPersonelKriteri kriter
            );
        /// <summary>
        /// The non-ASCII letter in this name becomes part of the operation's action and message
        /// element names, so clients must use it unchanged.
        /// </summary>
        [OperationContract]
        DataSet DosyaTasnifPlanıRapor(EbysDosyaTasnifPlaniKriteri kriter);
        [OperationContract]
        DataSet SistemLogRapor(LogSorguKriteri kriter);
        /// <summary>
        /// WCF names the request's child element after the parameter, so this request carries a
        /// differently named element than the sibling log reports.
        /// </summary>
        [OperationContract]
        DataSet SistemeGirisLogRapor(LogSorguKriteri gelenDegiskenler);
        [OperationContract]
        DataSet SistemLogDetayRapor(LogSorguKriteri kriter);
        [OperationContract]
        DataSet GenelAnalizRapor(
            EbysSorguKriteri kriter
            );

        [OperationContract]
        DataSet GenelAnalizListeRapor
        (
            EbysSorguKriteri kriter
        );
        [OperationContract]
        DataSet EimzaArsiv(EbysSorguKriteri kriter);
        /// <summary>
        /// VekaletKayit and VekaletOkuID use EbysVekaletType, the same type that IEbysVekalet.Islem
        /// sends and returns.
        /// </summary>
        [OperationContract]
        EbysVekaletType VekaletKayit(EbysVekaletType paramIslem);
        /// <summary>
        /// Returns an int instead of the parameter's type, and the implementation sets what that
        /// int means.
        /// </summary>
        [OperationContract]
        int ArsivImzaKontrolYaz(ArsivDosyalarType paramIslem);
    }
}
