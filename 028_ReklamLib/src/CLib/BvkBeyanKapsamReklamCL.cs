/*
 * Records column changes for one row of the BVKBEYANKAPSAMREKLAM table and builds SQL text from
 * them. A setter stores its value and names its column in _kolonAdi. SetDegisenler then files the
 * given value under that column in _degisenObje and clears the name. GetUpdate, GetInsert and
 * GetLog pass the dictionary to SqlVtIslem, and updates are keyed on the Id property. No stored
 * value is derived from another here; each one is kept exactly as assigned.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.Common;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib;
using Kent.Common;

namespace Reklam.Lib.CLib
{
    public class BvkBeyanKapsamReklamCL
    {
        /// <summary>
        /// _reklamGoruntusu holds raw bytes that are written as one column value. The three bool
        /// flags have no column and never enter the dictionary.
        /// </summary>
        private Nullable<DateTime> _beyanTarihi; private Nullable<DateTime> _baslamaTarihi; private Nullable<DateTime> _asilisTarihi; private Nullable<DateTime> _bitisTarihi; private byte[] _reklamGoruntusu; private Nullable<DateTime> _ilkKayitTarihi; private Nullable<DateTime> _sonKayitTarihi; private bool _kayitVarmi = false; private bool _kayitEdildimi = false; private bool _iptalEdildimi = false;
        /// <summary>
        /// _kolonAdi is the pending column name. It is empty when no column property has been set
        /// since the last SetDegisenler call.
        /// </summary>
        private string _log = ""; private string _sonucAciklama = ""; private string _kolonAdi = ""; private string _tabloAdi = "BVKBEYANKAPSAMREKLAM";
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        /// <summary>
        /// _hesaplananAlan has no explicit initializer, but it starts at 0 like the other decimals
        /// because C# default-initializes fields.
        /// </summary>
        private long _id = 0; private long _beyanId = 0; private int _reklamSira = 0; private long _fiyatGrubuId = 0; private long _vergiKalemiId = 0; private string _aciklama = ""; private decimal _ebat1 = 0; private decimal _ebat2 = 0; private decimal _hesaplananAlan; private decimal _yuvarlama = 0; private decimal _muafAlan = 0; private decimal _reklamAlani = 0; private int _yon = 0; private int _adet = 0; private decimal _toplamAlan = 0; private string _bitisNedeni = ""; private string _logIslemNo = ""; private long _ilkKayitKullaniciId = 0; private long _sonKayitKullaniciId = 0; private long _linkId = 0; private int _mobilReklam = 0;

        /// <summary>
        /// Clearing the already empty dictionary and resetting the three flags repeats what the
        /// field initializers did.
        /// </summary>
        public BvkBeyanKapsamReklamCL()
        {
            this._kayitVarmi = false;
            this._kayitEdildimi = false;
            this._iptalEdildimi = false;

            this.SetDegisenlerBosalt();
        }
        public bool KayitVarmi { get { return _kayitVarmi; } set { _kayitVarmi = value; } }
        public bool KayitEdildimi { get { return _kayitEdildimi; } set { _kayitEdildimi = value; } }
        public bool IptalEdildimi { get { return _iptalEdildimi; } set { _iptalEdildimi = value; } }
        public string Log { get { return _log; } set { _log = value; } }
        public string TabloAdi { get { return _tabloAdi; } set { _tabloAdi = value; } }
        public string SonucAciklama { get { return _sonucAciklama; } set { _sonucAciklama = value; } }
        public Dictionary<string, object> DegisenObje { get { return _degisenObje; } set { _degisenObje = value; } }
        public long Id { get { return _id; } set { _id = value; _kolonAdi = "ID"; } }
        /// <summary>
        /// Some column names differ from the property names: BeyanId writes BVKBEYANID,
        /// FiyatGrubuId writes SBTFIYATGRUBUID and VergiKalemiId writes SBTVERGIKALEMIID.
        /// </summary>
        public long BeyanId { get { return _beyanId; } set { _beyanId = value; _kolonAdi = "BVKBEYANID"; } }
        public int ReklamSira { get { return _reklamSira; } set { _reklamSira = value; _kolonAdi = "REKLAMSIRA"; } }
        public long FiyatGrubuId { get { return _fiyatGrubuId; } set { _fiyatGrubuId = value; _kolonAdi = "SBTFIYATGRUBUID"; } }
        public long VergiKalemiId { get { return _vergiKalemiId; } set { _vergiKalemiId = value; _kolonAdi = "SBTVERGIKALEMIID"; } }
        public string Aciklama { get { return _aciklama; } set { _aciklama = value; _kolonAdi = "ACIKLAMA"; } }
        /// <summary>
        /// Ebat1, Ebat2, HesaplananAlan, MuafAlan, ReklamAlani, Yuvarlama and ToplamAlan are plain
        /// stores. Nothing in this class keeps them consistent with each other, so a caller that
        /// changes one must also set and record any others it affects.
        /// </summary>
        public decimal Ebat1 { get { return _ebat1; } set { _ebat1 = value; _kolonAdi = "EBAT1"; } }
        public decimal Ebat2 { get { return _ebat2; } set { _ebat2 = value; _kolonAdi = "EBAT2"; } }
        public int Yon { get { return _yon; } set { _yon = value; _kolonAdi = "YON"; } }
        public int Adet { get { return _adet; } set { _adet = value; _kolonAdi = "ADET"; } }
        public decimal HesaplananAlan { get { return _hesaplananAlan; } set { _hesaplananAlan = value; _kolonAdi = "HESAPLANANALAN"; } }
        public decimal MuafAlan { get { return _muafAlan; } set { _muafAlan = value; _kolonAdi = "MUAFALAN"; } }
        public decimal ReklamAlani { get { return _reklamAlani; } set { _reklamAlani = value; _kolonAdi = "REKLAMALANI"; } }
        public decimal Yuvarlama { get { return _yuvarlama; } set { _yuvarlama = value; _kolonAdi = "YUVARLAMA"; } }
        public decimal ToplamAlan { get { return _toplamAlan; } set { _toplamAlan = value; _kolonAdi = "TOPLAMALAN"; } }
        public Nullable<DateTime> BeyanTarihi { get { return _beyanTarihi; } set { _beyanTarihi = value; _kolonAdi = "BEYANTARIHI"; } }
        public Nullable<DateTime> BaslamaTarihi { get { return _baslamaTarihi; } set { _baslamaTarihi = value; _kolonAdi = "BASLAMATARIHI"; } }
        public Nullable<DateTime> AsilisTarihi { get { return _asilisTarihi; } set { _asilisTarihi = value; _kolonAdi = "ASILISTARIHI"; } }
        public Nullable<DateTime> BitisTarihi { get { return _bitisTarihi; } set { _bitisTarihi = value; _kolonAdi = "BITISTARIHI"; } }
        public string BitisNedeni { get { return _bitisNedeni; } set { _bitisNedeni = value; _kolonAdi = "BITISNEDENI"; } }
        public byte[] ReklamGoruntusu { get { return _reklamGoruntusu; } set { _reklamGoruntusu = value; _kolonAdi = "REKLAMGORUNTUSU"; } }
        public int MobilReklam { get { return _mobilReklam; }set { _mobilReklam = value; _kolonAdi = "MOBILREKLAM"; } }
        public string LogIslemNo { get { return _logIslemNo; } set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; } }
        public long IlkKayitKullaniciId { get { return _ilkKayitKullaniciId; } set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; } }
        public long SonKayitKullaniciId { get { return _sonKayitKullaniciId; } set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; } }
        public Nullable<DateTime> IlkKayitTarihi { get { return _ilkKayitTarihi; } set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; } }
        public Nullable<DateTime> SonKayitTarihi { get { return _sonKayitTarihi; } set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; } }
        public long LinkId { get { return _linkId; } set { _linkId = value; _kolonAdi = "LINKID"; } }

        public void SetDegisenlerBosalt() { _degisenObje.Clear(); }
        /// <summary>
        /// Uses the parameter, which hides the field. When the name is already recorded, its value
        /// becomes null; otherwise the dictionary is unchanged.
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
        /// Stores param under the pending column, so after ReklamSira = 3 and SetDegisenler(3),
        /// REKLAMSIRA maps to 3. If two properties are set first, only the later one is recorded. A
        /// repeated column replaces its old entry, and with no pending name nothing is added.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                this._degisenObje.Remove(this._kolonAdi);
            if (_kolonAdi.Length > 0)
                this._degisenObje.Add(this._kolonAdi, param);
            this._kolonAdi = "";
        }
        public string GetUpdate()
        {
            string _sql = "";
            _sql = SqlVtIslem.GetUpdate(_degisenObje);
            // The WHERE value is the _id field after ObjeDonustur.KentLong, whether or not ID was
            // recorded as a change.
            _sql = "Update " + this._tabloAdi + " SET " + _sql + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return _sql;
        }
        public string GetInsert()
        {
            string _sql = "";
            _sql = SqlVtIslem.GetInsert(_degisenObje);
            // Columns absent from the dictionary are left out of the insert.
            _sql = "Insert INTO " + this._tabloAdi + " " + _sql;
            return _sql;
        }
        public string GetLog() {
            // Builds its text from the same pending changes that GetUpdate and GetInsert use.
            string _sql = SqlVtIslem.GetLog(_degisenObje);
            return _sql;
        }
    }

}
