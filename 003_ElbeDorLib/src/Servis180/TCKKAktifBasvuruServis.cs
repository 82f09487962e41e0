namespace ElbeDor.Lib.Servis180 {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="Servis180.TCKKAktifBasvuruServis")]
    public interface TCKKAktifBasvuruServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/TCKKAktifBasvuruServis/ListeleCoklu", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/TCKKAktifBasvuruServis/ListeleCokluRespon" +
            "se")]
        TCKKAktifBasvuruBilgisiSonucu ListeleCoklu(System.Collections.Generic.List<TCKKAktifBasvuruSorguKriteri> kriterListesi);
    }
}
