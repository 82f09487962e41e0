namespace ElbeDor.Lib.AksOkuTumKurumServis
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AksOkuTumKurumServisClient : System.ServiceModel.ClientBase<AksOkuTumKurumServis>, AksOkuTumKurumServis
    {
        
        public AksOkuTumKurumServisClient()
        {
        }
        
        public AksOkuTumKurumServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public AksOkuTumKurumServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public AksOkuTumKurumServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public AksOkuTumKurumServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }

        public KurumlarSonucu Sayfala(AksOkuTumKurumSorguKriteri kriter)
        {
            return base.Channel.Sayfala(kriter);
        }
    }
}
