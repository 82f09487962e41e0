namespace ElbeDor.Lib.OlayDetayGaipSorgulamaServis
{
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class OlayDetayGaipSorgulamaServisClient : System.ServiceModel.ClientBase<OlayDetayGaipSorgulamaServis>, OlayDetayGaipSorgulamaServis
    {
        
        public OlayDetayGaipSorgulamaServisClient()
        {
        }
        
        public OlayDetayGaipSorgulamaServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public OlayDetayGaipSorgulamaServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public OlayDetayGaipSorgulamaServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public OlayDetayGaipSorgulamaServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public ElbeDor.Lib.OlayDetayGaipSorgulamaServis.OlayDetayGaipBilgisiSonucu Sorgula(ElbeDor.Lib.OlayDetayGaipSorgulamaServis.OlayDetayGaipSorguKriteri kriter)
        {
            return base.Channel.Sorgula(kriter);
        }
    }
}
