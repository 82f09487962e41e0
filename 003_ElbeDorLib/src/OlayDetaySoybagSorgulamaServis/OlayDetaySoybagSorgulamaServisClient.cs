namespace ElbeDor.Lib.OlayDetaySoybagSorgulamaServis {
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class OlayDetaySoybagSorgulamaServisClient : ClientBase<OlayDetaySoybagSorgulamaServis>, OlayDetaySoybagSorgulamaServis {
        /// <summary>
        /// Varsayılan ctor.
        /// </summary>
        public OlayDetaySoybagSorgulamaServisClient() {
        }

        public OlayDetaySoybagSorgulamaServisClient(string endpointConfigurationName)
            : base(endpointConfigurationName) {
        }

        public OlayDetaySoybagSorgulamaServisClient(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress) {
        }

        public OlayDetaySoybagSorgulamaServisClient(string endpointConfigurationName, EndpointAddress remoteAddress)
            : base(endpointConfigurationName, remoteAddress) {
        }

        public OlayDetaySoybagSorgulamaServisClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress) {
        }

        /// <inheritdoc />
        public OlayDetaySoybagBilgisiSonucu Sorgula(OlayDetaySoybagSorguKriteri kriter) {
            return Channel.Sorgula(kriter);
        }
    }
}
