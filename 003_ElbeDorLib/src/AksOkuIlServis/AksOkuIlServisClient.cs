namespace ElbeDor.Lib.AksOkuIlServis
{
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AksOkuIlServisClient : System.ServiceModel.ClientBase<AksOkuIlServis>, AksOkuIlServis
    {

        public AksOkuIlServisClient()
        {
        }

        public AksOkuIlServisClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public AksOkuIlServisClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public AksOkuIlServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public AksOkuIlServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public IlSonucu Listele(IlSorguKriteri kriter)
        {
            return base.Channel.Listele(kriter);
        }
    }
}
