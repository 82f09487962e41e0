namespace ElbeDor.Lib.YabanciStatuDegisenServis {
    using System.Runtime.Serialization;
    using System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CstYabanciStatuDegisimTuru", Namespace="http://schemas.datacontract.org/2004/07/Common.Types.Constants")]
    public enum CstYabanciStatuDegisimTuru : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Statu = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KaynakBirim = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StatuVeKaynakBirim = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="YabanciStatuDegisenServis.YabanciStatuDegisenServis")]
    public interface YabanciStatuDegisenServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/YabanciStatuDegisenServis/Sayfala", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/YabanciStatuDegisenServis/SayfalaResponse")]
        YabanciStatuDegisenListesiSonucu Sayfala(YabanciStatuDegisenListesiSorguKriteri kriter);
    }
}
