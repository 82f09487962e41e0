/*
 * Holds one header row and one detail row of a table-mapped record, and builds SQL text for them
 * from a change set kept on each object. Each column-backed setter stores its value and writes its
 * column name into a pending-name field. A following SetDegisenler call copies that name and the
 * passed value into the change dictionary, then clears the name, so each setter must be followed
 * by its own SetDegisenler before the next setter runs. GetUpdate, GetInsert and GetLog hand the
 * dictionary to SqlVtIslem to render the column part. GetUpdate and GetInsert then add the table
 * name, and GetUpdate also adds the ID filter. Both classes use the same mechanism with different
 * columns and table names.
 */
using System;
using System.Collections.Generic;
using Kent.Common;
using SabitTanitimlar.Lib.CLib;

namespace Tahsilat.Lib.CLib
{
    //--BVK TAHSILAT IADE BASLIK
    public class BvkTahsilatIadeBaslikCL
    {
        #region Variables

        private DateTime? _iadeTarihi = null;

        private DateTime? _duzenlemeTarihi = null;

        private DateTime? _duzenlemeVtTarihi = null;

        private DateTime? _ilkKayitTarihi = null;

        private DateTime? _sonKayitTarihi = null;

        /// <summary>
        /// These flags are plain state for callers; none of the SQL builders below reads them.
        /// </summary>
        private bool _kayitVarmi = false;

        private bool _kayitEdildimi = false;

        private bool _iptalEdildimi = false;

        private string _log = "";


        private string _sonucAciklama = "";

        /// <summary>
        /// Column name set by the last column-backed setter and consumed by SetDegisenler; an empty
        /// value means no change is pending.
        /// </summary>
        private string _kolonAdi = "";

        /// <summary>
        /// Change set keyed by upper-case column name, holding one entry per column. Only columns
        /// recorded here reach the text built by GetUpdate, GetInsert and GetLog.
        /// </summary>
        Dictionary<String, Object> _degisenObje = new Dictionary<string, object>();

        /// <summary>
        /// Table name put into the generated statements; TabloAdi can replace it.
        /// </summary>
        string _tabloAdi = "BVKTAHSILATIADEBASLIK";


        private long _id = 0;

        private int _yili = 0;

        private long _islemNo = 0;

        private long _bvktahsilatmakbuzbaslikId = 0;

        private string _iadeAciklama = "";
        private long _duzenleyenKullaniciId = 0;

        private string _duzenleyenKullaniciAdi = "";
        private string _logIslemNo = "";


        private long _ilkKayitKullaniciId = 0;

        private long _sonKayitKullaniciId = 0;

        private long _linkId = 0;
        #endregion

        #region Methods

        /// <summary>
        /// Starts with an empty change set, so nothing reaches the SQL until setters are paired
        /// with SetDegisenler calls.
        /// </summary>
        public BvkTahsilatIadeBaslikCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;

            SetDegisenlerBosalt();

        }
        #endregion

        #region Properties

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


