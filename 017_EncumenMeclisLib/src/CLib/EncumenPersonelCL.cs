/*
 * Three record classes, one per table, collect changed columns in a dictionary keyed by column
 * name and turn it into SQL text through SqlVtIslem. A tracking setter removes any earlier entry
 * for its column and adds the new value, so each column appears once with its latest value.
 * GetInsert and GetUpdate pass the dictionary to SqlVtIslem and wrap the result with a table name
 * written into the code; GetUpdate also adds a filter on the Id field. In EncumenPersonelCL six
 * setters only note their column in _kolonAdi, and nothing is recorded until SetDegisenler(value)
 * follows. Entries stay until SetDegisenlerBosalt() clears them, so an instance reused for another
 * statement carries its earlier columns into it.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BireyKurum.Lib.CLib;
using Kent.Common;
using System;
using System.Collections.Generic;

namespace EncumenMeclis.Lib.CLib
{
    #region YAZIENCUMENPERSONEL
    /// <summary>
    /// Marked Serializable, so the change dictionary, the flags and the field values are serialized
    /// along with the record.
    /// </summary>
    [Serializable]
    public class EncumenPersonelCL
    {
        #region Degiskenler
        /// <summary>
        /// The audit dates are nullable; setting either one to null stores a null value under its
        /// column instead of removing the column.
        /// </summary>
        private Nullable<DateTime> _ilkKayitTarihi = null, _sonKayitTarihi = null;

        /// <summary>
        /// Read only through TabloAdi; GetUpdate and GetInsert spell the table name out themselves,
        /// so renaming the table means changing all three places.
        /// </summary>
        private string _tabloAdi = "YAZIENCUMENPERSONEL";
        /// <summary>
        /// KayitVarmi, KayitEdildimi and IptalEdildimi are plain flags for callers; no code in this
        /// class reads them.
        /// </summary>
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;

        private ServisIstek _servisKontrol = new ServisIstek();
        private string _log = "";
        /// <summary>
        /// Column name noted by the last property set; SetDegisenler consumes it and then resets it
        /// to empty.
        /// </summary>
        private string _kolonAdi = "";
        private string _siraNo = "";

        /// <summary>
        /// Maps column name to new value; it is the only input that GetUpdate, GetInsert and GetLog
        /// pass to SqlVtIslem.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        //Alanlar
        private Int64 _id = 0;
        private Int64 _encumenPersonelID = 0;
        private Int64 _yaziEncumenID = 0;
        private Int64 _tip = 0;
        private Int64 _imzaAtacak = 0;
        private string _unvan = "";
        private Int64 _ilkKayitKullaniciId = 0;
        private Int64 _sonKayitKullaniciId = 0;
        private Int64 _linkId = 0;
        /// <summary>
        /// SonKodu, like SiraNo and Log, is never written into the change dictionary.
        /// </summary>
        private Int64 _sonKodu = 0;
        #endregion
        /// <summary>
        /// Sets IptalEdildimi and SonKodu through properties that do not track, then empties the
        /// dictionary, so a new record starts with no changed columns.
        /// </summary>
        public EncumenPersonelCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new ServisIstek();
            SonKodu = 0;
            SetDegisenlerBosalt();
        }
        #region Ozellikler
        public bool KayitVarmi { get { return _kayitVarmi; } set { _kayitVarmi = value; } }
        public bool KayitEdildimi { get { return _kayitEdildimi; } set { _kayitEdildimi = value; } }
        public ServisIstek ServisKontrol { get { return _servisKontrol; } set { _servisKontrol = value; } }
        public string Log { get { return _log; } set { _log = value; } }
        public Int64 SonKodu { get { return _sonKodu; } set { _sonKodu = value; } }               
        public string TabloAdi { get { return _tabloAdi; } }
        /// <summary>
        /// Replacing the dictionary sends all later tracking into the new one; assigning null makes
        /// every tracking setter throw NullReferenceException at ContainsKey.
        /// </summary>
        public Dictionary<string, object> DegisenObje { get { return _degisenObje; } set { _degisenObje = value; } }
        /// <summary>
        /// Id, EncumenPersonelID, Unvan, YaziEncumenId, Tip and ImzaAtacak only store the value and
        /// note the column. To record one, call SetDegisenler right after it: for example, Tip = 3
        /// followed by SetDegisenler(3) adds TIP mapped to 3. GetUpdate still uses Id in its WHERE
        /// clause even when ID is not recorded.
        /// </summary>
        public Int64 Id { get { return _id; } set { _id = value; _kolonAdi = "ID"; } }
        /// <summary>
        /// The property name differs from its column name, YAZIENCUMENPERSONELTANIMID.
        /// </summary>
        public Int64 EncumenPersonelID { get { return _encumenPersonelID; } set { _encumenPersonelID = value; _kolonAdi = "YAZIENCUMENPERSONELTANIMID"; } }
        public string Unvan { get { return _unvan; } set { _unvan = value; _kolonAdi = "UNVANI"; } }
        public Int64 YaziEncumenId { get { return _yaziEncumenID; } set { _yaziEncumenID = value; _kolonAdi = "YAZIENCUMENID"; } }
        public Int64 Tip { get { return _tip; } set { _tip = value; _kolonAdi = "TIP"; } }
        public Int64 ImzaAtacak { get { return _imzaAtacak; } set { _imzaAtacak = value; _kolonAdi = "IMZAATACAK"; } }
        /// <summary>
        /// Remove-then-add keeps one entry per column: setting 5 and then 7 leaves
        /// ILKKAYITKULLANICIID mapped to 7. These setters also leave _kolonAdi on their own column,
        /// so a SetDegisenler call that follows directly overwrites that column with its argument.
        /// </summary>
        public Int64 IlkKayitKullaniciId { get { return _ilkKayitKullaniciId; } set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _ilkKayitKullaniciId); } }
        public Int64 SonKayitKullaniciId { get { return _sonKayitKullaniciId; } set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _sonKayitKullaniciId); } }
        public DateTime? IlkKayitTarihi { get { return _ilkKayitTarihi; } set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _ilkKayitTarihi); } }
        public DateTime? SonKayitTarihi { get { return _sonKayitTarihi; } set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _sonKayitTarihi); } }
        public Int64 LinkId { get { return _linkId; } set { _linkId = value; _kolonAdi = "LINKID"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _linkId); } }
        public bool IptalEdildimi { get { return _iptalEdildimi; } set { _iptalEdildimi = value; } }
        public string SiraNo { get { return _siraNo; } set { _siraNo = value; } }
        /// <summary>
        /// SicilBilgisi travels with the record but is not tracked, so it never reaches the
        /// generated SQL.
        /// </summary>
        private BvkSicilCL sicilBilgisi;
        public BvkSicilCL SicilBilgisi { get { return sicilBilgisi; } set { sicilBilgisi = value; } }
        #endregion

        #region Degisenler --------------------------------
        /// <summary>
        /// Drops every recorded column, so the next GetInsert or GetUpdate sees only columns set
        /// after this call.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// The parameter hides the _kolonAdi field, and the lookup uses the argument exactly as
        /// passed. With TIP mapped to 3, passing "TIP" leaves TIP mapped to null, while passing
        /// "tip", or a column that is not recorded, changes nothing. The column stays in the
        /// dictionary with a null value rather than being removed.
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
        /// Records param under the column the last setter noted. If no setter ran since the
        /// previous call, _kolonAdi is empty and nothing is added. For example, YaziEncumenId = 9
        /// then SetDegisenler(9) adds YAZIENCUMENID mapped to 9, and a second SetDegisenler(10)
        /// straight after adds nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // Resetting here stops two consecutive SetDegisenler calls from recording under the
            // same setter's column twice.
            _kolonAdi = "";
        }
        #endregion
        /// <summary>
        /// The SET text comes from every recorded column, and the row is chosen by the _id field
        /// through ObjeDonustur.KentLong, whether or not ID was recorded.
        /// </summary>
        public string GetUpdate()
        {
            string _sonuc = "";
            _sonuc = SqlVtIslem.GetUpdate(_degisenObje);
            _sonuc = "Update YAZIENCUMENPERSONEL SET " + _sonuc + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return _sonuc;
        }
        /// <summary>
        /// Columns and values come only from the dictionary, so a value set through a setter that
        /// does not track is left out unless SetDegisenler recorded it.
        /// </summary>
        public string GetInsert()
        {
            string _sonuc = "";
            _sonuc = SqlVtIslem.GetInsert(_degisenObje);
            _sonuc = "Insert INTO YAZIENCUMENPERSONEL " + _sonuc;
            return _sonuc;
        }
        /// <summary>
        /// Works from the same dictionary as the SQL builders but adds no table name.
        /// </summary>
        public string GetLog()
        {
            string _sonuc = SqlVtIslem.GetLog(_degisenObje);
            return _sonuc;
        }
    }
        /// <summary>
        /// Same change-tracking scheme for the template table, except that every setter for a table
        /// column, Id included, records itself in the dictionary, so no SetDegisenler call is
        /// needed after a setter.
        /// </summary>
        [Serializable]
        public class EncumenPersonelSablonCL
        {
            #region Degiskenler
            private Nullable<DateTime> _ilkKayitTarihi = null, _sonKayitTarihi = null;

            /// <summary>
            /// Exposed only through TabloAdi; GetUpdate and GetInsert repeat the name as a literal.
            /// </summary>
            private string _tabloAdi = "YAZIENCUMENPERSONELSABLON";
            private bool _kayitVarmi = false;
            private bool _kayitEdildimi = false;
            private bool _iptalEdildimi = false;

            private ServisIstek _servisKontrol = new ServisIstek();
            private string _log = "";
            private string _kolonAdi = "";
            private string _siraNo = "";

            private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

            //Alanlar
            private Int64 _id = 0;
            private Int64 _kodu = 0;
            private Int64 _tip = 0;
            private Int64 _encumenID = 0;
            private string _adi = "";
            private Int64 _ilkKayitKullaniciId = 0;
            private Int64 _sonKayitKullaniciId = 0;
            private Int64 _linkId = 0;
            private Int64 _sonKodu = 0;
            #endregion
            /// <summary>
            /// A new instance starts with an empty dictionary even though Id and the other tracked
            /// fields hold 0 or empty text, because field initializers bypass the setters.
            /// </summary>
            public EncumenPersonelSablonCL()
            {
                _kayitVarmi = false;
                _kayitEdildimi = false;
                IptalEdildimi = false;
                _servisKontrol = new ServisIstek();
                SonKodu = 0;
                SetDegisenlerBosalt();
            }
            #region Ozellikler
            public bool KayitVarmi { get { return _kayitVarmi; } set { _kayitVarmi = value; } }
            public bool KayitEdildimi { get { return _kayitEdildimi; } set { _kayitEdildimi = value; } }
            public ServisIstek ServisKontrol { get { return _servisKontrol; } set { _servisKontrol = value; } }
            public string Log { get { return _log; } set { _log = value; } }
            public Int64 SonKodu { get { return _sonKodu; } set { _sonKodu = value; } }               
            public string TabloAdi { get { return _tabloAdi; } }
            public Dictionary<string, object> DegisenObje { get { return _degisenObje; } set { _degisenObje = value; } }
            /// <summary>
            /// Setting Id adds ID to the changed columns, so the value reaches SqlVtIslem for
            /// inserts and updates as well as GetUpdate's WHERE filter.
            /// </summary>
            public Int64 Id { get { return _id; } set { _id = value; _kolonAdi = "ID"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _id); } }
            public Int64 Kodu { get { return _kodu; } set { _kodu = value; _kolonAdi = "KODU"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _kodu); } }
            public Int64 Tip { get { return _tip; } set { _tip = value; _kolonAdi = "TIP"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _tip); } }
            public Int64 EncumenId { get { return _encumenID; } set { _encumenID = value; _kolonAdi = "ENCUMENID"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _encumenID); } }
            public string Adi { get { return _adi; } set { _adi = value; _kolonAdi = "ADI"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _adi); } }
            public Int64 IlkKayitKullaniciId { get { return _ilkKayitKullaniciId; } set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _ilkKayitKullaniciId); } }
            public Int64 SonKayitKullaniciId { get { return _sonKayitKullaniciId; } set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _sonKayitKullaniciId); } }
            /// <summary>
            /// A null date is stored as a null entry, so the column still appears among the changed
            /// columns.
            /// </summary>
            public DateTime? IlkKayitTarihi { get { return _ilkKayitTarihi; } set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _ilkKayitTarihi); } }
            public DateTime? SonKayitTarihi { get { return _sonKayitTarihi; } set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _sonKayitTarihi); } }
            public Int64 LinkId { get { return _linkId; } set { _linkId = value; _kolonAdi = "LINKID"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _linkId); } }
            public bool IptalEdildimi { get { return _iptalEdildimi; } set { _iptalEdildimi = value; } }
            public string SiraNo { get { return _siraNo; } set { _siraNo = value; } }
            /// <summary>
            /// Not tracked, so it is never part of the generated SQL.
            /// </summary>
            private BvkSicilCL sicilBilgisi;
            public BvkSicilCL SicilBilgisi { get { return sicilBilgisi; } set { sicilBilgisi = value; } }
            #endregion

            #region Degisenler --------------------------------
            public void SetDegisenlerBosalt()
            {
                _degisenObje.Clear();
            }
            /// <summary>
            /// Matches the key exactly as passed; an existing entry gets a null value, and a
            /// missing key is ignored.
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
            /// Because the setters here already record themselves, calling this right after one
            /// replaces that column's value with param; with _kolonAdi empty it does nothing.
            /// </summary>
            public void SetDegisenler(object param)
            {
                _kolonAdi.ToUpper();
                if (_degisenObje.ContainsKey(_kolonAdi))
                    _degisenObje.Remove(_kolonAdi);
                if (_kolonAdi.Length > 0)
                    _degisenObje.Add(_kolonAdi, param);
                // Clearing the noted column makes a repeated call a no-op until another setter
                // runs.
                _kolonAdi = "";
            }
            #endregion
            /// <summary>
            /// The WHERE clause uses _id, the same value that was recorded under ID if Id was set.
            /// </summary>
            public string GetUpdate()
            {
                string _sonuc = "";
                _sonuc = SqlVtIslem.GetUpdate(_degisenObje);
                _sonuc = "Update YAZIENCUMENPERSONELSABLON SET " + _sonuc + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
                return _sonuc;
            }
            /// <summary>
            /// The insert text holds only recorded columns, so fields never set through their
            /// properties are left out.
            /// </summary>
            public string GetInsert()
            {
                string _sonuc = "";
                _sonuc = SqlVtIslem.GetInsert(_degisenObje);
                _sonuc = "Insert INTO YAZIENCUMENPERSONELSABLON " + _sonuc;
                return _sonuc;
            }
            public string GetLog()
            {
                string _sonuc = SqlVtIslem.GetLog(_degisenObje);
                return _sonuc;
            }
        }
        /// <summary>
        /// Definition-table record using the same scheme: every column setter records itself
        /// directly, and unlike the other two classes it has no SicilBilgisi.
        /// </summary>
        [Serializable]
        public class EncumenPersonelTanimCL
        {
            #region Degiskenler
            private Nullable<DateTime> _ilkKayitTarihi = null, _sonKayitTarihi = null;

            private string _tabloAdi = "YAZIENCUMENPERSONELTANIM";
            private bool _kayitVarmi = false;
            private bool _kayitEdildimi = false;
            private bool _iptalEdildimi = false;

            private ServisIstek _servisKontrol = new ServisIstek();
            private string _log = "";
            private string _kolonAdi = "";
            private string _siraNo = "";

            private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

            //Alanlar
            private Int64 _id = 0;
            private Int64 _kodu = 0;
            private string _adiSoyadi = "";
            private string _unvani = "";
            private Int64 _tip = 0;
            private Int64 _aktif = 0;
            private Int64 _ilkKayitKullaniciId = 0;
            private Int64 _sonKayitKullaniciId = 0;
            private Int64 _linkId = 0;
            private Int64 _sonKodu = 0;
            #endregion
            /// <summary>
            /// As in the other classes, this leaves the dictionary empty, so only properties
            /// assigned afterwards produce columns.
            /// </summary>
            public EncumenPersonelTanimCL()
            {
                _kayitVarmi = false;
                _kayitEdildimi = false;
                IptalEdildimi = false;
                _servisKontrol = new ServisIstek();
                SonKodu = 0;
                SetDegisenlerBosalt();
            }
            #region Ozellikler
            public bool KayitVarmi { get { return _kayitVarmi; } set { _kayitVarmi = value; } }
            public bool KayitEdildimi { get { return _kayitEdildimi; } set { _kayitEdildimi = value; } }
            public ServisIstek ServisKontrol { get { return _servisKontrol; } set { _servisKontrol = value; } }
            public string Log { get { return _log; } set { _log = value; } }
            public Int64 SonKodu { get { return _sonKodu; } set { _sonKodu = value; } }               
            public string TabloAdi { get { return _tabloAdi; } }
            public Dictionary<string, object> DegisenObje { get { return _degisenObje; } set { _degisenObje = value; } }
            /// <summary>
            /// Setting Id records ID as a changed column, in addition to its use in GetUpdate's
            /// WHERE clause.
            /// </summary>
            public Int64 Id { get { return _id; } set { _id = value; _kolonAdi = "ID"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _id); } }
            public Int64 Kodu { get { return _kodu; } set { _kodu = value; _kolonAdi = "KODU"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _kodu); } }
            /// <summary>
            /// AdiSoyadi and Unvani record their text as given; an empty string is stored as a
            /// value, not skipped.
            /// </summary>
            public string AdiSoyadi { get { return _adiSoyadi; } set { _adiSoyadi = value; _kolonAdi = "ADISOYADI"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _adiSoyadi); } }
            public string Unvani { get { return _unvani; } set { _unvani = value; _kolonAdi = "UNVANI"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _unvani); } }
            public Int64 Tip { get { return _tip; } set { _tip = value; _kolonAdi = "TIP"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _tip); } }
            /// <summary>
            /// Aktif is held as an Int64 and recorded under AKTIF in the same way as the other
            /// numeric columns.
            /// </summary>
            public Int64 Aktif { get { return _aktif; } set { _aktif = value; _kolonAdi = "AKTIF"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _aktif); } }
            public Int64 IlkKayitKullaniciId { get { return _ilkKayitKullaniciId; } set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _ilkKayitKullaniciId); } }
            public Int64 SonKayitKullaniciId { get { return _sonKayitKullaniciId; } set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _sonKayitKullaniciId); } }
            public DateTime? IlkKayitTarihi { get { return _ilkKayitTarihi; } set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _ilkKayitTarihi); } }
            public DateTime? SonKayitTarihi { get { return _sonKayitTarihi; } set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _sonKayitTarihi); } }
            public Int64 LinkId { get { return _linkId; } set { _linkId = value; _kolonAdi = "LINKID"; if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi); _degisenObje.Add(_kolonAdi, _linkId); } }
            public bool IptalEdildimi { get { return _iptalEdildimi; } set { _iptalEdildimi = value; } }
            public string SiraNo { get { return _siraNo; } set { _siraNo = value; } }
            #endregion

            #region Degisenler --------------------------------
            public void SetDegisenlerBosalt()
            {
                _degisenObje.Clear();
            }
            /// <summary>
            /// Matches the key exactly as passed; an existing entry gets a null value, and a
            /// missing key leaves the dictionary unchanged.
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
            /// Right after a setter, this overwrites that setter's entry with param, since
            /// _kolonAdi still names its column; otherwise it adds nothing.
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
            #endregion
            /// <summary>
            /// SET text comes from all recorded columns; the row is chosen by _id through
            /// ObjeDonustur.KentLong.
            /// </summary>
            public string GetUpdate()
            {
                string _sonuc = "";
                _sonuc = SqlVtIslem.GetUpdate(_degisenObje);
                _sonuc = "Update YAZIENCUMENPERSONELTANIM SET " + _sonuc + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
                return _sonuc;
            }
            /// <summary>
            /// Builds the insert only from recorded columns, prefixed with the table name written
            /// in the code.
            /// </summary>
            public string GetInsert()
            {
                string _sonuc = "";
                _sonuc = SqlVtIslem.GetInsert(_degisenObje);
                _sonuc = "Insert INTO YAZIENCUMENPERSONELTANIM " + _sonuc;
                return _sonuc;
            }
            /// <summary>
            /// Passes the same change dictionary to SqlVtIslem without a table name.
            /// </summary>
            public string GetLog()
            {
                string _sonuc = SqlVtIslem.GetLog(_degisenObje);
                return _sonuc;
            }
        }
    #endregion
}
