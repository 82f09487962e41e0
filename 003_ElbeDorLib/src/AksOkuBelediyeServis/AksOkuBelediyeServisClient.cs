/*
 * Client proxy for the AksOkuBelediyeServis contract. The constructors pass endpoint
 * configuration, address or binding details to ClientBase, and Listele forwards one criteria
 * object through base.Channel, returning the service's result unchanged.
 */
namespace ElbeDor.Lib.AksOkuBelediyeServis {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AksOkuBelediyeServisClient : System.ServiceModel.ClientBase<ElbeDor.Lib.AksOkuBelediyeServis.AksOkuBelediyeServis>, ElbeDor.Lib.AksOkuBelediyeServis.AksOkuBelediyeServis {
        
        /// <summary>
        /// With no arguments, ClientBase takes the endpoint for this contract from the
        /// application's configuration, so exactly one matching client endpoint entry must exist
        /// there.
        /// </summary>
        public AksOkuBelediyeServisClient() {
        }
        
        public AksOkuBelediyeServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// The remoteAddress string replaces the address in the named endpoint configuration, while
        /// that configuration's binding is kept.
        /// </summary>
        public AksOkuBelediyeServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksOkuBelediyeServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksOkuBelediyeServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ElbeDor.Lib.AksOkuBelediyeServis.BelediyeSonucu Listele(ElbeDor.Lib.AksOkuBelediyeServis.BelediyeSorguKriteri kriter) {
            // A communication or service fault comes back as an exception from this call, and a
            // faulted channel cannot be reused, so a new client is needed after it.
            return base.Channel.Listele(kriter);
        }
    }
}
