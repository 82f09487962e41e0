/*
 * A WCF service contract that pairs a command-driven operation and a loading operation on
 * TebligatHacizVarakasiParametreType with a keyed read; that read's SbtVergiKalemiType input and
 * SbtVergiKalemiCL result come from the SabitTanitimlar library.
 */
using System.ServiceModel;
using SabitTanitimlar.Lib.CLib;
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CInterface;

namespace Tebligat.Lib.CInterface
{
    [ServiceContract()]
    public interface IBvkTebligatHacizVarakasiParametreSV
    {
        [OperationContract()]
        TebligatHacizVarakasiParametreType Islem(string komut, TebligatHacizVarakasiParametreType pType);
        [OperationContract()]
        TebligatHacizVarakasiParametreType SabitYukleme(TebligatHacizVarakasiParametreType paramIslem);
        /// <summary>
        /// Unlike the other two operations here, this one returns a different type from the one it
        /// takes.
        /// </summary>
        [OperationContract()]
        SbtVergiKalemiCL VergiKalemiOkuKey(SbtVergiKalemiType kriter);
    }

}
