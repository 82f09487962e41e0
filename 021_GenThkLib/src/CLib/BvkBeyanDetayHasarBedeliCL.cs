/*
 * Holds one row of BVKBEYANDETAYHASARBEDELI in memory and turns the columns a caller marks as
 * changed into UPDATE, INSERT and log text. Each column setter stores its value and remembers that
 * column's name. A following SetDegisenler call files the given value under that name in the
 * change dictionary and then forgets the name. GetUpdate, GetInsert and GetLog read only that
 * dictionary, plus BeyanId for the update's WHERE clause, so a property set without a matching
 * SetDegisenler call never reaches the SQL.
 */
using System;


namespace GenThk.Lib.CLib
{//------GEN__FILE_BEGIN Kodların Oluşturulduğu Dosya-----
    public class BvkBeyanDetayHasarBedeliCL
    {//------GEN__TABLE_BEGIN GEN_BVKBEYANDETAYHASARBEDELI-----
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private string _log = "";
        /// <summary>
        /// Column name left by the latest column setter and cleared by SetDegisenler. It survives
        /// until then, so setting TutanakNo and then Plaka before one SetDegisenler call records
        /// that value under PLAKA only.
        /// </summary>
        private string _kolonAdi = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// Target table for GetUpdate and GetInsert; the TabloAdi setter can point them elsewhere.
        /// </summary>
        private string _tabloAdi = "BVKBEYANDETAYHASARBEDELI";
        /// <summary>
        /// Change set keyed by upper-case column name. Its values are whatever was passed to
        /// SetDegisenler, not the property fields.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, object> _degisenObje = new System.Collections.Generic.Dictionary<string, object>();
        private long _beyanId = 0;
        private string _tutanakNo = "";
        private long _cezaMaddesiId = 0;
        private long _encumenNo = 0;
        private DateTime? _encumenTarihi = null;
        private DateTime? _hasarTarihi = null;
        private string _dosyaNo = "";
        private string _plaka = "";
        private string _hasarAdresi = "";
        private decimal _matrah = 0;
        private int _taksitSayisi = 0;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi = null;
        private DateTime? _sonKayitTarihi = null;
        private long _linkId = 0;


        /// <summary>
        /// Created up front and not kept in step with CezaMaddesiId; assigning one leaves the other
        /// as it was.
        /// </summary>
        private SabitTanitimlar.Lib.CLib.SbtCezaMaddesiCL _cezaMaddesi = new SabitTanitimlar.Lib.CLib.SbtCezaMaddesiCL();

        public BvkBeyanDetayHasarBedeliCL()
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
        /// Replacing the dictionary swaps the whole change set, and assigning null makes the later
        /// Clear and ContainsKey calls throw.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        public SabitTanitimlar.Lib.CLib.SbtCezaMaddesiCL CezaMaddesi
        {
            get { return _cezaMaddesi; }
            set { _cezaMaddesi = value; }
        }

        /// <summary>
        /// Besides being recordable as BVKBEYANID, this field is always the key that GetUpdate puts
        /// in its WHERE clause.
        /// </summary>
        public long BeyanId
        {
            get { return _beyanId; }  
            set { _beyanId = value;  _kolonAdi = "BVKBEYANID";}
        }
        public string TutanakNo
        {
            get { return _tutanakNo; }  
            set { _tutanakNo = value;  _kolonAdi = "TUTANAKNO";}
        }
        public long CezaMaddesiId
        {
            get { return _cezaMaddesiId; }  
            set { _cezaMaddesiId = value;  _kolonAdi = "SBTCEZAMADDESIID";}
        }
        public string Plaka
        {
            get { return _plaka; }  
            set { _plaka = value;  _kolonAdi = "PLAKA";}
        }
        public string HasarAdresi
        {
            get { return _hasarAdresi; }  
            set { _hasarAdresi = value;  _kolonAdi = "HASARADRESI";}
        }
        public long EncumenNo
        {
            get { return _encumenNo; }  
            set { _encumenNo = value;  _kolonAdi = "ENCUMENNO";}
        }
        public DateTime? EncumenTarihi
        {
            get { return _encumenTarihi; }  
            set { _encumenTarihi = value;  _kolonAdi = "ENCUMENTARIHI";}
        }
        public DateTime? HasarTarihi
        {
            get { return _hasarTarihi; }  
            set { _hasarTarihi = value;  _kolonAdi = "HASARTARIHI";}
        }
        public string DosyaNo
        {
            get { return _dosyaNo; }  
            set { _dosyaNo = value;  _kolonAdi = "DOSYANO";}
        }
        public decimal Matrah
        {
            get { return _matrah; }  
            set { _matrah = value;  _kolonAdi = "MATRAH";}
        }
        public int TaksitSayisi
        {
            get { return _taksitSayisi; }  
            set { _taksitSayisi = value;  _kolonAdi = "TAKSITSAYISI";}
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
        /// The parameter hides the field, so the pending column name is untouched. Matching goes
        /// through ToUpperInvariant, so "matrah" finds MATRAH. A column that was never recorded
        /// stays absent rather than being added as null, and a null name throws.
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
        /// Must follow a column setter. With no pending name, the Length check skips the add and
        /// the value is lost. Example: Matrah = 150 then SetDegisenler(150m) stores MATRAH -&gt;
        /// 150 and clears the name, so a second SetDegisenler(200m) straight after stores nothing.
        /// </summary>
        public void SetDegisenler(System.Object param)
        {
            _kolonAdi.ToUpper();
            // Removing first lets a column be recorded again, since Dictionary.Add throws on an
            // existing key.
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
            // The SET part comes from the change dictionary. The WHERE part is _beyanId passed
            // through KentLong, so BeyanId 42 ends in "Where BVKBEYANID = 42".
            _query = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            _query = "Update " + _tabloAdi + " SET " + _query + " Where BVKBEYANID = " + Kent.Common.ObjeDonustur.KentLong(_beyanId).ToString();
            return _query;
        }

        public string GetInsert()
        {
            string _query = "";
            // Nothing but the table name is added around this fragment, so it has to carry both
            // the column list and the values.
            _query = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            _query = "Insert INTO " + _tabloAdi + " " + _query + "";
            return _query;
        }

        public string GetLog()
        {
            // Reads the same change dictionary as the queries, so it must run before
            // SetDegisenlerBosalt empties it.
            string _query = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return _query;
        }
        
        //------GEN__TABLE_END GEN_BVKBEYANDETAYHASARBEDELI-----
    }
}//------GEN__FILE_END Kodların Oluşturulduğu Dosya-----
