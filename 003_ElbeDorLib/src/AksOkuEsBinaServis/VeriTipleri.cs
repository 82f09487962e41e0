namespace ElbeDor.Lib.AksOkuEsBinaServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EsBinaSonucu", Namespace="http://kps.nvi.gov.tr/2014/01/01")]
    public partial class EsBinaSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EsBinaSorguKriteri", Namespace="http://kps.nvi.gov.tr/2014/01/01")]
    public partial class EsBinaSorguKriteri {
    }
}
