/*
 * Streams one update file, chosen by module name; sessions are allowed but not required.
 */
using System.ServiceModel.Channels;
using System.ServiceModel;

namespace BelmeRo.Lib.CInterface
{
    [ServiceContract(SessionMode = SessionMode.Allowed)]
    public interface ISrvIstemciGuncellemeDosyaSV
    {
        [OperationContract()]
        RemoteFileInfo GetFile(GetFileGType gType);
    }
}
