using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;

namespace ElbeDor.Lib.AksOkuSerbestBolgeServis {
    // CODEGEN: Mesaj Sözleşmesi (SerbestBolgeSorguKriteri) oluşturulmalıydı; Ad uyuşmazlığına bağlı olarak ‘kriter’dır.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SerbestBolgeSorguKriteri {
        
        private decimal adaKodu1Field;
        
        private decimal parselKoduField;
        
        /// <remarks/>
        public decimal adaKodu1 {
            get {
                return this.adaKodu1Field;
            }
            set {
                this.adaKodu1Field = value;
            }
        }
        
        /// <remarks/>
        public decimal parselKodu {
            get {
                return this.parselKoduField;
            }
            set {
                this.parselKoduField = value;
            }
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public partial class SerbestBolgeSonucu {
        private decimal kodField;
        private string siraNoField;
        private decimal tipField;
        private decimal durumField;

        public decimal kod { get => kodField; set => kodField = value; }

        public string siraNo { get => siraNoField; set => siraNoField = value; }

        public decimal tip { get => tipField; set => tipField = value; }

        public decimal durum { get => durumField; set => durumField = value; }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "AksOkuSerbestBolgeServis")]
    [XmlSerializerFormat()]
    public interface AksOkuSerbestBolgeServis
    {
        // CODEGEN: Ad ‘kriter’ için Mesaj Sözleşmesi (AksOkuSerbestBolgeServisSorgulaRequest) oluşturulmalıydı
        [OperationContract(Action = "http://tasinmazprojesi/AksOkuSerbestBolgeServis/Sorgula", ReplyAction = "http://tasinmazprojesi/AksOkuSerbestBolgeServis/SorgulaResponse")]
        SerbestBolgeSonucu Sorgula(SerbestBolgeSorguKriteri kriter);
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AksOkuSerbestBolgeServisClient : System.ServiceModel.ClientBase<ElbeDor.Lib.AksOkuSerbestBolgeServis.AksOkuSerbestBolgeServis>, ElbeDor.Lib.AksOkuSerbestBolgeServis.AksOkuSerbestBolgeServis {
        
        public AksOkuSerbestBolgeServisClient() {
        }
        
        public AksOkuSerbestBolgeServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AksOkuSerbestBolgeServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksOkuSerbestBolgeServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksOkuSerbestBolgeServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ElbeDor.Lib.AksOkuSerbestBolgeServis.SerbestBolgeSonucu Sorgula(ElbeDor.Lib.AksOkuSerbestBolgeServis.SerbestBolgeSorguKriteri kriter) {
            return base.Channel.Sorgula(kriter);
        }
    }
}
