using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ServiceModel;

namespace ElbeDor.Lib.YbKisiSorgulaKisiBilgiServis
{
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace = "http://kps.nvi.gov.tr/2016/01/01", ConfigurationName = "YbKisiSorgulaKisiBilgiServis.YbKisiSorgulaKisiBilgiServis")]
    public interface YbKisiSorgulaKisiBilgiServis
    {
        [OperationContract(Action = "http://kps.nvi.gov.tr/2016/01/01/YbKisiSorgulaKisiBilgiServis/ListeleCoklu",
            ReplyAction = "http://kps.nvi.gov.tr/2016/01/01/YbKisiSorgulaKisiBilgiServis/ListeleCokluResponse")]
        KisiBilgisiIleYbKisiBilgisiSonucu ListeleCoklu(List<KisiBilgisiIleYbKisiSorguKriteri> kriterListesi);
    }
}
