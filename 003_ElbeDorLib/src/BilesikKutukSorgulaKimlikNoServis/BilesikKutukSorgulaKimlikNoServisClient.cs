namespace ElbeDor.Lib.BilesikKutukSorgulaKimlikNoServis {
    using System.Collections.Generic;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class BilesikKutukSorgulaKimlikNoServisClient : System.ServiceModel.ClientBase<BilesikKutukSorgulaKimlikNoServis>, BilesikKutukSorgulaKimlikNoServis {
        
        public BilesikKutukSorgulaKimlikNoServisClient() {
        }
        
        public BilesikKutukSorgulaKimlikNoServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public BilesikKutukSorgulaKimlikNoServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BilesikKutukSorgulaKimlikNoServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BilesikKutukSorgulaKimlikNoServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ElbeDor.Lib.BilesikKutukSorgulaKimlikNoServis.BilesikKutukBilgileriSonucu Sorgula(System.Collections.Generic.List<ElbeDor.Lib.BilesikKutukSorgulaKimlikNoServis.BilesikKutukSorgulaKimlikNoSorguKriteri> kriterListesi) {
            return base.Channel.Sorgula(kriterListesi);
        }
    }
}
