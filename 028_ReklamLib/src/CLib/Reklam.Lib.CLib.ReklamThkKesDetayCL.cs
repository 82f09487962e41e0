/*
 * Holds one row of the REKLAMTHKKESDETAY table, with ids linking it to tahakkuk, beyan and vergi
 * kalemi rows, amount and KDV figures, dates and audit columns, and turns recorded changes into
 * SQL through SqlVtIslem. Column setters store the value and mark that column's name as pending;
 * SetDegisenler(value) then adds the pending name and the given value to the change map and clears
 * the pending name. GetUpdate and GetInsert add the table name, and for updates an ID filter, to
 * the text SqlVtIslem builds from that map. The IndirimTutari and IndirimSonrasiToplam setters
 * mark no column.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using Common = Kent.Common;

namespace Reklam.Lib.CLib
{
    public class ReklamThkKesDetayCL
    {
        /// <summary>
        /// KayitVarmi, KayitEdildimi and IptalEdildimi are plain flags for callers; nothing in this
        /// class reads them, and their setters leave the change map alone.
        /// </summary>
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;

        private string _log = "";

        private string _sonucAciklama = "";
        /// <summary>
        /// Pending column name written by column setters and cleared by SetDegisenler; it is empty
        /// when nothing waits to be recorded.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "REKLAMTHKKESDETAY";
        /// <summary>
        /// Column-name-to-value map rendered by GetUpdate, GetInsert and GetLog; new keys enter
        /// only through SetDegisenler or by replacing the dictionary through DegisenObje.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        private long _id = 0;
        private long _bvkKesDetayReklamBeyanId = 0;
        private long _bvkTahakkukBaslikId = 0;
        private long _bvkTahakkukDetayId = 0;
        private long _bvkBeyanId = 0;
        private long _sbtVergiKalemiId = 0;
        private long _beyanAnaGelirMi = 0;
        /// <summary>
        /// TahakkukTarihi and VadeTarihi are nullable with no initial value, so they stay null
        /// until set.
        /// </summary>
        private DateTime? _tahakkukTarihi;
        private string _vergiAdi = "";
        private int _taksitNo = 0;
        private int _yili = 0;
        private DateTime? _vadeTarihi;
        /// <summary>
        /// The amounts are plain decimals; nothing here computes one from another, so each must be
        /// set and recorded on its own.
        /// </summary>
        private decimal _matrah = 0;
        private decimal _carpan = 0;
        private decimal _bolen = 0;
        private decimal _tutar = 0;
        private decimal _kdvOrani = 0;
        private decimal _kdvTutari = 0;
        private decimal _toplam = 0;
        private decimal _iptal = 0;
        private decimal _tahsilat = 0;
        private string _kdvDurumu = "";
        private long _tahakkukNo = 0;
        private int _tahakkukBugunMu = 0;
        private decimal _indirimTutari = 0;
        private decimal _indirimSonrasiToplam = 0;

        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;

        /// <summary>
        /// Starts with all flags false, an empty change map and no pending column.
        /// </summary>
        public ReklamThkKesDetayCL()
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
        /// Log and SonucAciklama are plain text holders; setting them marks no column.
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

        /// <summary>
        /// Read-only, so GetUpdate and GetInsert always target REKLAMTHKKESDETAY.
        /// </summary>
        public string TabloAdi
        {
            get { return _tabloAdi; }
        }

        /// <summary>
        /// Replacing the dictionary replaces all tracked changes; later recordings go into the new
        /// dictionary.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        /// <summary>
        /// Id
        /// varchar(20)
        /// </summary>
        public long Id
        {
            get { return _id; }
            // Column setters store the value and make their column name pending. Id, like every
            // column, reaches the change map only if SetDegisenler follows; GetUpdate uses the
            // field itself for its WHERE clause.
            set
            {
                _id = value;
                _kolonAdi = "ID";
            }
        }
        /// <summary>
        /// BvkKesDetayReklamBeyanId
        /// varchar(20)
        /// </summary>
        public long BvkKesDetayReklamBeyanId
        {
            get { return _bvkKesDetayReklamBeyanId; }
            // The pending name set here is BVKKESKAPSAMREKLAMID, so a value recorded after this
            // setter is stored under that key rather than one matching the property name.
            set
            {
                _bvkKesDetayReklamBeyanId = value;
                _kolonAdi = "BVKKESKAPSAMREKLAMID";
            }
        }


        /// <summary>
        /// BvkTahakkukBaslikId
        /// varchar(20)
        /// </summary>
        public long BvkTahakkukBaslikId
        {
            get { return _bvkTahakkukBaslikId; }
            set
            {
                _bvkTahakkukBaslikId = value;
                _kolonAdi = "BVKTAHAKKUKBASLIKID";
            }
        }

        /// <summary>
        /// BvkTahakkukDetayId
        /// varchar(20)
        /// </summary>
        public long BvkTahakkukDetayId
        {
            get { return _bvkTahakkukDetayId; }
            set
            {
                _bvkTahakkukDetayId = value;
                _kolonAdi = "BVKTAHAKKUKDETAYID";
            }
        }

        /// <summary>
        /// BvkBeyanId
        /// varchar(20)
        /// </summary>
        public long BvkBeyanId
        {
            get { return _bvkBeyanId; }
            set
            {
                _bvkBeyanId = value;
                _kolonAdi = "BVKBEYANID";
            }
        }

        /// <summary>
        /// SbtVergiKalemiId
        /// varchar(20)
        /// </summary>
        public long SbtVergiKalemiId
        {
            get { return _sbtVergiKalemiId; }
            set
            {
                _sbtVergiKalemiId = value;
                _kolonAdi = "SBTVERGIKALEMIID";
            }
        }
        /// <summary>
        /// BeyanAnaGelirMi
        /// varchar(20)
        /// </summary>
        public long BeyanAnaGelirMi
        {
            get { return _beyanAnaGelirMi; }
            set
            {
                _beyanAnaGelirMi = value;
                _kolonAdi = "BEYANANAGELIRMI";
            }
        }

        /// <summary>
        /// TahakkukTarihi
        /// datetime
        /// </summary>
        public DateTime? TahakkukTarihi
        {
            get { return _tahakkukTarihi; }
            set
            {
                _tahakkukTarihi = value;
                _kolonAdi = "TAHAKKUKTARIHI";
            }
        }

        /// <summary>
        /// VergiAdi
        /// nchar(100)
        /// </summary>
        public string VergiAdi
        {
            get { return _vergiAdi; }
            set
            {
                _vergiAdi = value;
                _kolonAdi = "VERGIADI";
            }
        }

        /// <summary>
        /// TaksitNo
        /// int
        /// </summary>
        public int TaksitNo
        {
            get { return _taksitNo; }
            set
            {
                _taksitNo = value;
                _kolonAdi = "TAKSITNO";
            }
        }

        /// <summary>
        /// Yili
        /// int
        /// </summary>
        public int Yili
        {
            get { return _yili; }
            set
            {
                _yili = value;
                _kolonAdi = "YILI";
            }
        }

        /// <summary>
        /// VadeTarihi
        /// datetime
        /// </summary>
        public DateTime? VadeTarihi
        {
            get { return _vadeTarihi; }
            set
            {
                _vadeTarihi = value;
                _kolonAdi = "VADETARIHI";
            }
        }          

        /// <summary>
        /// Matrah
        /// decimal(16,2)
        /// </summary>
        public decimal Matrah
        {
            get { return _matrah; }
            set
            {
                _matrah = value;
                _kolonAdi = "MATRAH";
            }
        }

        /// <summary>
        /// Carpan
        /// decimal(6,2)
        /// </summary>
        public decimal Carpan
        {
            get { return _carpan; }
            set
            {
                _carpan = value;
                _kolonAdi = "CARPAN";
            }
        }

        /// <summary>
        /// Bolen
        /// decimal(6,2)
        /// </summary>
        public decimal Bolen
        {
            get { return _bolen; }
            set
            {
                _bolen = value;
                _kolonAdi = "BOLEN";
            }
        }

        /// <summary>
        /// Tutar
        /// decimal(16,2)
        /// </summary>
        public decimal Tutar
        {
            get { return _tutar; }
            set
            {
                _tutar = value;
                _kolonAdi = "TUTAR";
            }
        }

        /// <summary>
        /// KdvOrani
        /// decimal(6,2)
        /// </summary>
        public decimal KdvOrani
        {
            get { return _kdvOrani; }
            set
            {
                _kdvOrani = value;
                _kolonAdi = "KDVORANI";
            }
        }

        /// <summary>
        /// KdvTutari
        /// decimal(16,2)
        /// </summary>
        public decimal KdvTutari
        {
            get { return _kdvTutari; }
            set
            {
                _kdvTutari = value;
                _kolonAdi = "KDVTUTARI";
            }
        }

        /// <summary>
        /// Toplam
        /// decimal(16,2)
        /// </summary>
        public decimal Toplam
        {
            get { return _toplam; }
            set
            {
                _toplam = value;
                _kolonAdi = "TOPLAM";
            }
        }

        /// <summary>
        /// Iptal
        /// decimal(16,2)
        /// </summary>
        public decimal Iptal
        {
            get { return _iptal; }
            set
            {
                _iptal = value;
                _kolonAdi = "IPTAL";
            }
        }

        /// <summary>
        /// Tahsilat
        /// decimal(16,2)
        /// </summary>
        public decimal Tahsilat
        {
            get { return _tahsilat; }
            set
            {
                _tahsilat = value;
                _kolonAdi = "TAHSILAT";
            }
        }

        /// <summary>
        /// KdvDurumu
        /// nchar(100)
        /// </summary>
        public string KdvDurumu
        {
            get { return _kdvDurumu; }
            set
            {
                _kdvDurumu = value;
                _kolonAdi = "KDVDURUMU";
            }
        }
        /// <summary>
        /// TahakkukNo
        /// varchar(max)
        /// </summary>
        public long TahakkukNo
        {
            get { return _tahakkukNo; }
            set
            {
                _tahakkukNo = value;
                _kolonAdi = "TAHAKKUKNO";
            }
        }

        /// <summary>
        /// TahakkukBugunMu
        /// bit
        /// </summary>
        public int TahakkukBugunMu
        {
            get { return _tahakkukBugunMu; }
            set
            {
                _tahakkukBugunMu = value;
                _kolonAdi = "TAHAKKUKBUGUNMU";
            }
        }


        /// <summary>
        /// indirim
        /// decimal(16,2)
        /// </summary>
        public decimal IndirimTutari
        {
            get { return _indirimTutari; }
            // This setter stores the value only and marks no column, so a SetDegisenler call right
            // after it adds nothing unless an earlier setter left a name pending, in which case
            // the discount value is stored under that earlier column.
            set
            {
                _indirimTutari = value;
            }
        }


        /// <summary>
        /// IndirimSonrasiToplam
        /// decimal(16,2)
        /// </summary>
        public decimal IndirimSonrasiToplam
        {
            get { return _indirimSonrasiToplam; }
            // Same as IndirimTutari: no pending column is marked, so this value appears in
            // generated SQL only if a caller adds it to DegisenObje directly.
            set
            {
                _indirimSonrasiToplam = value;
            }
        }

        /// <summary>
        /// LogIslemNo
        /// varchar(20)
        /// </summary>
        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set
            {
                _logIslemNo = value;
                _kolonAdi = "LOGISLEMNO";
            }
        }

        /// <summary>
        /// IlkKayitKullaniciId
        /// numeric(20)
        /// </summary>
        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set
            {
                _ilkKayitKullaniciId = value;
                _kolonAdi = "ILKKAYITKULLANICIID";
            }
        }

        /// <summary>
        /// SonKayitKullaniciId
        /// numeric(20)
        /// </summary>
        public long SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set
            {
                _sonKayitKullaniciId = value;
                _kolonAdi = "SONKAYITKULLANICIID";
            }
        }

        /// <summary>
        /// IlkKayitTarihi
        /// datetime
        /// </summary>
        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set
            {
                _ilkKayitTarihi = value;
                _kolonAdi = "ILKKAYITTARIHI";
            }
        }

        /// <summary>
        /// SonKayitTarihi
        /// datetime
        /// </summary>
        public DateTime? SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set
            {
                _sonKayitTarihi = value;
                _kolonAdi = "SONKAYITTARIHI";
            }
        }


        /// <summary>
        /// LinkId
        /// LogId Link
        /// bigint
        /// 0 ise tüm kayıt  yapılıyordu,zaman içinde değer verildi,bu artık logId ye link oluyor
        /// ondan sonraki update ve delte ler loga yazılıyor
        /// Log update ve sildede kayıt satırı giriyor.
        /// </summary>
        public long LinkId
        {
            get { return _linkId; }
            set
            {
                _linkId = value;
                _kolonAdi = "LINKID";
            }
        }

        /// <summary>
        /// Empties the change map so later GetUpdate or GetInsert calls see only columns recorded
        /// afterwards; the pending name is kept.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Nulls the value of a column already in the map, keeping the column itself, and does
        /// nothing for an unknown column. The parameter shadows the field of the same name, so this
        /// method reads only its argument.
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
        /// Moves the pending column into the map with the passed value, replacing any older entry,
        /// then clears the pending name. Example: Matrah = 150m marks MATRAH and
        /// SetDegisenler(150m) stores MATRAH -&gt; 150; setting Carpan and then Bolen before one
        /// call stores only BOLEN, the last name marked.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();

            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);

            // Skips the add when no column is pending, as on the second of two SetDegisenler calls
            // in a row.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);

            _kolonAdi = "";
        }

        /// <summary>
        /// Identical in effect to SetDegisenlerBosalt(string): a recorded column is kept with a
        /// null value.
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
        /// The SET part comes from the map and the WHERE part from the _id field; for Id 7 with
        /// only TUTAR recorded it is "Update REKLAMTHKKESDETAY SET " + SqlVtIslem's text for TUTAR
        /// + " Where ID = " + KentLong's result for 7.
        /// </summary>
        public string GetUpdate()
        {
            string strSql = "";
            strSql = SqlVtIslem.GetUpdate(_degisenObje);
            strSql = "Update " + _tabloAdi + " SET " + strSql + " Where ID = " + Common.ObjeDonustur.KentLong(_id);
            return strSql;
        }

        /// <summary>
        /// Only recorded columns are rendered, so an insert lists just the columns passed through
        /// SetDegisenler since the map was last cleared.
        /// </summary>
        public string GetInsert()
        {
            string strSql = "";
            strSql = SqlVtIslem.GetInsert(_degisenObje);
            strSql = "Insert INTO " + _tabloAdi + " " + strSql;
            return strSql;
        }

        /// <summary>
        /// Delegates straight to SqlVtIslem with the same map; unlike the other two builders it
        /// adds no table name.
        /// </summary>
        public string GetLog()
        {
            string strSql = SqlVtIslem.GetLog(_degisenObje);
            return strSql;
        }
    }
}
