using System;
using System.Collections.Generic;

namespace Evlendirme.WS.CLib
{
    /// <summary>
    /// Each instance holds one row of EVLENDIRMERANDEVUSAAT. Every property setter records its
    /// column name and value in _degisenObje, and the SQL builders read only that change set.
    /// </summary>
    [Serializable]
    public class EvlendirmeRandevuSaatBean
    {
        /// <summary>
        /// The defaults are reassigned here after the field initializers. The final call starts the
        /// change set empty, so only setters used after construction reach the SQL.
        /// </summary>
        public EvlendirmeRandevuSaatBean()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            SonKodu = 0;
            SetDegisenlerBosalt();
        }
        ///<summary>
        ///Tabloda kayit varmi..
        ///</summary>
        public bool KayitVarmi
        { get { return _kayitVarmi; } set { _kayitVarmi = value; } }
		private bool _kayitVarmi= false;

        ///<summary>
        ///Kayit yada guncellenme islemi var mi ?
        ///</summary>
        public bool KayitEdildimi
        { get { return _kayitEdildimi; } set { _kayitEdildimi = value; } }
		private bool _kayitEdildimi = false;

        ///<summary>
        ///Kayit iptal edildimi ?
        ///</summary>
        public bool IptalEdildimi
        { get { return _iptalEdildimi; } set { _iptalEdildimi = value; } }
		private bool _iptalEdildimi = false;

        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol
        { get { return _servisKontrol; } set { _servisKontrol = value; } }
		private BelmeRo.Lib.CIstek.ServisIstek _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        ///<summary>
        ///Sql update cumlestleri icin kolon bilgilerini verir
        ///</summary>
        public string Log
        { get { return _log; } set { _log = value; } }
		private string _log ="";

        long _sonKodu;
        public long SonKodu
        { get { return _sonKodu; } set { _sonKodu = value; } }

        /// <summary>
        /// GetUpdate and GetInsert repeat this table name as literals and do not read this field,
        /// so a rename must touch all three places.
        /// </summary>
        private string _tabloAdi = "EVLENDIRMERANDEVUSAAT";

        public string TabloAdi
        {
            get { return _tabloAdi; }
        }

        ///<summary>
        ///Kolon Bilgileri Oldugu gibi adi gelmelidir yanlarina a.,b. vb anlamadim hef koyuyor
        ///</summary>
        private string _kolonAdi = "";
        ///<summary>
        ///Siira Nosu gibi kodlarda kullanilir ..
        ///tablonun icinde sira nose diye bir alan hef olmaz bu kolonu kullanarak başka kodları oluştururuz
        ///</summary>
        private string _siraNo = "";
        public string SiraNo
        { get { return _siraNo; } set { _siraNo = value; } }
        ///<summary>
        ///Hangi objelere ne degeri verilmis bilgisini barindirir
        ///</summary>
        private Dictionary<string, Object> _degisenObje = new Dictionary<string, Object>();
        /// <summary>
        /// Swapping the dictionary redirects every later setter and SQL builder to the new
        /// instance. Entries in the old one are no longer used.
        /// </summary>
        public Dictionary<string, Object> DegisenObje
        { get { return _degisenObje; } set { _degisenObje = value; } }


