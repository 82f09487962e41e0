namespace ElbeDor.Lib.Servis197 {
    using System.Runtime.Serialization;
    using System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CstYabanciDegisimTuru", Namespace="http://schemas.datacontract.org/2004/07/Common.Types.Constants")]
    public enum CstYabanciDegisimTuru : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        YERLESIMYERI = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KISIBILGISI = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KISIVEYERLESIMYERI = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="Servis197.YabanciDegisenServis")]
    public interface YabanciDegisenServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/YabanciDegisenServis/Sayfala", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/YabanciDegisenServis/SayfalaResponse")]
        YabanciDegisenListesiSonucu Sayfala(YabanciDegisenListesiSorguKriteri kriter);
    }
}
