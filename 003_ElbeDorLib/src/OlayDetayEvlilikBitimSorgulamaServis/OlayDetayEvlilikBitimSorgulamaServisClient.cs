using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace ElbeDor.Lib.OlayDetayEvlilikBitimSorgulamaServis;

[DebuggerStepThrough]
[GeneratedCode("System.ServiceModel", "4.0.0.0")]
public class OlayDetayEvlilikBitimSorgulamaServisClient : ClientBase<OlayDetayEvlilikBitimSorgulamaServis>, OlayDetayEvlilikBitimSorgulamaServis {
    public OlayDetayEvlilikBitimSorgulamaServisClient() { }
    public OlayDetayEvlilikBitimSorgulamaServisClient(string endpointConfigurationName) : base(endpointConfigurationName) { }

    public OlayDetayEvlilikBitimSorgulamaServisClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress) { }

    public OlayDetayEvlilikBitimSorgulamaServisClient(string endpointConfigurationName, EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress) { }

    public OlayDetayEvlilikBitimSorgulamaServisClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) { }

    public OlayDetayEvlilikBitimBilgisiSonucu Sorgula(OlayDetayEvlilikBitimSorguKriteri kriter) {
        return Channel.Sorgula(kriter);
    }
}
