/*
 * Declares a WCF contract whose five operations each take and return a GenThkCopImhaTahakkukType.
 * Every call sends its inputs and reads results from the object that comes back, and no operation
 * takes any other parameter.
 */
using System.ServiceModel;
using BelmeRo.Lib.CIstek;

namespace GenThk.Lib.CInterface
{
    [ServiceContract]
    public interface IGenThkCopImhaTahakkukSV
    {
        [OperationContract]
        GenThkCopImhaTahakkukType SabitYukleme(GenThkCopImhaTahakkukType pType);
        [OperationContract]
        GenThkCopImhaTahakkukType CopImhaHesapla(GenThkCopImhaTahakkukType pType);
        [OperationContract]
        GenThkCopImhaTahakkukType CopImhaTahakkukHesaplananlar(GenThkCopImhaTahakkukType pType);
        [OperationContract]
        GenThkCopImhaTahakkukType CopImhaTahakkuk(GenThkCopImhaTahakkukType pType);
        [OperationContract]
        GenThkCopImhaTahakkukType CopImhaYukTahaksuzPozisyonaGetir(GenThkCopImhaTahakkukType pType);
    }
}
