/*
 * WCF contract with a single Islem operation, which takes a command string and an
 * EvlendirmeParametreType and returns the same type.
 */
using BelmeRo.Lib.CIstek;
using Evlendirme.WS.CLib;
using System.ServiceModel;

namespace Evlendirme.Lib.CInterface
{
    [ServiceContract]
    public interface IEvlendirmeParametre
    {
        [OperationContract]
        EvlendirmeParametreType Islem(string komut, EvlendirmeParametreType paramIslem);        
    }
}
