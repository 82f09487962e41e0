namespace ElbeDor.Lib.NkoMaviKartSorgulaServis {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2020/06/01", ConfigurationName="NkoMaviKartSorgulaServis.NkoMaviKartSorgulaServis")]
    public interface NkoMaviKartSorgulaServis {

        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2020/06/01/NkoMaviKartSorgulaServis/Sorgula", ReplyAction="http://kps.nvi.gov.tr/2020/06/01/NkoMaviKartSorgulaServis/SorgulaResponse")]
        ElbeDor.Lib.NkoMaviKartSorgulaServis.NkoMaviKartSonucu Sorgula(System.Collections.Generic.List<ElbeDor.Lib.NkoMaviKartSorgulaServis.NkoMaviKartSorguKriteri> kriterListesi);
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
