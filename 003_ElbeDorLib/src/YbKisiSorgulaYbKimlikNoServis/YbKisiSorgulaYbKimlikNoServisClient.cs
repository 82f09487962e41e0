namespace ElbeDor.Lib.YbKisiSorgulaYbKimlikNoServis {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class YbKisiSorgulaYbKimlikNoServisClient : System.ServiceModel.ClientBase<ElbeDor.Lib.YbKisiSorgulaYbKimlikNoServis.YbKisiSorgulaYbKimlikNoServis>, ElbeDor.Lib.YbKisiSorgulaYbKimlikNoServis.YbKisiSorgulaYbKimlikNoServis {
        public YbKisiSorgulaYbKimlikNoServisClient() {
        }
        
        public YbKisiSorgulaYbKimlikNoServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public YbKisiSorgulaYbKimlikNoServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public YbKisiSorgulaYbKimlikNoServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public YbKisiSorgulaYbKimlikNoServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ElbeDor.Lib.YbKisiSorgulaYbKimlikNoServis.YbKimlikNoIleYbKisiBilgisiSonucu ListeleCoklu(System.Collections.Generic.List<ElbeDor.Lib.YbKisiSorgulaYbKimlikNoServis.YbKisiSorgulaYbKimlikNoSorguKriteri> kriterListesi) {
            return base.Channel.ListeleCoklu(kriterListesi);
        }
    }
}
