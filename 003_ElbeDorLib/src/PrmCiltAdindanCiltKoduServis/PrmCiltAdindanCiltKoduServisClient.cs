using System.CodeDom.Compiler;

namespace ElbeDor.Lib.PrmCiltAdindanCiltKoduServis
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PrmCiltAdindanCiltKoduServisClient : System.ServiceModel.ClientBase<PrmCiltAdindanCiltKoduServis>, PrmCiltAdindanCiltKoduServis
    {

        public PrmCiltAdindanCiltKoduServisClient()
        {
        }

        public PrmCiltAdindanCiltKoduServisClient(string endpointConfigurationName) : base(endpointConfigurationName)
        {
        }

        public PrmCiltAdindanCiltKoduServisClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        public PrmCiltAdindanCiltKoduServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        public PrmCiltAdindanCiltKoduServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public CiltSonucu Listele(PrmCiltKoduSorguKriteri kriter)
        {
            return base.Channel.Listele(kriter);
        }
    }
}
