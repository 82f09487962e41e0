/*
 * Client proxy for a second WCF contract, built like the others: endpoint settings are fixed by
 * whichever constructor is used, and the single operation passes its criteria straight to the
 * service.
 */
namespace ElbeDor.Lib.AksOkuTumIlceyeBagliBucakServis
{
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AksOkuTumIlceyeBagliBucakServisClient : System.ServiceModel.ClientBase<AksOkuTumIlceyeBagliBucakServis>, AksOkuTumIlceyeBagliBucakServis
    {

        public AksOkuTumIlceyeBagliBucakServisClient()
        {
        }

        public AksOkuTumIlceyeBagliBucakServisClient(string endpointConfigurationName) :
            base(endpointConfigurationName)
        {
        }

        public AksOkuTumIlceyeBagliBucakServisClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public AksOkuTumIlceyeBagliBucakServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public AksOkuTumIlceyeBagliBucakServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
            base(binding, remoteAddress)
        {
        }

        public BucakSonucu Listele(AksOkuTumIlceyeBagliBucakSorguKriteri kriter)
        {
            // Channel is built from those endpoint settings, so the remote address must be set
            // before this call; transport failures and service faults come back as WCF exceptions
            // rather than as a result.
            return base.Channel.Listele(kriter);
        }
    }
}
