/*
 * Provides a WCF client proxy for a remote service that takes a serial-number query criterion and
 * returns a result object. The constructors only choose how the endpoint is configured, and the
 * single operation passes its argument to the channel that ClientBase creates.
 */
namespace ElbeDor.Lib.HukukenGecersizCzdnSorgulaSeriNoServis {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class HukukenGecersizCzdnSorgulaSeriNoServisClient : global::System.ServiceModel.ClientBase<global::ElbeDor.Lib.HukukenGecersizCzdnSorgulaSeriNoServis.HukukenGecersizCzdnSorgulaSeriNoServis>, global::ElbeDor.Lib.HukukenGecersizCzdnSorgulaSeriNoServis.HukukenGecersizCzdnSorgulaSeriNoServis {
        
        /// <summary>
        /// Reads the single endpoint configured for this contract in the application's
        /// configuration.
        /// </summary>
        public HukukenGecersizCzdnSorgulaSeriNoServisClient() {
        }
        
        public HukukenGecersizCzdnSorgulaSeriNoServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public HukukenGecersizCzdnSorgulaSeriNoServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public HukukenGecersizCzdnSorgulaSeriNoServisClient(string endpointConfigurationName, global::System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Needs no configuration file, because the binding and address are supplied in code.
        /// </summary>
        public HukukenGecersizCzdnSorgulaSeriNoServisClient(global::System.ServiceModel.Channels.Binding binding, global::System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public global::ElbeDor.Lib.HukukenGecersizCzdnSorgulaSeriNoServis.HukukenGecersizCuzdanSonucu Listele(global::ElbeDor.Lib.HukukenGecersizCzdnSorgulaSeriNoServis.SeriNoIleHukukenGecersizCuzdanSorgulaSorguKriteri kriter) {
            // The call blocks until the service replies, and communication errors or service
            // faults are thrown to the caller.
            return base.Channel.Listele(kriter);
        }
    }
}
