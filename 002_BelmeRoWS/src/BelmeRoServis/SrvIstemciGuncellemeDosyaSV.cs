/*
 * WCF service with one shared instance that returns a RemoteFileInfo for the module named in the
 * request, built by a new ServisUpdateCI on each call.
 */
using BelmeRo.Lib.CInterface;
using BelmeRo.WS.CIslem;
using System.ServiceModel;

namespace BelmeRo.WS.BelmeRoServis
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class SrvIstemciGuncellemeDosyaSV : ISrvIstemciGuncellemeDosyaSV
    {
        public RemoteFileInfo GetFile(GetFileGType gType)
        {
            return new ServisUpdateCI().GetFile(gType.ModulAd);
        }
    }
}
