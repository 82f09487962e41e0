/*
 * Holds data classes for the library. Most are plain property bags with no behaviour. DjaBelgeCL
 * turns its byte content into a size label, and SmsFirmaCL builds a fixed catalogue as a list or a
 * DataTable. SmsGonderilenlerCL and SmsParametreCL track edits in a few steps: a property setter
 * remembers its column name as pending, a following SetDegisenler call files the given value under
 * that name in a dictionary, and GetUpdate, GetInsert and GetLog pass that dictionary to
 * SqlVtIslem to build SQL or log text. Callers of those two classes must therefore pair each
 * setter with a SetDegisenler call, in that order, and clear the dictionary when a batch is done.
 */
namespace BelmeRo.Lib.CLib
{
    /// <summary>
    /// Marked serializable, so serializers that honour SerializableAttribute write the backing
    /// fields, the byte content included; Boyut has no field and is recomputed after reading.
    /// </summary>
    [System.Serializable]
    public class DjaBelgeCL
    {
        private long _id;
        private long _belgeId;
        private string _tip;
        private string _dosyaAdi;
        private string _uzanti;
        /// <summary>
        /// Nullable, so an unset date stays null rather than DateTime.MinValue.
        /// </summary>
        private System.Nullable<System.DateTime> _tarih;
        /// <summary>
        /// Raw content bytes. Boyut treats null here differently from an empty array: null gives
        /// "0", an empty array gives a label with a byte count of 0.
        /// </summary>
        private byte[] _icerik;
        private string _metin;
        private string _aciklama;
        public long Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        public long BelgeId
        {
            get
            {
                return _belgeId;
            }
            set
            {
                _belgeId = value;
            }
        }
        public string Tip
        {
            get
            {
                return _tip;
            }
            set
            {
                _tip = value;
            }
        }
        public string DosyaAdi
        {
            get
            {
                return _dosyaAdi;
            }
            set
            {
                _dosyaAdi = value;
            }
        }
        public string Uzanti
        {
            get
            {
                return _uzanti;
            }
            set
            {
                _uzanti = value;
            }
        }
        public System.Nullable<System.DateTime> Tarih
        {
            get
            {
                return _tarih;
            }
            set
            {
                _tarih = value;
            }
        }
        /// <summary>
        /// Builds a size label from Icerik.Length. It steps at most twice, from bytes to KB and
        /// from KB to MB, and each step divides by 1024 and truncates. There is no unit above MB,
        /// so very large content is still shown in MB, as a count that can exceed 1024.
        /// </summary>
        public string Boyut
        {
            get
            {
                // Null content returns the bare "0", with no unit and no byte count in brackets.
                if (Icerik == null) return "0";
                else
                {
                    double birim = Icerik.Length;
                    string boyutText = "";
                    // Strictly greater, so 1024 bytes stays a plain byte count, while 1025 bytes
                    // becomes 1 KB after truncation (1025 / 1024 = 1.0009).
                    if (birim > 1024)
                    {
                        // Example: 3,000,000 bytes gives 3,000,000 / 1024 = 2929.69, which
                        // truncates to 2929, so the unit becomes KB.
                        birim = BoyutHesapla(Icerik.Length);
                        boyutText = "KB";
                    }
                    // Tests the KB count, not the byte count, so MB is used only when the KB count
                    // itself exceeds 1024. That starts at 1,049,600 bytes (1025 KB).
                    if (birim > 1024)
                    {
                        // Divides the already truncated KB count, so rounding losses add up: 2929
                        // KB / 1024 = 2.86, which truncates to 2. The label then reads 2 MB.
                        birim = BoyutHesapla((long)birim);
                        boyutText = "MB";
                    }
                    // With no unit chosen, the first two placeholders are empty and the label
                    // starts with two spaces: 500 bytes gives "  (500 bytes)". Otherwise 3,000,000
                    // bytes gives "2 MB (3,000,000 bytes)". Group separators follow the current
                    // culture's N0 format.
                    return string.Format("{0} {1} ({2} bytes)", (boyutText != "" ? birim.ToString("N0") : ""), (boyutText != "" ? boyutText : ""), Icerik.Length.ToString("N0"));
                }
            }
        }
        public byte[] Icerik
        {
            get
            {
                return _icerik;
            }
            set
            {
                _icerik = value;
            }
        }
        public string Metin
        {
            get
            {
                return _metin;
            }
            set
            {
                _metin = value;
            }
        }
        public string Aciklama
        {
            get
            {
                return _aciklama;
            }
            set
            {
                _aciklama = value;
            }
        }
        /// <summary>
        /// Divides as a float and casts back to long, which truncates toward zero instead of
        /// rounding. For example, 2047 bytes gives 1, not 2.
        /// </summary>
        private long BoyutHesapla(long bytes)
        {
            return (long)(bytes / 1024f);
        }
    }
    /// <summary>
    /// Serializable record with auto-properties and no checks. TurDetayKod starts at 0 and the
    /// strings start as null until they are assigned.
    /// </summary>
    [System.Serializable]
    public class FavouritesCL
    {
        public long FormId { get; set; }
        public string ModulAd { get; set; }
        public string FormAciklama { get; set; }
        public string FormAd { get; set; }
        public int TurDetayKod { get; set; }
    }
    /// <summary>
    /// The DefaultValue attributes only describe defaults to designers and serializers that read
    /// them; they assign nothing. A new instance therefore has TimeSpan.Zero timeouts and zero
    /// limits until each property is set explicitly.
    /// </summary>
    public class DorlezaHttpBindingCL
    {
        /// <summary>
        /// TimeSpan defaults are given as strings that the attribute converts through the TimeSpan
        /// type converter: "00:01:00" is one minute.
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(System.TimeSpan), "00:01:00")]
        public System.TimeSpan CloseTimeout { get; set; }
        [System.ComponentModel.DefaultValue(524288)]
        public long MaxBufferPoolSize { get; set; }
        [System.ComponentModel.DefaultValue(65536)]
        public int MaxBufferSize { get; set; }
        /// <summary>
        /// Declared as long while MaxBufferSize is int, although both declare 65536 as their
        /// default.
        /// </summary>
        [System.ComponentModel.DefaultValue(65536)]
        public long MaxReceivedMessageSize { get; set; }
        [System.ComponentModel.DefaultValue(typeof(System.TimeSpan), "00:01:00")]
        public System.TimeSpan OpenTimeout { get; set; }
        /// <summary>
        /// "00:10:00" converts to ten minutes, the only timeout here whose declared default is not
        /// one minute.
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(System.TimeSpan), "00:10:00")]
        public System.TimeSpan ReceiveTimeout { get; set; }
        [System.ComponentModel.DefaultValue(typeof(System.TimeSpan), "00:01:00")]
        public System.TimeSpan SendTimeout { get; set; }
        [System.ComponentModel.DefaultValue(16384)]
        public int MaxArrayLength { get; set; }
        [System.ComponentModel.DefaultValue(4096)]
        public int MaxBytesPerRead { get; set; }
        [System.ComponentModel.DefaultValue(32)]
        public int MaxDepth { get; set; }
        [System.ComponentModel.DefaultValue(8192)]
        public int MaxStringContentLength { get; set; }
        [System.ComponentModel.DefaultValue(16384)]
        public int MaxNameTableCharCount { get; set; }
    }
    /// <summary>
    /// Flat record with one auto-property per value. Many values are typed short, and KayitVarmi is
    /// the only bool. The date values are nullable, so an unset date reads as null.
    /// </summary>
    public class KullaniciCL
    {
        public long ID { get; set; }
        public string KODU { get; set; }
        public string ADI { get; set; }
        public string SIFRE { get; set; }
        public System.Nullable<System.DateTime> BSLTARIH { get; set; }
        public System.Nullable<System.DateTime> BTSTARIH { get; set; }
        public string LOGISLEMNO { get; set; }
        public long ILKKAYITKULLANICIID { get; set; }
        public System.Nullable<System.DateTime> ILKKAYITTARIHI { get; set; }
        public long SONKAYITKULLANICIID { get; set; }
        public System.Nullable<System.DateTime> SONKAYITTARIHI { get; set; }
        public long SICILID { get; set; }
        public System.Nullable<System.DateTime> SIFREGECERLILIKTARIH { get; set; }
        public short KILITLI { get; set; }
        public System.Nullable<System.DateTime> KILITTARIH { get; set; }
        public System.Nullable<System.DateTime> SONSIFREGUNCELLEMETARIH { get; set; }
        public short GIRISTESIFREGUNCELLE { get; set; }
        public short SIFREHERZAMANGECERLI { get; set; }
        public short SIFREDEGISTIREMEZ { get; set; }
        public short TEKGIRISLIKKULLANICI { get; set; }
        public short SISTEMYETKISI { get; set; }
        public short PROGRAMYETKISI { get; set; }
        public long LINKID { get; set; }
        /// <summary>
        /// Byte content that stays null until assigned.
        /// </summary>
        public byte[] RESIM { get; set; }
        public short DORLEZATEMA { get; set; }
        public bool KayitVarmi { get; set; }
        public System.Nullable<System.DateTime> LOGINDATE { get; set; }
    }
    /// <summary>
    /// ID and YETKIID are long while KULLANICIID and TURID are int. YETKI and YETKI1 are nullable
    /// shorts, so a missing value reads as null rather than 0.
    /// </summary>
    public class KullaniciYetkiCL
    {
        public long ID { get; set; }
        public int KULLANICIID { get; set; }
        public int TURID { get; set; }
        public long YETKIID { get; set; }
        public System.Nullable<short> YETKI { get; set; }
        public System.Nullable<short> YETKI1 { get; set; }
        public string FULLAD { get; set; }
    }
    public class KullaniciYetkilerimCL
    {
        /// <summary>
        /// Creates the user record and the permission list up front, so callers can add to
        /// KullaniciYetki straight away. IzinAdreses is not created here.
        /// </summary>
        public KullaniciYetkilerimCL()
        {
            Kullanici = new KullaniciCL();
            KullaniciYetki = new System.Collections.Generic.List<KullaniciYetkiCL>();
        }
        public KullaniciCL Kullanici { get; set; }
        public System.Collections.Generic.List<KullaniciYetkiCL> KullaniciYetki { get; set; }
        /// <summary>
        /// Null on a new instance, so check it before enumerating it or adding to it.
        /// </summary>
        public System.Collections.Generic.List<ServisKullaniciIzinAdresCL> IzinAdreses { get; set; }
    }
    /// <summary>
    /// Every string field starts as an empty string and every number as 0, so reads return null
    /// only for Icerik or after null has been assigned. The bool flags carry no logic of their own
    /// and hold whatever callers set.
    /// </summary>
    public class RaporFormatCL
    {
        private long _id = 0;
        private int _tur = 0;
        private long _buttonId = 0;
        private long _kullaniciId = 0;
        private bool _yeniKayit = false;
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private string _kolonAdi = "";
        private string _tabloAdi = "";
        private string _detayTabloAdi = "";
        private string _aciklama = "";
        private long _detayId = 0;
        private string _detayKolonAdi = "";
        /// <summary>
        /// The only field without an initializer; it stays null until content is assigned.
        /// </summary>
        private byte[] _icerik;
        public long Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        public int Tur
        {
            get
            {
                return _tur;
            }
            set
            {
                _tur = value;
            }
        }
        public long ButtonId
        {
            get
            {
                return _buttonId;
            }
            set
            {
                _buttonId = value;
            }
        }
        public long KullaniciId
        {
            get
            {
                return _kullaniciId;
            }
            set
            {
                _kullaniciId = value;
            }
        }
        public bool YeniKayit
        {
            get
            {
                return _yeniKayit;
            }
            set
            {
                _yeniKayit = value;
            }
        }
        public bool KayitVarmi
        {
            get
            {
                return _kayitVarmi;
            }
            set
            {
                _kayitVarmi = value;
            }
        }
        public bool KayitEdildimi
        {
            get
            {
                return _kayitEdildimi;
            }
            set
            {
                _kayitEdildimi = value;
            }
        }
        public string KolonAdi
        {
            get
            {
                return _kolonAdi;
            }
            set
            {
                _kolonAdi = value;
            }
        }
        public string TabloAdi
        {
            get
            {
                return _tabloAdi;
            }
            set
            {
                _tabloAdi = value;
            }
        }
        public string DetayTabloAdi
        {
            get
            {
                return _detayTabloAdi;
            }
            set
            {
                _detayTabloAdi = value;
            }
        }
        public string Aciklama
        {
            get
            {
                return _aciklama;
            }
            set
            {
                _aciklama = value;
            }
        }
        public long DetayId
        {
            get
            {
                return _detayId;
            }
            set
            {
                _detayId = value;
            }
        }
        public string DetayKolonAdi
        {
            get
            {
                return _detayKolonAdi;
            }
            set
            {
                _detayKolonAdi = value;
            }
        }
        public byte[] Icerik
        {
            get
            {
                return _icerik;
            }
            set
            {
                _icerik = value;
            }
        }
    }
    /// <summary>
    /// Id is int here, while RolYetkiCL.Id and RolYetkiSecCL.Id are long.
    /// </summary>
    public class RolCL
    {
        public int Id { get; set; }
        public string Ad { get; set; }
        public string Aciklama { get; set; }
    }
    /// <summary>
    /// Same shape as KullaniciYetkiCL, with GrupId in place of KULLANICIID and Pascal-case names;
    /// Yetki and Yetki1 are nullable shorts.
    /// </summary>
    public class RolYetkiCL
    {
        public long Id { get; set; }
        public int GrupId { get; set; }
        public int TurId { get; set; }
        public long YetkiId { get; set; }
        public System.Nullable<short> Yetki { get; set; }
        public System.Nullable<short> Yetki1 { get; set; }
        public string FullAd { get; set; }
    }
    public class RolYetkilerimCL
    {
        /// <summary>
        /// Creates both members up front, so Rol and RolYetki are non-null on a new instance unless
        /// later set to null.
        /// </summary>
        public RolYetkilerimCL()
        {
            Rol = new RolCL();
            RolYetki = new System.Collections.Generic.List<RolYetkiCL>();
        }
        public RolCL Rol { get; set; }
        public System.Collections.Generic.List<RolYetkiCL> RolYetki { get; set; }
    }
    /// <summary>
    /// Plain record; ParentId is a long like Id, and nothing here checks that the two are related.
    /// </summary>
    public class RolYetkiSecCL
    {
        public long Id { get; set; }
        public string Ad { get; set; }
        public long ParentId { get; set; }
        public int TurId { get; set; }
    }
    /// <summary>
    /// Change-tracking record. Setters only store the value and note which column was touched, and
    /// the caller commits the change with SetDegisenler. The dictionary therefore holds only the
    /// columns explicitly recorded since the last clear, in the order they were recorded.
    /// </summary>
    [System.Serializable]
    public class SmsGonderilenlerCL
    {
        /// <summary>
        /// Non-nullable, so an unset Tarih reads as DateTime.MinValue, unlike the two nullable
        /// dates below.
        /// </summary>
        private System.DateTime _tarih;
        private System.Nullable<System.DateTime> _ilkKayitTarihi;
        private System.Nullable<System.DateTime> _sonKayitTarihi;
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";
        /// <summary>
        /// Name of the column whose setter ran most recently. SetDegisenler consumes it and resets
        /// it to empty. Only one name is held, so setting two properties before calling
        /// SetDegisenler records only the second.
        /// </summary>
        private string _kolonAdi = "";
        /// <summary>
        /// Fixed table name used by GetUpdate and GetInsert and exposed read-only through TabloAdi.
        /// </summary>
        private string _tabloAdi = "SMSGONDERILENLER";
        /// <summary>
        /// Column-name-to-value map of pending changes. SetDegisenler fills it, and the Get methods
        /// read it. The keys are the exact strings the setters write, such as "TELEFON".
        /// </summary>
        private System.Collections.Generic.Dictionary<string, object> _degisenObje = new System.Collections.Generic.Dictionary<string, object>();
        private long _id = 0;
        private long _bvkSicilId = 0;
        private string _mesaj = "";
        private string _telefon = "";
        private long _smsFirmaId = 0;
        private int _gonderimYeriId = 0;
        private string _mesajId = "";
        private string _aciklama = "";
        private int _sonuc = 0;
        private decimal _borc = 0;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;
        /// <summary>
        /// Leaves all three status flags false and the change set empty, so the Get methods work
        /// from an empty dictionary until values are recorded.
        /// </summary>
        public SmsGonderilenlerCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }
        public bool KayitVarmi
        {
            get
            {
                return _kayitVarmi;
            }
            set
            {
                _kayitVarmi = value;
            }
        }
        public bool KayitEdildimi
        {
            get
            {
                return _kayitEdildimi;
            }
            set
            {
                _kayitEdildimi = value;
            }
        }
        public bool IptalEdildimi
        {
            get
            {
                return _iptalEdildimi;
            }
            set
            {
                _iptalEdildimi = value;
            }
        }
        public string Log
        {
            get
            {
                return _log;
            }
            set
            {
                _log = value;
            }
        }
        public string TabloAdi
        {
            get
            {
                return _tabloAdi;
            }
        }
        /// <summary>
        /// Replacing the dictionary swaps the change set used by every later call. Assigning null
        /// makes SetDegisenler and both SetDegisenlerBosalt overloads throw NullReferenceException.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> DegisenObje
        {
            get
            {
                return _degisenObje;
            }
            set
            {
                _degisenObje = value;
            }
        }
        /// <summary>
        /// Besides storing the value, this marks ID as the pending column. The stored _id is also
        /// what GetUpdate puts in its Where clause, whether or not ID was ever recorded.
        /// </summary>
        public long Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                _kolonAdi = "ID";
            }
        }
        public long BvkSicilId
        {
            get
            {
                return _bvkSicilId;
            }
            set
            {
                _bvkSicilId = value;
                _kolonAdi = "BVKSICILID";
            }
        }
        public string Mesaj
        {
            get
            {
                return _mesaj;
            }
            set
            {
                _mesaj = value;
                _kolonAdi = "MESAJ";
            }
        }
        /// <summary>
        /// Example of the required pairing: obj.Tarih = d; obj.SetDegisenler(d); files d under
        /// "TARIH".
        /// </summary>
        public System.DateTime Tarih
        {
            get
            {
                return _tarih;
            }
            set
            {
                _tarih = value;
                _kolonAdi = "TARIH";
            }
        }
        public string Telefon
        {
            get
            {
                return _telefon;
            }
            set
            {
                _telefon = value;
                _kolonAdi = "TELEFON";
            }
        }
        public long SmsFirmaId
        {
            get
            {
                return _smsFirmaId;
            }
            set
            {
                _smsFirmaId = value;
                _kolonAdi = "SMSFIRMAID";
            }
        }
        public int GonderimYeriId
        {
            get
            {
                return _gonderimYeriId;
            }
            set
            {
                _gonderimYeriId = value;
                _kolonAdi = "GONDERIMYERIID";
            }
        }
        public string MesajId
        {
            get
            {
                return _mesajId;
            }
            set
            {
                _mesajId = value;
                _kolonAdi = "MESAJID";
            }
        }
        public string Aciklama
        {
            get
            {
                return _aciklama;
            }
            set
            {
                _aciklama = value;
                _kolonAdi = "ACIKLAMA";
            }
        }
        public int Sonuc
        {
            get
            {
                return _sonuc;
            }
            set
            {
                _sonuc = value;
                _kolonAdi = "SONUC";
            }
        }
        public decimal Borc
        {
            get
            {
                return _borc;
            }
            set
            {
                _borc = value;
                _kolonAdi = "BORC";
            }
        }
        public string LogIslemNo
        {
            get
            {
                return _logIslemNo;
            }
            set
            {
                _logIslemNo = value;
                _kolonAdi = "LOGISLEMNO";
            }
        }
        public long IlkKayitKullaniciId
        {
            get
            {
                return _ilkKayitKullaniciId;
            }
            set
            {
                _ilkKayitKullaniciId = value;
                _kolonAdi = "ILKKAYITKULLANICIID";
            }
        }
        public long SonKayitKullaniciId
        {
            get
            {
                return _sonKayitKullaniciId;
            }
            set
            {
                _sonKayitKullaniciId = value;
                _kolonAdi = "SONKAYITKULLANICIID";
            }
        }
        public System.Nullable<System.DateTime> IlkKayitTarihi
        {
            get
            {
                return _ilkKayitTarihi;
            }
            set
            {
                _ilkKayitTarihi = value;
                _kolonAdi = "ILKKAYITTARIHI";
            }
        }
        public System.Nullable<System.DateTime> SonKayitTarihi
        {
            get
            {
                return _sonKayitTarihi;
            }
            set
            {
                _sonKayitTarihi = value;
                _kolonAdi = "SONKAYITTARIHI";
            }
        }
        public long LinkId
        {
            get
            {
                return _linkId;
            }
            set
            {
                _linkId = value;
                _kolonAdi = "LINKID";
            }
        }
        /// <summary>
        /// Drops every recorded column, for example once the SQL has been built. The pending column
        /// name is left unchanged.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// The parameter shadows the _kolonAdi field, so this overload neither reads nor resets the
        /// pending name. A column already in the change set keeps its key but gets a null value. A
        /// column that is absent stays absent, so this never adds a new null entry.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi.ToUpper();
            // The default Dictionary comparer is case-sensitive, so the name passed in must match
            // the spelling the setter wrote.
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        /// <summary>
        /// Files param, not the property's current value, under the pending column, so the two can
        /// differ if the caller passes something else. With no pending name, nothing is added. The
        /// name is cleared afterward, so a second call with no setter in between records nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            // Removes the old entry before adding, because Dictionary.Add throws ArgumentException
            // on a duplicate key. As a result, the last call for a column wins.
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0)
            {
                _degisenObje.Add(_kolonAdi, param);
            }
            _kolonAdi = "";
        }
        /// <summary>
        /// SqlVtIslem.GetUpdate turns the change set into the SET part. This method wraps it as
        /// "Update SMSGONDERILENLER SET &lt;part&gt; Where ID = &lt;id&gt;", with _id passed
        /// through ObjeDonustur.KentLong. The change set is not cleared here.
        /// </summary>
        public string GetUpdate()
        {
            string strTemp = "";

            strTemp = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            strTemp = "Update " + _tabloAdi + " SET " + strTemp + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();

            return strTemp;
        }
        /// <summary>
        /// Prefixes whatever SqlVtIslem.GetInsert returns for the change set with "Insert INTO
        /// SMSGONDERILENLER ", so only recorded columns appear. An ID goes into the insert only if
        /// Id was recorded with SetDegisenler.
        /// </summary>
        public string GetInsert()
        {
            string strTemp = "";

            strTemp = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            strTemp = "Insert INTO " + _tabloAdi + " " + strTemp;
            return strTemp;
        }
        /// <summary>
        /// Returns SqlVtIslem.GetLog's text for the current change set unchanged. To list the
        /// changes, call it before SetDegisenlerBosalt empties the set.
        /// </summary>
        public string GetLog()
        {
            string strTemp = "";
            strTemp = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);

            return strTemp;
        }
    }
    /// <summary>
    /// Same change-tracking scheme as SmsGonderilenlerCL, but for the SMSPARAMETRE table. A setter
    /// notes its column, SetDegisenler stores the value, and the Get methods build text from the
    /// stored set.
    /// </summary>
    [System.Serializable]
    public class SmsParametreCL
    {
        private System.Nullable<System.DateTime> _ilkKayitTarihi;
        private System.Nullable<System.DateTime> _sonKayitTarihi;
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";
        private string _kolonAdi = "";
        private string _tabloAdi = "SMSPARAMETRE";
        private System.Collections.Generic.Dictionary<string, object> _degisenObje = new System.Collections.Generic.Dictionary<string, object>();
        private long _id = 0;
        private long _smsFirmaId = 0;
        private string _kullaniciKodu = "";
        private string _sifre = "";
        private string _kurumKodu = "";
        /// <summary>
        /// Typed int rather than bool, and recorded under AKTIFMI like any other column.
        /// </summary>
        private int _aktifMi = 0;
        private long _kullaniciNo = 0;
        private string _orjinator = "";
        private string _apiKey = "";
        private long _vendorId = 0;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;
        /// <summary>
        /// Starts with the three flags false and an empty change set.
        /// </summary>
        public SmsParametreCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }
        public bool KayitVarmi
        {
            get
            {
                return _kayitVarmi;
            }
            set
            {
                _kayitVarmi = value;
            }
        }
        public bool KayitEdildimi
        {
            get
            {
                return _kayitEdildimi;
            }
            set
            {
                _kayitEdildimi = value;
            }
        }
        public bool IptalEdildimi
        {
            get
            {
                return _iptalEdildimi;
            }
            set
            {
                _iptalEdildimi = value;
            }
        }
        public string Log
        {
            get
            {
                return _log;
            }
            set
            {
                _log = value;
            }
        }
        /// <summary>
        /// Read-only. GetUpdate and GetInsert below do not read it; they repeat the same table name
        /// as a literal.
        /// </summary>
        public string TabloAdi
        {
            get
            {
                return _tabloAdi;
            }
        }
        public System.Collections.Generic.Dictionary<string, object> DegisenObje
        {
            get
            {
                return _degisenObje;
            }
            set
            {
                _degisenObje = value;
            }
        }
        public long Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                _kolonAdi = "ID";
            }
        }
        public long SmsFirmaId
        {
            get
            {
                return _smsFirmaId;
            }
            set
            {
                _smsFirmaId = value;
                _kolonAdi = "SMSFIRMAID";
            }
        }
        public string KullaniciKodu
        {
            get
            {
                return _kullaniciKodu;
            }
            set
            {
                _kullaniciKodu = value;
                _kolonAdi = "KULLANICIKODU";
            }
        }
        public string Sifre
        {
            get
            {
                return _sifre;
            }
            set
            {
                _sifre = value;
                _kolonAdi = "SIFRE";
            }
        }
        public string KurumKodu
        {
            get
            {
                return _kurumKodu;
            }
            set
            {
                _kurumKodu = value;
                _kolonAdi = "KURUMKODU";
            }
        }
        public int AktifMi
        {
            get
            {
                return _aktifMi;
            }
            set
            {
                _aktifMi = value;
                _kolonAdi = "AKTIFMI";
            }
        }
        public long KullaniciNo
        {
            get
            {
                return _kullaniciNo;
            }
            set
            {
                _kullaniciNo = value;
                _kolonAdi = "KULLANICINO";
            }
        }
        public string Orjinator
        {
            get
            {
                return _orjinator;
            }
            set
            {
                _orjinator = value;
                _kolonAdi = "ORJINATOR";
            }
        }
        public string ApiKey
        {
            get
            {
                return _apiKey;
            }
            set
            {
                _apiKey = value;
                _kolonAdi = "APIKEY";
            }
        }
        public long VendorId
        {
            get
            {
                return _vendorId;
            }
            set
            {
                _vendorId = value;
                _kolonAdi = "VERDORID";
            }
        }
        public string LogIslemNo
        {
            get
            {
                return _logIslemNo;
            }
            set
            {
                _logIslemNo = value;
                _kolonAdi = "LOGISLEMNO";
            }
        }
        public long IlkKayitKullaniciId
        {
            get
            {
                return _ilkKayitKullaniciId;
            }
            set
            {
                _ilkKayitKullaniciId = value;
                _kolonAdi = "ILKKAYITKULLANICIID";
            }
        }
        public long SonKayitKullaniciId
        {
            get
            {
                return _sonKayitKullaniciId;
            }
            set
            {
                _sonKayitKullaniciId = value;
                _kolonAdi = "SONKAYITKULLANICIID";
            }
        }
        public System.Nullable<System.DateTime> IlkKayitTarihi
        {
            get
            {
                return _ilkKayitTarihi;
            }
            set
            {
                _ilkKayitTarihi = value;
                _kolonAdi = "ILKKAYITTARIHI";
            }
        }
        public System.Nullable<System.DateTime> SonKayitTarihi
        {
            get
            {
                return _sonKayitTarihi;
            }
            set
            {
                _sonKayitTarihi = value;
                _kolonAdi = "SONKAYITTARIHI";
            }
        }
        public long LinkId
        {
            get
            {
                return _linkId;
            }
            set
            {
                _linkId = value;
                _kolonAdi = "LINKID";
            }
        }
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Behaves as in SmsGonderilenlerCL: the parameter shadows the field, and only a key
        /// already present is reset to null.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        /// <summary>
        /// The last call for a column wins; an empty pending name records nothing; the pending name
        /// is cleared after each call.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        public string GetUpdate()
        {
            string strTemp = "";

            strTemp = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            // Writes the table name as a literal instead of reading _tabloAdi. Both currently hold
            // SMSPARAMETRE, so renaming the table means changing both places.
            strTemp = "Update SMSPARAMETRE SET " + strTemp + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();

            return strTemp;
        }
        public string GetInsert()
        {
            string strTemp = "";

            strTemp = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            // Uses the same literal table name as GetUpdate; keep the two in step with _tabloAdi.
            strTemp = "Insert INTO SMSPARAMETRE " + strTemp;
            return strTemp;
        }
        public string GetLog()
        {
            string strTemp = "";
            strTemp = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);

            return strTemp;
        }
    }
    /// <summary>
    /// Izin is bool while TurId and Islem are short; Adres stays null until set.
    /// </summary>
    public class ServisKullaniciIzinAdresCL
    {
        public long Id { get; set; }
        public long KullaniciId { get; set; }
        public short TurId { get; set; }
        public bool Izin { get; set; }
        public string Adres { get; set; }
        public short Islem { get; set; }
    }
    /// <summary>
    /// Four values with explicit backing fields and no checks; the strings stay null until
    /// assigned.
    /// </summary>
    public class ServisUpdateCL
    {
        private long _id;
        private string _kurumLisans;
        private string _versiyon;
        private string _yol;
        public long Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        public string KurumLisans
        {
            get
            {
                return _kurumLisans;
            }
            set
            {
                _kurumLisans = value;
            }
        }
        public string Versiyon
        {
            get
            {
                return _versiyon;
            }
            set
            {
                _versiyon = value;
            }
        }
        public string Yol
        {
            get
            {
                return _yol;
            }
            set
            {
                _yol = value;
            }
        }
    }
    /// <summary>
    /// Id and Adi describe one entry. FirmalarList and FirmalarTable are instance methods that
    /// ignore both properties and build the same fixed catalogue on every call.
    /// </summary>
    public class SmsFirmaCL
    {
        public long Id { get; set; }
        public string Adi { get; set; }
        /// <summary>
        /// Builds a new list on each call with 13 entries, ids 1 to 13 in ascending order. The
        /// variable is reused, but a fresh object is created before each Add, so the entries never
        /// share one instance.
        /// </summary>
        public System.Collections.Generic.List<SmsFirmaCL> FirmalarList()
        {
            System.Collections.Generic.List<SmsFirmaCL> liFirma = new System.Collections.Generic.List<SmsFirmaCL>();
            SmsFirmaCL firma = new SmsFirmaCL();

            firma.Id = 1; firma.Adi = "Posta Güvercini";
            liFirma.Add(firma);
            firma = new SmsFirmaCL(); firma.Id = 2; firma.Adi = "Maradit";
            liFirma.Add(firma);
            firma = new SmsFirmaCL(); firma.Id = 3; firma.Adi = "MobilDev";
            liFirma.Add(firma);
            firma = new SmsFirmaCL(); firma.Id = 4; firma.Adi = "Toplu SMS Yolla";
            liFirma.Add(firma);
            firma = new SmsFirmaCL(); firma.Id = 5; firma.Adi = "Hermes İletişim";
            liFirma.Add(firma);
            firma = new SmsFirmaCL(); firma.Id = 6; firma.Adi = "Sms Vitrini";
            liFirma.Add(firma);
            firma = new SmsFirmaCL(); firma.Id = 7; firma.Adi = "Uslucan telekom";
            liFirma.Add(firma);
            firma = new SmsFirmaCL(); firma.Id = 8; firma.Adi = "Ayfatel";
            liFirma.Add(firma);
            firma = new SmsFirmaCL(); firma.Id = 9; firma.Adi = "Asis Sms";
            liFirma.Add(firma);
            firma = new SmsFirmaCL(); firma.Id = 10; firma.Adi = "Örnek Belediyesi (ttmesaj)";
            liFirma.Add(firma);
            firma = new SmsFirmaCL(); firma.Id = 11; firma.Adi = "ttmesaj (Örnek Kurum)";
            liFirma.Add(firma);
            firma = new SmsFirmaCL(); firma.Id = 12; firma.Adi = "Asist İletisim";
            liFirma.Add(firma);
            firma = new SmsFirmaCL(); firma.Id = 13; firma.Adi = "Jet Sms";
            liFirma.Add(firma);

            return liFirma;
        }
        /// <summary>
        /// Copies FirmalarList into a DataTable named FIRMALAR with an ID column (long) and an ADI
        /// column (string), one row per entry in list order. No primary key is declared, so the
        /// table itself does not reject duplicate ids.
        /// </summary>
        public System.Data.DataTable FirmalarTable()
        {
            System.Collections.Generic.List<SmsFirmaCL> liFirma = FirmalarList();
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("ID", typeof(long));
            dt.Columns.Add("ADI", typeof(string));

            foreach (var item in liFirma)
            {
                dt.Rows.Add(item.Id, item.Adi);
            }

            dt.TableName = "FIRMALAR";
            return dt;
        }
    }
    /// <summary>
    /// IslemSonuc is a public field rather than a property, so code that reflects over properties
    /// only will not see it. It starts false, HataKodu starts at 0 and HataMesaji starts as null.
    /// </summary>
    public class SmsIslemiSonucCL
    {
        public bool IslemSonuc = false;
        public long HataKodu { get; set; }
        public string HataMesaji { get; set; }
    }
}
