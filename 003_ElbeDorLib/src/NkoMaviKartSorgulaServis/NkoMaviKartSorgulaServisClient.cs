namespace ElbeDor.Lib.NkoMaviKartSorgulaServis {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class NkoMaviKartSorgulaServisClient : System.ServiceModel.ClientBase<NkoMaviKartSorgulaServis>, NkoMaviKartSorgulaServis {
        
        public NkoMaviKartSorgulaServisClient() {
        }
        
        public NkoMaviKartSorgulaServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public NkoMaviKartSorgulaServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public NkoMaviKartSorgulaServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public NkoMaviKartSorgulaServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public NkoMaviKartSonucu Sorgula(System.Collections.Generic.List<NkoMaviKartSorguKriteri> kriterListesi) => Channel.Sorgula(kriterListesi);
    }
}
