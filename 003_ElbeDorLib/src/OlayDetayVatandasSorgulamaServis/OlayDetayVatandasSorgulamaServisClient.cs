namespace ElbeDor.Lib.OlayDetayVatandasSorgulamaServis {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class OlayDetayVatandasSorgulamaServisClient : System.ServiceModel.ClientBase<OlayDetayVatandasSorgulamaServis>, OlayDetayVatandasSorgulamaServis {
        public OlayDetayVatandasSorgulamaServisClient() {
        }
        
        public OlayDetayVatandasSorgulamaServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public OlayDetayVatandasSorgulamaServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OlayDetayVatandasSorgulamaServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OlayDetayVatandasSorgulamaServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public OlayDetayVatandasBilgisiSonucu Sorgula(OlayDetayVatandasSorguKriteri kriter) {
            return base.Channel.Sorgula(kriter);
        }
    }
}
