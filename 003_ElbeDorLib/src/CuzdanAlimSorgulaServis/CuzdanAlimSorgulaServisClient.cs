using System.ServiceModel;

namespace ElbeDor.Lib.CuzdanAlimSorgulaServis
{
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class CuzdanAlimSorgulaServisClient : System.ServiceModel.ClientBase<CuzdanAlimSorgulaServis>, CuzdanAlimSorgulaServis
    {

        public CuzdanAlimSorgulaServisClient()
        {
        }

        public CuzdanAlimSorgulaServisClient(string endpointConfigurationName) :
            base(endpointConfigurationName)
        {
        }

        public CuzdanAlimSorgulaServisClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public CuzdanAlimSorgulaServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public CuzdanAlimSorgulaServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
            base(binding, remoteAddress)
        {
        }

        public CuzdanAlimSonucu Listele(CuzdanAlimSorguKriteri kriter)
        {
            return this.Channel.Listele(kriter);
        }
    }
}
