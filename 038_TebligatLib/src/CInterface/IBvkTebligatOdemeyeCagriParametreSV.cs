/*
 * Declares a WCF contract with one operation, Islem, which takes a string and a
 * TebligatOdemeyeCagriParametreType and returns that type.
 */
using BelmeRo.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.Lib.CInterface;
using System.ServiceModel;
using System.Xml.Serialization;
using Tebligat.Lib.CInterface;

namespace Tebligat.Lib.CInterface
{
    [ServiceContract]
    public interface IBvkTebligatOdemeyeCagriParametreSV
    {
        [OperationContract]
        TebligatOdemeyeCagriParametreType Islem(string komut, TebligatOdemeyeCagriParametreType pType);
    }
}
