/*
 * Defines two types for the EBYSEVRAKKISISELARSIV table. EbysEvrakKisiselArsivBean keeps one row:
 * each data setter stores its value and leaves its column pending, and SetDegisenler files that
 * column with a value in _degisenObje. GetInsert, GetUpdate and GetLog turn that dictionary into
 * text through SqlVtIslem. EbysEvrakKisiselArsivType bundles search criteria, result DataSets, a
 * bean, a bean list and an outcome flag with its message.
 */
using System;
using System.Data;
using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using System.Xml.Serialization;
using System.ServiceModel;
using Kent.Common;

namespace Ebys.Lib.CLib
{
    /// <summary>
    /// EbysEvrakKisiselArsivClassBean için Açıklamalar
    /// </summary> 
    [Serializable]
    public class EbysEvrakKisiselArsivBean
    {
        #region Değişkenler Ve Özellikleri

        private bool _kayitVarmi = false;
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

        private bool _kayitEdildimi = false;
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

        private BelmeRo.Lib.CIstek.ServisIstek _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol
        {
            get
            {
                return _servisKontrol;
            }
            set
            {
                _servisKontrol = value;
            }
        }

        private string _log = "";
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


        private long _sonKodu = 0;
        public long SonKodu
        {
            get
            {
                return _sonKodu;
            }
            set
            {
                _sonKodu = value;
            }
        }

        /// <summary>
        /// Not used by GetUpdate or GetInsert, which write the table name literally.
        /// </summary>
        private string _tabloAdi = "EBYSEVRAKKISISELARSIV";
        public string TabloAdi
        {
            get
            {
                return _tabloAdi;
            }
        }


        /// <summary>
        /// Pending column name. It lives only between a data setter and the next SetDegisenler
        /// call, and a later setter overwrites it.
        /// </summary>
        private string _kolonAdi = "";
        private string _siraNo = "";

        /// <summary>
        /// Keys are upper-case column names. The default comparer is case-sensitive, which is why
        /// SetDegisenler and SetDegisenlerBosalt upper-case names first.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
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

        /// <summary>
        /// Setting Id makes ID the pending column. GetUpdate uses _id in the WHERE clause
        /// regardless.
        /// </summary>
        long _id = 0;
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
        long _ebysEvrakID = 0;
        public long EbysEvrakId
        {
            get
            {
                return _ebysEvrakID;
            }
            set
            {
                _ebysEvrakID = value;
                _kolonAdi = "EBYSEVRAKID";
            }
        }
        long _ebysPersonelID = 0;
        public long EbysPersonelId
        {
            get
            {
                return _ebysPersonelID;
            }
            set
            {
                _ebysPersonelID = value;
                _kolonAdi = "EBYSPERSONELID";
            }
        }
        long _ebysBirimID = 0;
        public long EbysBirimId
        {
            get
            {
                return _ebysBirimID;
            }
            set
            {
                _ebysBirimID = value;
                _kolonAdi = "EBYSBIRIMID";
            }
        }
		/// <summary>
		/// Marks EBYSKISISELARSIVID, so clearing this column by name needs that key and not the
		/// property name.
		/// </summary>
		long _ebysArsivKisiselID = 0;
        public long EbysArsivKisiselId
        {
            get
            {
                return _ebysArsivKisiselID;
            }
            set
            {
                _ebysArsivKisiselID = value;
                _kolonAdi = "EBYSKISISELARSIVID";
            }
        }
        /// <summary>
        /// The public field and the property expose the same value. The setter marks no column, so
        /// ArsivTipi never enters the change set, and a SetDegisenler call after it stores a value
        /// under any column still pending.
        /// </summary>
        public int _arsivTipi;
        public int ArsivTipi
        {
            get
            {
                return _arsivTipi;
            }
            set
            {
                _arsivTipi = value;
            }
        }

        /// <summary>
        /// Kept as a string under ISLEMSAATI; no format is checked here.
        /// </summary>
        string _islemSaati = "";
        public string IslemSaati
        {
            get
            {
                return _islemSaati;
            }
            set
            {
                _islemSaati = value;
                _kolonAdi = "ISLEMSAATI";
            }
        }

        long _ilkKayitKullaniciId = 0;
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
        long _sonKayitKullaniciId = 0;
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

