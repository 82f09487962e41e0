/*
 * Client proxy for a WCF contract whose operation takes query criteria and returns a result
 * object, with no local processing between the caller and the service.
 */
namespace ElbeDor.Lib.AksOkuTumIlceyeBagliMahalleServis
{
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AksOkuTumIlceyeBagliMahalleServisClient : System.ServiceModel.ClientBase<AksOkuTumIlceyeBagliMahalleServis>, AksOkuTumIlceyeBagliMahalleServis
    {

        /// <summary>
        /// Because the proxy holds a channel through ClientBase, callers close it after use, or
        /// abort it once the channel has faulted, so the connection is released; one instance can
        /// serve repeated Listele calls while its channel stays open.
        /// </summary>
        public AksOkuTumIlceyeBagliMahalleServisClient()
        {
        }

        public AksOkuTumIlceyeBagliMahalleServisClient(string endpointConfigurationName) :
            base(endpointConfigurationName)
        {
        }

        public AksOkuTumIlceyeBagliMahalleServisClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public AksOkuTumIlceyeBagliMahalleServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public AksOkuTumIlceyeBagliMahalleServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
            base(binding, remoteAddress)
        {
        }

        public MahalleSonucu Listele(AksOkuTumIlceyeBagliMahalleSorguKriteri kriter)
        {
            return base.Channel.Listele(kriter);
        }
    }
}
