using System;
using System.Collections.Generic;

namespace Evlendirme.WS.CLib
{
    /// <summary>
    /// Each instance holds one row of EVLENDIRMERANDEVUSAATAYAR, a slot-time setting. Setters
    /// record changed columns in _degisenObje, and only those columns reach the generated SQL and
    /// log.
    /// </summary>
    [Serializable]
    public class EvlendirmeRandevuSaatAyarBean
    {
        /// <summary>
        /// The last call empties the change set, so a newly built bean produces statements only for
        /// properties set afterwards.
        /// </summary>
        public EvlendirmeRandevuSaatAyarBean()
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
        /// The name is repeated as literals in GetUpdate and GetInsert. Keep all three in step.
        /// </summary>
        private string _tabloAdi = "EVLENDIRMERANDEVUSAATAYAR";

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
        /// Assigning a new dictionary redirects later setters and SQL builders to it. Columns
        /// recorded earlier are lost.
        /// </summary>
        public Dictionary<string, Object> DegisenObje
        { get { return _degisenObje; } set { _degisenObje = value; } }


        private long _id=0; 
        public long Id
        {
          get {return _id;}
          // Dictionary.Add throws on an existing key, so the entry is removed first and the last
          // value wins. Setting Id puts ID into the SET list as well.
          set {_id = value; _kolonAdi = "ID"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _id);}
        }

        private String _saat="";
        public String Saat
        {
          get {return _saat;}
          // A string set to null is stored as null, and the SAAT column is still included in the
          // statement.
          set {_saat = value; _kolonAdi = "SAAT"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _saat);}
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
            // The upper-cased name matches the setter keys. A null argument throws.
            _kolonAdi = _kolonAdi.ToUpper();
            // Only columns already in the change set are nulled. Others stay out of the statement.
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }



        ///<param name="param">Parametrelerde sadece _kolonAdi bilgisi girilirse objeye null degeri girer</param>
        public void SetDegisenler(object param)
        {
            // The result is discarded. The key used is whatever the last setter left in _kolonAdi.
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // After one call has emptied _kolonAdi, further calls record nothing until a setter
            // runs again.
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
            // The WHERE uses the _id field. Id = 3 gives "... Where ID = 3", and an unset Id gives
            // ID = 0.
            sSonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            sSonuc = "Update EVLENDIRMERANDEVUSAATAYAR SET " + sSonuc+ " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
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
            // Only changed columns are inserted, so defaults for unset properties are never
            // written.
            sSonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            sSonuc = "Insert INTO EVLENDIRMERANDEVUSAATAYAR " + sSonuc;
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
