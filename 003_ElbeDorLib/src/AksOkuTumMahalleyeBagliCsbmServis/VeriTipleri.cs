namespace ElbeDor.Lib.AksOkuTumMahalleyeBagliCsbmServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AksOkuTumMahalleyeBagliCsbmSorguKriteri", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class AksOkuTumMahalleyeBagliCsbmSorguKriteri {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CsbmSonucu", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public partial class CsbmSonucu {
    }
}
