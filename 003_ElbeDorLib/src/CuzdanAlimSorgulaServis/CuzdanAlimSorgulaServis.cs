namespace ElbeDor.Lib.CuzdanAlimSorgulaServis {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="CuzdanAlimSorgulaServis.CuzdanAlimSorgulaServis")]
    public interface CuzdanAlimSorgulaServis {

        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/CuzdanAlimSorgulaServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/CuzdanAlimSorgulaServis/ListeleResponse")]
        ElbeDor.Lib.CuzdanAlimSorgulaServis.CuzdanAlimSonucu Listele(ElbeDor.Lib.CuzdanAlimSorgulaServis.CuzdanAlimSorguKriteri kriter);
    }
}
