namespace ElbeDor.Lib.Servis138
{
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    public class AksIlceyeBagliBucakKoyVeBaglilariServisClient : ClientBase<AksIlceyeBagliBucakKoyVeBaglilariServis>, AksIlceyeBagliBucakKoyVeBaglilariServis
    {
        public AksIlceyeBagliBucakKoyVeBaglilariServisClient()
        {
        }

        public AksIlceyeBagliBucakKoyVeBaglilariServisClient(string endpointConfigurationName) : base(endpointConfigurationName)
        {
        }

        public AksIlceyeBagliBucakKoyVeBaglilariServisClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        public AksIlceyeBagliBucakKoyVeBaglilariServisClient(string endpointConfigurationName, EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        public AksIlceyeBagliBucakKoyVeBaglilariServisClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public IlceyeBagliBucakKoyVeBagliBilgisiSonucu Sorgula(List<IlceyeBagliBucakKoyVeBaglilariSorguKriteri> kriterListesi)
        {
            return base.Channel.Sorgula(kriterListesi);
        }
    }
}