        DateTime? _ilkKayitTarihi = null;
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

        DateTime? _sonKayitTarihi = null;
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

        long _linkId = 0;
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

        /// <summary>
        /// The IptalEdildimi, SiraNo and SonucAciklama setters leave _kolonAdi unchanged.
        /// </summary>
        private bool _iptalEdildimi = false;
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

        public string SiraNo
        {
            get
            {
                return _siraNo;
            }
            set
            {
                _siraNo = value;
            }
        }

        string _sonucAciklama = "";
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

        /// <summary>
        /// A DataTable named after the table; no code in this class fills or reads it.
        /// </summary>
        private DataTable dtEbysEvrakKisiselArsiv = new DataTable("EBYSEVRAKKISISELARSIV");
        public DataTable DtEbysEvrakKisiselArsiv
        {
            get
            {
                return dtEbysEvrakKisiselArsiv;
            }
            set
            {
                dtEbysEvrakKisiselArsiv = value;
            }
        }

        #endregion

        #region New Metotları

        /// <summary>
        /// Resets the flags and SonKodu, creates a fresh service request object and clears the
        /// change set.
        /// </summary>
        public EbysEvrakKisiselArsivBean()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            SonKodu = 0;
            SetDegisenlerBosalt();
        }

        #endregion

        #region Methodlar

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Sets an existing entry's value to null so the column stays listed; an absent column is
        /// not added. The parameter hides the field of the same name, so the pending column is
        /// untouched. A null name throws on ToUpper.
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
        /// For example, EbysPersonelId = 7 followed by SetDegisenler(7) stores EBYSPERSONELID
        /// mapped to 7, replacing any earlier value for that key, and then clears the pending name.
        /// An empty pending name adds nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        public string GetUpdate()
        {
            string str = "";
            str = SqlVtIslem.GetUpdate(_degisenObje);
            // The SET list comes from SqlVtIslem.GetUpdate over the change set. An empty change
            // set still yields the WHERE clause on _id.
            str = "Update EBYSEVRAKKISISELARSIV SET " + str + " Where ID = " + ObjeDonustur.KentLong(_id);
            return str;
        }

        public string GetInsert()
        {
            string str = "";
            str = SqlVtIslem.GetInsert(_degisenObje);
            // SqlVtIslem.GetInsert supplies the column and value text for the columns in the
            // change set.
            str = "Insert INTO " + "EBYSEVRAKKISISELARSIV" + " " + str;
            return str;
        }

        public string GetLog()
        {
            // Reads only the change set, not the Log property.
            string str = SqlVtIslem.GetLog(_degisenObje);
            return str;
        }
        #endregion


    }
    /// <summary>
    /// Search criteria and results, held in public fields that no code in this class reads.
    /// </summary>
    public class EbysEvrakKisiselArsivType
    {
        //---------------------------------
        //ARAMA VE LİSTELEME KURALI
        public long aramaKodu = 0;
        public long aramaBirim = 0;
        public int aramaTuru = 0; //0 -kod arama,1 - Ad arama
        public string aramaAdi = "";
        public long aramaYil = 0;
        public long aramaEvrakID = 0;
        public long aramaPersonelID = 0;
        //---------------------------------
        public System.Data.DataSet grid = new System.Data.DataSet();
        public System.Data.DataSet gridListe = new System.Data.DataSet();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        public EbysEvrakKisiselArsivBean EbysEvrakKisiselArsivBilgisi = new EbysEvrakKisiselArsivBean();
        public List<EbysEvrakKisiselArsivBean> Liste = new List<EbysEvrakKisiselArsivBean>();

        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        /// <summary>
        /// Resets the first five criteria; aramaEvrakID and aramaPersonelID keep their initializer
        /// zeros. The bean, list and service object are replaced, while grid and gridListe keep
        /// their initializer instances.
        /// </summary>
        public EbysEvrakKisiselArsivType()
        {
            aramaTuru = 0;
            aramaBirim = 0;
            aramaKodu = 0;
            aramaAdi = "";
            aramaYil = 0;
            EbysEvrakKisiselArsivBilgisi = new EbysEvrakKisiselArsivBean();
            Liste = new List<EbysEvrakKisiselArsivBean>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