        public bool IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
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

        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        /// <summary>
        /// Setting Id also names the ID column, so a SetDegisenler right after it puts ID into the
        /// change set. GetUpdate's WHERE filter reads the _id field directly either way.
        /// </summary>
        public long Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }


        public int Yili
        {
            get { return _yili; }
            set { _yili = value; _kolonAdi = "YILI"; }
        }


        public long IslemNo
        {
            get { return _islemNo; }
            set { _islemNo = value; _kolonAdi = "ISLEMNO"; }
        }


        public long BvktahsilatmakbuzbaslikId
        {
            get { return _bvktahsilatmakbuzbaslikId; }
            set { _bvktahsilatmakbuzbaslikId = value; _kolonAdi = "BVKTAHSILATMAKBUZBASLIKID"; }
        }


        public DateTime? IadeTarihi
        {
            get { return _iadeTarihi; }
            set { _iadeTarihi = value; _kolonAdi = "IADETARIHI"; }
        }


        public string IadeAciklama
        {
            get { return _iadeAciklama; }
            set { _iadeAciklama = value; _kolonAdi = "IADEACIKLAMA"; }
        }

        public DateTime? DuzenlemeTarihi
        {
            get { return _duzenlemeTarihi; }
            set { _duzenlemeTarihi = value; _kolonAdi = "DUZENLEMETARIHI"; }
        }


        public long DuzenleyenKullaniciId
        {
            get { return _duzenleyenKullaniciId; }
            set { _duzenleyenKullaniciId = value; _kolonAdi = "DUZENLEYENKULLANICIID"; }
        }

        /// <summary>
        /// Has no column: this setter leaves the pending name as it was. A SetDegisenler after it
        /// records nothing, or reuses the column named by an earlier setter.
        /// </summary>
        public string DuzenleyenKullaniciAdi
        {
            get { return _duzenleyenKullaniciAdi; }
            set { _duzenleyenKullaniciAdi = value; }
        }

        public DateTime? DuzenlemeVtTarihi
        {
            get { return _duzenlemeVtTarihi; }
            set { _duzenlemeVtTarihi = value; _kolonAdi = "DUZENLEMEVTTARIHI"; }
        }



        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
        }


        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
        }


        public long SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; }
        }


        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
        }


        public DateTime? SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; }
        }


        public long LinkId
        {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }

        #endregion

        #region SQL
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Sets the value of an already recorded column to null and keeps its key. Example: after
        /// IADEACIKLAMA is recorded, passing "iadeaciklama" upper-cases to IADEACIKLAMA and
        /// replaces its value with null. A name that was never recorded changes nothing. The
        /// parameter hides the pending-name field, which stays untouched, and a null name throws on
        /// ToUpper.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        /// <summary>
        /// Records param under the pending column name, then clears the name. Example: IadeAciklama
        /// = "a" followed by SetDegisenler("a") stores IADEACIKLAMA -&gt; "a". Repeating the pair
        /// with "b" leaves IADEACIKLAMA -&gt; "b". The stored value is param, not the property, so
        /// the two can differ.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            // Removing first lets the Add below replace an entry, because Dictionary.Add throws on
            // a duplicate key.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);

            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // Clearing the name means each setter feeds one SetDegisenler. A second call in a row
            // finds the name empty and stores nothing.
            _kolonAdi = "";
        }


        /// <summary>
        /// The SET part comes from SqlVtIslem over the change set. The row is picked by the current
        /// _id field, converted through ObjeDonustur.KentLong, not by any ID entry in the change
        /// set.
        /// </summary>
        public String GetUpdate()
        {
            String query = "";
            query = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            query = "Update " + _tabloAdi +
                            " SET " + query +
                            " Where ID = " + ObjeDonustur.KentLong(_id) + "";
            return query;
        }

        /// <summary>
        /// Adds the table name ahead of the column-and-value part rendered from the change set.
        /// Unlike GetUpdate it adds no ID of its own, so ID appears only if it was recorded.
        /// </summary>
        public String GetInsert()
        {
            String query = "";
            query = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            query = "Insert INTO " + _tabloAdi + " " + query;

            return query;
        }

        /// <summary>
        /// Returns SqlVtIslem's log text for the change set alone; no table name or ID is added
        /// here.
        /// </summary>
        public String GetLog()
        {
            String query = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return query;
        }
        #endregion
    }

    //--BVK TAHSILAT IADE DETAY
    public class BvkTahsilatIadeDetayCL
    {
        #region Variables


        private DateTime? _vadeTarihi = null;

        private DateTime? _ilkKayitTarihi = null;

        private DateTime? _sonKayitTarihi = null;


        private bool _kayitVarmi = false;

        private bool _kayitEdildimi = false;

        private bool _iptalEdildimi = false;

        private string _log = "";


        private string _kolonAdi = "";
        /// <summary>
        /// Same change-set rules as the header class, keyed by the column names the setters below
        /// assign.
        /// </summary>
        Dictionary<String, Object> _degisenObje = new Dictionary<string, object>();

        string _tabloAdi = "BVKTAHSILATIADEDETAY";


        private long _id = 0;

        private long _iadeBaslikId = 0;

        private int _makbuzSatirNo = 0;

        private int _makbuzSatirNoSayac = 0;

        private long _tahsilatMakbuzDetayId = 0;

        private string _aciklama = "";

        private decimal _tutar = 0;
        private decimal _kdv = 0;
        private decimal _toplam = 0;
        private decimal _gecikme = 0;

        private decimal _iadetutar = 0;
        private decimal _iadekdv = 0;
        private decimal _iadetoplam = 0;
        private decimal _iadegecikme = 0;

        private decimal _sonucToplam = 0;

        private decimal _iadesonucToplam = 0;

        private string _logIslemNo = "";


        private long _ilkKayitKullaniciId = 0;

        private long _sonKayitKullaniciId = 0;

        private long _linkId = 0;

        #endregion

        #region Methods


        /// <summary>
        /// Starts empty like the header, so a fresh detail row contributes no columns.
        /// </summary>
        public BvkTahsilatIadeDetayCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;

            SetDegisenlerBosalt();

        }
        #endregion

        #region Properties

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


        public bool IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }


        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }


        public string TabloAdi
        {
            get { return _tabloAdi; }
            set { _tabloAdi = value; }
        }



        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        public long Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }


        /// <summary>
        /// The property and column names differ here: the value is recorded under
        /// BVKTAHSILATIADEBASLIKID, so look it up in DegisenObje by that key.
        /// </summary>
        public long IadeBaslikId
        {
            get { return _iadeBaslikId; }
            set { _iadeBaslikId = value; _kolonAdi = "BVKTAHSILATIADEBASLIKID"; }
        }


        public int MakbuzSatirNo
        {
            get { return _makbuzSatirNo; }
            set { _makbuzSatirNo = value; _kolonAdi = "MAKBUZSATIRNO"; }
        }

        public int MakbuzSatirNoSayac
        {
            get { return _makbuzSatirNoSayac; }
            set { _makbuzSatirNoSayac = value; _kolonAdi = "MAKBUZSATIRNOSAYAC"; }
        }


        public long TahsilatMakbuzDetayId
        {
            get { return _tahsilatMakbuzDetayId; }
            // Recorded under BVKTAHSILATMAKBUZDETAYID, not under the property name.
            set { _tahsilatMakbuzDetayId = value; _kolonAdi = "BVKTAHSILATMAKBUZDETAYID"; }
        }


        public string Aciklama
        {
            get { return _aciklama; }
            set { _aciklama = value; _kolonAdi = "ACIKLAMA"; }
        }

        public DateTime? VadeTarihi
        {
            get { return _vadeTarihi; }
            set { _vadeTarihi = value; _kolonAdi = "VADETARIHI"; }
        }


        /// <summary>
        /// Each amount setter names only its own column. Nothing here keeps Toplam or SonucToplam
        /// in step with Tutar, Kdv or Gecikme, so callers set and record each amount separately.
        /// </summary>
        public decimal Tutar
        {
            get { return _tutar; }
            set { _tutar = value; _kolonAdi = "TUTAR"; }
        }


        public decimal Kdv
        {
            get { return _kdv; }
            set { _kdv = value; _kolonAdi = "KDV"; }
        }


        public decimal Toplam
        {
            get { return _toplam; }
            set { _toplam = value; _kolonAdi = "TOPLAM"; }
        }


        public decimal Gecikme
        {
            get { return _gecikme; }
            set { _gecikme = value; _kolonAdi = "GECIKME"; }
        }


        public decimal SonucToplam
        {
            get { return _sonucToplam; }
            set { _sonucToplam = value; _kolonAdi = "SONUCTOPLAM"; }
        }

        /// <summary>
        /// The Iade amounts are columns separate from the original amounts above; setting one
        /// leaves its counterpart unchanged.
        /// </summary>
        public decimal IadeTutar
        {
            get { return _iadetutar; }
            set { _iadetutar = value; _kolonAdi = "IADETUTAR"; }
        }

        public decimal IadeKdv
        {
            get { return _iadekdv; }
            set { _iadekdv = value; _kolonAdi = "IADEKDV"; }
        }

        public decimal IadeToplam
        {
            get { return _iadetoplam; }
            set { _iadetoplam = value; _kolonAdi = "IADETOPLAM"; }
        }


        public decimal IadeGecikme
        {
            get { return _iadegecikme; }
            set { _iadegecikme = value; _kolonAdi = "IADEGECIKME"; }
        }

        public decimal IadeSonucToplam
        {
            get { return _iadesonucToplam; }
            set { _iadesonucToplam = value; _kolonAdi = "IADESONUCTOPLAM"; }
        }


        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
        }


        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
        }


        public long SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; }
        }


        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
        }


        public DateTime? SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; }
        }


        public long LinkId
        {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }

        #endregion

        #region SQL

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// A recorded column keeps its key with a null value; a name that was never recorded is
        /// ignored.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        /// <summary>
        /// Same pairing rule as the header: call it right after exactly one column-backed setter,
        /// passing the value to store.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);

            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }


        /// <summary>
        /// Targets BVKTAHSILATIADEDETAY, or whatever TabloAdi holds, using the _id field in the
        /// filter.
        /// </summary>
        public String GetUpdate()
        {
            String query = "";
            query = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            query = "Update " + _tabloAdi +
                            " SET " + query +
                            " Where ID = " + ObjeDonustur.KentLong(_id) + "";
            return query;
        }

        /// <summary>
        /// Builds the INSERT text from the table name and the rendered change set, with no ID added
        /// here.
        /// </summary>
        public String GetInsert()
        {
            String query = "";
            query = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            query = "Insert INTO " + _tabloAdi + " " + query;

            return query;
        }

        /// <summary>
        /// Log text covers only the recorded columns of this detail row.
        /// </summary>
        public String GetLog()
        {
            String query = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return query;
        }
        #endregion
    }

}
