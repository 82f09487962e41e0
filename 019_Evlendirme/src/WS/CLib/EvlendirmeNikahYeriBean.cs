using System;
using System.Collections.Generic;

namespace Evlendirme.WS.CLib
{
    /// <summary>
    /// Each instance holds one row of EVLENDIRMENIKAHYERI. Every property setter also records its
    /// column name and new value in _degisenObje. GetInsert, GetUpdate and GetLog build their text
    /// only from that change set, not from all fields.
    /// </summary>
    [Serializable]
    public class EvlendirmeNikahYeriBean
    {
        /// <summary>
        /// Field initializers run before this body, so these assignments repeat the defaults. The
        /// final call starts the change set empty, so a new bean carries no columns until a setter
        /// runs.
        /// </summary>
        public EvlendirmeNikahYeriBean()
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
        /// This table name is read-only, but GetUpdate and GetInsert repeat the name as a literal.
        /// Renaming the table means changing all three places.
        /// </summary>
        private string _tabloAdi = "EVLENDIRMENIKAHYERI";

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
        /// Replacing the dictionary through this setter changes what the setters write into and
        /// what the SQL builders read. Any columns recorded in the old dictionary are dropped from
        /// the statements.
        /// </summary>
        public Dictionary<string, Object> DegisenObje
        { get { return _degisenObje; } set { _degisenObje = value; } }


        private long _id=0; 
        public long Id
        {
          get {return _id;}
          // Remove before Add is needed because Dictionary.Add throws on a duplicate key. Setting
          // a property twice keeps only the last value. Setting it to the value it already holds
          // still records the column. Setting Id puts ID into the SET list of GetUpdate as well as
          // its WHERE clause. _kolonAdi is left as "ID" afterwards, which SetDegisenler relies on.
          set {_id = value; _kolonAdi = "ID"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _id);}
        }

        private long _kodu=0; 
        public long Kodu
        {
          get {return _kodu;}
          set {_kodu = value; _kolonAdi = "KODU"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _kodu);}
        }

        private String _adi="";
        public String Adi
        {
          get {return _adi;}
          set {_adi = value; _kolonAdi = "ADI"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _adi);}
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
          // A null date is stored in the change set as null, not skipped. The column therefore
          // still appears in the generated statement.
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
            // The lookup is by upper-cased name, matching the upper-case keys the setters use, so
            // "adi" finds "ADI". A null argument throws here.
            _kolonAdi = _kolonAdi.ToUpper();
            // Only a column already in the change set is reset to null. An unknown or never-set
            // name adds nothing.
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }



        ///<param name="param">Parametrelerde sadece _kolonAdi bilgisi girilirse objeye null degeri girer</param>
        public void SetDegisenler(object param)
        {
            // This call's result is discarded. The lookup below uses _kolonAdi exactly as the last
            // setter left it, and after that setter's ran, that is the name of the most recently
            // set property.
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // When _kolonAdi is empty, as it is after a previous call here, the value is not
            // recorded. Only a key named "" would be removed.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // Clearing the name means a second call without an intervening property set records
            // nothing.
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
            // The WHERE value comes from the _id field, not from the change set. For example, with
            // Id = 5 and Adi set, the statement ends "Where ID = 5". If Id was never set, it
            // targets ID = 0.
            sSonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            sSonuc = "Update EVLENDIRMENIKAHYERI SET " + sSonuc+ " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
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
            // Only columns in the change set are inserted. Properties that were never set are left
            // out, even though they have field defaults.
            sSonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            sSonuc = "Insert INTO EVLENDIRMENIKAHYERI " + sSonuc;
            return sSonuc;
        }


        ///<summary>
        ///Log Cümlesini Hazirlar Oracle update cümlesinde kolon bilgilerini verir.
        ///</summary>
        public string GetLog()
        {
            // The log text covers the same change set as the last insert or update only if nothing
            // was set or cleared in between.
            string sSonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return sSonuc;
        }
    }

}
