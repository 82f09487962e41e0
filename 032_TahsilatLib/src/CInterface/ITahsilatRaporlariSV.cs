/*
 * WCF contract for desk collection reports. Lists, delivery notes and delivery note summaries each
 * come as a pair: a VezneOku operation and the report itself, sharing one type per pair. The
 * remaining three operations share TahsilatRaporlarType.
 */
using System;
using System.ServiceModel;

namespace Tahsilat.Lib.CInterface
{
    /// <summary>
    /// Collection lists, delivery notes and control reports of the desks.
    /// </summary>
    [ServiceContract]
    public interface ITahsilatRaporlariSV
    {
        [OperationContract]
        VezneTahsilatListesiType VezneOkuTahsilatListesi(VezneTahsilatListesiType pType);

        [OperationContract]
        VezneTahsilatListesiType VezneTahsilatListesi(VezneTahsilatListesiType pType);

        [OperationContract]
        VezneTahsilatIrsaliyeType VezneOkuTahsilatIrsaliye(VezneTahsilatIrsaliyeType pType);

        [OperationContract]
        VezneTahsilatIrsaliyeType VezneTahsilatIrsaliye(VezneTahsilatIrsaliyeType pType);

        [OperationContract]
        VezneTahsilatIrsaliyeIcmalType VezneOkuTahsilatIrsaliyeIcmal(VezneTahsilatIrsaliyeIcmalType pType);

        [OperationContract]
        VezneTahsilatIrsaliyeIcmalType VezneTahsilatIrsaliyeIcmal(VezneTahsilatIrsaliyeIcmalType pType);

        [OperationContract]
        TahsilatRaporlarType HacizliBorcTahsilatListesi(TahsilatRaporlarType pType);

        /// <summary>
        /// This SicilOkuKey uses TahsilatRaporlarType, unlike the one on IKiraRaporlarSV, which
        /// uses BvkSicilType.
        /// </summary>
        [OperationContract]
        TahsilatRaporlarType SicilOkuKey(TahsilatRaporlarType pType);

        [OperationContract]
        TahsilatRaporlarType TahsilatKontrol(TahsilatRaporlarType pType);
    }
}
