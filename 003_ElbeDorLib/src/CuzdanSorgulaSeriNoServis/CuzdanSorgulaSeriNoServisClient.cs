using System.ServiceModel;

namespace ElbeDor.Lib.CuzdanSorgulaSeriNoServis
{
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class CuzdanSorgulaSeriNoServisClient : System.ServiceModel.ClientBase<CuzdanSorgulaSeriNoServis>, CuzdanSorgulaSeriNoServis
    {

        public CuzdanSorgulaSeriNoServisClient()
        {
        }

        public CuzdanSorgulaSeriNoServisClient(string endpointConfigurationName) :
            base(endpointConfigurationName)
        {
        }

        public CuzdanSorgulaSeriNoServisClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public CuzdanSorgulaSeriNoServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public CuzdanSorgulaSeriNoServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
            base(binding, remoteAddress)
        {
        }

        public CuzdanBilgisiSonucu ListeleCoklu(System.Collections.Generic.List<CuzdanSorgulaSeriNoSorguKriteri> kriterListesi)
        {
            return this.Channel.ListeleCoklu(kriterListesi);
        }
    }
}
