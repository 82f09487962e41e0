/*
 * Client proxy for the AksOkuBinaNodanBinaGetirServis contract. The constructors choose the
 * endpoint either from configuration or from an explicit binding and address. ListeleCoklu sends a
 * whole list of criteria to the service in a single call through base.Channel and returns one
 * combined result object.
 */
namespace ElbeDor.Lib.AksOkuBinaNodanBinaGetirServis {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AksOkuBinaNodanBinaGetirServisClient : System.ServiceModel.ClientBase<ElbeDor.Lib.AksOkuBinaNodanBinaGetirServis.AksOkuBinaNodanBinaGetirServis>, ElbeDor.Lib.AksOkuBinaNodanBinaGetirServis.AksOkuBinaNodanBinaGetirServis {
        
        public AksOkuBinaNodanBinaGetirServisClient() {
        }
        
        public AksOkuBinaNodanBinaGetirServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AksOkuBinaNodanBinaGetirServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksOkuBinaNodanBinaGetirServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// This overload needs no configuration entry, because the given binding and address fully
        /// define the endpoint.
        /// </summary>
        public AksOkuBinaNodanBinaGetirServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ElbeDor.Lib.AksOkuBinaNodanBinaGetirServis.BinaNodanBinaSonucu ListeleCoklu(System.Collections.Generic.List<ElbeDor.Lib.AksOkuBinaNodanBinaGetirServis.BinaNodanBinaSorguKriteri> kriterListesi) {
            // The whole list is serialized into one message, so a long list counts against the
            // binding's message size limits, and a null or empty list is passed on unchecked.
            return base.Channel.ListeleCoklu(kriterListesi);
        }
    }
}
