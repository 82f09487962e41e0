namespace ElbeDor.Lib.HayatiIstBosanmaListeleServis
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class HayatiIstBosanmaListeleServisClient : System.ServiceModel.ClientBase<ElbeDor.Lib.HayatiIstBosanmaListeleServis.HayatiIstBosanmaListeleServis>, ElbeDor.Lib.HayatiIstBosanmaListeleServis.HayatiIstBosanmaListeleServis
    {
        public HayatiIstBosanmaListeleServisClient()
        {
        }

        public HayatiIstBosanmaListeleServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }

        public HayatiIstBosanmaListeleServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public HayatiIstBosanmaListeleServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public HayatiIstBosanmaListeleServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public ElbeDor.Lib.HayatiIstBosanmaListeleServis.HayatiIstBosanmaListesiSonucu Sayfala(ElbeDor.Lib.HayatiIstBosanmaListeleServis.HayatiIstBosanmaSorguKriteri kriter)
        {
            return base.Channel.Sayfala(kriter);
        }
    }
}
