namespace ElbeDor.Lib.AksOkuDegisenlerServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AksDegisimListesiSonucu", Namespace="http://tempuri.org/")]
    public partial class AksDegisimListesiSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AksOkuDegisenlerSorguKriteri", Namespace="http://tempuri.org/")]
    public partial class AksOkuDegisenlerSorguKriteri {
    }
}
