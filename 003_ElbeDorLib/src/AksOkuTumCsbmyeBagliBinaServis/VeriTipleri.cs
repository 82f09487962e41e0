namespace ElbeDor.Lib.AksOkuTumCsbmyeBagliBinaServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AksOkuTumCsbmyeBagliBinaSorguKriteri", Namespace="http://kps.nvi.gov.tr/2014/01/01")]
    public partial class AksOkuTumCsbmyeBagliBinaSorguKriteri {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BinaSonucu", Namespace="http://kps.nvi.gov.tr/2014/01/01")]
    public partial class BinaSonucu {
    }
}
