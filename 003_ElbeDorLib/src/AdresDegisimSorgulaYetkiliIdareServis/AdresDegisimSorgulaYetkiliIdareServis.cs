namespace ElbeDor.Lib.AdresDegisimSorgulaYetkiliIdareServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="AdresDegisimSorgulaYetkiliIdareServis.AdresDegisimSorgulaYetkiliIdareServis")]
    public interface AdresDegisimSorgulaYetkiliIdareServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/AdresDegisimSorgulaYetkiliIdareServis/Listele", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/AdresDegisimSorgulaYetkiliIdareServis/ListeleResponse")]
        AdresDegisimYetkiliIdareSonucu Listele(AdresDegisimYetkiliIdareSorguKriteri kriter);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AdresDegisimYetkiliIdareSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class AdresDegisimYetkiliIdareSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AdresDegisimYetkiliIdareSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class AdresDegisimYetkiliIdareSorguKriteri {
    }
}
