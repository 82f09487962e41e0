using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace ElbeDor.Lib.AksOkuBagimsizServis {
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AksOkuBagimsizServisClient : System.ServiceModel.ClientBase<ElbeDor.Lib.AksOkuBagimsizServis.AksOkuBagimsizServis>, ElbeDor.Lib.AksOkuBagimsizServis.AksOkuBagimsizServis {
        public AksOkuBagimsizServisClient() {
        }

        public AksOkuBagimsizServisClient(string endpointConfigurationName) :
                base(endpointConfigurationName) {
        }

        public AksOkuBagimsizServisClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public AksOkuBagimsizServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress) {
        }

        public AksOkuBagimsizServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress) {
        }

        public BagimsizBolumSonucu Listele(BagimsizBolumSorguKriteri kriter) {
            return base.Channel.Listele(kriter);
        }
    }
}
