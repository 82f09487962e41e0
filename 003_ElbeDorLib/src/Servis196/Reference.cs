namespace ElbeDor.Lib.Servis196 {
    using System.Runtime.Serialization;
    using System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CstMaviKartDegisimTuru", Namespace="http://schemas.datacontract.org/2004/07/Common.Types.Constants")]
    public enum CstMaviKartDegisimTuru : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        YERLESIMYERI = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KISIBILGISI = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KISIVEYERLESIMYERI = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MAVIKART = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        YERLESIMYERIVEMAVIKART = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KISIVEMAVIKART = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KISIVEYERLESIMYERIVEMAVIKART = 7,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="Servis196.MaviKartDegisenServis")]
    public interface MaviKartDegisenServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/MaviKartDegisenServis/Sayfala", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/MaviKartDegisenServis/SayfalaResponse")]
        MaviKartDegisenListesiSonucu Sayfala(MaviKartDegisenListesiSorguKriteri kriter);
    }
}
