/*
 * Keeps one SBTYONSEMAPERSONEL row in memory and produces SQL text for the columns a caller
 * recorded. Setters remember their column as pending, and SetDegisenler moves the supplied value
 * into the change dictionary under that name. GetUpdate, GetInsert and GetLog then pass that
 * dictionary to SqlVtIslem. SicilKodu, SicilTC and SicilAdi are held on the object without a
 * column name, so the setter path never puts them into the dictionary.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace SabitTanitimlar.Lib.CLib
{
    public class SbtYonSemaPersonelCL
    {

        #region Fields

        /// <summary>
        /// Besides marking ID pending, this field alone supplies the row number in the Where clause
        /// of GetUpdate.
        /// </summary>
        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                _kolonAdi = "ID";
            }
        }


        public long SbtYonSemaId
        {
            get { return _sbtYonSemaId; }
            set
            {
                _sbtYonSemaId = value;
                _kolonAdi = "SBTYONSEMAID";
            }
        }


        public long Sira
        {
            get { return _sira; }
            set
            {
                _sira = value;
                _kolonAdi = "SIRA";
            }
        }


        public long BvkSicilId
        {
            get { return _bvkSicilId; }
            set
            {
                _bvkSicilId = value;
                _kolonAdi = "BVKSICILID";
            }
        }


        /// <summary>
        /// Unlike the column properties, this setter leaves the pending column as it was. A
        /// SetDegisenler call after it therefore records nothing under a SicilKodu column.
        /// </summary>
        public long SicilKodu
        {
            get { return _sicilKodu; }
            set
            {
                _sicilKodu = value;
            }
        }

        /// <summary>
        /// Held only on the object, like SicilKodu; no column name is marked.
        /// </summary>
        public long SicilTC
        {
            get { return _sicilTC; }
            set
            {
                _sicilTC = value;
            }
        }

        /// <summary>
        /// Also held only on the object, with no column name marked.
        /// </summary>
        public string SicilAdi
        {
            get { return _sicilAdi; }
            set
            {
                _sicilAdi = value;
            }
        }


        /// <summary>
        /// Stored as int and recorded under HARCAMAYETKILISI; the class places no limit on the
        /// value.
        /// </summary>
        public int HarcamaYetkilisi
        {
            get { return _harcamaYetkilisi; }
            set
            {
                _harcamaYetkilisi = value;
                _kolonAdi = "HARCAMAYETKILISI";
            }
        }


        public int TasinirKayitYetkilisi
        {
            get { return _tasinirKayitYetkilisi; }
            set
            {
                _tasinirKayitYetkilisi = value;
                _kolonAdi = "TASINIRKAYITYETKILISI";
            }
        }


        public int TasinirKontrolYetkilisi
        {
            get { return _tasinirKontrolYetkilisi; }
            set
            {
                _tasinirKontrolYetkilisi = value;
                _kolonAdi = "TASINIRKONTROLYETKILISI";
            }
        }


        public int Yonetici
        {
            get { return _yonetici; }
            set
            {
                _yonetici = value;
                _kolonAdi = "YONETICI";
            }
        }


        public string Unvani
        {
            get { return _unvani; }
            set
            {
                _unvani = value;
                _kolonAdi = "UNVANI";
            }
        }


        public int Pasif
        {
            get { return _pasif; }
            set
            {
                _pasif = value;
                _kolonAdi = "PASIF";
            }
        }


        /// <summary>
        /// The class does not compare BaslamaTarihi with BitisTarihi; each is recorded on its own,
        /// and null can be recorded for either.
        /// </summary>
        public DateTime? BaslamaTarihi
        {
            get { return _baslamaTarihi; }
            set
            {
                _baslamaTarihi = value;
                _kolonAdi = "BASLAMATARIHI";
            }
        }


        public DateTime? BitisTarihi
        {
            get { return _bitisTarihi; }
            set
            {
                _bitisTarihi = value;
                _kolonAdi = "BITISTARIHI";
            }
        }


        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set
            {
                _logIslemNo = value;
                _kolonAdi = "LOGISLEMNO";
            }
        }


        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set
            {
                _ilkKayitKullaniciId = value;
                _kolonAdi = "ILKKAYITKULLANICIID";
            }
        }


        public long SonKayitKullaniciId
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


        public long LinkId
        {
            get { return _linkId; }
            set
            {
                _linkId = value;
                _kolonAdi = "LINKID";
            }
        }
        #endregion


        #region Variables
        /// <summary>
        /// Flags and text fields that only their properties read and write; no method here depends
        /// on them.
        /// </summary>
        bool _kayitVarmi = false;
        bool _kayitEdildimi = false;
        bool _iptalEdildimi = false;
        string _log = "";
        string _sonucAciklama = "";
        /// <summary>
        /// Pending column from the latest column setter; SetDegisenler consumes it and resets it to
        /// empty.
        /// </summary>
        string _kolonAdi = "";
        /// <summary>
        /// Returned by TabloAdi. The statements use the literal SBTYONSEMAPERSONEL, so this field
        /// does not feed them.
        /// </summary>
        string _tabloAdi = "SBTYONSEMAPERSONEL";
        /// <summary>
        /// Recorded changes keyed by column name, filled by SetDegisenler and read by the three Get
        /// methods.
        /// </summary>
        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        long      _id  = 0;     
        long      _sbtYonSemaId  = 0;     
        long      _sira  = 0;     
        long      _bvkSicilId  = 0;     
        long      _sicilKodu  = 0;     
        string    _sicilAdi  = "";     
        long      _sicilTC  = 0;
        int      _harcamaYetkilisi  = 0;     
        int      _tasinirKayitYetkilisi  = 0;     
        int      _tasinirKontrolYetkilisi  = 0;     
        int      _yonetici  = 0;     
        string    _unvani  = "";     
        int      _pasif  = 0;     
        DateTime?      _baslamaTarihi  ;     
        DateTime?      _bitisTarihi  ;     
        string    _logIslemNo  = "";     
        long      _ilkKayitKullaniciId  = 0;     
        long      _sonKayitKullaniciId  = 0;     
        DateTime?      _ilkKayitTarihi  ;     
        DateTime?      _sonKayitTarihi  ;     
        long      _linkId  = 0;     
        #endregion

        /// <summary>
        /// Guarantees an empty change set, so nothing from construction leaks into generated SQL.
        /// </summary>
        public SbtYonSemaPersonelCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }

        #region CheckTypeProperties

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

        public string Log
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

        public string SonucAciklama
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

        public string TabloAdi
        {
            get { return _tabloAdi; }
        }

        public Dictionary<string, object> DegisenObje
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


        #endregion

        #region ProcessObjects

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// The parameter shadows the pending-column field. After upper-casing, a recorded column
        /// keeps its key with a null value, while an unknown name changes nothing. A null argument
        /// throws from ToUpper.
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
        /// Existing entries are removed first so a column can be recorded again. An empty pending
        /// name, as after a setter-less property like SicilAdi, adds nothing. Resetting the name
        /// means each setter's column is recorded at most once per assignment.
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
        /// The text for the assignments comes from SqlVtIslem.GetUpdate; the target row comes from
        /// _id, which must be set before the call.
        /// </summary>
        public string GetUpdate()
        {
            string sonuc = "";

            sonuc = SqlVtIslem.GetUpdate(_degisenObje);
            sonuc = "Update SBTYONSEMAPERSONEL SET " + sonuc + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();

            return sonuc;

        }

        /// <summary>
        /// Builds the insert from the recorded changes only, so SicilKodu, SicilTC and SicilAdi
        /// never appear unless added to DegisenObje directly.
        /// </summary>
        public string GetInsert()
        {
            string sonuc = "";

            sonuc = SqlVtIslem.GetInsert(_degisenObje);

            sonuc = "Insert INTO SBTYONSEMAPERSONEL " +" " + sonuc;

            return sonuc;
        }

        /// <summary>
        /// Returns SqlVtIslem's log text for the current change dictionary.
        /// </summary>
        public string GetLog()
        {
            string sonuc = SqlVtIslem.GetLog(_degisenObje);

            return sonuc;
        }

        #endregion

    }
}
