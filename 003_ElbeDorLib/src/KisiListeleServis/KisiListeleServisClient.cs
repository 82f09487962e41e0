namespace ElbeDor.Lib.KisiListeleServis
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class KisiListeleServisClient : System.ServiceModel.ClientBase<KisiListeleServis>, KisiListeleServis
    {
        
        public KisiListeleServisClient()
        {
        }
        
        public KisiListeleServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public KisiListeleServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public KisiListeleServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public KisiListeleServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public KisiListesiSonucu Sayfala(KisiListeleSorguKriteri kriter)
        {
            return base.Channel.Sayfala(kriter);
        }
    }
}
