namespace ElbeDor.Lib.Servis170 {
    using System.Runtime.Serialization;
    using System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CstDegisimTuru", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public enum CstDegisimTuru : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        YERLESIMYERI = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KISIBILGISI = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KISIVEYERLESIMYERI = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CUZDAN = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        YERLESIMYERIVECUZDAN = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KISIVECUZDAN = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KISIVEYERLESIMYERIVECUZDAN = 7,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="Servis170.VatandasDegisenServis")]
    public interface VatandasDegisenServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/VatandasDegisenServis/Sayfala", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/VatandasDegisenServis/SayfalaResponse")]
        VatandasDegisenListesiSonucu Sayfala(VatandasDegisenListesiSorguKriteri kriter);
    }
}
