/*
 * Declares a WCF service contract of eleven operations, every one taking and returning a
 * BvkMuhasebeListesiSorguType, so a single message type carries both the request fields and the
 * results.
 */
using System.ServiceModel;

namespace BireyKurum.Lib.CInterface
{
    [ServiceContract]
    public interface IBvkRaporlarMuhasebeSV
    {
        [OperationContract]
        BvkMuhasebeListesiSorguType SicilOkuKey(BvkMuhasebeListesiSorguType gType);

        [OperationContract]
        BvkMuhasebeListesiSorguType ButceOkuKey(BvkMuhasebeListesiSorguType gType);

        /// <summary>
        /// The list operations name their parameter kriter while the others use gType; WCF writes
        /// parameter names into the message, so renaming one changes what existing clients must
        /// send.
        /// </summary>
        [OperationContract]
        BvkMuhasebeListesiSorguType MuhasebeTahakkukListesi(BvkMuhasebeListesiSorguType kriter);

        [OperationContract]
        BvkMuhasebeListesiSorguType MuhasebeKdvTahakkukListesi(BvkMuhasebeListesiSorguType kriter);

        [OperationContract]
        BvkMuhasebeListesiSorguType MuhasebeKdvTahsilatListesi(BvkMuhasebeListesiSorguType kriter);

        [OperationContract]
        BvkMuhasebeListesiSorguType MuhasebeTahakkukIptalListesi(BvkMuhasebeListesiSorguType kriter);

        [OperationContract]
        BvkMuhasebeListesiSorguType MuhasebeTahakkukBakiyeListesi(BvkMuhasebeListesiSorguType kriter);

        [OperationContract]
        BvkMuhasebeListesiSorguType MuhTahsilatListesi(BvkMuhasebeListesiSorguType kriter);

        [OperationContract]
        BvkMuhasebeListesiSorguType MuhTahsilatIadeListesi(BvkMuhasebeListesiSorguType kriter);

        [OperationContract]
        BvkMuhasebeListesiSorguType MuhTahakkukTahsilatBakiyeListesi(BvkMuhasebeListesiSorguType kriter);

        [OperationContract]
        BvkMuhasebeListesiSorguType SabitYuklemeFaaliyet(BvkMuhasebeListesiSorguType gType);
         
    }
}
