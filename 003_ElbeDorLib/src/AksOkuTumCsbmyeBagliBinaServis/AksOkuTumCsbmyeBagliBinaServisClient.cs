/*
 * Exposes a remote WCF service through a client proxy: the one operation sends a query-criteria
 * object over the channel and returns the result object the service replies with.
 */
namespace ElbeDor.Lib.AksOkuTumCsbmyeBagliBinaServis
{
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AksOkuTumCsbmyeBagliBinaServisClient : System.ServiceModel.ClientBase<AksOkuTumCsbmyeBagliBinaServis>, AksOkuTumCsbmyeBagliBinaServis
    {

        /// <summary>
        /// With no arguments, ClientBase reads the endpoint for this contract from application
        /// configuration; the other constructors name a configured endpoint, override its address,
        /// or skip configuration by supplying binding and address directly.
        /// </summary>
        public AksOkuTumCsbmyeBagliBinaServisClient()
        {
        }

        public AksOkuTumCsbmyeBagliBinaServisClient(string endpointConfigurationName) :
            base(endpointConfigurationName)
        {
        }

        public AksOkuTumCsbmyeBagliBinaServisClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public AksOkuTumCsbmyeBagliBinaServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public AksOkuTumCsbmyeBagliBinaServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
            base(binding, remoteAddress)
        {
        }

        public BinaSonucu Listele(AksOkuTumCsbmyeBagliBinaSorguKriteri kriter)
        {
            return base.Channel.Listele(kriter);
        }
    }
}
