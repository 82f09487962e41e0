using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;

namespace ElbeDor.Lib.AksOkuTumBucagaBagliBeldeServis {
    // CODEGEN: Mesaj Sözleşmesi (AksOkuTumBucagaBagliBeldeSorguKriteri) oluşturulmalıydı; Ad uyuşmazlığına bağlı olarak ‘kriter’dır.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AksOkuTumBucagaBagliBeldeSorguKriteri {
        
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class BeldeSonucu {
        
        private decimal kodField;
        
        private decimal bucakKodu;

        private decimal ilceKodu;
        
        private string adiField;
        
        /// <remarks/>
        public decimal kod {
            get {
                return this.kodField;
            }
            set {
                this.kodField = value;
            }
        }

        public decimal BucakKodu { get => bucakKodu; set => bucakKodu = value; }
        public decimal IlceKodu { get => ilceKodu; set => ilceKodu = value; }

        /// <remarks/>
        public string adi {
            get {
                return this.adiField;
            }
            set {
                this.adiField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="AksOkuTumBucagaBagliBeldeServis")]
    [XmlSerializerFormatAttribute()]
    public interface AksOkuTumBucagaBagliBeldeServis {
        
        // CODEGEN: Ad ‘kriter’ için Mesaj Sözleşmesi (AksOkuTumBucagaBagliBeldeServisListeleRequest) oluşturulmalıydı
        [System.ServiceModel.OperationContractAttribute(Action="http://tasinmazprojesi/AksOkuTumBucagaBagliBeldeServis/Listele", ReplyAction="http://tasinmazprojesi/AksOkuTumBucagaBagliBeldeServis/ListeleResponse")]
        ElbeDor.Lib.AksOkuTumBucagaBagliBeldeServis.BeldeSonucu Listele(ElbeDor.Lib.AksOkuTumBucagaBagliBeldeServis.AksOkuTumBucagaBagliBeldeSorguKriteri kriter);
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AksOkuTumBucagaBagliBeldeServisClient : System.ServiceModel.ClientBase<ElbeDor.Lib.AksOkuTumBucagaBagliBeldeServis.AksOkuTumBucagaBagliBeldeServis>, ElbeDor.Lib.AksOkuTumBucagaBagliBeldeServis.AksOkuTumBucagaBagliBeldeServis {
        
        public AksOkuTumBucagaBagliBeldeServisClient() {
        }

        public AksOkuTumBucagaBagliBeldeServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AksOkuTumBucagaBagliBeldeServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksOkuTumBucagaBagliBeldeServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksOkuTumBucagaBagliBeldeServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ElbeDor.Lib.AksOkuTumBucagaBagliBeldeServis.BeldeSonucu Listele(ElbeDor.Lib.AksOkuTumBucagaBagliBeldeServis.AksOkuTumBucagaBagliBeldeSorguKriteri kriter) {
            return base.Channel.Listele(kriter);
        }
    }
}
