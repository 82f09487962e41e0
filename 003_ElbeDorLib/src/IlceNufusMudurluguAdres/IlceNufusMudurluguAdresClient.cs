namespace ElbeDor.Lib.IlceNufusMudurluguAdres
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class IlceNufusMudurluguAdresClient : System.ServiceModel.ClientBase<ElbeDor.Lib.IlceNufusMudurluguAdres.IlceNufusMudurluguAdres>, ElbeDor.Lib.IlceNufusMudurluguAdres.IlceNufusMudurluguAdres
    {
        public IlceNufusMudurluguAdresClient()
        {
        }

        public IlceNufusMudurluguAdresClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        public IlceNufusMudurluguAdresClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        public IlceNufusMudurluguAdresClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        public IlceNufusMudurluguAdresClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }


        public ElbeDor.Lib.IlceNufusMudurluguAdres.IlceNufusMudurluguSonucu Listele(ElbeDor.Lib.IlceNufusMudurluguAdres.IlceNufusMudurluguSorguKriteri kriter)
        {
            return base.Channel.Listele(kriter);
        }
    }
}
