/*
 * WCF contract for cash box to bank transfers, each operation sending and returning one
 * TahsilatKasaBankaTransferType. SonIslemNo, IslemNoIleri, IslemNoGeri and IslemNoMin take only
 * the passed type. Any number they start from therefore has to travel inside it.
 */
using System;
using System.ServiceModel;

namespace Tahsilat.Lib.CInterface
{
    /// <summary>
    /// Transfers from a cash box to a bank: reading, saving, cancelling and listing transfer slips.
    /// </summary>
    [ServiceContract]
    public interface ITahsilatKasaBankaTransferSV
    {
        [OperationContract]
        TahsilatKasaBankaTransferType SabitYukleme(TahsilatKasaBankaTransferType pType);

        [OperationContract]
        TahsilatKasaBankaTransferType SonIslemNo(TahsilatKasaBankaTransferType pType);

        [OperationContract]
        TahsilatKasaBankaTransferType KasaBankaOku(TahsilatKasaBankaTransferType pType);

        [OperationContract]
        TahsilatKasaBankaTransferType KasaBankaKayit(TahsilatKasaBankaTransferType pType);

        [OperationContract]
        TahsilatKasaBankaTransferType KasaBankaIptal(TahsilatKasaBankaTransferType pType);

        /// <summary>
        /// KasaMakbuzTableKayitlar and KasaMakbuzTableIcmal use the same type as the transfer
        /// operations, so their tables come back inside it rather than as a bare DataTable.
        /// </summary>
        [OperationContract]
        TahsilatKasaBankaTransferType KasaMakbuzTableKayitlar(TahsilatKasaBankaTransferType pType);

        [OperationContract]
        TahsilatKasaBankaTransferType KasaMakbuzTableIcmal(TahsilatKasaBankaTransferType pType);

        [OperationContract]
        TahsilatKasaBankaTransferType BankaTransferListe(TahsilatKasaBankaTransferType pType);

        [OperationContract]
        TahsilatKasaBankaTransferType IslemNoIleri(TahsilatKasaBankaTransferType pType);

        [OperationContract]
        TahsilatKasaBankaTransferType IslemNoGeri(TahsilatKasaBankaTransferType pType);

        [OperationContract]
        TahsilatKasaBankaTransferType IslemNoMin(TahsilatKasaBankaTransferType pType);
    }
}
