namespace ElbeDor.Lib.MaviKartCuzdanSorgulaSeriNoServis {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class MaviKartCuzdanSorgulaSeriNoServisClient : System.ServiceModel.ClientBase<MaviKartCuzdanSorgulaSeriNoServis>, MaviKartCuzdanSorgulaSeriNoServis {
        
        public MaviKartCuzdanSorgulaSeriNoServisClient() {
        }
        public MaviKartCuzdanSorgulaSeriNoServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        public MaviKartCuzdanSorgulaSeriNoServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        public MaviKartCuzdanSorgulaSeriNoServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        public MaviKartCuzdanSorgulaSeriNoServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public MaviKartBilgisiSonucu ListeleCoklu(System.Collections.Generic.List<MaviKartBilgisiSorgulaSeriNoSorguKriteri> kriterListesi) {
            return base.Channel.ListeleCoklu(kriterListesi);
        }
    }
}
