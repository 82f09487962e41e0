/*
 * WCF service contract built around RhAracUygunlukType. Islem runs a command string against a
 * record and returns a record. Other operations return DataSet lists, read a BvkSicilType by its
 * long key, or fetch the RhSabitlerCL settings.
 */
using ZabitaRuhsat.Lib.CInterface;
using System.ServiceModel;
using System.Data;
using BireyKurum.Lib.CInterface;

namespace ZabitaRuhsat.Lib.CInterface
{
    [ServiceContract]
    public interface IRhAracUygunlukSV
    {
        [OperationContract()]
        RhAracUygunlukType Islem(string komut, RhAracUygunlukType pType);
        [OperationContract()]
        DataSet SicileAitOncekiRuhsatListesi(RhAracUygunlukType pType);
        [OperationContract()]
        BvkSicilType SicilKeyOku(long kodu, BvkSicilType pType);
        [OperationContract()]
        DataSet VerilisNedeniListe(RhAracUygunlukType pType);
        [OperationContract()]
        ZabitaRuhsat.Lib.CLib.RhSabitlerCL RuhsatParametreGetir();
    }
}
