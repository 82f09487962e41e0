namespace ElbeDor.Lib.YakinlikListesiAraTCNoServis {
    using System.Runtime.Serialization;
    using System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CstAileSorguTip", Namespace="http://schemas.datacontract.org/2004/07/Common.Types.Constants")]
    public enum CstAileSorguTip : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Aile = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TumAile = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TumAileKardesHaric = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="YakinlikListesiAraTCNoServis.YakinlikListesiAraTCNoServis")]
    public interface YakinlikListesiAraTCNoServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/YakinlikListesiAraTCNoServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/YakinlikListesiAraTCNoServis/SorgulaResponse")]
        YakinlikServisiAileBilgisiSonucu Sorgula(System.Collections.Generic.List<YakinlikListesiAraTCNoSorguKriteri> kriterListesi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/YakinlikListesiAraTCNoServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/YakinlikListesiAraTCNoServis/SorgulaResponse")]
        System.Threading.Tasks.Task<YakinlikServisiAileBilgisiSonucu> SorgulaAsync(System.Collections.Generic.List<YakinlikListesiAraTCNoSorguKriteri> kriterListesi);
    }
}
