namespace TakbisV2.Lib.Takbis {
    

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    public enum SerhBeyanTip {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        Serh,
        
        /// <remarks/>
        Beyan,
        
        /// <remarks/>
        Irtifak,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    public enum RehinTip {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        Ipotek,
        
        /// <remarks/>
        IratSenedi,
        
        /// <remarks/>
        IpotekliBorcSenedi,
        
        /// <remarks/>
        MahfuzMeblag,
        
        /// <remarks/>
        BosRehin,
        
        /// <remarks/>
        KanuniRehin,
        
        /// <remarks/>
        FasonRehin,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    public enum MuhdesatTip {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        Agac,
        
        /// <remarks/>
        Konut,
        
        /// <remarks/>
        Mustemilat,
        
        /// <remarks/>
        DalyanVeVoliMahali,
        
        /// <remarks/>
        Diger,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    public enum MalikTip {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        GercekKisi,
        
        /// <remarks/>
        TuzelKisi,
        
        /// <remarks/>
        Tasinmaz,
        
        /// <remarks/>
        Ulke,
        
        /// <remarks/>
        Koy,
        
        /// <remarks/>
        Organizasyon,
        
        /// <remarks/>
        Parsel,
        
        /// <remarks/>
        KMKIMalikKumesi,
        
        /// <remarks/>
        Il,
        
        /// <remarks/>
        IslemGercekKisi,
        
        /// <remarks/>
        IslemTuzelKisi,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    public enum KurumTip {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        
        /// <remarks/>
        GenelMudurluk,
        
        /// <remarks/>
        BolgeMudurlugu,
        
        /// <remarks/>
        TapuMudurlugu,
        
        /// <remarks/>
        KadastroMudurlugu,
        
        /// <remarks/>
        KadastroSefligi,
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    public enum KutukTip {
        
        /// <remarks/>
        AnaTasinmaz,
        
        /// <remarks/>
        KatMulkiyeti,
    }
}
