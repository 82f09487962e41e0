namespace ElbeDor.Lib.HukukenGecersizCzdnSorgulaSeriNoServis {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2014/09/01", ConfigurationName="HukukenGecersizCzdnSorgulaSeriNoServis.HukukenGecersizCzdnSorgulaSeriNoServis")]
    public interface HukukenGecersizCzdnSorgulaSeriNoServis {

        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2014/09/01/HukukenGecersizCzdnSorgulaSeriNoServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2014/09/01/HukukenGecersizCzdnSorgulaSeriNoServis/ListeleResponse" +
            "")]
        ElbeDor.Lib.HukukenGecersizCzdnSorgulaSeriNoServis.HukukenGecersizCuzdanSonucu Listele(ElbeDor.Lib.HukukenGecersizCzdnSorgulaSeriNoServis.SeriNoIleHukukenGecersizCuzdanSorgulaSorguKriteri kriter);
    }
}
