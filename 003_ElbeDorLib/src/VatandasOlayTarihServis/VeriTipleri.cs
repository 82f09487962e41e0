namespace ElbeDor.Lib.VatandasOlayTarihServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VatandasOlayTarihSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class VatandasOlayTarihSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VatandasOlayTarihSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class VatandasOlayTarihSorguKriteri {
    }
}
