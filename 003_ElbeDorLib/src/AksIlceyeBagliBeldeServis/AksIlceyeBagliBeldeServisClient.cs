namespace ElbeDor.Lib.AksIlceyeBagliBeldeServis {
    using System.Diagnostics;


    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AksIlceyeBagliBeldeServisClient : System.ServiceModel.ClientBase<ElbeDor.Lib.AksIlceyeBagliBeldeServis.AksIlceyeBagliBeldeServis>, ElbeDor.Lib.AksIlceyeBagliBeldeServis.AksIlceyeBagliBeldeServis {
        
        public AksIlceyeBagliBeldeServisClient() {
        }
        
        public AksIlceyeBagliBeldeServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AksIlceyeBagliBeldeServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksIlceyeBagliBeldeServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksIlceyeBagliBeldeServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ElbeDor.Lib.AksIlceyeBagliBeldeServis.IlceyeBagliBeldeSonucu Listele(ElbeDor.Lib.AksIlceyeBagliBeldeServis.IlceyeBagliBeldeSorguKriteri kriter) {
            return base.Channel.Listele(kriter);
        }
    }
}
