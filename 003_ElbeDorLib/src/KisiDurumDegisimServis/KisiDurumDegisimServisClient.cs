namespace ElbeDor.Lib.KisiDurumDegisimServis
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class KisiDurumDegisimServisClient : System.ServiceModel.ClientBase<KisiDurumDegisimServis>, KisiDurumDegisimServis
    {
        
        public KisiDurumDegisimServisClient()
        {
        }
        
        public KisiDurumDegisimServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public KisiDurumDegisimServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public KisiDurumDegisimServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public KisiDurumDegisimServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public KisiDurumDegisimListesiSonucu Sayfala(KisiDurumDegisimListesiSorguKriteri kriter)
        {
            return base.Channel.Sayfala(kriter);
        }
    }
}
