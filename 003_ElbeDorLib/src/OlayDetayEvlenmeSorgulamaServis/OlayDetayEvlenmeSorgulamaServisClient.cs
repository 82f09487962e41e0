namespace ElbeDor.Lib.OlayDetayEvlenmeSorgulamaServis
{
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class OlayDetayEvlenmeSorgulamaServisClient : System.ServiceModel.ClientBase<OlayDetayEvlenmeSorgulamaServis>, OlayDetayEvlenmeSorgulamaServis
    {
        
        public OlayDetayEvlenmeSorgulamaServisClient()
        {
        }
        
        public OlayDetayEvlenmeSorgulamaServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public OlayDetayEvlenmeSorgulamaServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public OlayDetayEvlenmeSorgulamaServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public OlayDetayEvlenmeSorgulamaServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public ElbeDor.Lib.OlayDetayEvlenmeSorgulamaServis.OlayDetayEvlenmeBilgisiSonucu Sorgula(ElbeDor.Lib.OlayDetayEvlenmeSorgulamaServis.OlayDetayEvlenmeSorguKriteri kriter)
        {
            return base.Channel.Sorgula(kriter);
        }
    }
}
