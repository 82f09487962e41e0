/*
 * Holds one YAZIGUNDEMMADDE record and produces SQL text for the columns marked as changed. Each
 * column setter stores its value and sets the pending column name. SetDegisenler must follow to
 * copy that column and the passed value into _degisenObje. GetInsert, GetUpdate and GetLog build
 * their text only from that dictionary.
 */
using BelmeRo.Lib.Vt;
using Kent.Common;
using System;
using System.Collections.Generic;
using System.Data;

namespace EncumenMeclis.Lib.CLib
{
    #region EncumenMeclisGundemMaddeCL
    [Serializable]
    public class EncumenMeclisGundemMaddeCL
    {
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private string _tabloAdi = "YAZIGUNDEMMADDE";
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _sonucAciklama = "";
        private BelmeRo.Lib.CIstek.ServisIstek _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        private string _log = "";
        /// <summary>
        /// Column awaiting SetDegisenler. An empty string means nothing is pending, and a second
        /// setter overwrites the first.
        /// </summary>
        private string _kolonAdi = "";
        private string _siraNo = "";
        /// <summary>
        /// Change set with at most one value per column name.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private long _id = 0;
        private long _gundemId = 0;
        private long _gundemNo = 0;
        private string _gundemMaddesi = "";
        private DataTable dt = new DataTable("YAZIGUNDEMMADDE");
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;
        #region Kalemler
        #region Kontroller

        /// <summary>
        /// Clears the flags and the change set, so nothing is written until columns are marked.
        /// </summary>
        public EncumenMeclisGundemMaddeCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            SonKodu = 0;
            SetDegisenlerBosalt();
        }

        public bool KayitVarmi { get => _kayitVarmi; set => _kayitVarmi = value; }
        public bool KayitEdildimi { get => _kayitEdildimi; set => _kayitEdildimi = value; }
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get => _servisKontrol; set => _servisKontrol = value; }
        public string Log { get => _log; set => _log = value; }

        #endregion Kontroller
        #region Havuz ve İstek
        private long _sonKodu = 0;
        #endregion Havuz ve İstek

        #region Listeler

        public long SonKodu { get => _sonKodu; set => _sonKodu = value; }
        public string TabloAdi { get => _tabloAdi; }
        public Dictionary<string, object> DegisenObje { get => _degisenObje; set => _degisenObje = value; }

        #endregion Listeler
        public long Id { get => _id; set { _id = value; _kolonAdi = "ID"; } }
        /// <summary>
        /// GundemId records the column YAZIENCUMENGUNDEMID rather than a name matching the
        /// property.
        /// </summary>
        public long GundemId { get => _gundemId; set { _gundemId = value; _kolonAdi = "YAZIENCUMENGUNDEMID"; } }
        public long GundemNo { get => _gundemNo; set { _gundemNo = value; _kolonAdi = "GUNDEMNO"; } }
        public string GundemMaddesi { get => _gundemMaddesi; set { _gundemMaddesi = value; _kolonAdi = "GUNDEMMADDESI"; } }

        /// <summary>
        /// The audit columns below are marked the same way as the data columns: set the property,
        /// then call SetDegisenler.
        /// </summary>
        public long IlkKayitKullaniciId { get => _ilkKayitKullaniciId; set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; } }
        public long SonKayitKullaniciId { get => _sonKayitKullaniciId; set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; } }
        public DateTime? IlkKayitTarihi { get => _ilkKayitTarihi; set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; } }
        public DateTime? SonKayitTarihi { get => _sonKayitTarihi; set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; } }
        public long LinkId { get => _linkId; set { _linkId = value; _kolonAdi = "LINKID"; } }

        #endregion Kalemler


        /// <summary>
        /// Plain state properties that do not mark a column or change the pending name.
        /// </summary>
        public bool IptalEdildimi { get => _iptalEdildimi; set => _iptalEdildimi = value; }
        public string SiraNo { get => _siraNo; set => _siraNo = value; }
        public string SonucAciklama { get => _sonucAciklama; set => _sonucAciklama = value; }
        public DataTable Dt { get => dt; set => dt = value; }

        #region Fonksiyonlar

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Nulls the value of a column already in the change set and ignores unmarked columns. The
        /// lookup uses the dictionary's default case-sensitive comparison on the name as passed, so
        /// pass it in the upper-case form the setters record, e.g. "GUNDEMNO". The parameter hides
        /// the field, which stays unchanged.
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
        /// Moves the pending column and param into the change set, replacing any earlier value for
        /// that column, then clears the pending name. Example: GundemNo = 3, then SetDegisenler(3),
        /// gives the entry GUNDEMNO with the value 3.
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
        /// Combines SqlVtIslem's SET text for the change set with a WHERE on _id. For Id 15 the
        /// text ends " Where ID = 15".
        /// </summary>
        public string GetUpdate()
        {
            string value = "";
            value = SqlVtIslem.GetUpdate(_degisenObje);
            value = "Update YAZIGUNDEMMADDE SET " + value + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return value;
        }

        /// <summary>
        /// Only columns put into the change set through SetDegisenler appear in the insert.
        /// </summary>
        public string GetInsert()
        {
            string value = "";
            value = SqlVtIslem.GetInsert(_degisenObje);
            value = "Insert INTO YAZIGUNDEMMADDE " + value;
            return value;
        }

        /// <summary>
        /// Built from the current change set, so it matches what the next insert or update would
        /// contain.
        /// </summary>
        public string GetLog()
        {
            string log = SqlVtIslem.GetLog(_degisenObje);
            return log;
        }

        #endregion Fonksiyonlar
    }
    #endregion EncumenMeclisGundemMaddeCL
}
