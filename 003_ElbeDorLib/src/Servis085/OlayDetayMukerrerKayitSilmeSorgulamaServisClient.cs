namespace ElbeDor.Lib.Servis085
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class OlayDetayMukerrerKayitSilmeSorgulamaServisClient : System.ServiceModel.ClientBase<OlayDetayMukerrerKayitSilmeSorgulamaServis>, OlayDetayMukerrerKayitSilmeSorgulamaServis
    {

        public OlayDetayMukerrerKayitSilmeSorgulamaServisClient()
        {
        }

        public OlayDetayMukerrerKayitSilmeSorgulamaServisClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public OlayDetayMukerrerKayitSilmeSorgulamaServisClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public OlayDetayMukerrerKayitSilmeSorgulamaServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public OlayDetayMukerrerKayitSilmeSorgulamaServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public OlayDetayMukerrerKayitSilmeBilgisiSonucu Sorgula(OlayDetayMukerrerKayitSilmeSorguKriteri kriter)
        {
            return base.Channel.Sorgula(kriter);
        }
    }
}
