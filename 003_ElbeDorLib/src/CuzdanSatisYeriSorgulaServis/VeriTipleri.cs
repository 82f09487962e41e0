namespace ElbeDor.Lib.CuzdanSatisYeriSorgulaServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CuzdanSatisYeriSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class CuzdanSatisYeriSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CuzdanSatisYeriSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class CuzdanSatisYeriSorguKriteri {
    }
}
