namespace ElbeDor.Lib.KisiDurumDegisimServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KisiDurumDegisimListesiSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class KisiDurumDegisimListesiSonucu {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KisiDurumDegisimListesiSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class KisiDurumDegisimListesiSorguKriteri {
    }
}
