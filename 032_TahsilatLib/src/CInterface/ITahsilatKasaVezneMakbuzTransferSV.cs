/*
 * WCF contract for moving desk receipts into a cash box, each operation sending and returning one
 * TahsilatKasaVezneMakbuzTransferType. It shares SabitYukleme and SonIslemNo with the other cash
 * box contracts. Like the bank transfer contract, it returns its receipt table inside the type.
 */
using System;
using System.ServiceModel;

namespace Tahsilat.Lib.CInterface
{
    /// <summary>
    /// Transfers of desk receipts into a cash box.
    /// </summary>
    [ServiceContract]
    public interface ITahsilatKasaVezneMakbuzTransferSV
    {
        [OperationContract]
        TahsilatKasaVezneMakbuzTransferType SabitYukleme(TahsilatKasaVezneMakbuzTransferType pType);

        [OperationContract]
        TahsilatKasaVezneMakbuzTransferType SonIslemNo(TahsilatKasaVezneMakbuzTransferType pType);

        [OperationContract]
        TahsilatKasaVezneMakbuzTransferType KasaVezneMakbuzOku(TahsilatKasaVezneMakbuzTransferType pType);

        [OperationContract]
        TahsilatKasaVezneMakbuzTransferType KasaVezneMakbuzKayit(TahsilatKasaVezneMakbuzTransferType pType);

        [OperationContract]
        TahsilatKasaVezneMakbuzTransferType KasaVezneMakbuzIptal(TahsilatKasaVezneMakbuzTransferType pType);

        [OperationContract]
        TahsilatKasaVezneMakbuzTransferType VezneMakbuzTableKayitlar(TahsilatKasaVezneMakbuzTransferType pType);

        /// <summary>
        /// Has the same name as the guarantee contract's AlindiBelgesi; WCF keeps the two apart
        /// because they belong to different contracts.
        /// </summary>
        [OperationContract]
        TahsilatKasaVezneMakbuzTransferType AlindiBelgesi(TahsilatKasaVezneMakbuzTransferType pType);
    }
}
