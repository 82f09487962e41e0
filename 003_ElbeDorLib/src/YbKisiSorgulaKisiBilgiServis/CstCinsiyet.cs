namespace ElbeDor.Lib.YbKisiSorgulaKisiBilgiServis {
    using System.Runtime.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CstCinsiyet", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public enum CstCinsiyet : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bilinmeyen = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Erkek = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Kadin = 2,
    }
}
