/*
 * Declares a WCF contract with one operation, Islem, which takes a string and a
 * TebligatVergiIhbarnamesiParametreType and returns that type.
 */
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.Lib.CInterface;
using System.ServiceModel;
using System.Xml.Serialization;
using Tebligat.Lib.CInterface;

namespace Tebligat.Lib.CInterface
{
    [ServiceContract]
    public interface IBvkTebligatVergiIhbarnamesiParametreSV
    {
        [OperationContract]
        TebligatVergiIhbarnamesiParametreType Islem(string komut, TebligatVergiIhbarnamesiParametreType pType);
    }
}
