namespace ElbeDor.Lib.BilesikKutukSorgulaKimlikNoServis {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BilesikKutukBilgileriSonucu", Namespace="http://kps.nvi.gov.tr/2024/04/01")]
    public partial class BilesikKutukBilgileriSonucu {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre HataBilgisi { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<BilesikKutukBilgileri> SorguSonucu { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BilesikKutukSorgulaKimlikNoSorguKriteri", Namespace="http://kps.nvi.gov.tr/2024/04/01")]
    public partial class BilesikKutukSorgulaKimlikNoSorguKriteri {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> KimlikNo { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BilesikKutukBilgileri", Namespace="http://kps.nvi.gov.tr/2024/04/01")]
    public partial class BilesikKutukBilgileri {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TCVatandasiKisiKutukleri TCVatandasiKisiKutukleri { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public YabanciKisiKutukleri YabanciKisiKutukleri { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TCVatandasiKisiKutukleri", Namespace="http://kps.nvi.gov.tr/2024/04/01")]
    public partial class TCVatandasiKisiKutukleri {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TCKisiBilgisi KisiBilgisi { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TCCuzdanBilgisi NufusCuzdaniBilgisi { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TCKK TCKKBilgisi { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TCGeciciKimlikBilgisi GeciciKimlikBilgisi { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="YabanciKisiKutukleri", Namespace="http://kps.nvi.gov.tr/2024/04/01")]
    public partial class YabanciKisiKutukleri {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public YabanciKisiBilgisi KisiBilgisi { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TCKisiBilgisi", Namespace="http://kps.nvi.gov.tr/2024/04/01")]
    public partial class TCKisiBilgisi {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KisiTemelBilgisi TemelBilgisi { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KisiDurumBilgisi DurumBilgisi { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="YabanciKisiBilgisi", Namespace="http://kps.nvi.gov.tr/2024/04/01")]
    public partial class YabanciKisiBilgisi {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KisiTemelBilgisi TemelBilgisi { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KisiDurumBilgisi DurumBilgisi { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TarihBilgisi DogumTarih { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TarihBilgisi OlumTarih { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre Uyruk { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> IzinBaslangicTarih { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> IzinBitisTarih { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre KaynakBirim { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MaviKartKisiBilgisi", Namespace="http://kps.nvi.gov.tr/2024/04/01")]
    public partial class MaviKartKisiBilgisi {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KisiTemelBilgisi", Namespace="http://kps.nvi.gov.tr/2024/04/01")]
    public partial class KisiTemelBilgisi {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Ad { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Soyad { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BabaAd { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AnneAd { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre Cinsiyet { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DogumYer { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TarihBilgisi DogumTarih { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="KisiDurumBilgisi", Namespace="http://kps.nvi.gov.tr/2024/04/01")]
    public partial class KisiDurumBilgisi {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre Durum { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre MedeniHal { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TarihBilgisi OlumTarih { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TCCuzdanBilgisi", Namespace="http://kps.nvi.gov.tr/2024/04/01")]
    public partial class TCCuzdanBilgisi {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> No { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Seri { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> CuzdanKayitNo { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TarihBilgisi DogumTarih { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TarihBilgisi VerilmeTarih { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre VerildigiIlce { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Parametre CuzdanVerilmeNeden { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TCKK", Namespace="http://kps.nvi.gov.tr/2024/04/01")]
    public partial class TCKK {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> TCKimlikNo { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SeriNo { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VerenMakam { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TarihBilgisi SonGecerlilikTarih { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TCGeciciKimlikBilgisi", Namespace="http://kps.nvi.gov.tr/2024/04/01")]
    public partial class TCGeciciKimlikBilgisi {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BelgeNo { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TarihBilgisi DuzenlenmeTarih { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TarihBilgisi SonGecerlilikTarih { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Parametre", Namespace="http://kps.nvi.gov.tr/2024/04/01")]
    public partial class Parametre {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Kod { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Aciklama { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TarihBilgisi", Namespace="http://kps.nvi.gov.tr/2024/04/01")]
    public partial class TarihBilgisi {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Gun { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Ay { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Yil { get; set; }
    }
}
