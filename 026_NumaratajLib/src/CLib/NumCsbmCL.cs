/*
 * Carries one NUMCSBM row, including its NumMahalleid, codes, name and type fields, and records
 * which columns were changed so update and insert text can be generated. A column setter arms the
 * column name, SetDegisenler stores that name with the value it receives, and the SQL methods pass
 * the resulting dictionary to SqlVtIslem. MahalleBilgi and TipAdi sit beside the row but arm no
 * column, so SetDegisenler never records them. There is no UavtLog property here.
 */
using System;
using System.Collections.Generic;

// Tablo Adý: NUMCSBM
namespace Numarataj.Lib.CLib
{
    [Serializable]
    public class NumCsbmCL
    {
        /// <summary>
        /// Related NumMahalleCL object kept only in memory; it is not part of the change
        /// dictionary.
        /// </summary>
        private NumMahalleCL _mahalleBilgi;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// Pending column name; empty at construction and after every SetDegisenler call.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "NUMCSBM";
        /// <summary>
        /// Change set built up by SetDegisenler; entries remain until a SetDegisenlerBosalt
        /// overload or a DegisenObje assignment alters them.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private long _id = 0;
        private long _numMahalleid = 0;
        private long _kpsKodu = 0;
        private long _yolkimlikno = 0;
        private string _adi = "";        
        private long _sabitTanitimSekli = 0;
        private long _tipi = 0;
        /// <summary>
        /// Filled only through TipAdi; no setter arms a column for it.
        /// </summary>
        private string _tipAdi = "";
        private long _gelismislikDurumu = 0;
        private long _tanitimSekli = 0;
        private long _takbisMahalleId = 0;

        private String _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;
        public NumCsbmCL()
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
        public String SonucAciklama
        {
            get
            {
                return _sonucAciklama;
            }
            set
            {
                _sonucAciklama = value;
            }
        }
        public String Log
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
        public String TabloAdi
        {
            get
            {
                return _tabloAdi;
            }
        }
        public Dictionary<string, Object> DegisenObje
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
        public long KpsKodu
        {
            get
            {
                return _kpsKodu;
            }
            set
            {
                _kpsKodu = value;
                _kolonAdi = "KPSKODU";
            }
        }
        public long YolKimlikNo
        {
            get
            {
                return _yolkimlikno;
            }
            set
            {
                _yolkimlikno = value;
                _kolonAdi = "YOLKIMLIKNO";
            }
        }
        public String Adi
        {
            get
            {
                return _adi;
            }
            set
            {
                _adi = value;
                _kolonAdi = "ADI";
            }
        }
        public long NumMahalleid
        {
            get
            {
                return _numMahalleid;
            }
            set
            {
                _numMahalleid = value;
                _kolonAdi = "NUMMAHALLEID";
            }
        }
        public long SabitTanitimSekli
        {
            get
            {
                return _sabitTanitimSekli;
            }
            set
            {
                _sabitTanitimSekli = value;
                // The key armed is SABITTANITIMNUMARASI, not the property's own name, so a
                // SetDegisenler after this setter records the value under that column.
                _kolonAdi = "SABITTANITIMNUMARASI";
            }
        }
        /// <summary>
        /// Tipi arms TIPI while the related text TipAdi arms nothing, so only the numeric type can
        /// be saved through the change set.
        /// </summary>
        public long Tipi
        {
            get
            {
                return _tipi;
            }
            set
            {
                _tipi = value;
                _kolonAdi = "TIPI";
            }
        }
        public long GelismislikDurumu
        {
            get
            {
                return _gelismislikDurumu;
            }
            set
            {
                _gelismislikDurumu = value;
                _kolonAdi = "GELISMISLIKDURUMU";
            }
        }
        public long TanitimSekli
        {
            get
            {
                return _tanitimSekli;
            }
            set
            {
                _tanitimSekli = value;
                _kolonAdi = "TANITIMSEKLI";
            }
        }
        /// <summary>
        /// TakbisMahalleId has its own column and is recorded like any other setter, independent of
        /// NumMahalleid and MahalleBilgi.
        /// </summary>
        public long TakbisMahalleId
        {
            get
            {
                return _takbisMahalleId;
            }
            set
            {
                _takbisMahalleId = value;
                _kolonAdi = "TAKBISMAHALLEID";
            }
        }
        public String LogIslemNo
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
        public DateTime? IlkKayitTarihi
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
        public DateTime? SonKayitTarihi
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

        #region "Ýliþkin Tablolar"
        public NumMahalleCL MahalleBilgi
        {
            get
            {
                return _mahalleBilgi;
            }
            set
            {
                _mahalleBilgi = value;
            }
        }                
        #endregion

        #region "Ýliþkin Alanlar"

        /// <summary>
        /// Its setter leaves _kolonAdi alone, so a SetDegisenler after it records the previously
        /// armed column or nothing.
        /// </summary>
        public String TipAdi
        {
            get
            {
                return _tipAdi;
            }
            set
            {
                _tipAdi = value;
            }
        }

        #endregion


        #region "Diðer Iþlemler"

        /// <summary>
        /// Empties the change set; GetUpdate and GetInsert do not, so skipping this lets earlier
        /// changes repeat in the next statement.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();

        }
        /// <summary>
        /// Upper-cases the given name, then swaps its value for null only if the column is already
        /// recorded; Turkish culture turns "i" into "İ", so "tipi" would not match TIPI there.
        /// </summary>
        public void SetDegisenlerBosalt(String _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }

        }
        /// <summary>
        /// Example: NumMahalleid = 12 and SetDegisenler(12) record {NUMMAHALLEID: 12}; a second
        /// SetDegisenler with no setter in between finds the name empty and stores nothing.
        /// </summary>
        public void SetDegisenler(Object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            // Disarming here keeps a stray SetDegisenler from writing a value under the previous
            // column.
            _kolonAdi = "";
        }
        public String GetUpdate()
        {
            String _strData = "";
            _strData = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            // The row key in the WHERE clause comes from _id through ObjeDonustur.KentLong,
            // separately from the SET text.
            _strData = "Update " + _tabloAdi + " SET " + _strData + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
            return _strData;
        }
        public String GetInsert()
        {
            String _strData = "";
            _strData = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            // Only dictionary entries can appear, so a column whose setter ran without
            // SetDegisenler is left out of the insert.
            _strData = "Insert INTO " + _tabloAdi + " " + _strData;
            return _strData;
        }
        public String GetLog()
        {
            // Gives the helper's log text for the current entries without any table name.
            String _strData = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return _strData;

        }

        #endregion
    }
}
