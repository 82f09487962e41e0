/*
 * Declares a WCF contract of sixteen operations, most of which send and return
 * BvkTahakkukIptalType. The exceptions are SabitYukleme, which returns a GelirBolumListe; Islem,
 * which works on BvkSicilType with a string komut; and DuzeltmeIadeParametreOku, which uses its
 * own parameter type. The contract sets no order among Kayit, KayitOncesiKontrol, KayitOnay and
 * OnaydanGeriDon.
 */
using System.ServiceModel;
using SabitTanitimlar.Lib.CLib;

namespace BireyKurum.Lib.CInterface
{
    [ServiceContract]
    public interface IBvkTahakkukIptalSV
    {
        [OperationContract]
        GelirBolumListe SabitYukleme(BvkTahakkukIptalType pType);

        [OperationContract]
        BvkTahakkukIptalType SonIslemNo(BvkTahakkukIptalType pType);

        /// <summary>
        /// Same signature as Islem in IBvkSicilSV, but declared separately, so changing one leaves
        /// the other unchanged.
        /// </summary>
        [OperationContract]
        BvkSicilType Islem(string komut, BvkSicilType pType);

        /// <summary>
        /// okumaSekli travels as a plain string, so the contract does not check which values it may
        /// take; that is settled between caller and implementation.
        /// </summary>
        [OperationContract]
        BvkTahakkukIptalType IptalIslemOku(string okumaSekli, BvkTahakkukIptalType pType);

        [OperationContract]
        BvkTahakkukIptalType SicilOkuId(BvkTahakkukIptalType pType);

        [OperationContract]
        BvkTahakkukIptalType SicilOkuKey(BvkTahakkukIptalType pType);

        [OperationContract]
        BvkTahakkukIptalType TahakkukBorc(BvkTahakkukIptalType pType);

        [OperationContract]
        BvkTahakkukIptalType Kayit(BvkTahakkukIptalType pType);

        [OperationContract]
        BvkTahakkukIptalType KayitOnay(BvkTahakkukIptalType pType);
        
        [OperationContract]
        BvkTahakkukIptalType KayitOncesiKontrol(BvkTahakkukIptalType pType);

        [OperationContract]
        BvkTahakkukIptalType KayitKonumlanOnceki(BvkTahakkukIptalType pType);
        
        [OperationContract]
        BvkTahakkukIptalType KayitKonumlanSonraki(BvkTahakkukIptalType pType);

        [OperationContract]
        BvkTahakkukIptalType OnaydanGeriDon(BvkTahakkukIptalType pType);

        [OperationContract]
        BvkTahakkukIptalType IptalListesi(BvkTahakkukIptalType pType);

        [OperationContract]
        BvkTahakkukIptalType IptalOnaylamaListesi(BvkTahakkukIptalType pType);

        [OperationContract]
        BvkDuzeltmeIadeParametreType DuzeltmeIadeParametreOku(BvkDuzeltmeIadeParametreType pType);
		}
}
