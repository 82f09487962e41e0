namespace ElbeDor.Lib.Servis140 {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Servis140.AksYetkiliIdareyeBagliMahalleSokakServis")]
    public interface AksYetkiliIdareyeBagliMahalleSokakServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://servis.bilgi.YetkiliIdareyeBagliMahalleSokak.aks.gov.tr/AksYetkiliIdareyeBagliMahal" +
            "leSokakServis/Sorgula", ReplyAction="http://servis.bilgi.YetkiliIdareyeBagliMahalleSokak.aks.gov.tr/AksYetkiliIdareyeBagliMahal" +
            "leSokakServis/SorgulaResponse")]
        YetkiliIdareyeBagliMahalleVeSokakBilgisiSonucu Sorgula(System.Collections.Generic.List<YetkiliIdareyeBagliMahalleVeSokakSorguKriteri> kriterListesi);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface AksYetkiliIdareyeBagliMahalleSokakServisChannel : AksYetkiliIdareyeBagliMahalleSokakServis, System.ServiceModel.IClientChannel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AksYetkiliIdareyeBagliMahalleSokakServisClient : System.ServiceModel.ClientBase<AksYetkiliIdareyeBagliMahalleSokakServis>, AksYetkiliIdareyeBagliMahalleSokakServis {
        
        public AksYetkiliIdareyeBagliMahalleSokakServisClient() {
        }
        
        public AksYetkiliIdareyeBagliMahalleSokakServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AksYetkiliIdareyeBagliMahalleSokakServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksYetkiliIdareyeBagliMahalleSokakServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AksYetkiliIdareyeBagliMahalleSokakServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public YetkiliIdareyeBagliMahalleVeSokakBilgisiSonucu Sorgula(System.Collections.Generic.List<YetkiliIdareyeBagliMahalleVeSokakSorguKriteri> kriterListesi) {
            return base.Channel.Sorgula(kriterListesi);
        }
    }
}
