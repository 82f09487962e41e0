namespace ElbeDor.Lib.HukukenGecersizCzdnSorgulaTCNoServis {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2014/09/01", ConfigurationName="HukukenGecersizCzdnSorgulaTCNoServis.HukukenGecersizCzdnSorgulaTCNoServis")]
    public interface HukukenGecersizCzdnSorgulaTCNoServis {

        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2014/09/01/HukukenGecersizCzdnSorgulaTCNoServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2014/09/01/HukukenGecersizCzdnSorgulaTCNoServis/ListeleResponse" +
            "")]
        ElbeDor.Lib.HukukenGecersizCzdnSorgulaTCNoServis.HukukenGecersizCuzdanSonucu Listele(ElbeDor.Lib.HukukenGecersizCzdnSorgulaTCNoServis.TCNoIleHukukenGecersizCuzdanSorgulaSorguKriteri kriter);
    }
}
