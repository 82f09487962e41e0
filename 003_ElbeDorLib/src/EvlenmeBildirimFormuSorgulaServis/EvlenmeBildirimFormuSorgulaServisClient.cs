namespace ElbeDor.Lib.EvlenmeBildirimFormuSorgulaServis {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class EvlenmeBildirimFormuSorgulaServisClient : System.ServiceModel.ClientBase<ElbeDor.Lib.EvlenmeBildirimFormuSorgulaServis.EvlenmeBildirimFormuSorgulaServis>, ElbeDor.Lib.EvlenmeBildirimFormuSorgulaServis.EvlenmeBildirimFormuSorgulaServis {
        
        public EvlenmeBildirimFormuSorgulaServisClient() {
        }
        
        public EvlenmeBildirimFormuSorgulaServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public EvlenmeBildirimFormuSorgulaServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EvlenmeBildirimFormuSorgulaServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EvlenmeBildirimFormuSorgulaServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ElbeDor.Lib.EvlenmeBildirimFormuSorgulaServis.EvlenmeBildirimFormSonucu Sorgula(ElbeDor.Lib.EvlenmeBildirimFormuSorgulaServis.EvlenmeBildirimSorguKriteri kriter) {
            return base.Channel.Sorgula(kriter);
        }
    }
}
