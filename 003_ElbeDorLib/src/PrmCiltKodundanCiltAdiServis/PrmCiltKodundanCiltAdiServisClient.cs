using System.CodeDom.Compiler;

namespace ElbeDor.Lib.PrmCiltKodundanCiltAdiServis
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PrmCiltKodundanCiltAdiServisClient : System.ServiceModel.ClientBase<PrmCiltKodundanCiltAdiServis>, PrmCiltKodundanCiltAdiServis
    {

        public PrmCiltKodundanCiltAdiServisClient()
        {
        }

        public PrmCiltKodundanCiltAdiServisClient(string endpointConfigurationName) : base(endpointConfigurationName)
        {
        }

        public PrmCiltKodundanCiltAdiServisClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        public PrmCiltKodundanCiltAdiServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        public PrmCiltKodundanCiltAdiServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public CiltSonucu Listele(PrmCiltSorguKriteri kriter)
        {
            return base.Channel.Listele(kriter);
        }
    }
}
