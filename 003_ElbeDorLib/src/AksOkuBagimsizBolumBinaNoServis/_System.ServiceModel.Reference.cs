using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace ElbeDor.Lib.AksOkuBagimsizBolumBinaNoServis {
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AksOkuBagimsizBolumBinaNoServisClient : System.ServiceModel.ClientBase<ElbeDor.Lib.AksOkuBagimsizBolumBinaNoServis.AksOkuBagimsizBolumBinaNoServis>, ElbeDor.Lib.AksOkuBagimsizBolumBinaNoServis.AksOkuBagimsizBolumBinaNoServis {
        public AksOkuBagimsizBolumBinaNoServisClient() {
        }

        public AksOkuBagimsizBolumBinaNoServisClient(string endpointConfigurationName) :
                base(endpointConfigurationName) {
        }

        public AksOkuBagimsizBolumBinaNoServisClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public AksOkuBagimsizBolumBinaNoServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public AksOkuBagimsizBolumBinaNoServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        public BagimsizBolumBinaNoSonucu ListeleCoklu(System.Collections.Generic.List<ElbeDor.Lib.AksOkuBagimsizBolumBinaNoServis.BagimsizBolumBinaNoSorguKriteri> kriterListesi) {
            return base.Channel.ListeleCoklu(kriterListesi);
        }
    }
}
