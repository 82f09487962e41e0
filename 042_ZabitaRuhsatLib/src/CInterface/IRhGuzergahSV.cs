/*
 * WCF contract for RhGuzergahType. Islem applies a command string to a record and returns it.
 * Three list operations return DataSets from a record, SicilKeyOku reads a BvkSicilType by long
 * key, and RuhsatParametreGetir returns RhSabitlerCL with no input.
 */
using ZabitaRuhsat.Lib.CInterface;
using System.ServiceModel;
using System.Data;
using BireyKurum.Lib.CInterface;

namespace ZabitaRuhsat.Lib.CInterface
{
    [ServiceContract]
    public interface IRhGuzergahSV
    {
        [OperationContract()]
        RhGuzergahType Islem(string komut, RhGuzergahType pType);
        [OperationContract()]
        DataSet SicileAitOncekiRuhsatListesi(RhGuzergahType pType);
        [OperationContract()]
        BvkSicilType SicilKeyOku(long kodu, BvkSicilType pType);
        [OperationContract()]
        DataSet VerilisNedeniListe(RhGuzergahType pType);
        [OperationContract()]
        DataSet VizeDoldur(RhGuzergahType pType);
        [OperationContract()]
        ZabitaRuhsat.Lib.CLib.RhSabitlerCL RuhsatParametreGetir();
    }
}
