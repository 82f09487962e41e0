/*
 * A WCF service contract with one operation that sends a command string and a
 * BvkTebligatKullaniciParametreType and returns the same type.
 */
using Numarataj.Lib.CLib;
using System.ServiceModel;
using BelmeRo.Lib.CIstek;

namespace Tebligat.Lib.CInterface
{ 
    [ServiceContract()]
    public interface IBvkTebligatKullaniciParametreSV
    {
        [OperationContract()]
        BvkTebligatKullaniciParametreType Islem(string komut, BvkTebligatKullaniciParametreType pType);

    }
}
