namespace ElbeDor.Lib.Servis170 {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VatandasDegisenListesiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class VatandasDegisenListesiSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VatandasDegisenListesiSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class VatandasDegisenListesiSorguKriteri {
    }
}
