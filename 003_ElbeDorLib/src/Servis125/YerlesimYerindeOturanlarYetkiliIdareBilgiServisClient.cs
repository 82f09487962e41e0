namespace ElbeDor.Lib.Servis125
{
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    public class YerlesimYerindeOturanlarYetkiliIdareBilgiServisClient : ClientBase<YerlesimYerindeOturanlarYetkiliIdareBilgiServis>, YerlesimYerindeOturanlarYetkiliIdareBilgiServis
    {
        public YerlesimYerindeOturanlarYetkiliIdareBilgiServisClient()
        {
        }

        public YerlesimYerindeOturanlarYetkiliIdareBilgiServisClient(string endpointConfigurationName) : base(endpointConfigurationName)
        {
        }

        public YerlesimYerindeOturanlarYetkiliIdareBilgiServisClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        public YerlesimYerindeOturanlarYetkiliIdareBilgiServisClient(string endpointConfigurationName, EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        public YerlesimYerindeOturanlarYetkiliIdareBilgiServisClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public YerlesimYerindeOturanlarYetkiliIdareBilgisiSonucu Sorgula(List<YerlesimYerindeOturanlarYetkiliIdareBilgiSorguKriteri> kriterListesi)
        {
            return base.Channel.Sorgula(kriterListesi);
        }
    }
}
