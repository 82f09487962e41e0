namespace ElbeDor.Lib.AksOkuEsBinaServis {
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="AksOkuEsBinaServis.AksOkuEsBinaServis")]
    public interface AksOkuEsBinaServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AksOkuEsBinaServis/ListeleRequest", ReplyAction="http://tempuri.org/AksOkuEsBinaServis/ListeleResponse")]
        EsBinaSonucu Listele(EsBinaSorguKriteri kriter);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AksOkuEsBinaServisClient : System.ServiceModel.ClientBase<AksOkuEsBinaServis>, AksOkuEsBinaServis {
        
        public AksOkuEsBinaServisClient() {
        }
        
        public AksOkuEsBinaServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AksOkuEsBinaServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksOkuEsBinaServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksOkuEsBinaServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public EsBinaSonucu Listele(EsBinaSorguKriteri kriter) {
            return base.Channel.Listele(kriter);
        }
    }
}
