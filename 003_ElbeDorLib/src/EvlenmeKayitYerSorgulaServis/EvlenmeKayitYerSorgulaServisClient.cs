namespace ElbeDor.Lib.EvlenmeKayitYerSorgulaServis {
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
  public class EvlenmeKayitYerSorgulaServisClient : System.ServiceModel.ClientBase<EvlenmeKayitYerSorgulaServis>, EvlenmeKayitYerSorgulaServis {
    
    public EvlenmeKayitYerSorgulaServisClient() {
    }
    
    public EvlenmeKayitYerSorgulaServisClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    
    public EvlenmeKayitYerSorgulaServisClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public EvlenmeKayitYerSorgulaServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public EvlenmeKayitYerSorgulaServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    public EvlenmeKayitYerSonucu Sorgula(System.Collections.Generic.List<EvlenmeKayitYerSorguKriteri> kriterListesi) {
      return base.Channel.Sorgula(kriterListesi);
    }
  }
}
