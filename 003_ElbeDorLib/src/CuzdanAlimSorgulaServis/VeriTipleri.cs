namespace ElbeDor.Lib.CuzdanAlimSorgulaServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CuzdanAlimSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class CuzdanAlimSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CuzdanAlimSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class CuzdanAlimSorguKriteri {
    }
}
