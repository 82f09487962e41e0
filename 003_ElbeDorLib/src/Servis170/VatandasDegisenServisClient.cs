namespace ElbeDor.Lib.Servis170 {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class VatandasDegisenServisClient : System.ServiceModel.ClientBase<VatandasDegisenServis>, VatandasDegisenServis {
        
        public VatandasDegisenServisClient() {
        }
        
        public VatandasDegisenServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public VatandasDegisenServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public VatandasDegisenServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public VatandasDegisenServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public VatandasDegisenListesiSonucu Sayfala(VatandasDegisenListesiSorguKriteri kriter) {
            return base.Channel.Sayfala(kriter);
        }
    }
}
