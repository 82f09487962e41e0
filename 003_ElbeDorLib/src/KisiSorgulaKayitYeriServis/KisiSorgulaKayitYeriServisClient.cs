namespace ElbeDor.Lib.KisiSorgulaKayitYeriServis {


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class KisiSorgulaKayitYeriServisClient : System.ServiceModel.ClientBase<ElbeDor.Lib.KisiSorgulaKayitYeriServis.KisiSorgulaKayitYeriServis>, ElbeDor.Lib.KisiSorgulaKayitYeriServis.KisiSorgulaKayitYeriServis {

        public KisiSorgulaKayitYeriServisClient() {
        }

        public KisiSorgulaKayitYeriServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        public KisiSorgulaKayitYeriServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public KisiSorgulaKayitYeriServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public KisiSorgulaKayitYeriServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public ElbeDor.Lib.KisiSorgulaKayitYeriServis.KayitYerindenKisiBilgisiSonucu ListeleCoklu(System.Collections.Generic.List<ElbeDor.Lib.KisiSorgulaKayitYeriServis.KayitYerindenKisiSorguKriteri> kriterListesi) {
            return base.Channel.ListeleCoklu(kriterListesi);
        }
    }
}
