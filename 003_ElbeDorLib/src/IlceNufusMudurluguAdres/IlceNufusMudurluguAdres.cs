namespace ElbeDor.Lib.IlceNufusMudurluguAdres {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="IlceNufusMudurluguAdres.IlceNufusMudurluguAdres")]
    public interface IlceNufusMudurluguAdres {

        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/IlceNufusMudurluguAdres/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/IlceNufusMudurluguAdres/ListeleResponse")]
        ElbeDor.Lib.IlceNufusMudurluguAdres.IlceNufusMudurluguSonucu Listele(ElbeDor.Lib.IlceNufusMudurluguAdres.IlceNufusMudurluguSorguKriteri kriter);
    }
}
