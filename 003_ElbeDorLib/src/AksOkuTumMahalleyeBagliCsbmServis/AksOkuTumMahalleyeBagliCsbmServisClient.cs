namespace ElbeDor.Lib.AksOkuTumMahalleyeBagliCsbmServis
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AksOkuTumMahalleyeBagliCsbmServisClient : System.ServiceModel.ClientBase<AksOkuTumMahalleyeBagliCsbmServis>, AksOkuTumMahalleyeBagliCsbmServis
    {
        
        public AksOkuTumMahalleyeBagliCsbmServisClient()
        {
        }
        
        public AksOkuTumMahalleyeBagliCsbmServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public AksOkuTumMahalleyeBagliCsbmServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public AksOkuTumMahalleyeBagliCsbmServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public AksOkuTumMahalleyeBagliCsbmServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }

        public CsbmSonucu Listele(AksOkuTumMahalleyeBagliCsbmSorguKriteri kriter)
        {
            return base.Channel.Listele(kriter);
        }
    }
}
