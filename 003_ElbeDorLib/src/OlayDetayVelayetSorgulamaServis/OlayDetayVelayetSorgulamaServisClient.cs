namespace ElbeDor.Lib.OlayDetayVelayetSorgulamaServis
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class OlayDetayVelayetSorgulamaServisClient : System.ServiceModel.ClientBase<OlayDetayVelayetSorgulamaServis>, OlayDetayVelayetSorgulamaServis
    {
        public OlayDetayVelayetSorgulamaServisClient()
        {
        }


        public OlayDetayVelayetSorgulamaServisClient(string endpointConfigurationName)
            :
                base(endpointConfigurationName)
        {
        }


        public OlayDetayVelayetSorgulamaServisClient(string endpointConfigurationName, string remoteAddress)
            :
                base(endpointConfigurationName, remoteAddress)
        {
        }


        public OlayDetayVelayetSorgulamaServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress)
            :
                base(endpointConfigurationName, remoteAddress)
        {
        }


        public OlayDetayVelayetSorgulamaServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public OlayDetayVelayetBilgisiSonucu Sorgula(OlayDetayVelayetSorguKriteri kriter)
        {
            return Channel.Sorgula(kriter);
        }
    }
}
