namespace ElbeDor.Lib.AksIlceyeBagliTumMahalleVeSokakServis {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AksIlceyeBagliTumMahalleVeSokakServisClient : System.ServiceModel.ClientBase<AksIlceyeBagliTumMahalleVeSokakServis>, AksIlceyeBagliTumMahalleVeSokakServis {
        public AksIlceyeBagliTumMahalleVeSokakServisClient() {
        }
        
        public AksIlceyeBagliTumMahalleVeSokakServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AksIlceyeBagliTumMahalleVeSokakServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksIlceyeBagliTumMahalleVeSokakServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksIlceyeBagliTumMahalleVeSokakServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public IlceyeBagliTumMahalleVeSokakBilgisiSonucu Sorgula(System.Collections.Generic.List<IlceyeBagliTumMahalleVeSokakSorguKriteri> kriterListesi) {
            return base.Channel.Sorgula(kriterListesi);
        }
    }
}
