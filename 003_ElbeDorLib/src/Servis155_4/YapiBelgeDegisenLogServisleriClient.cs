namespace ElbeDor.Lib.Servis155_4
{
    using System.CodeDom.Compiler;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class YapiBelgeDegisenLogServisleriClient : System.ServiceModel.ClientBase<IYapiBelgeDegisenLogServisleri>, IYapiBelgeDegisenLogServisleri
    {
        public YapiBelgeDegisenLogServisleriClient()
        {
        }

        public YapiBelgeDegisenLogServisleriClient(string endpointConfigurationName) : base(endpointConfigurationName)
        {
        }

        public YapiBelgeDegisenLogServisleriClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        public YapiBelgeDegisenLogServisleriClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        public YapiBelgeDegisenLogServisleriClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public ServisSonucYapiBelgeDegisenLogListBilgi20130101 DegisimleriGetir(long versiyon)
        {
            return base.Channel.DegisimleriGetir(versiyon);
        }



        public ServisSonucYapiBelgeDegisenLogListBilgi20130101 AKSBelgeSayfala(long sayfaNumarasi)
        {
            return base.Channel.AKSBelgeSayfala(sayfaNumarasi);
        }

        public ServisSonucLongBilgi20130101 SonVersiyon()
        {
            return base.Channel.SonVersiyon();
        }
    }
}
