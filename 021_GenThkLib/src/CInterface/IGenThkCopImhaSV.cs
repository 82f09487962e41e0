/*
 * Declares a WCF contract of six operations over GenThkCopImhaType, each taking and returning one
 * such object. CopImhaOku and KayitKonumlan also take a komut string as their first parameter.
 */
using System.ServiceModel;
using BelmeRo.Lib.CIstek;

namespace GenThk.Lib.CInterface
{
    [ServiceContract]
    public interface IGenThkCopImhaSV
    {
        [OperationContract]
        GenThkCopImhaType SabitYukleme(GenThkCopImhaType pType);
        [OperationContract]
        GenThkCopImhaType SicilOkuKey(GenThkCopImhaType pType);
        [OperationContract]
        GenThkCopImhaType CopImhaOku(string komut, GenThkCopImhaType pType);
        [OperationContract]
        GenThkCopImhaType KayitKonumlan(string komut, GenThkCopImhaType pType);
        [OperationContract]
        GenThkCopImhaType Kayit(GenThkCopImhaType pType);
        [OperationContract]
        GenThkCopImhaType Iptal(GenThkCopImhaType pType);
    }
}
