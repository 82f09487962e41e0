/*
 * Keeps one parking-fee detail row of a declaration and builds SQL for table BVKBEYANDETAYOTOPARK
 * from the columns marked as changed. The pattern is two steps: a property setter saves the field
 * and notes its column name, then SetDegisenler copies the passed value into the change dictionary
 * under that name. GetUpdate and GetInsert wrap the helper-built fragment with the table name, and
 * the update filters on the BeyanId field. SetDegisenlerBosalt resets the whole set or nulls a
 * single recorded column.
 */
using System;


namespace GenThk.Lib.CLib
{//------GEN__FILE_BEGIN Kodların Oluşturulduğu Dosya-----
    public class BvkBeyanDetayOtoparkHarciCL
    {//------GEN__TABLE_BEGIN GEN_BVKBEYANDETAYOTOPARKHARCI-----
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private string _log = "";
        /// <summary>
        /// Pending column name shared by every column setter and SetDegisenler. Only the last
        /// setter before a SetDegisenler call counts.
        /// </summary>
        private string _kolonAdi = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// The table name is shorter than the class name; every query built here targets this
        /// string unless TabloAdi replaces it.
        /// </summary>
        private string _tabloAdi = "BVKBEYANDETAYOTOPARK";
        private System.Collections.Generic.Dictionary<string, object> _degisenObje = new System.Collections.Generic.Dictionary<string, object>();
        private long _beyanId = 0;
        private long _numBinaId = 0;
        private long _hesapYili = 0;
        /// <summary>
        /// The property identifier carries the same dotless ı as this field, while its dictionary
        /// key is the ASCII MAHALLEFIYATI.
        /// </summary>
        private decimal _mahalleFiyatı = 0;
        private decimal _aracIsgalAlani = 0;
        private int _aracSayisi = 0;
        private DateTime? _tahakkukTarihi = null;
        /// <summary>
        /// An int column, not a bool; the class passes whatever number it is given into the change
        /// set unchecked.
        /// </summary>
        private int _pesinmi = 0;
        private decimal _toplamTutar = 0;
        private decimal _pesinTutar = 0;
        private decimal _odenecekTutar = 0;
        private DateTime? _ilkVadeTarihi = null;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi = null;
        private DateTime? _sonKayitTarihi = null;
        private long _linkId = 0;




        /// <summary>
        /// Starts with an empty change set, so a fresh object yields queries with no columns until
        /// SetDegisenler is called.
        /// </summary>
        public BvkBeyanDetayOtoparkHarciCL()
        {
            _kayitVarmi = false;
            SetDegisenlerBosalt();
        }


        public bool KayitVarmi
        { 
            get { return _kayitVarmi; }  
            set { _kayitVarmi = value; }
        }


