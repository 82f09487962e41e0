namespace ElbeDor.Lib.VatandasOlayTarihServis
{
    using System.Diagnostics;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class VatandasOlayTarihServisClient : System.ServiceModel.ClientBase<ElbeDor.Lib.VatandasOlayTarihServis.VatandasOlayTarihServis>, ElbeDor.Lib.VatandasOlayTarihServis.VatandasOlayTarihServis
    {
        
        public VatandasOlayTarihServisClient()
        {
        }
        
        public VatandasOlayTarihServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public VatandasOlayTarihServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public VatandasOlayTarihServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public VatandasOlayTarihServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public ElbeDor.Lib.VatandasOlayTarihServis.VatandasOlayTarihSonucu Listele(ElbeDor.Lib.VatandasOlayTarihServis.VatandasOlayTarihSorguKriteri kriter)
        {
            return base.Channel.Listele(kriter);
        }
    }
}
