namespace ElbeDor.Lib.Servis178 {
    using System.Runtime.Serialization;
    using System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CstAdresBilesen", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public enum CstAdresBilesen : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Il = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ilce = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bucak = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Koy = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Mahalle = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Csbm = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bina = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BagimsizBolum = 8,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2015/07/01", ConfigurationName="Servis178.BilesenNoSorgulaAdresServis")]
    public interface BilesenNoSorgulaAdresServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2015/07/01/BilesenNoSorgulaAdresServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2015/07/01/BilesenNoSorgulaAdresServis/SorgulaResponse")]
        BilesenNoIleAdresBilgisiSonucu Sorgula(System.Collections.Generic.List<BilesenNoSorgulaAdresSorguKriteri> kriterListesi);
    }
}
