/*
 * Declares a WCF contract: Islem, which also takes a string, and SabitYukleme exchange
 * TebligatOdemeEmriParametreType, while VergiKalemiOkuKey maps an SbtVergiKalemiType to an
 * SbtVergiKalemiCL.
 */
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.Lib.CInterface;
using System.ServiceModel;
using System.Xml.Serialization;
using Tebligat.Lib.CInterface;

namespace Tebligat.Lib.CInterface
{
    [ServiceContract]
    public interface IBvkTebligatOdemeEmriParametreSV
    {
        [OperationContract]
        TebligatOdemeEmriParametreType Islem(string komut, TebligatOdemeEmriParametreType pType);

        [OperationContract]
        SbtVergiKalemiCL VergiKalemiOkuKey(SbtVergiKalemiType kriter);

        [OperationContract]
        TebligatOdemeEmriParametreType SabitYukleme(TebligatOdemeEmriParametreType paramIslem);
    }
}
