namespace ElbeDor.Lib.KimlikNoSorgulaAdresServis
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class KimlikNoSorgulaAdresServisClient : System.ServiceModel.ClientBase<ElbeDor.Lib.KimlikNoSorgulaAdresServis.KimlikNoSorgulaAdresServis>, ElbeDor.Lib.KimlikNoSorgulaAdresServis.KimlikNoSorgulaAdresServis
    {
        public KimlikNoSorgulaAdresServisClient()
        {
        }

        public KimlikNoSorgulaAdresServisClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        public KimlikNoSorgulaAdresServisClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        public KimlikNoSorgulaAdresServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        public KimlikNoSorgulaAdresServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }


        public ElbeDor.Lib.KimlikNoSorgulaAdresServis.KimlikNoileKisiAdresBilgileriSonucu Sorgula(System.Collections.Generic.List<ElbeDor.Lib.KimlikNoSorgulaAdresServis.KimlikNoileAdresSorguKriteri> kriterListesi)
        {
            return base.Channel.Sorgula(kriterListesi);
        }
    }
}
