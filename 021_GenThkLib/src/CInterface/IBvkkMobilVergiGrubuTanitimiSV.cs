/*
 * Declares a WCF service contract with five operations. Each takes a
 * BvkMobilVergiGrubuTanitimiType and returns that type, so request fields and results share one
 * object. None of them takes a separate command string.
 */
using System.ServiceModel;
using BelmeRo.Lib.CIstek;

namespace GenThk.Lib.CInterface
{
    [ServiceContract]
    public interface IBvkkMobilVergiGrubuTanitimiSV
    {
        [OperationContract]
        BvkMobilVergiGrubuTanitimiType Islem(BvkMobilVergiGrubuTanitimiType pType);
        [OperationContract]
        BvkMobilVergiGrubuTanitimiType SabitYukleme(BvkMobilVergiGrubuTanitimiType pType);
        [OperationContract]
        BvkMobilVergiGrubuTanitimiType Kayit(BvkMobilVergiGrubuTanitimiType pType);
        [OperationContract]
        BvkMobilVergiGrubuTanitimiType KayitOku(BvkMobilVergiGrubuTanitimiType pType);
        [OperationContract]
        BvkMobilVergiGrubuTanitimiType Iptal(BvkMobilVergiGrubuTanitimiType pType);
    }
}
