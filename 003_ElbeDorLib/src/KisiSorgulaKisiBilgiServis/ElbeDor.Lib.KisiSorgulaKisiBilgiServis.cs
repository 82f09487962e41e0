namespace ElbeDor.Lib.KisiSorgulaKisiBilgiServis {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class KisiSorgulaKisiBilgiServisClient : System.ServiceModel.ClientBase<ElbeDor.Lib.KisiSorgulaKisiBilgiServis.KisiSorgulaKisiBilgiServis>, ElbeDor.Lib.KisiSorgulaKisiBilgiServis.KisiSorgulaKisiBilgiServis {
        
        public KisiSorgulaKisiBilgiServisClient() {
        }
        
        public KisiSorgulaKisiBilgiServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public KisiSorgulaKisiBilgiServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public KisiSorgulaKisiBilgiServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public KisiSorgulaKisiBilgiServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ElbeDor.Lib.KisiSorgulaKisiBilgiServis.KisiBilgilerindenKisiBilgisiSonucu ListeleCoklu(System.Collections.Generic.List<ElbeDor.Lib.KisiSorgulaKisiBilgiServis.KisiSorgulaKisiBilgiSorguKriteri> kriterListesi) {
            return base.Channel.ListeleCoklu(kriterListesi);
        }
    }
}
