/*
 * WCF contract for payments made out of a cash box, each operation sending and returning one
 * TahsilatKasaOdemeType.
 */
using System;
using System.ServiceModel;

namespace Tahsilat.Lib.CInterface
{
    /// <summary>
    /// Payments made out of a cash box: reading, saving and cancelling payment slips.
    /// </summary>
    [ServiceContract]
    public interface ITahsilatKasaOdemeSV
    {
        [OperationContract]
        TahsilatKasaOdemeType SabitYukleme(TahsilatKasaOdemeType pType);

        [OperationContract]
        TahsilatKasaOdemeType SonIslemNo(TahsilatKasaOdemeType pType);

        [OperationContract]
        TahsilatKasaOdemeType SicilOku(TahsilatKasaOdemeType pType);

        [OperationContract]
        TahsilatKasaOdemeType OkuId(TahsilatKasaOdemeType pType);

        [OperationContract]
        TahsilatKasaOdemeType OkuKey(TahsilatKasaOdemeType pType);

        [OperationContract]
        TahsilatKasaOdemeType Kayit(TahsilatKasaOdemeType pType);

        [OperationContract]
        TahsilatKasaOdemeType Iptal(TahsilatKasaOdemeType pType);

        /// <summary>
        /// Unlike the separate IslemNo operations of the transfer contract, this single operation
        /// takes a pKomut string beside the type. The values it accepts are decided by the
        /// implementation, not by the contract.
        /// </summary>
        [OperationContract]
        TahsilatKasaOdemeType KayitKonumlan(string pKomut, TahsilatKasaOdemeType pType);
    }
}
