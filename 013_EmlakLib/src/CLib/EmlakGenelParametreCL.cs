/*
 * Holds one row of the EMLAKGENELPARAMETRE table and turns the changed columns into SQL text. Each
 * settable property stores its value and records its column name as pending in _kolonAdi. A
 * following SetDegisenler call copies that pending name, with the value passed in, into the
 * _degisenObje dictionary and then clears the pending name. GetUpdate, GetInsert and GetLog hand
 * that dictionary to SqlVtIslem and wrap the result with the table name. Only the constructor and
 * SetDegisenlerBosalt() empty the dictionary, so recorded changes carry over from one generated
 * statement to the next until a caller clears them.
 */
using System;
using System.Collections.Generic;
namespace Emlak.Lib.CLib
{
    public class EmlakGenelParametreCL
    {
        string _logIslemNo;
        DateTime? _ilkKayitTarihi, _sonKayitTarihi;
        /// <summary>
        /// These flags are only stored and returned by their properties. Nothing in this class
        /// reads them, and they never enter the changes dictionary.
        /// </summary>
        bool _kayitVarmi = false,_kayitEdildimi = false , _iptalEdildimi = false;
        /// <summary>
        /// _kolonAdi is the pending column name: an empty string means no setter has run since the
        /// last SetDegisenler. _tabloAdi has no setter here, so every statement from this class
        /// targets the same table.
        /// </summary>
        string _log = "", _sonucAciklama = "" , _kolonAdi = "" , _tabloAdi = "EMLAKGENELPARAMETRE";
        /// <summary>
        /// Maps a column name to the value to write. The keys are the exact strings placed in
        /// _kolonAdi by the setters, not the property names.
        /// </summary>
        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        long _id = 0 ;
        string _raporBaslik1 = "" , _raporBaslik2 = "" , _raporBaslik3 = "" , _raporBaslik4 = "" , _onaylayan = "" , _onaylayanUnvani = "" , _yazismaNo = "" , _yetkili1 = "" , _yetkili1Unvani = "" , _yetkili2 = "" , _yetkili2Unvani = "";
        /// <summary>
        /// These fixed values are exposed only through getter-only properties. They never set
        /// _kolonAdi, so they can never be recorded as changes.
        /// </summary>
        long _binaId = 1 , _arsaId = 2, _araziId = 3, _kulturVarligiId = 4, _ekVergi2003Id = 5,
        _depremVergi1999Id = 6, _usulsuzlukId = 100, _usulsuzluk2Id = 101, _vergiZayiCezaId = 102;
        /// <summary>
        /// These ints are stored as given. Nothing here limits them to 0 or 1, even where the name
        /// reads like a yes/no flag.
        /// </summary>
        int _donemBasiMatrahHesapSekliMi = 0 , _vergiZayiCezaOtomatikmi = 0, _tahakkukiptalmi = 0, _geriDonukTahakkukYili = 0, _geriDonukHesapYili = 0 , _buyuksehirmi = 0, _tapuRayicDokumDurumu = 0 , _matrahYuvarlama = 0 , _takbisturu = 0 , _iptalTahakkukGorunecekmi = 0 , _beyancogaltmavarmi = 0 , _binamuafiyetiotamatikmi = 0, _araziistisnavarmi = 0 , _geriDonukTahakkuk5Yilimi = 0, _tcNocepKontrolVarmi = 0 , _adaparselborcVarmi = 0;
        long _yenibinamuafiyetId = 0, _araziistisnaId = 0, _intikalSicilId = 0;
        string _emeklimuafiyetIdler = "";
        long _ilkKayitKullaniciId = 0 , _sonKayitKullaniciId = 0 , _linkId = 0 ;
        /// <summary>
        /// Resets the three status flags and empties the changes dictionary, so a new object starts
        /// with nothing pending to write.
        /// </summary>
        public EmlakGenelParametreCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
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
        public bool IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }
        /// <summary>
        /// Log and SonucAciklama set no column name. A SetDegisenler call right after them records
        /// whatever column was last set and not yet recorded, or nothing if no column is pending.
        /// </summary>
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
        }
        /// <summary>
        /// Replacing the dictionary redirects all later SetDegisenler, Get* and clearing calls to
        /// the new instance. Assigning null makes those calls throw a NullReferenceException.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        /// <summary>
        /// The stored _id is what GetUpdate puts in its WHERE clause. Following the setter with
        /// SetDegisenler also records "ID" as a changed column.
        /// </summary>
        public long Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }
        /// <summary>
        /// Only the most recent setter is pending. For example, RaporBaslik1 = "A" then
        /// RaporBaslik2 = "B" then SetDegisenler("B") records only RAPORBASLIK2. RAPORBASLIK1 keeps
        /// "A" in the field, but it is not in the dictionary.
        /// </summary>
        public string RaporBaslik1
        {
            get { return _raporBaslik1; }
            set { _raporBaslik1 = value; _kolonAdi = "RAPORBASLIK1"; }
        }
        public string RaporBaslik2
        {
            get { return _raporBaslik2; }
            set { _raporBaslik2 = value; _kolonAdi = "RAPORBASLIK2"; }
        }
        public string RaporBaslik3
        {
            get { return _raporBaslik3; }
            set { _raporBaslik3 = value; _kolonAdi = "RAPORBASLIK3"; }
        }
        public string RaporBaslik4
        {
            get { return _raporBaslik4; }
            set { _raporBaslik4 = value; _kolonAdi = "RAPORBASLIK4"; }
        }
        public string Onaylayan
        {
            get { return _onaylayan; }
            set { _onaylayan = value; _kolonAdi = "ONAYLAYAN"; }
        }
        public string OnaylayanUnvani
        {
            get { return _onaylayanUnvani; }
            set { _onaylayanUnvani = value; _kolonAdi = "ONAYLAYANUNVANI"; }
        }
        public string Yetkili1
        {
            get { return _yetkili1; }
            set { _yetkili1 = value; _kolonAdi = "YETKILI1"; }
        }
        public string Yetkili1Unvan
        {
            get { return _yetkili1Unvani; }
            set { _yetkili1Unvani = value; _kolonAdi = "YETKILI1UNVANI"; }
        }
        public string Yetkili2
        {
            get { return _yetkili2; }
            set { _yetkili2 = value; _kolonAdi = "YETKILI2"; }
        }
        public string Yetkili2Unvan
        {
            get { return _yetkili2Unvani; }
            set { _yetkili2Unvani = value; _kolonAdi = "YETKILI2UNVANI"; }
        }
        public string YazismaNo
        {
            get { return _yazismaNo; }
            set { _yazismaNo = value; _kolonAdi = "YAZISMANO"; }
        }
        public int VergiZayiCezaOtomatikmi
        {
            get { return _vergiZayiCezaOtomatikmi; }
            set { _vergiZayiCezaOtomatikmi = value; _kolonAdi = "VERGIZAYIOTOMATIKMI"; }
        }
        public int GeriDonukTahakkukYili
        {
            get { return _geriDonukTahakkukYili; }
            set { _geriDonukTahakkukYili = value; _kolonAdi = "GERIDONUKTAHAKUKYILI"; }
        }
        public int GeriDonukHesapYili
        {
            get { return _geriDonukHesapYili; }
            set { _geriDonukHesapYili = value; _kolonAdi = "GERIDONUKHESAPYILI"; }
        }
        public int BuyukSehirmi
        {
            get { return _buyuksehirmi; }
            set { _buyuksehirmi = value; _kolonAdi = "BUYUKSEHIRMI"; }
        }
        public int Tahakkukiptalmi
        {
            get { return _tahakkukiptalmi; }
            set { _tahakkukiptalmi = value; _kolonAdi = "TAHAKKUKIPTALMI"; }
        }
        public int TapuRayicDokumDurumu
        {
            get { return _tapuRayicDokumDurumu; }
            set { _tapuRayicDokumDurumu = value; _kolonAdi = "TAPURAYICDOKUMDURUMU"; }
        }
        /// <summary>
        /// The recorded key is VERGIMATRAHYUVARLAMA, which differs from the property name. Renaming
        /// the property does not change the column it writes.
        /// </summary>
        public int MatrahYuvarlama
        {
            get { return _matrahYuvarlama; }
            set { _matrahYuvarlama = value; _kolonAdi = "VERGIMATRAHYUVARLAMA"; }
        }
        public int IptalTahakkukGorunecekmi
        {
            get { return _iptalTahakkukGorunecekmi; }
            set { _iptalTahakkukGorunecekmi = value; _kolonAdi = "IPTALTAHHUKGORUNECEKMI"; }
        }
        public long BinaId
        {
            get { return _binaId; }
        }
        public long ArsaId
        {
            get { return _arsaId; }
        }
        public long AraziId
        {
            get { return _araziId; }
        }
        public long Deprem1999Id
        {
            get { return _depremVergi1999Id; }
        }
        public long EkVergi2003Id
        {
            get { return _ekVergi2003Id; }
        }
        public long KulturVarligiId
        {
            get { return _kulturVarligiId; }
        }
        public long UsulsuzlukId
        {
            get { return _usulsuzlukId; }
        }
        public long Usulsuzluk2Id
        {
            get { return _usulsuzluk2Id; }
        }
        public long VergiZayiCezaId
        {
            get { return _vergiZayiCezaId; }
        }
        public int DonemBasiMatrahHesapSekliMi
        {
            get { return _donemBasiMatrahHesapSekliMi; }
            set { _donemBasiMatrahHesapSekliMi = value; _kolonAdi = "DONEMBASIMATRAHHESAPSEKLIMI"; }
        }
        /// <summary>
        /// The key here is YENIBINASBTMUAFIYETID, not a name derived from the property. Keys are
        /// used exactly as written in each setter.
        /// </summary>
        public long YenibinamuafiyetId
        {
            get { return _yenibinamuafiyetId; }
            set { _yenibinamuafiyetId = value; _kolonAdi = "YENIBINASBTMUAFIYETID"; }
        }
        public int Binamuafiyetiotamatikmi
        {
            get { return _binamuafiyetiotamatikmi; }
            set { _binamuafiyetiotamatikmi = value; _kolonAdi = "BINAMUAFIYETIOTOMATIKMI"; }
        }
        public long AraziistisnaId
        {
            get { return _araziistisnaId; }
            set { _araziistisnaId = value; _kolonAdi = "ARAZIISTISNAID"; }
        }
        public int Beyancogaltmavarmi
        {
            get { return _beyancogaltmavarmi; }
            set { _beyancogaltmavarmi = value; _kolonAdi = "BEYANCOGALTMAVARMI"; }
        }
        public int Takbisturu
        {
            get { return _takbisturu; }
            set { _takbisturu = value; _kolonAdi = "TAKBISTURU"; }
        }
        /// <summary>
        /// The recorded key is INTIKALBVKSICILID, which differs from the property name.
        /// </summary>
        public long IntikalSicilId
        {
            get { return _intikalSicilId; }
            set { _intikalSicilId = value; _kolonAdi = "INTIKALBVKSICILID"; }
        }
        public int AraziIstisnaVarmi
        {
            get { return _araziistisnavarmi; }
            set { _araziistisnavarmi = value; _kolonAdi = "ARAZIISTISNAVARMI"; }
        }
        public string EmeklimuafiyetIdler
        {
            get { return _emeklimuafiyetIdler; }
            set { _emeklimuafiyetIdler = value; _kolonAdi = "EMEKLIMUAFIYETIDLER"; }
        }
        public int GeriDonukTahakkuk5Yilimi
        {
            get { return _geriDonukTahakkuk5Yilimi; }
            set { _geriDonukTahakkuk5Yilimi = value; _kolonAdi = "GERIDONUKTAHAKUK5YILIMI"; }
        }
        public int TcNoCepKontrolVarmi
        {
            get { return _tcNocepKontrolVarmi; }
            set { _tcNocepKontrolVarmi = value; _kolonAdi = "TCNOCEPKONTROLVARMI"; }
        }
        /// <summary>
        /// This setter records the column ADAPARSELBORC, without the "VARMI" part that appears in
        /// the property name.
        /// </summary>
        public int AdaparselborcVarmi
        {
            get { return _adaparselborcVarmi; }
            set { _adaparselborcVarmi = value; _kolonAdi = "ADAPARSELBORC"; }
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
        /// <summary>
        /// Removes every recorded change. Call this between records, because GetUpdate and
        /// GetInsert leave the dictionary as it is.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// The parameter hides the _kolonAdi field, so the pending column is untouched. An existing
        /// key keeps its place but its value becomes null, so the column still appears in the
        /// generated statements. A key that is not present is left absent.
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
        /// Records the pending column with param. For example, Yili = 2020 then SetDegisenler(2020)
        /// stores {"YILI": 2020}. Repeating the pair for the same column first removes the old
        /// entry, so the last value wins.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);

            // When no setter has run since the previous call, the name is empty and nothing is
            // added. A second SetDegisenler in a row therefore does nothing.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // Clearing the pending name means every recorded value needs its own setter call
            // first.
            _kolonAdi = "";
        }
        /// <summary>
        /// Behaves the same as SetDegisenlerBosalt(string): an existing key is kept with a null
        /// value.
        /// </summary>
        public void GetBosalt(string _kolonAdi)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        /// <summary>
        /// The SET part comes entirely from the dictionary, so only columns recorded through
        /// SetDegisenler are included. Id should hold the target row's key before this is called.
        /// </summary>
        public string GetUpdate()
        {
            string _sql = "";
            _sql = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            _sql = "Update " + _tabloAdi + " SET " + _sql + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id);
            return _sql;
        }
        /// <summary>
        /// The column and value part comes from the dictionary. Fields that were set but never
        /// recorded through SetDegisenler are left out.
        /// </summary>
        public string GetInsert()
        {
            string _sql = "";
            _sql = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            _sql = "Insert INTO " + _tabloAdi + " " + _sql;
            return _sql;
        }
        /// <summary>
        /// Returns SqlVtIslem's log text built from the same dictionary, so it reflects exactly the
        /// changes that GetUpdate or GetInsert would write.
        /// </summary>
        public string GetLog()
        {
            string _result = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return _result;
        }
    }
}
