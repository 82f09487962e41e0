namespace ElbeDor.Lib.AksOkuDegisenlerServis {
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="AksOkuDegisenlerServis.AksOkuDegisenlerServis")]
    public interface AksOkuDegisenlerServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AksOkuDegisenlerServis/SayfalaRequest", ReplyAction="http://tempuri.org/AksOkuDegisenlerServis/SayfalaResponse")]
        AksDegisimListesiSonucu Sayfala(AksOkuDegisenlerSorguKriteri kriter);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AksOkuDegisenlerServisClient : System.ServiceModel.ClientBase<AksOkuDegisenlerServis>, AksOkuDegisenlerServis {
        
        public AksOkuDegisenlerServisClient() {
        }
        
        public AksOkuDegisenlerServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AksOkuDegisenlerServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksOkuDegisenlerServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksOkuDegisenlerServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public AksDegisimListesiSonucu Sayfala(AksOkuDegisenlerSorguKriteri kriter) {
            return base.Channel.Sayfala(kriter);
        }
    }
}
