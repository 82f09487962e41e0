/*
 * WCF contract for cash box reports. Every operation sends and returns one
 * TahsilatKasaRaporlariSorguKriteri, so the filters go in and the totals, names and Data table
 * come back on the same object. A caller must read them from the returned copy, not from the
 * object it sent.
 */
using System;
using System.ServiceModel;

namespace Tahsilat.Lib.CInterface
{
    /// <summary>
    /// Cash box reports: payment documents, bank delivery notes, cash book, guarantees and counts.
    /// </summary>
    [ServiceContract]
    public interface ITahsilatKasaRaporlariSV
    {
        [OperationContract]
        TahsilatKasaRaporlariSorguKriteri OdemeBelgeleri(TahsilatKasaRaporlariSorguKriteri pType);

        [OperationContract]
        TahsilatKasaRaporlariSorguKriteri SabitYukleme(TahsilatKasaRaporlariSorguKriteri pType);

        [OperationContract]
        TahsilatKasaRaporlariSorguKriteri KasaBankaIrsaliye(TahsilatKasaRaporlariSorguKriteri pType);

        [OperationContract]
        TahsilatKasaRaporlariSorguKriteri BankaAdiGetir(TahsilatKasaRaporlariSorguKriteri pType);

        [OperationContract]
        TahsilatKasaRaporlariSorguKriteri KasaFaaliyetRaporlari(TahsilatKasaRaporlariSorguKriteri pType);

        [OperationContract]
        TahsilatKasaRaporlariSorguKriteri VezneOku(TahsilatKasaRaporlariSorguKriteri pType);

        [OperationContract]
        TahsilatKasaRaporlariSorguKriteri KasaDefteri(TahsilatKasaRaporlariSorguKriteri pType);

        /// <summary>
        /// The report for which the criteria's IslemKodu holds a guarantee work id instead of
        /// another code.
        /// </summary>
        [OperationContract]
        TahsilatKasaRaporlariSorguKriteri TeminatRaporlari(TahsilatKasaRaporlariSorguKriteri pType);

        [OperationContract]
        TahsilatKasaRaporlariSorguKriteri KasaSayimTutanagi(TahsilatKasaRaporlariSorguKriteri pType);

        [OperationContract]
        TahsilatKasaRaporlariSorguKriteri BankaRaporu(TahsilatKasaRaporlariSorguKriteri pType);

        [OperationContract]
        TahsilatKasaRaporlariSorguKriteri KasaBankaTransferRaporu(TahsilatKasaRaporlariSorguKriteri pType);
    }
}
