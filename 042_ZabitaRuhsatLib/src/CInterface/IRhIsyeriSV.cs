/*
 * Widest WCF contract here, centred on RhIsyeriType. Islem applies a command string. List and
 * print operations return a DataSet or a DataTable. RuhsatTurListe takes a TntRhTurType, and
 * SicilKeyOku reads a BvkSicilType. Two SMS operations work on RhSmsType instead of RhIsyeriType.
 */
using BireyKurum.Lib.CInterface;
using System.Data;
using System.ServiceModel;
using ZabitaRuhsat.Lib.CInterface;
using ZabitaRuhsat.Lib.CLib;

namespace ZabitaRuhsat.Lib.CInterface
{
    [ServiceContract]
    public interface IRhIsyeriSV
    {
        [OperationContract()]
        RhIsyeriType Islem(string komut, RhIsyeriType pType);
        [OperationContract()]
        DataSet SicileAitOncekiRuhsatListesi(RhIsyeriType pType);
        [OperationContract()]
        DataSet RuhsatTurListe(TntRhTurType paramIslem);
        [OperationContract()]
        DataSet RuhsatYazdir(RhIsyeriType paramIslem);
        /// <summary>
        /// AdresRuhsatKontrol and FaliyeTuruListe return a bare DataTable, unlike the DataSet
        /// lists, so callers read rows directly without picking a table.
        /// </summary>
        [OperationContract()]
        DataTable AdresRuhsatKontrol(RhIsyeriType paramIslem);
        [OperationContract()]
        BvkSicilType SicilKeyOku(long kodu, BvkSicilType pType);
        [OperationContract()]
        DataTable FaliyeTuruListe(RhIsyeriType pType);
        [OperationContract()]
        DataSet IsyeriSinifiListe(RhIsyeriType pType);
        [OperationContract()]
        DataSet VerilisNedeniListe(RhIsyeriType pType);
        [OperationContract()]
        ZabitaRuhsat.Lib.CLib.RhSabitlerCL RuhsatParametreGetir();
        [OperationContract()]
        DataSet TahakkukDoldur(RhIsyeriType paramIslem);
        /// <summary>
        /// Takes and returns an RhSmsType; the result reaches the caller only through the returned
        /// object. RuhsatSmsListesi lists with the same type.
        /// </summary>
        [OperationContract()]
        ZabitaRuhsat.Lib.CLib.RhSmsType SmsKayit(ZabitaRuhsat.Lib.CLib.RhSmsType paramSms);
        [OperationContract()]
        DataTable RuhsatSmsListesi(ZabitaRuhsat.Lib.CLib.RhSmsType paramSms);
    }
}
