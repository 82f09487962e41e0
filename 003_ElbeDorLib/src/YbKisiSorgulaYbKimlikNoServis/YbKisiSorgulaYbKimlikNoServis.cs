using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ServiceModel;

namespace ElbeDor.Lib.YbKisiSorgulaYbKimlikNoServis
{
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace = "http://kps.nvi.gov.tr/2016/01/01", ConfigurationName = "YbKisiSorgulaYbKimlikNoServis.YbKisiSorgulaYbKimlikNoServis")]
    public interface YbKisiSorgulaYbKimlikNoServis
    {
        [OperationContract(Action = "http://kps.nvi.gov.tr/2016/01/01/YbKisiSorgulaYbKimlikNoServis/ListeleCoklu",
            ReplyAction = "http://kps.nvi.gov.tr/2016/01/01/YbKisiSorgulaYbKimlikNoServis/ListeleCokluResponse")]
        YbKimlikNoIleYbKisiBilgisiSonucu ListeleCoklu(List<YbKisiSorgulaYbKimlikNoSorguKriteri> kriterListesi);
    }
}
