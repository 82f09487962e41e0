namespace ElbeDor.Lib.MaviKartSorgulaKisiBilgiServis {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class MaviKartSorgulaKisiBilgiServisClient : System.ServiceModel.ClientBase<MaviKartSorgulaKisiBilgiServis>, MaviKartSorgulaKisiBilgiServis {
        public MaviKartSorgulaKisiBilgiServisClient() {
        }
        
        public MaviKartSorgulaKisiBilgiServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public MaviKartSorgulaKisiBilgiServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MaviKartSorgulaKisiBilgiServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MaviKartSorgulaKisiBilgiServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public MaviKartliKisiBilgisiSonucu ListeleCoklu(System.Collections.Generic.List<MaviKartSorgulaKisiBilgiSorguKriteri> kriterListesi) {
            return base.Channel.ListeleCoklu(kriterListesi);
        }
    }
}
