namespace ElbeDor.Lib.AdresDogrulamaServis
{
    using System.Diagnostics;

    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AdresDogrulamaServisClient : System.ServiceModel.ClientBase<AdresDogrulamaServis>,
        AdresDogrulamaServis
    {

        public AdresDogrulamaServisClient()
        {
        }

        public AdresDogrulamaServisClient(string endpointConfigurationName) :
            base(endpointConfigurationName)
        {
        }

        public AdresDogrulamaServisClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public AdresDogrulamaServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public AdresDogrulamaServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
            base(binding, remoteAddress)
        {
        }

        public AdresDogrulamaBilgileriSonucu Sorgula(AdresDogrulamaSorguKriteri criteria)
        {
            return base.Channel.Sorgula(criteria);
        }
    }
}
