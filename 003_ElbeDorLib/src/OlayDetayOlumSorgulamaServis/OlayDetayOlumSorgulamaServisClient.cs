using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace ElbeDor.Lib.OlayDetayOlumSorgulamaServis
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class OlayDetayOlumSorgulamaServisClient : ClientBase<OlayDetayOlumSorgulamaServis>, OlayDetayOlumSorgulamaServis
    {
        public OlayDetayOlumSorgulamaServisClient()
        {
        }

        public OlayDetayOlumSorgulamaServisClient(string endpointConfigurationName)
            : base(endpointConfigurationName)
        {
        }

        public OlayDetayOlumSorgulamaServisClient(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public OlayDetayOlumSorgulamaServisClient(string endpointConfigurationName, EndpointAddress remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public OlayDetayOlumSorgulamaServisClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public OlayDetayOlumBilgisiSonucu Sorgula(OlayDetayOlumSorguKriteri kriter)
        {
            return Channel.Sorgula(kriter);
        }
    }
}
