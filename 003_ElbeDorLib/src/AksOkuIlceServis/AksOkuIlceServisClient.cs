namespace ElbeDor.Lib.AksOkuIlceServis
{
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AksOkuIlceServisClient : System.ServiceModel.ClientBase<AksOkuIlceServis>, AksOkuIlceServis
    {

        public AksOkuIlceServisClient()
        {
        }

        public AksOkuIlceServisClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public AksOkuIlceServisClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public AksOkuIlceServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public AksOkuIlceServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public IlceSonucu Listele(IlceSorguKriteri kriter)
        {
            return base.Channel.Listele(kriter);
        }
    }
}