        public bool KayitEdildimi
        {
            get { return _kayitEdildimi; }
            set { _kayitEdildimi = value; }
        }


        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }

        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }

        public string TabloAdi
        {
            get { return _tabloAdi; }
            set { _tabloAdi = value; }
        }

        /// <summary>
        /// The whole change set can be swapped out here; every later SetDegisenler, Bosalt and Get
        /// call works on the new dictionary.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        public long BeyanId
        {
            get { return _beyanId; }  
            set { _beyanId = value;  _kolonAdi = "BVKBEYANID";}
        }
        public long NumBinaId
        {
            get { return _numBinaId; }  
            set { _numBinaId = value;  _kolonAdi = "NUMBINAID";}
        }
        public long HesapYili
        {
            get { return _hesapYili; }  
            set { _hesapYili = value;  _kolonAdi = "HESAPYILI";}
        }
        public decimal MahalleFiyatı
        {
            get { return _mahalleFiyatı; }  
            set { _mahalleFiyatı = value;  _kolonAdi = "MAHALLEFIYATI";}
        }
        public decimal AracIsgalAlani
        {
            get { return _aracIsgalAlani; }  
            set { _aracIsgalAlani = value;  _kolonAdi = "ARACISGALALANI";}
        }
        public int AracSayisi
        {
            get { return _aracSayisi; }  
            set { _aracSayisi = value;  _kolonAdi = "ARACSAYISI";}
        }
        public int Pesinmi
        {
            get { return _pesinmi; }  
            set { _pesinmi = value;  _kolonAdi = "PESINMI";}
        }
        public decimal ToplamTutar
        {
            get { return _toplamTutar; }  
            set { _toplamTutar = value;  _kolonAdi = "TOPLAMTUTAR";}
        }
        public decimal PesinTutar
        {
            get { return _pesinTutar; }  
            set { _pesinTutar = value;  _kolonAdi = "PESINTUTAR";}
        }
        public decimal OdenecekTutar
        {
            get { return _odenecekTutar; }  
            set { _odenecekTutar = value;  _kolonAdi = "ODENECEKTUTAR";}
        }
        /// <summary>
        /// The dictionary key for this property is the string TAHAKUKTARIHI as written, and
        /// SetDegisenlerBosalt must be given that spelling to find it.
        /// </summary>
        public DateTime? TahakkukTarihi
        {
            get { return _tahakkukTarihi; }  
            set { _tahakkukTarihi = value;  _kolonAdi = "TAHAKUKTARIHI";}
        }
        public DateTime? IlkVadeTarihi
        {
            get { return _ilkVadeTarihi; }  
            set { _ilkVadeTarihi = value;  _kolonAdi = "ILKVADETARIHI";}
        }
        public string LogIslemNo
        {
            get { return _logIslemNo; }  
            set { _logIslemNo = value;  _kolonAdi = "LOGISLEMNO";}
        }
        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }  
            set { _ilkKayitKullaniciId = value;  _kolonAdi = "ILKKAYITKULLANICIID";}
        }
        public long SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }  
            set { _sonKayitKullaniciId = value;  _kolonAdi = "SONKAYITKULLANICIID";}
        }
        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }  
            set { _ilkKayitTarihi = value;  _kolonAdi = "ILKKAYITTARIHI";}
        }
        public DateTime? SonKayitTarihi
        {
            get { return _sonKayitTarihi; }  
            set { _sonKayitTarihi = value;  _kolonAdi = "SONKAYITTARIHI";}
        }
        public long LinkId
        {
            get { return _linkId; }  
            set { _linkId = value;  _kolonAdi = "LINKID";}
        }


        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Upper-cases with ToUpperInvariant before the lookup. An existing entry becomes null and
        /// stays in the set, while a missing column is not added. A null argument throws.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpperInvariant();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null); //parametrenin null olarak tanımlanabilmesini sağlar
            }
        }

        /// <summary>
        /// Records param, not the field, so the caller decides the stored value. With an empty
        /// pending name the add is skipped, and the name is cleared either way.
        /// </summary>
        public void SetDegisenler(System.Object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = ""; //kolon adı sete alındıktan sonra nulluyorum. aynı kolon değeri ile işlem yapılırken hatalı set olmasın diye.
        }








        // Get Kaydet
        public string GetUpdate()
        {
            string _query = "";
            // The row key comes from _beyanId through KentLong, not from the dictionary, so
            // BeyanId must be set even when it was never recorded.
            _query = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            _query = "Update " + _tabloAdi + " SET " + _query + " Where BVKBEYANID = " + Kent.Common.ObjeDonustur.KentLong(_beyanId).ToString();
            return _query;
        }

        public string GetInsert()
        {
            string _query = "";
            // Produces "Insert INTO BVKBEYANDETAYOTOPARK " followed by the helper's fragment, with
            // no other clause.
            _query = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            _query = "Insert INTO " + _tabloAdi + " " + _query + "";
            return _query;
        }

        public string GetLog()
        {
            // Uses the current change set; run it before clearing if the log should match the
            // query.
            string _query = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return _query;
        }
        
        //------GEN__TABLE_END GEN_BVKBEYANDETAYOTOPARKHARCI-----
    }
}//------GEN__FILE_END Kodların Oluşturulduğu Dosya-----
