/*
 * Change-tracking model for one BVKTEBLIGATPARAMETRE row. It holds type and section numbers, five
 * BelgeBaslik texts, twenty-five Aciklama texts, six signature name and title pairs, five AltNot
 * texts, SbtVergiKalemiDosyaBedeli, DosyaMasrafBedeli and audit columns. Every column setter
 * stores its value and leaves its column name in _kolonAdi. SetDegisenler(value) then copies that
 * name and value into _degisenObje and clears the name, and GetUpdate, GetInsert and GetLog hand
 * _degisenObje to SqlVtIslem. Most backing fields have no initializer, so strings, including
 * _kolonAdi and _log, are null on a new instance.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Kent.Common;
using BelmeRo.Lib.Vt;

namespace Tebligat.Lib.CLib
{
    [Serializable]
    public class BvkTebligatParametreCL
    {
        /// <summary>
        /// Resets the three status flags and empties the change set. Column values stay at their
        /// defaults (0 or null) and are not set through their setters, so nothing is recorded as
        /// changed.
        /// </summary>
        public BvkTebligatParametreCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }
        bool _kayitVarmi;
        public bool KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }
        bool _kayitEdildimi;
        public bool KayitEdildimi
        {
            get { return _kayitEdildimi; }
            set { _kayitEdildimi = value; }
        }
        bool _iptalEdildimi;
        public bool IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }
        /// <summary>
        /// There is no initializer, so Log is null until something assigns it.
        /// </summary>
        string _log;
        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }
        /// <summary>
        /// Last tracked column name waiting for SetDegisenler; it is null on a new instance and
        /// empty after each SetDegisenler call.
        /// </summary>
        string _kolonAdi;
        /// <summary>
        /// GetUpdate and GetInsert do not read this field; they embed the same table name as a
        /// literal.
        /// </summary>
        string _tabloAdi = "BVKTEBLIGATPARAMETRE";
        public string TabloAdi
        {
            get { return _tabloAdi; }
        }
        /// <summary>
        /// Maps each column name to the value for the next statement; the keys are the exact
        /// strings written in the setters.
        /// </summary>
        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        long _id;
        public long Id
        {
            get { return _id; }
            // Setting Id records ID as a column too; GetUpdate still takes its WHERE value from
            // _id.
            set { _id = value; _kolonAdi = "ID"; }
        }

        long _belgeTipi;
        public long BelgeTipi
        {
            get { return _belgeTipi; }
            // BelgeTipi and BolumTipi are long columns, stored as given with no range check.
            set { _belgeTipi = value; _kolonAdi = "BELGETIPI"; }
        }

        long _bolumTipi;
        public long BolumTipi
        {
            get { return _bolumTipi; }
            set { _bolumTipi = value; _kolonAdi = "BOLUMTIPI"; }
        }

        string _belgeBaslik1;
        public string BelgeBaslik1
        {
            get { return _belgeBaslik1; }
            // BelgeBaslik1 to BelgeBaslik5 map one to one onto BELGEBASLIK1 to BELGEBASLIK5 and
            // start null.
            set { _belgeBaslik1 = value; _kolonAdi = "BELGEBASLIK1"; }
        }

        string _belgeBaslik2;
        public string BelgeBaslik2
        {
            get { return _belgeBaslik2; }
            set { _belgeBaslik2 = value; _kolonAdi = "BELGEBASLIK2"; }
        }

        string _belgeBaslik3;
        public string BelgeBaslik3
        {
            get { return _belgeBaslik3; }
            set { _belgeBaslik3 = value; _kolonAdi = "BELGEBASLIK3"; }
        }

        string _belgeBaslik4;
        public string BelgeBaslik4
        {
            get { return _belgeBaslik4; }
            set { _belgeBaslik4 = value; _kolonAdi = "BELGEBASLIK4"; }
        }

        string _belgeBaslik5;
        public string BelgeBaslik5
        {
            get { return _belgeBaslik5; }
            set { _belgeBaslik5 = value; _kolonAdi = "BELGEBASLIK5"; }
        }

        long _formTipi;
        public long FormTipi
        {
            get { return _formTipi; }
            set { _formTipi = value; _kolonAdi = "FORMTIPI"; }
        }

        long _mukerreGonderim;
        public long MukerreGonderim
        {
            get { return _mukerreGonderim; }
            // The recorded key is MUKERRERGONDERIM, spelled differently from the property. SQL and
            // log text use the string in this setter, so renaming the property changes nothing in
            // the database mapping.
            set { _mukerreGonderim = value; _kolonAdi = "MUKERRERGONDERIM"; }
        }

        long _sbtVergiKalemiDosyaBedeli;
        public long SbtVergiKalemiDosyaBedeli
        {
            get { return _sbtVergiKalemiDosyaBedeli; }
            // Likewise, this setter records SBTVERGIKALEMIIDDOSYABEDELI, not a name derived from
            // the property.
            set { _sbtVergiKalemiDosyaBedeli = value; _kolonAdi = "SBTVERGIKALEMIIDDOSYABEDELI"; }
        }

        long _dosyaMasrafBedeli;
        public long DosyaMasrafBedeli
        {
            get { return _dosyaMasrafBedeli; }
            // Long column; a value set here reaches the SQL only after SetDegisenler is called
            // with it.
            set { _dosyaMasrafBedeli = value; _kolonAdi = "DOSYAMASRAFBEDELI"; }
        }

        string _aciklama1;
        public string Aciklama1
        {
            get { return _aciklama1; }
            // Aciklama1 to Aciklama25 each record ACIKLAMA plus the same number; for example,
            // setting Aciklama12 leaves "ACIKLAMA12" for the next SetDegisenler. All of them start
            // null.
            set { _aciklama1 = value; _kolonAdi = "ACIKLAMA1"; }
        }

        string _aciklama2;
        public string Aciklama2
        {
            get { return _aciklama2; }
            set { _aciklama2 = value; _kolonAdi = "ACIKLAMA2"; }
        }

        string _aciklama3;
        public string Aciklama3
        {
            get { return _aciklama3; }
            set { _aciklama3 = value; _kolonAdi = "ACIKLAMA3"; }
        }

        string _aciklama4;
        public string Aciklama4
        {
            get { return _aciklama4; }
            set { _aciklama4 = value; _kolonAdi = "ACIKLAMA4"; }
        }

        string _aciklama5;
        public string Aciklama5
        {
            get { return _aciklama5; }
            set { _aciklama5 = value; _kolonAdi = "ACIKLAMA5"; }
        }

        string _aciklama6;
        public string Aciklama6
        {
            get { return _aciklama6; }
            set { _aciklama6 = value; _kolonAdi = "ACIKLAMA6"; }
        }

        string _aciklama7;
        public string Aciklama7
        {
            get { return _aciklama7; }
            set { _aciklama7 = value; _kolonAdi = "ACIKLAMA7"; }
        }

        string _aciklama8;
        public string Aciklama8
        {
            get { return _aciklama8; }
            set { _aciklama8 = value; _kolonAdi = "ACIKLAMA8"; }
        }

        string _aciklama9;
        public string Aciklama9
        {
            get { return _aciklama9; }
            set { _aciklama9 = value; _kolonAdi = "ACIKLAMA9"; }
        }

        string _aciklama10;
        public string Aciklama10
        {
            get { return _aciklama10; }
            // Setting several Aciklama properties before one SetDegisenler call records only the
            // last one, because each setter overwrites _kolonAdi.
            set { _aciklama10 = value; _kolonAdi = "ACIKLAMA10"; }
        }

        string _aciklama11;
        public string Aciklama11
        {
            get { return _aciklama11; }
            set { _aciklama11 = value; _kolonAdi = "ACIKLAMA11"; }
        }

        string _aciklama12;
        public string Aciklama12
        {
            get { return _aciklama12; }
            set { _aciklama12 = value; _kolonAdi = "ACIKLAMA12"; }
        }

        string _aciklama13;
        public string Aciklama13
        {
            get { return _aciklama13; }
            set { _aciklama13 = value; _kolonAdi = "ACIKLAMA13"; }
        }

        string _aciklama14;
        public string Aciklama14
        {
            get { return _aciklama14; }
            set { _aciklama14 = value; _kolonAdi = "ACIKLAMA14"; }
        }

        string _aciklama15;
        public string Aciklama15
        {
            get { return _aciklama15; }
            set { _aciklama15 = value; _kolonAdi = "ACIKLAMA15"; }
        }

        string _aciklama16;
        public string Aciklama16
        {
            get { return _aciklama16; }
            set { _aciklama16 = value; _kolonAdi = "ACIKLAMA16"; }
        }

        string _aciklama17;
        public string Aciklama17
        {
            get { return _aciklama17; }
            set { _aciklama17 = value; _kolonAdi = "ACIKLAMA17"; }
        }

        string _aciklama18;
        public string Aciklama18
        {
            get { return _aciklama18; }
            set { _aciklama18 = value; _kolonAdi = "ACIKLAMA18"; }
        }

        string _aciklama19;
        public string Aciklama19
        {
            get { return _aciklama19; }
            set { _aciklama19 = value; _kolonAdi = "ACIKLAMA19"; }
        }

        string _aciklama20;
        public string Aciklama20
        {
            get { return _aciklama20; }
            set { _aciklama20 = value; _kolonAdi = "ACIKLAMA20"; }
        }

        string _aciklama21;
        public string Aciklama21
        {
            get { return _aciklama21; }
            set { _aciklama21 = value; _kolonAdi = "ACIKLAMA21"; }
        }

        string _aciklama22;
        public string Aciklama22
        {
            get { return _aciklama22; }
            set { _aciklama22 = value; _kolonAdi = "ACIKLAMA22"; }
        }

        string _aciklama23;
        public string Aciklama23
        {
            get { return _aciklama23; }
            set { _aciklama23 = value; _kolonAdi = "ACIKLAMA23"; }
        }

        string _aciklama24;
        public string Aciklama24
        {
            get { return _aciklama24; }
            set { _aciklama24 = value; _kolonAdi = "ACIKLAMA24"; }
        }

        string _aciklama25;
        public string Aciklama25
        {
            get { return _aciklama25; }
            // Last of the numbered Aciklama columns; a column beyond 25 needs a new field, a new
            // property and a matching setter string.
            set { _aciklama25 = value; _kolonAdi = "ACIKLAMA25"; }
        }

        string _imza1AdSoyad;
        public string Imza1AdSoyad
        {
            get { return _imza1AdSoyad; }
            // Signature columns come in AdSoyad and Unvan pairs numbered 1 to 6; each setter
            // records IMZA plus the number plus ADSOYAD or UNVAN.
            set { _imza1AdSoyad = value; _kolonAdi = "IMZA1ADSOYAD"; }
        }

        string _imza1Unvan;
        public string Imza1Unvan
        {
            get { return _imza1Unvan; }
            set { _imza1Unvan = value; _kolonAdi = "IMZA1UNVAN"; }
        }

        string _imza2AdSoyad;
        public string Imza2AdSoyad
        {
            get { return _imza2AdSoyad; }
            set { _imza2AdSoyad = value; _kolonAdi = "IMZA2ADSOYAD"; }
        }

        string _imza2Unvan;
        public string Imza2Unvan
        {
            get { return _imza2Unvan; }
            set { _imza2Unvan = value; _kolonAdi = "IMZA2UNVAN"; }
        }

        string _imza3AdSoyad;
        public string Imza3AdSoyad
        {
            get { return _imza3AdSoyad; }
            set { _imza3AdSoyad = value; _kolonAdi = "IMZA3ADSOYAD"; }
        }

        string _imza3Unvan;
        public string Imza3Unvan
        {
            get { return _imza3Unvan; }
            set { _imza3Unvan = value; _kolonAdi = "IMZA3UNVAN"; }
        }

        string _imza4AdSoyad;
        public string Imza4AdSoyad
        {
            get { return _imza4AdSoyad; }
            set { _imza4AdSoyad = value; _kolonAdi = "IMZA4ADSOYAD"; }
        }

        string _imza4nvan;
        public string Imza4Nvan
        {
            get { return _imza4nvan; }
            // The property is named Imza4Nvan over the field _imza4nvan, but the recorded column
            // is IMZA4UNVAN, which matches the other Unvan columns.
            set { _imza4nvan = value; _kolonAdi = "IMZA4UNVAN"; }
        }

        string _imza5AdSoyad;
        public string Imza5AdSoyad
        {
            get { return _imza5AdSoyad; }
            set { _imza5AdSoyad = value; _kolonAdi = "IMZA5ADSOYAD"; }
        }

        string _imza5Unvan;
        public string Imza5Unvan
        {
            get { return _imza5Unvan; }
            set { _imza5Unvan = value; _kolonAdi = "IMZA5UNVAN"; }
        }

        string _imza6AdSoyad;
        public string Imza6AdSoyad
        {
            get { return _imza6AdSoyad; }
            set { _imza6AdSoyad = value; _kolonAdi = "IMZA6ADSOYAD"; }
        }

        string _imza6Unvan;
        public string Imza6Unvan
        {
            get { return _imza6Unvan; }
            set { _imza6Unvan = value; _kolonAdi = "IMZA6UNVAN"; }
        }

        string _altNot1;
        public string AltNot1
        {
            get { return _altNot1; }
            // AltNot1 to AltNot5 map onto ALTNOT1 to ALTNOT5 and start null.
            set { _altNot1 = value; _kolonAdi = "ALTNOT1"; }
        }

        string _altNot2;
        public string AltNot2
        {
            get { return _altNot2; }
            set { _altNot2 = value; _kolonAdi = "ALTNOT2"; }
        }

        string _altNot3;
        public string AltNot3
        {
            get { return _altNot3; }
            set { _altNot3 = value; _kolonAdi = "ALTNOT3"; }
        }

        string _altNot4;
        public string AltNot4
        {
            get { return _altNot4; }
            set { _altNot4 = value; _kolonAdi = "ALTNOT4"; }
        }

        string _altNot5;
        public string AltNot5
        {
            get { return _altNot5; }
            set { _altNot5 = value; _kolonAdi = "ALTNOT5"; }
        }

        string _logIslemNo;
        public string LogIslemNo
        {
            get { return _logIslemNo; }
            // LogIslemNo, the IlkKayit and SonKayit user ids and dates, and LinkId are tracked
            // like any other column, so they reach the SQL only when a SetDegisenler call follows
            // them.
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
        }

        long _ilkKayitKullaniciId;
        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
        }

        long _sonKayitKullaniciId;
        public long SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; }
        }

        DateTime? _ilkKayitTarihi;
        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            // Because these dates are nullable, a SetDegisenler(null) call after this setter
            // stores a null entry for ILKKAYITTARIHI.
            set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
        }

        DateTime? _sonKayitTarihi;
        public DateTime? SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; }
        }

        long _linkId;
        public long LinkId
        {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }

        /// <summary>
        /// Empties the change set; call it between statements, because the builders below do not
        /// call it.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Sets the value of an already recorded column to null but keeps its key. The argument is
        /// upper-cased, so "aciklama1" matches ACIKLAMA1. Unknown columns are ignored, and a null
        /// argument throws a NullReferenceException.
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
        /// Call this right after a tracked setter. _kolonAdi starts null, so calling it on a new
        /// instance before any setter throws a NullReferenceException. After that, a call with no
        /// setter in between finds an empty name and records nothing. Example: Aciklama3 = "a";
        /// SetDegisenler("a") gives {ACIKLAMA3: "a"}. Then Aciklama3 = "b"; SetDegisenler("b")
        /// replaces the entry with "b".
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
        public string GetUpdate()
        {
            string ret = "";
            ret = SqlVtIslem.GetUpdate(_degisenObje);
            // The SET text comes from SqlVtIslem.GetUpdate over the change set; the row is chosen
            // by _id converted through ObjeDonustur.KentLong.
            ret = "Update BVKTEBLIGATPARAMETRE SET " + ret + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return ret;

        }

        public string GetInsert()
        {
            string ret = "";
            ret = SqlVtIslem.GetInsert(_degisenObje);
            // The column and value text comes from SqlVtIslem.GetInsert and is appended after the
            // table name.
            ret = "Insert INTO BVKTEBLIGATPARAMETRE " + ret;
            return ret;
        }
        public string GetLog()
        {
            // The log text is built from the same change set as the SQL.
            string ret = SqlVtIslem.GetLog(_degisenObje);
            return ret;
        }

    }
}
