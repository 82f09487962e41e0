namespace ElbeDor.Lib.HukukenGecersizCzdnSorgulaTCNoServis
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class HukukenGecersizCzdnSorgulaTCNoServisClient : System.ServiceModel.ClientBase<ElbeDor.Lib.HukukenGecersizCzdnSorgulaTCNoServis.HukukenGecersizCzdnSorgulaTCNoServis>, ElbeDor.Lib.HukukenGecersizCzdnSorgulaTCNoServis.HukukenGecersizCzdnSorgulaTCNoServis
    {
        public HukukenGecersizCzdnSorgulaTCNoServisClient()
        {
        }

        public HukukenGecersizCzdnSorgulaTCNoServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        public HukukenGecersizCzdnSorgulaTCNoServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        public HukukenGecersizCzdnSorgulaTCNoServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        public HukukenGecersizCzdnSorgulaTCNoServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }

        public ElbeDor.Lib.HukukenGecersizCzdnSorgulaTCNoServis.HukukenGecersizCuzdanSonucu Listele(ElbeDor.Lib.HukukenGecersizCzdnSorgulaTCNoServis.TCNoIleHukukenGecersizCuzdanSorgulaSorguKriteri kriter)
        {
            return base.Channel.Listele(kriter);
        }

    }
}
