namespace ElbeDor.Lib.NkoSorgulaKayitYeriServis {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2020/04/01", ConfigurationName="NkoSorgulaKayitYeriServis.NkoSorgulaKayitYeriServis")]
    public interface NkoSorgulaKayitYeriServis {

        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2020/04/01/NkoSorgulaKayitYeriServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2020/04/01/NkoSorgulaKayitYeriServis/SorgulaResponse")]
        ElbeDor.Lib.NkoSorgulaKayitYeriServis.NkoSonucu Sorgula(System.Collections.Generic.List<ElbeDor.Lib.NkoSorgulaKayitYeriServis.NkoKayitYeriSorguKriteri> kriterListesi);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NkoTur", Namespace="http://kps.nvi.gov.tr/2011/01/01")]
    public enum NkoTur : int {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KisiKayitOrnek = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AileKayitOrnek = 2,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NufusAileKayitOrnek = 3,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NufusAileKayitOrnekKardesDahil = 4,
    }
}
