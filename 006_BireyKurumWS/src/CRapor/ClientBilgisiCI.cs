/*
 * Returns a ClientBilgisiCL whose ConnetionString holds OracleConnections.VtBaglantiString();
 * nothing else on it is set here.
 */
using BireyKurum.Lib.CLib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;

namespace BireyKurum.WS.CRapor
{
    public class ClientBilgisiCI
    {
        public ClientBilgisiCL Oku()
        {

            string vtBaglanti = BelmeRo.WS.Vt.OracleConnections.VtBaglantiString();

            ClientBilgisiCL retClient = new ClientBilgisiCL();
            retClient.ConnetionString = vtBaglanti;
            return retClient;
        }
    }
}
