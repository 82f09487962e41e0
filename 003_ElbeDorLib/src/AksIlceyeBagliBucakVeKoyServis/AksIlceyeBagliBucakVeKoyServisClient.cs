namespace ElbeDor.Lib.AksIlceyeBagliBucakVeKoyServis {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AksIlceyeBagliBucakVeKoyServisClient : System.ServiceModel.ClientBase<ElbeDor.Lib.AksIlceyeBagliBucakVeKoyServis.AksIlceyeBagliBucakVeKoyServis>, ElbeDor.Lib.AksIlceyeBagliBucakVeKoyServis.AksIlceyeBagliBucakVeKoyServis {
        
        public AksIlceyeBagliBucakVeKoyServisClient() {
        }
        
        public AksIlceyeBagliBucakVeKoyServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AksIlceyeBagliBucakVeKoyServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksIlceyeBagliBucakVeKoyServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksIlceyeBagliBucakVeKoyServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ElbeDor.Lib.AksIlceyeBagliBucakVeKoyServis.IlceyeBagliBucakVeKoyBilgisiSonucu Sorgula(System.Collections.Generic.List<ElbeDor.Lib.AksIlceyeBagliBucakVeKoyServis.IlceyeBagliBucakVeKoySorguKriteri> kriterListesi) {
            return base.Channel.Sorgula(kriterListesi);
        }
    }
}
