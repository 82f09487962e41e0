/*
 * Declares a WCF contract of three operations that return a DataTable; BinaListesi takes a
 * BvkBeyanSicilSorguKriteri and the other two take a ServisIstek.
 */
using System.Data;
using System.ServiceModel;
using BelmeRo.Lib.CIstek;

namespace BireyKurum.Lib.CInterface
{
    [ServiceContract]
    public interface IBvkSrvSicilListesiSV
    {
        [OperationContract]
        DataTable BinaListesi(BvkBeyanSicilSorguKriteri gType);

        [OperationContract]
        DataTable SicilGrupListesi(ServisIstek Istek);

        [OperationContract]
        DataTable MeslekOdaListesi(ServisIstek Istek);
    }
}
