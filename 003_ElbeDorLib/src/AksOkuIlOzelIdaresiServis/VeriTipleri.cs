namespace ElbeDor.Lib.AksOkuIlOzelIdaresiServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IlOzelIdaresiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class IlOzelIdaresiSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IlOzelIdaresiSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class IlOzelIdaresiSorguKriteri {
    }
}
