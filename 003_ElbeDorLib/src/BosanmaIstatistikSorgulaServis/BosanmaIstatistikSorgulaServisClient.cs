using System.ServiceModel;

namespace ElbeDor.Lib.BosanmaIstatistikSorgulaServis
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class BosanmaIstatistikSorgulaServisClient : System.ServiceModel.ClientBase<BosanmaIstatistikSorgulaServis>, BosanmaIstatistikSorgulaServis
    {
        public BosanmaIstatistikSorgulaServisClient()
        {
        }

        public BosanmaIstatistikSorgulaServisClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public BosanmaIstatistikSorgulaServisClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public BosanmaIstatistikSorgulaServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public BosanmaIstatistikSorgulaServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        #region BosanmaIstatistikSorgulaServis Members

        public BosanmaIstatistikSonucu Listele(BosanmaIstatistikSorguKriteri kriter)
        {
            return base.Channel.Listele(kriter);
        }

    #endregion
    }
}
