namespace ElbeDor.Lib.OlayListeleServis {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class OlayListeleServisClient : System.ServiceModel.ClientBase<OlayListeleServis>, OlayListeleServis {

        public OlayListeleServisClient() {
        }

        public OlayListeleServisClient(string endpointConfigurationName) :
                base(endpointConfigurationName) {
        }

        public OlayListeleServisClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public OlayListeleServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public OlayListeleServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        public ElbeDor.Lib.OlayListeleServis.OlayListesiSonucu Sayfala(ElbeDor.Lib.OlayListeleServis.OlayListeleSorguKriteri kriter) {
            return base.Channel.Sayfala(kriter);
        }
    }
}
