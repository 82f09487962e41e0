namespace ElbeDor.Lib.NkoSorgulaTCKimlikNoServis {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2021/04/01", ConfigurationName="NkoSorgulaTCKimlikNoServis.NkoSorgulaTCKimlikNoServis")]
    public interface NkoSorgulaTCKimlikNoServis {

        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2021/04/01/NkoSorgulaTCKimlikNoServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2021/04/01/NkoSorgulaTCKimlikNoServis/SorgulaResponse")]
        ElbeDor.Lib.NkoSorgulaTCKimlikNoServis.NkoSonucu Sorgula(System.Collections.Generic.List<ElbeDor.Lib.NkoSorgulaTCKimlikNoServis.NkoTCKimlikNoSorguKriteri> kriterListesi);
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
