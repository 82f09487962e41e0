namespace ElbeDor.Lib.AdresteOturanDegisenServis
{
    using System.Diagnostics;

    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AdresteOturanDegisenServisClient : System.ServiceModel.ClientBase<AdresteOturanDegisenServis>,
        AdresteOturanDegisenServis
    {

        public AdresteOturanDegisenServisClient()
        {
        }

        public AdresteOturanDegisenServisClient(string endpointConfigurationName) :
            base(endpointConfigurationName)
        {
        }

        public AdresteOturanDegisenServisClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public AdresteOturanDegisenServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public AdresteOturanDegisenServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
            base(binding, remoteAddress)
        {
        }

        public AdresteOturanDegisenListesiSonucu Sayfala(AdresteOturanDegisenListesiSorguKriteri kriter)
        {
            return base.Channel.Sayfala(kriter);
        }
    }
}
