/*
 * Records changed columns for one BVKBEYANDETAYEMLAK row and turns them into SQL text. Each typed
 * property setter stores its value and also remembers its column name in _kolonAdi. The caller
 * must then call SetDegisenler with the value, which files that column and value into the
 * _degisenObje dictionary and clears the remembered name. GetInsert, GetUpdate and GetLog hand
 * that dictionary to SqlVtIslem and prefix the table name, so only columns recorded this way reach
 * the output. The constructor and the parameterless SetDegisenlerBosalt empty the dictionary
 * between edits.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace Emlak.Lib.CLib
{
    public class BvkBeyanDetayEmlakCL
    {
        #region FIELD
        private String _logIslemNo;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private Boolean _kayitVarmi = false;
        private Boolean _kayitEdildimi = false;
        private Boolean _iptalEdildimi = false;
        private String _log = "";
        private String _sonucAciklama = "";
        /// <summary>
        /// Column name left by the last property setter; SetDegisenler consumes and resets it, so
        /// at most one pending name exists at a time.
        /// </summary>
        private String _kolonAdi = "";
        private String _tabloAdi = "BVKBEYANDETAYEMLAK";
        /// <summary>
        /// Maps upper-case column names to new values; a later SetDegisenler for the same column
        /// replaces the earlier entry, so each column appears once.
        /// </summary>
        private Dictionary<String, Object> _degisenObje = new Dictionary<String, Object>();
        private Int64 _beyanId = 0;
        private Int64 _hisseId = 0;
        private Int64 _tasinmazId = 0;
        private Int32 _yapiRuhsatıVarmı = 0;
        private String _tapuMahalle = "";
        private Int32 _rayicdenmiArtacak = 0;
        private Int64 _ilkKayitKullaniciId = 0;
        private Int64 _sonKayitKullaniciId = 0;
        private Int64 _linkId = 0;
        #endregion

        #region INTERFACE IMPLEMANTATION
        /// <summary>
        /// Starts with all three state flags false and an empty change set.
        /// </summary>
        public BvkBeyanDetayEmlakCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }
        #endregion

        #region PROPERTY
        public Boolean KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }
        public Boolean KayitEdildimi
        {
            get { return _kayitEdildimi; }
            set { _kayitEdildimi = value; }
        }
        public Boolean IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }
        public String Log
        {
            get { return _log; }
            set { _log = value; }
        }
        public String SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }
        public String TabloAdi
        {
            get { return _tabloAdi; }
        }
        /// <summary>
        /// Replacing the dictionary sends all later recording and SQL building to the new instance.
        /// </summary>
        public Dictionary<String, Object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        /// <summary>
        /// BVKBEYANID is recorded as changed only if SetDegisenler follows this setter, but
        /// GetUpdate reads the field directly for its WHERE clause either way.
        /// </summary>
        public Int64 BeyanId
        {
            get { return _beyanId; }
            set
            {
                _beyanId = value;
                _kolonAdi = "BVKBEYANID";
            }
        }
        public Int64 HisseId
        {
            get { return _hisseId; }
            set
            {
                _hisseId = value;
                _kolonAdi = "HISSEID";
            }
        }
        public Int64 TasinmazId
        {
            get { return _tasinmazId; }
            set
            {
                _tasinmazId = value;
                _kolonAdi = "TASINMAZID";
            }
        }
        public Int32 YapiRuhsatıVarmı
        {
            get { return _yapiRuhsatıVarmı; }
            set
            {
                _yapiRuhsatıVarmı = value;
                _kolonAdi = "YAPIRUHSATIVARMI";
            }
        }
        public String TapuMahalle
        {
            get { return _tapuMahalle; }
            set
            {
                _tapuMahalle = value;
                _kolonAdi = "TAPUMAHALLE";
            }
        }
        public Int32 RayicdenmiArtacak
        {
            get { return _rayicdenmiArtacak; }
            set
            {
                _rayicdenmiArtacak = value;
                _kolonAdi = "RAYICDENMIARTACAK";
            }
        }
        public String LogIslemNo
        {
            get { return _logIslemNo; }
            set
            {
                _logIslemNo = value;
                _kolonAdi = "LOGISLEMNO";
            }
        }
        public Int64 IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set
            {
                _ilkKayitKullaniciId = value;
                _kolonAdi = "ILKKAYITKULLANICIID";
            }
        }
        public Int64 SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set
            {
                _sonKayitKullaniciId = value;
                _kolonAdi = "SONKAYITKULLANICIID";
            }
        }
        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set
            {
                _ilkKayitTarihi = value;
                _kolonAdi = "ILKKAYITTARIHI";
            }
        }
        public DateTime? SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set
            {
                _sonKayitTarihi = value;
                _kolonAdi = "SONKAYITTARIHI";
            }
        }
        public Int64 LinkId
        {
            get { return _linkId; }
            set
            {
                _linkId = value;
                _kolonAdi = "LINKID";
            }
        }
        #endregion

        #region METHOD
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// The parameter hides the _kolonAdi field, so the pending setter name is untouched. The
        /// name is upper-cased first, so "tapumahalle" matches TAPUMAHALLE; an existing entry keeps
        /// its key with a null value, and an absent name adds nothing.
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
        /// Must follow a property setter: TapuMahalle = "X" then SetDegisenler("X") stores
        /// TAPUMAHALLE with "X". Calling it again with no setter in between finds _kolonAdi empty
        /// and adds nothing. The value comes from param, not from the property.
        /// </summary>
        public void SetDegisenler(Object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        /// <summary>
        /// With BeyanId 5 and only TAPUMAHALLE recorded, this yields "Update BVKBEYANDETAYEMLAK SET
        /// " plus SqlVtIslem's text for that column plus " Where BVKBEYANID = 5".
        /// </summary>
        public String GetUpdate()
        {
            String sSql = "";
            sSql = SqlVtIslem.GetUpdate(_degisenObje);
            sSql = "Update " + _tabloAdi + " SET " + sSql + " Where BVKBEYANID = " + ObjeDonustur.KentLong(_beyanId).ToString();
            return sSql;
        }

        /// <summary>
        /// No key column is added here, so BVKBEYANID reaches the insert only if BeyanId was
        /// recorded through SetDegisenler.
        /// </summary>
        public String GetInsert()
        {
            String sSql = "";
            sSql = SqlVtIslem.GetInsert(_degisenObje);
            sSql = "Insert INTO " + _tabloAdi + " " + sSql;
            return sSql;
        }

        /// <summary>
        /// Leaves the dictionary as it is; call it before clearing if the log should cover the
        /// recorded changes.
        /// </summary>
        public String GetLog()
        {
            String sLog = SqlVtIslem.GetLog(_degisenObje);
            return sLog;
        }
        #endregion
    }
}
