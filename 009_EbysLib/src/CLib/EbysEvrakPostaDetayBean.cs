/*
 * Represents one addressee of a document's postal or KEP dispatch, with the postage, weight,
 * delivery and status details of that addressee. It keeps a change set of column name to value for
 * building an UPDATE on EBYSEVRAKPOSTADETAY. A column setter stores its value and names its column
 * in _kolonAdi, and a SetDegisenler call right after it records a value under that name in
 * DegisenObje and clears the name. GetUpdate builds the SET list from that dictionary and keys the
 * statement on Id. This class has no log method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace Ebys.Lib.CLib
{
    /// <summary>
    /// One row of EBYSEVRAKPOSTADETAY: one addressee of a document's postal or KEP dispatch.
    /// </summary>
    [Serializable]
    public class EbysEvrakPostaDetayBean
    {
        private bool _kayitVarmi;
        private bool _kayitEdildimi;
        private bool _iptalEdildimi;
        /// <summary>
        /// Holds at most one pending column name. Each column setter overwrites it, and
        /// SetDegisenler empties it after recording.
        /// </summary>
        private string _kolonAdi = "";
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        /// <summary>
        /// Reading or replacing this dictionary affects the SQL directly, because GetUpdate reads
        /// the current instance.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        private long _id;
        /// <summary>
        /// The row points both to its dispatch record (EBYSEVRAKPOSTAID) and directly to the
        /// document (EBYSEVRAKID). These are separate columns and are recorded separately.
        /// </summary>
        private long _ebysEvrakPostaId;
        private long _ebysEvrakId;
        private long _ebysKurumId;
        private string _adi = "";
        private string _yer = "";
        private string _adres = "";
        private string _kepAdres = "";
        private long _yurticidisi;
        /// <summary>
        /// Weight and price are decimals and record as decimal values, unlike the long identifiers.
        /// </summary>
        private decimal _gramaj;
        private decimal _fiyat;
        private long _postaTur;
        private long _postaDurumu;
        private string _postaSaati = "";
        private DateTime? _postaTarihi;
        private string _postaTeslimAlan = "";
        private DateTime? _teslimTarihi;
        private string _teslimSaati = "";
        private string _aciklamasi = "";
        private long _eyazismaPaketi;
        private long _ilkKayitKullaniciId;
        private DateTime? _ilkKayitTarihi;
        private long _sonKayitKullaniciId;
        private DateTime? _sonKayitTarihi;
        private long _linkId;
        private string _sonucAciklama = "";
        /// <summary>
        /// Created as an empty table named after the database table. Neither SetDegisenler nor
        /// GetUpdate uses it.
        /// </summary>
        private DataTable _dtEbysEvrakPostaDetay = new DataTable("EBYSEVRAKPOSTADETAY");

        public EbysEvrakPostaDetayBean()
        {
            // A new bean starts with no recorded columns.
            SetDegisenlerBosalt();
        }

        public bool KayitVarmi { get { return _kayitVarmi; } set { _kayitVarmi = value; } }
        public bool KayitEdildimi { get { return _kayitEdildimi; } set { _kayitEdildimi = value; } }
        public bool IptalEdildimi { get { return _iptalEdildimi; } set { _iptalEdildimi = value; } }
        public string SonucAciklama { get { return _sonucAciklama; } set { _sonucAciklama = value; } }
        public DataTable DtEbysEvrakPostaDetay { get { return _dtEbysEvrakPostaDetay; } set { _dtEbysEvrakPostaDetay = value; } }
        public long Id { get { return _id; } set { _id = value; _kolonAdi = "ID"; } }
        public long EbysEvrakPostaId { get { return _ebysEvrakPostaId; } set { _ebysEvrakPostaId = value; _kolonAdi = "EBYSEVRAKPOSTAID"; } }
        public long EbysEvrakId { get { return _ebysEvrakId; } set { _ebysEvrakId = value; _kolonAdi = "EBYSEVRAKID"; } }
        public long EbysKurumId { get { return _ebysKurumId; } set { _ebysKurumId = value; _kolonAdi = "EBYSKURUMID"; } }
        public string Adi { get { return _adi; } set { _adi = value; _kolonAdi = "ADI"; } }
        public string Yer { get { return _yer; } set { _yer = value; _kolonAdi = "YER"; } }
        public string Adres { get { return _adres; } set { _adres = value; _kolonAdi = "ADRES"; } }
        public string KepAdres { get { return _kepAdres; } set { _kepAdres = value; _kolonAdi = "KEPADRES"; } }
        public long Yurticidisi { get { return _yurticidisi; } set { _yurticidisi = value; _kolonAdi = "YURTICIDISI"; } }
        /// <summary>
        /// For example, Gramaj = 20.5m followed by SetDegisenler(20.5m) stores GRAMAJ → 20.5m in
        /// DegisenObje.
        /// </summary>
        public decimal Gramaj { get { return _gramaj; } set { _gramaj = value; _kolonAdi = "GRAMAJ"; } }
        public decimal Fiyat { get { return _fiyat; } set { _fiyat = value; _kolonAdi = "FIYAT"; } }
        public long PostaTur { get { return _postaTur; } set { _postaTur = value; _kolonAdi = "POSTATUR"; } }
        public long PostaDurumu { get { return _postaDurumu; } set { _postaDurumu = value; _kolonAdi = "POSTADURUMU"; } }
        /// <summary>
        /// PostaSaati is recorded under POSTASAAT, and TeslimSaati below under TESLIMSAAT, both
        /// without a final I.
        /// </summary>
        public string PostaSaati { get { return _postaSaati; } set { _postaSaati = value; _kolonAdi = "POSTASAAT"; } }
        public DateTime? PostaTarihi { get { return _postaTarihi; } set { _postaTarihi = value; _kolonAdi = "POSTATARIHI"; } }
        /// <summary>
        /// PostaTeslimAlan is recorded under TESLIMEDEN, a name unlike the property's.
        /// </summary>
        public string PostaTeslimAlan { get { return _postaTeslimAlan; } set { _postaTeslimAlan = value; _kolonAdi = "TESLIMEDEN"; } }
        public DateTime? TeslimTarihi { get { return _teslimTarihi; } set { _teslimTarihi = value; _kolonAdi = "TESLIMTARIHI"; } }
        public string TeslimSaati { get { return _teslimSaati; } set { _teslimSaati = value; _kolonAdi = "TESLIMSAAT"; } }
        /// <summary>
        /// Aciklamasi is recorded under ACIKLAMA.
        /// </summary>
        public string Aciklamasi { get { return _aciklamasi; } set { _aciklamasi = value; _kolonAdi = "ACIKLAMA"; } }
        public long EyazismaPaketi { get { return _eyazismaPaketi; } set { _eyazismaPaketi = value; _kolonAdi = "EYAZISMAPAKETI"; } }
        public long IlkKayitKullaniciId { get { return _ilkKayitKullaniciId; } set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; } }
        public DateTime? IlkKayitTarihi { get { return _ilkKayitTarihi; } set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; } }
        public long SonKayitKullaniciId { get { return _sonKayitKullaniciId; } set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; } }
        public DateTime? SonKayitTarihi { get { return _sonKayitTarihi; } set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; } }
        public long LinkId { get { return _linkId; } set { _linkId = value; _kolonAdi = "LINKID"; } }

        /// <summary>
        /// Empties the recorded columns.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Keeps a recorded column but with a null value.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            // The parameter hides the field, so the pending column name is left as it was. Only a
            // column already in the change set is kept with a null value; unknown names are
            // ignored.
            _kolonAdi = _kolonAdi.ToUpperInvariant();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        /// <summary>
        /// Records the value under the column named by the setter that ran just before.
        /// </summary>
        public void SetDegisenler(object param)
        {
            // Removing before adding means that recording KEPADRES twice keeps only the second
            // value and never throws on a duplicate key.
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // If no column setter ran since the last call, the name is empty and the value is not
            // recorded.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // Emptying the name means each recorded value belongs to the one setter call just
            // before it.
            _kolonAdi = "";
        }

        public string GetUpdate()
        {
            // The WHERE clause reads _id directly, so the row matched is the current Id even if ID
            // was never recorded. Changes that were not recorded through SetDegisenler are not
            // written.
            return "Update EBYSEVRAKPOSTADETAY SET " + SqlVtIslem.GetUpdate(_degisenObje) + " Where ID = " + ObjeDonustur.KentLong(_id);
        }
    }
}
