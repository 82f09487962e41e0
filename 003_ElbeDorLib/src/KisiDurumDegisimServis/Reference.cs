namespace ElbeDor.Lib.KisiDurumDegisimServis {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CstDurumDegisen", Namespace="http://schemas.datacontract.org/2004/07/Common.Types.Constants")]
    public enum CstDurumDegisen : int {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Acik = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Olum = 3,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Gaip = 4,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VatandasliktanCikma = 5,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OlumArastirmasi = 13,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DigerDurum = 99,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="KisiDurumDegisimServis.KisiDurumDegisimServis")]
    public interface KisiDurumDegisimServis {

        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/KisiDurumDegisimServis/Sayfala", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/KisiDurumDegisimServis/SayfalaResponse")]
        ElbeDor.Lib.KisiDurumDegisimServis.KisiDurumDegisimListesiSonucu Sayfala(ElbeDor.Lib.KisiDurumDegisimServis.KisiDurumDegisimListesiSorguKriteri kriter);
    }
}