        private long _id=0; 
        public long Id
        {
          get {return _id;}
          // Remove before Add avoids the duplicate-key exception from Dictionary.Add, so the last
          // value set wins. Setting Id also places ID in the SET list of an update.
          set {_id = value; _kolonAdi = "ID"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _id);}
        }

        private DateTime? tarih=null; 
        public DateTime? Tarih
        {
          get {return tarih;}
          // A null date is recorded as null rather than omitted, so TARIH still appears in the
          // generated statement.
          set {tarih = value; _kolonAdi = "TARIH"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, tarih);}
        }

        private String _saat="";
        public String Saat
        {
          get {return _saat;}
          set {_saat = value; _kolonAdi = "SAAT"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _saat);}
        }

        private long _yil=0; 
        public long Yil
        {
          get {return _yil;}
          set {_yil = value; _kolonAdi = "YIL"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _yil);}
        }

        private long _ay=0; 
        public long Ay
        {
          get {return _ay;}
          set {_ay = value; _kolonAdi = "AY"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _ay);}
        }

        private String _gunAciklama="";
        public String GunAciklama
        {
          get {return _gunAciklama;}
          set {_gunAciklama = value; _kolonAdi = "GUNACIKLAMA"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _gunAciklama);}
        }

        private long _evlendirmeRandevuYilAyOlusturID=0; 
        public long EvlendirmeRandevuYilAyOlusturId
        {
            get { return _evlendirmeRandevuYilAyOlusturID; }
            // The recorded column name is EVLENDIRMERANDEVUYILAYID, which does not follow the
            // property name. The SQL uses this string exactly.
            set { _evlendirmeRandevuYilAyOlusturID = value; _kolonAdi = "EVLENDIRMERANDEVUYILAYID"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _evlendirmeRandevuYilAyOlusturID); }
        }


        private long _evlenmeNikahYeriID = 0;
        public long EvlenmeNikahYeriId
        {
          get {return _evlenmeNikahYeriID;}
          // The column is EVLENDIRMENIKAHYERIID even though the property is named
          // EvlenmeNikahYeriId.
          set {_evlenmeNikahYeriID = value; _kolonAdi = "EVLENDIRMENIKAHYERIID"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _evlenmeNikahYeriID);}
        }



        private long _ilkKayitKullaniciId=0; 
        public long IlkKayitKullaniciId
        {
          get {return _ilkKayitKullaniciId;}
          set {_ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _ilkKayitKullaniciId);}
        }

        private long _sonKayitKullaniciId=0; 
        public long SonKayitKullaniciId
        {
          get {return _sonKayitKullaniciId;}
          set {_sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _sonKayitKullaniciId);}
        }

        private DateTime? _ilkKayitTarihi=null; 
        public DateTime? IlkKayitTarihi
        {
          get {return _ilkKayitTarihi;}
          set {_ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _ilkKayitTarihi);}
        }

        private DateTime? _sonKayitTarihi=null; 
        public DateTime? SonKayitTarihi
        {
          get {return _sonKayitTarihi;}
          set {_sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _sonKayitTarihi);}
        }

        private long _linkId=0; 
        public long LinkId
        {
          get {return _linkId;}
          set {_linkId = value; _kolonAdi = "LINKID"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _linkId);}
        }

        /// <summary>
        /// The venue bean is held for reading only. It is not in this bean's change set, so it
        /// never appears in this table's insert, update or log text. Its own change set is
        /// separate.
        /// </summary>
        private EvlendirmeNikahYeriBean nikahYeriBilgisi = new EvlendirmeNikahYeriBean();

        public EvlendirmeNikahYeriBean NikahYeriBilgisi
        {
            get { return nikahYeriBilgisi; }
            set { nikahYeriBilgisi = value; }
        }


        ///<summary>
        ///Yapilan tum degisiklikleri bosalt
        ///</summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        ///<summary>
        ///O an ki alani sanki bos isim geldi gibi sorguya bos olarak ekler
        ///</summary>
        ///<param name="_kolonAdi">Aktif kolon adi</param>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            // Keys are matched in upper case, like the setter keys. A null argument throws.
            _kolonAdi = _kolonAdi.ToUpper();
            // An existing column is reset to null so it is written as empty. A column never set is
            // left out entirely.
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }



        ///<param name="param">Parametrelerde sadece _kolonAdi bilgisi girilirse objeye null degeri girer</param>
        public void SetDegisenler(object param)
        {
            // The upper-case result is not stored, so the key used below is _kolonAdi as the most
            // recent setter left it, which is that setter's own column.
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // Nothing is recorded when _kolonAdi is empty, which is always the case right after a
            // previous call here.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        ///<summary>
        ///Update Sql Cümlesini Hazirlar Bean de tanimi yapilan Primary Key bilgisi esas alinacaktir...
        ///Sql Update cümlesi sonucunda tabloya basilan "LogAciklama" Kolonuna degisen Kolon alanlarini
        ///tutar..
        ///</summary>
        public string GetUpdate()
        {
            string sSonuc = "";
            // The WHERE id comes from the _id field. If Id was never set, the update targets ID =
            // 0. For example, Id = 12 gives "... Where ID = 12".
            sSonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            sSonuc = "Update EVLENDIRMERANDEVUSAAT SET " + sSonuc+ " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
            return sSonuc;
        }

        ///<summary>
        ///Insert Sql Cümlesini Hazirlar Bean de tanimi yapilan Primary Key bilgisi esas alinacaktir...
        ///Sql Insert cümlesi sonucunda tabloya basilan "LogAciklama" Kolonuna degisen Kolon alanlarini
        ///tutar..
        ///</summary>
        public string GetInsert()
        {
            string sSonuc = "";
            // The insert lists only the columns that were set since the last clear. An unset Saat
            // or Tarih is left out rather than written as its default.
            sSonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            sSonuc = "Insert INTO EVLENDIRMERANDEVUSAAT " + sSonuc;
            return sSonuc;
        }


        ///<summary>
        ///Log Cümlesini Hazirlar Oracle update cümlesinde kolon bilgilerini verir.
        ///</summary>
        public string GetLog()
        {
            string sSonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return sSonuc;
        }
    }

}
