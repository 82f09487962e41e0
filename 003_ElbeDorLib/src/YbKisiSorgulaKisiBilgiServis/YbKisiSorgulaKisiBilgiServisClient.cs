namespace ElbeDor.Lib.YbKisiSorgulaKisiBilgiServis
{



    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class YbKisiSorgulaKisiBilgiServisClient : System.ServiceModel.ClientBase<YbKisiSorgulaKisiBilgiServis>, YbKisiSorgulaKisiBilgiServis
    {

        public YbKisiSorgulaKisiBilgiServisClient()
        {
        }

        public YbKisiSorgulaKisiBilgiServisClient(string endpointConfigurationName) :
            base(endpointConfigurationName)
        {
        }

        public YbKisiSorgulaKisiBilgiServisClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public YbKisiSorgulaKisiBilgiServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public YbKisiSorgulaKisiBilgiServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
            base(binding, remoteAddress)
        {
        }

        public KisiBilgisiIleYbKisiBilgisiSonucu ListeleCoklu(System.Collections.Generic.List<KisiBilgisiIleYbKisiSorguKriteri> kriterListesi)
        {
            return base.Channel.ListeleCoklu(kriterListesi);
        }
    }
}
