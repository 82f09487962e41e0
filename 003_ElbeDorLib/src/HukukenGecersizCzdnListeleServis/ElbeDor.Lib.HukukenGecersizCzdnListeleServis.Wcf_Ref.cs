namespace ElbeDor.Lib.HukukenGecersizCzdnListeleServis {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class HukukenGecersizCzdnListeleServisClient : System.ServiceModel.ClientBase<ElbeDor.Lib.HukukenGecersizCzdnListeleServis.HukukenGecersizCzdnListeleServis>, ElbeDor.Lib.HukukenGecersizCzdnListeleServis.HukukenGecersizCzdnListeleServis {

        public HukukenGecersizCzdnListeleServisClient() {
        }

        public HukukenGecersizCzdnListeleServisClient(string endpointConfigurationName) :
                base(endpointConfigurationName) {
        }

        public HukukenGecersizCzdnListeleServisClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public HukukenGecersizCzdnListeleServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public HukukenGecersizCzdnListeleServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        public ElbeDor.Lib.HukukenGecersizCzdnListeleServis.HukukenGecersizCuzdanListesiSonucu Sayfala(ElbeDor.Lib.HukukenGecersizCzdnListeleServis.HukukenGecersizCuzdanListeleSorguKriteri kriter) {
            return base.Channel.Sayfala(kriter);
        }
    }
}
