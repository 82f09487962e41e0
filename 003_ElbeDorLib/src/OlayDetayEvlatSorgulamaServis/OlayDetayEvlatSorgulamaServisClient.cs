namespace ElbeDor.Lib.OlayDetayEvlatSorgulamaServis {

	#pragma warning disable 1591

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	public partial class OlayDetayEvlatSorgulamaServisClient : System.ServiceModel.ClientBase<ElbeDor.Lib.OlayDetayEvlatSorgulamaServis.OlayDetayEvlatSorgulamaServis>, OlayDetayEvlatSorgulamaServis {
		public OlayDetayEvlatSorgulamaServisClient() {
		}

		public OlayDetayEvlatSorgulamaServisClient(string endpointConfigurationName) : 
				base(endpointConfigurationName) {
		}

		public OlayDetayEvlatSorgulamaServisClient(string endpointConfigurationName, string remoteAddress) : 
				base(endpointConfigurationName, remoteAddress) {
		}

		public OlayDetayEvlatSorgulamaServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(endpointConfigurationName, remoteAddress) {
		}

		public OlayDetayEvlatSorgulamaServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(binding, remoteAddress) {
		}

		public ElbeDor.Lib.OlayDetayEvlatSorgulamaServis.OlayDetayEvlatBilgisiSonucu Sorgula(ElbeDor.Lib.OlayDetayEvlatSorgulamaServis.OlayDetayEvlatSorguKriteri kriter) {
			return base.Channel.Sorgula(kriter);
		}
	}
}
#pragma warning restore 1591
