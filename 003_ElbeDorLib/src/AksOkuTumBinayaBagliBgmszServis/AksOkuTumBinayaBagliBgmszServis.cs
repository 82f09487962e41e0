using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;

namespace ElbeDor.Lib.AksOkuTumBinayaBagliBgmszServis {
    // CODEGEN: Mesaj Sözleşmesi (AksOkuTumBinayaBagliBgmszSorguKriteri) oluşturulmalıydı; Ad uyuşmazlığına bağlı olarak ‘kriter’dır.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AksOkuTumBinayaBagliBgmszSorguKriteri {
        
        private bool sessizTerkField;
        
        private decimal adaKodu1Field;
        
        private decimal parselKoduField;
        
        private decimal bagimsizKodField;

        private decimal bescaNoField;

        /// <remarks/>
        public bool sessizTerk {
            get {
                return this.sessizTerkField;
            }
            set {
                this.sessizTerkField = value;
            }
        }
        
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
        
        /// <remarks/>
        public decimal bagimsizKod {
            get {
                return this.bagimsizKodField;
            }
            set {
                this.bagimsizKodField = value;
            }
        }

        public decimal BescaNo { get => bescaNoField; set => bescaNoField = value; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class BagimsizBolumSonucu {
        
        private decimal kodField;
        
        private decimal bagimsizKodField;
        
        private string bagimsizNoField;
        
        private string blokAdField;
        
        private string blokVeNoField;
        
        private decimal katField;
        
        private decimal aracSayisiField;
        
        private decimal ortakAlanPayField;
        
        private decimal kullanimBicimiField;

        public decimal Kod { get => kodField; set => kodField = value; }
        public decimal BagimsizKod { get => bagimsizKodField; set => bagimsizKodField = value; }
        public string BagimsizNo { get => bagimsizNoField; set => bagimsizNoField = value; }
        public string BlokAd { get => blokAdField; set => blokAdField = value; }
        public string BlokVeNo { get => blokVeNoField; set => blokVeNoField = value; }
        public decimal Kat { get => katField; set => katField = value; }
        public decimal AracSayisi { get => aracSayisiField; set => aracSayisiField = value; }
        public decimal OrtakAlanPay { get => ortakAlanPayField; set => ortakAlanPayField = value; }
        public decimal KullanimBicimi { get => kullanimBicimiField; set => kullanimBicimiField = value; }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="AksOkuTumBinayaBagliBgmszServis")]
    [XmlSerializerFormatAttribute()]
    public interface AksOkuTumBinayaBagliBgmszServis {
        
        // CODEGEN: Ad ‘kriter’ için Mesaj Sözleşmesi (AksOkuTumBinayaBagliBgmszServisListeleRequest) oluşturulmalıydı
        [System.ServiceModel.OperationContractAttribute(Action="http://tasinmazprojesi/AksOkuTumBinayaBagliBgmszServis/Listele", ReplyAction="http://tasinmazprojesi/AksOkuTumBinayaBagliBgmszServis/ListeleResponse")]
        ElbeDor.Lib.AksOkuTumBinayaBagliBgmszServis.BagimsizBolumSonucu Listele(ElbeDor.Lib.AksOkuTumBinayaBagliBgmszServis.AksOkuTumBinayaBagliBgmszSorguKriteri kriter);
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AksOkuTumBinayaBagliBgmszServisClient : System.ServiceModel.ClientBase<ElbeDor.Lib.AksOkuTumBinayaBagliBgmszServis.AksOkuTumBinayaBagliBgmszServis>, ElbeDor.Lib.AksOkuTumBinayaBagliBgmszServis.AksOkuTumBinayaBagliBgmszServis {
        
        public AksOkuTumBinayaBagliBgmszServisClient() {
        }
        
        public AksOkuTumBinayaBagliBgmszServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AksOkuTumBinayaBagliBgmszServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksOkuTumBinayaBagliBgmszServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksOkuTumBinayaBagliBgmszServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ElbeDor.Lib.AksOkuTumBinayaBagliBgmszServis.BagimsizBolumSonucu Listele(ElbeDor.Lib.AksOkuTumBinayaBagliBgmszServis.AksOkuTumBinayaBagliBgmszSorguKriteri kriter) {
            return base.Channel.Listele(kriter);
        }
    }
}
