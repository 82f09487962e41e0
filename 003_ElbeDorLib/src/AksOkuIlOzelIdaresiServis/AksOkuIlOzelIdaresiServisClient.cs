namespace ElbeDor.Lib.AksOkuIlOzelIdaresiServis
{
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AksOkuIlOzelIdaresiServisClient : System.ServiceModel.ClientBase<AksOkuIlOzelIdaresiServis>, AksOkuIlOzelIdaresiServis
    {

        public AksOkuIlOzelIdaresiServisClient()
        {
        }

        public AksOkuIlOzelIdaresiServisClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public AksOkuIlOzelIdaresiServisClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public AksOkuIlOzelIdaresiServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public AksOkuIlOzelIdaresiServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public IlOzelIdaresiSonucu Listele(IlOzelIdaresiSorguKriteri kriter)
        {
            return base.Channel.Listele(kriter);
        }
    }
}
