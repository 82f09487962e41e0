namespace TakbisV1.Lib.Takbis
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
    public enum Durum {
        
        Hepsi,
        
        Aktif,
        
        Pasif,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
    public enum KutukTip {
        
        AnaTasinmaz,
        
        KatMulkiyeti,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
    public enum KurumTip {
        
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        
        GenelMudurluk,
        
        BolgeMudurlugu,
        
        TapuMudurlugu,
        
        KadastroMudurlugu,
        
        KadastroSefligi,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
    public enum IslemDurum {
        
        Belirsiz,
        
        DevamEdiyor,
        
        IslemTamamlandi,
        
        IslemIptalEdildi,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
    public enum IletisimTip {
        
        None,
        
        Ev_Adres,
        
        Ev_Tel,
        
        Is_Tel,
        
        Is_Adres,
        
        Fax,
        
        Email,
        
        Wap,
        
        Telex,
        
        Cep_Tel,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
    public enum Cinsiyet {
        
        None,
        
        Erkek,
        
        Kadin,
        
        Bilinmeyen,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
    public enum HacizTip {
        
        Kamu,
        
        Ihtiyati,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
    public enum BagimsizBolumTip {
        
        None,
        
        KatMulkiyeti,
        
        KatIrtifaki,
        
        DevreMulk,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
    public enum HisseTip {
        
        None,
        
        Musterek,
        
        Istirak,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
    public enum KrediTip {
        
        None,
        
        KonutKredisi,
        
        TicariKredi,
        
        IsletmeKredisi,
        
        BorcaKarsilik,
        
        TarimZiraiKredisi,
        
        TuketiciKredisi,
        
        DigerKredi,
        
        FinansalKiralama,
        
        TeminatIpotegi,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="tsuy")]
    public enum EklentiTip {
        
        None,
        
        Komurluk,
        
        Garaj,
        
        Depo,
        
        Diğer,
    }
}
