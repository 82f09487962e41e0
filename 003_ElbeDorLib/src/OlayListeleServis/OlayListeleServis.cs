namespace ElbeDor.Lib.OlayListeleServis {
    [System.Runtime.Serialization.DataContractAttribute(Name="CstOlay", Namespace="http://schemas.datacontract.org/2004/07/Common.Types.Constants")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum CstOlay : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bosanma = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BosanmaIptal = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Dogum = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EvlatEdinme = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EvlatliginReddi = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Evlenme = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EvlilikFeshi = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Gaiplik = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GaipliginFeshi = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IdareceKayitDuzeltme = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KayitDuzeltme = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KayitSilme = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        YerDegistirme = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MukerrerKayitSilme = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Olum = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OlumunFeshi = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SoybagiDuzeltme = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SoybagininReddi = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Tanima = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TanimaninIptali = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Vasiyetname = 29,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Velayet = 33,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Yesilkart = 35,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AileBirlestirme = 39,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Vatandaslik = 50,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://kps.nvi.gov.tr/2011/01/01", ConfigurationName="OlayListeleServis.OlayListeleServis")]
    public interface OlayListeleServis {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://kps.nvi.gov.tr/2011/01/01/OlayListeleServis/Sayfala", ReplyAction="http://kps.nvi.gov.tr/2011/01/01/OlayListeleServis/SayfalaResponse")]
        ElbeDor.Lib.OlayListeleServis.OlayListesiSonucu Sayfala(ElbeDor.Lib.OlayListeleServis.OlayListeleSorguKriteri kriter);
    }
}
