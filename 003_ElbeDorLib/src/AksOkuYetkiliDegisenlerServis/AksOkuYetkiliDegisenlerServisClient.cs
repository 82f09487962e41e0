namespace ElbeDor.Lib.AksOkuYetkiliDegisenlerServis
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AksOkuYetkiliDegisenlerServisClient : System.ServiceModel.ClientBase<AksOkuYetkiliDegisenlerServis>, AksOkuYetkiliDegisenlerServis
    {
        
        public AksOkuYetkiliDegisenlerServisClient()
        {
        }
        
        public AksOkuYetkiliDegisenlerServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public AksOkuYetkiliDegisenlerServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public AksOkuYetkiliDegisenlerServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public AksOkuYetkiliDegisenlerServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }

        public AksYetkiliDegisimListesiSonucu Sayfala(AksOkuYetkiliDegisenlerSorguKriteri kriter)
        {
            return base.Channel.Sayfala(kriter);
        }
    }
}
