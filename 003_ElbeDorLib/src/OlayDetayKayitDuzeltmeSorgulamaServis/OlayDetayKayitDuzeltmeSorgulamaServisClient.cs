namespace ElbeDor.Lib.OlayDetayKayitDuzeltmeSorgulamaServis
{
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class OlayDetayKayitDuzeltmeSorgulamaServisClient : System.ServiceModel.ClientBase<OlayDetayKayitDuzeltmeSorgulamaServis>, OlayDetayKayitDuzeltmeSorgulamaServis
    {
        
        public OlayDetayKayitDuzeltmeSorgulamaServisClient()
        {
        }
        
        public OlayDetayKayitDuzeltmeSorgulamaServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public OlayDetayKayitDuzeltmeSorgulamaServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public OlayDetayKayitDuzeltmeSorgulamaServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public OlayDetayKayitDuzeltmeSorgulamaServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public ElbeDor.Lib.OlayDetayKayitDuzeltmeSorgulamaServis.OlayDetayKayitDuzeltmeBilgisiSonucu Sorgula(ElbeDor.Lib.OlayDetayKayitDuzeltmeSorgulamaServis.OlayDetayKayitDuzeltmeSorguKriteri kriter)
        {
            return base.Channel.Sorgula(kriter);
        }
    }
}
