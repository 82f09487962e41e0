/*
 * Holds one row of the EMOBPARAMETRE table and tracks which of its columns have been changed, so
 * that SQL text can be built from only those columns. Each column property's setter stores the
 * value and puts that column's name in the private _kolonAdi. A following SetDegisenler call files
 * the value it is given under that name in _degisenObje, then clears _kolonAdi. GetUpdate,
 * GetInsert and GetLog pass that dictionary to SqlVtIslem, so only columns recorded this way reach
 * the query. The setter and SetDegisenler must run as a pair with no other column setter between
 * them, or the value is filed under the later column.
 */
using System;

namespace EMobil.Lib.CLib
{
    [Serializable]
    public class EMobParametreCL
    {
        private byte[] _gizlilikilkesi;
        private byte[] _kullanimsartlari;
        private byte[] _havalebilgileri;
        private byte[] _anaMenuMesaji;
        private byte[] _kvkkMetni;
        private DateTime? _ilkKayitTarihi;
        public DateTime? IlkKayitTarihi { get => _ilkKayitTarihi; set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; } }
        private DateTime? _sonKayitTarihi;
        public DateTime? SonKayitTarihi { get => _sonKayitTarihi; set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; } }

        /// <summary>
        /// The flags, Log and TabloAdi do not touch _kolonAdi, so they never count as changed
        /// columns.
        /// </summary>
        bool _kayitVarmi = false;
        public bool KayitVarmi { get => _kayitVarmi; set => _kayitVarmi = value; }
        bool _kayitEdildimi = false;
        public bool KayitEdildimi { get => _kayitEdildimi; set => _kayitEdildimi = value; }
        bool _iptalEdildimi = false;
        public bool IptalEdildimi { get => _iptalEdildimi; set => _iptalEdildimi = value; }


        string _log = "";
        public string Log { get => _log; set => _log = value; }
        /// <summary>
        /// Column name of the last column setter that ran; SetDegisenler consumes it and resets it
        /// to "", and an empty value means nothing is pending.
        /// </summary>
        string _kolonAdi = "";
        string _tabloAdi = "EMOBPARAMETRE";
        public string TabloAdi { get => _tabloAdi; }
        /// <summary>
        /// Maps upper-case column names to new values with one entry per column; recording the same
        /// column again replaces its earlier value.
        /// </summary>
        System.Collections.Generic.Dictionary<string, object> _degisenObje = new System.Collections.Generic.Dictionary<string, object>();
        public System.Collections.Generic.Dictionary<string, object> DegisenObje { get => _degisenObje; set => _degisenObje = value; }

        long _id = 0;
        /// <summary>
        /// Setting Id also marks "ID" as the pending column, so recording it puts ID among the
        /// changed columns, separate from the _id that GetUpdate uses for its WHERE clause.
        /// </summary>
        public long Id { get => _id; set { _id = value; _kolonAdi = "ID"; } }
        public EMobParametreCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            // Starts each new object with no recorded columns.
            SetDegisenlerBosalt();
        }

        long _kurumKodu = 0;
        public long KurumKodu { get => _kurumKodu; set { _kurumKodu = value; _kolonAdi = "KURUMKODU"; } }

        long _sicilKodu = 0;
        public long SicilKodu { get => _sicilKodu; set { _sicilKodu = value; _kolonAdi = "SICILKODU"; } }

        string _mail = "";
        public string Mail { get => _mail; set { _mail = value; _kolonAdi = "EPOSTAADRESI"; } }

        string _host = "";
        public string Host { get => _host; set { _host = value; _kolonAdi = "HOST"; } }

        string _Sifre = "";
        public string Sifre { get => _Sifre; set { _Sifre = value; _kolonAdi = "SIFRE"; } }

        string _postUrl = "";
        public string PostUrl { get => _postUrl; set { _postUrl = value; _kolonAdi = "BANKAODEMEPOSTURL"; } }

        int _port = 0;
        public int Port { get => _port; set { _port = value; _kolonAdi = "PORT"; } }

        int _kullanici = 0;
        public int Kullanici { get => _kullanici; set { _kullanici = value; _kolonAdi = "EBELEDIYEKULLANICIVARMI"; } }

        string _kurumAdi = "";
        public string KurumAdi { get => _kurumAdi; set { _kurumAdi = value; _kolonAdi = "KURUMADI"; } }

        string _kurumSifre = "";
        public string KurumSifre { get => _kurumSifre; set { _kurumSifre = value; _kolonAdi = "KURUMSIFRE"; } }

        string _sicilSifre = "";
        public string SicilSifre { get => _sicilSifre; set { _sicilSifre = value; _kolonAdi = "SICILSIFRE"; } }

        #region Kullanıcı Belgeleri Byte
        public byte[] Gizlilik { get => _gizlilikilkesi; set { _gizlilikilkesi = value; _kolonAdi = "GIZLILIKILKESI"; } }
        public byte[] KullanimSartlari { get => _kullanimsartlari; set { _kullanimsartlari = value; _kolonAdi = "KULLANIMSARTLARI"; } }
        public byte[] Havale { get => _havalebilgileri; set { _havalebilgileri = value; _kolonAdi = "HAVALEBILGILERI"; } }
        public byte[] AnaMenuMesaji { get => _anaMenuMesaji; set { _anaMenuMesaji = value; _kolonAdi = "ANAMENUMESAJI"; } }
        public byte[] KvkkMetni { get => _kvkkMetni; set { _kvkkMetni = value; _kolonAdi = "KVKKMETNI"; } }
        #endregion
        int _mailSslVarmi = 0;
        public int MailSSLVarmi { get => _mailSslVarmi; set { _mailSslVarmi = value; _kolonAdi = "MAILSSLVARMI"; } }

        int _taseronBordro = 0;
        public int TaseronBordro { get => _taseronBordro; set { _taseronBordro = value; _kolonAdi = "TASERONBORDRO"; } }

        string _logIslemNo = "";
        public string LogIslemNo { get => _logIslemNo; set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; } }

        long _ilkKayitKullaniciId = 0;
        public long IlkKayitKullaniciId { get => _ilkKayitKullaniciId; set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; } }

        long _sonKayitKullaniciId = 0;
        public long SonKayitKullaniciId { get => _sonKayitKullaniciId; set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; } }

        long _linkId = 0;
        public long LinkId { get => _linkId; set { _linkId = value; _kolonAdi = "LINKID"; } }

        #region Methodlar

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// The parameter hides the field of the same name, so the pending _kolonAdi field is left
        /// alone. Only a column that is already recorded is kept, and its value becomes null; for
        /// example "port" becomes "PORT", and an existing PORT entry turns into PORT→null. Unknown
        /// names are ignored, and a null argument throws at ToUpper.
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
        /// Example: after Port = 25, calling SetDegisenler(25) stores "PORT"→25 and clears
        /// _kolonAdi. A second call with no setter before it adds nothing, because of the length
        /// check.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);

            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);

            _kolonAdi = "";
        }

        public string GetUpdate()
        {
            string strQuery = "";

            strQuery = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            // The Id is read when the query is built, so Id must be set before GetUpdate is
            // called.
            strQuery = "Update EMOBPARAMETRE SET " + strQuery + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id);

            return strQuery;
        }

        public string GetInsert()
        {
            string strQuery = "";

            strQuery = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            // Adds the table name in front of the helper's column and value text for the recorded
            // columns.
            strQuery = "Insert INTO EMOBPARAMETRE " + strQuery;

            return strQuery;
        }

        public string GetLog()
        {
            string strQuery = "";
            // Returns the helper's text for the recorded columns as it is, without a table name.
            strQuery = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);

            return strQuery;
        }
        #endregion

    }
}
