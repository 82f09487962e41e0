using System.CodeDom.Compiler;

namespace ElbeDor.Lib.PrmCiltSorgulaServis
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PrmCiltSorgulaServisClient : System.ServiceModel.ClientBase<PrmCiltSorgulaServis>, PrmCiltSorgulaServis
    {

        public PrmCiltSorgulaServisClient()
        {
        }

        public PrmCiltSorgulaServisClient(string endpointConfigurationName) : base(endpointConfigurationName)
        {
        }

        public PrmCiltSorgulaServisClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        public PrmCiltSorgulaServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        public PrmCiltSorgulaServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public CiltListeSonucu Sayfala(PrmCiltSorgulaSorguKriteri kriter)
        {
            return base.Channel.Sayfala(kriter);
        }
    }
}
