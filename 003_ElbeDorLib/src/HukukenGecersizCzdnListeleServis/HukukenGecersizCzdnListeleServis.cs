namespace ElbeDor.Lib.HukukenGecersizCzdnListeleServis {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2014/09/01", ConfigurationName="HukukenGecersizCzdnListeleServis.HukukenGecersizCzdnListeleServis")]
    public interface HukukenGecersizCzdnListeleServis {

        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2014/09/01/HukukenGecersizCzdnListeleServis/Sayfala", ReplyAction="http://kps.nvi.gov.tr/2014/09/01/HukukenGecersizCzdnListeleServis/SayfalaResponse")]
        ElbeDor.Lib.HukukenGecersizCzdnListeleServis.HukukenGecersizCuzdanListesiSonucu Sayfala(ElbeDor.Lib.HukukenGecersizCzdnListeleServis.HukukenGecersizCuzdanListeleSorguKriteri kriter);
    }
}
