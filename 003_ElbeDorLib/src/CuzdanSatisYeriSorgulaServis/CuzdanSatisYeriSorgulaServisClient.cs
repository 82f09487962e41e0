using System.ServiceModel;

namespace ElbeDor.Lib.CuzdanSatisYeriSorgulaServis
{
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class CuzdanSatisYeriSorgulaServisClient : System.ServiceModel.ClientBase<CuzdanSatisYeriSorgulaServis>, CuzdanSatisYeriSorgulaServis
    {

        public CuzdanSatisYeriSorgulaServisClient()
        {
        }

        public CuzdanSatisYeriSorgulaServisClient(string endpointConfigurationName) :
            base(endpointConfigurationName)
        {
        }

        public CuzdanSatisYeriSorgulaServisClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public CuzdanSatisYeriSorgulaServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public CuzdanSatisYeriSorgulaServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
            base(binding, remoteAddress)
        {
        }

        public CuzdanSatisYeriSonucu ListeleCoklu(System.Collections.Generic.List<CuzdanSatisYeriSorguKriteri> kriterListesi)
        {
            return this.Channel.ListeleCoklu(kriterListesi);
        }
    }
}
