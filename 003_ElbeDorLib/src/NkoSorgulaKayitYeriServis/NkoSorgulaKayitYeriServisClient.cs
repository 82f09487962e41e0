namespace ElbeDor.Lib.NkoSorgulaKayitYeriServis {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class NkoSorgulaKayitYeriServisClient : System.ServiceModel.ClientBase<NkoSorgulaKayitYeriServis>, NkoSorgulaKayitYeriServis {
        
        public NkoSorgulaKayitYeriServisClient() {
        }
        
        public NkoSorgulaKayitYeriServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public NkoSorgulaKayitYeriServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public NkoSorgulaKayitYeriServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public NkoSorgulaKayitYeriServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public NkoSonucu Sorgula(System.Collections.Generic.List<NkoKayitYeriSorguKriteri> kriterListesi) {
            return base.Channel.Sorgula(kriterListesi);
        }
    }
}
