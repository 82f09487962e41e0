namespace ElbeDor.Lib.Servis082
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class OlayDetayIdariKayitDuzeltSorgulamaServisClient : System.ServiceModel.ClientBase<OlayDetayIdariKayitDuzeltSorgulamaServis>, OlayDetayIdariKayitDuzeltSorgulamaServis
    {

        public OlayDetayIdariKayitDuzeltSorgulamaServisClient()
        {
        }

        public OlayDetayIdariKayitDuzeltSorgulamaServisClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public OlayDetayIdariKayitDuzeltSorgulamaServisClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public OlayDetayIdariKayitDuzeltSorgulamaServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public OlayDetayIdariKayitDuzeltSorgulamaServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public OlayDetayIdariKayitDuzeltBilgisiSonucu Sorgula(OlayDetayIdariKayitDuzeltSorguKriteri kriter)
        {
            return base.Channel.Sorgula(kriter);
        }
    }
}
