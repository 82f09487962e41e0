/*
 * Records changed columns of one SBTARAZITIPI row and builds UPDATE or INSERT text from them. A
 * property setter stores its value and puts the column name in _kolonAdi. SetDegisenler then files
 * its argument under that name in _degisenObje and clears the name. GetUpdate and GetInsert pass
 * the map to SqlVtIslem and prefix the table name. Because the class is Serializable, a serialized
 * instance carries its pending map and pending column with it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BelmeRo.Lib.Vt;
using Kent.Common;
using System.ServiceModel;
using System.Xml.Serialization;
namespace SabitTanitimlar.Lib.CLib
{
    [Serializable()]
    public class SbtAraziTipiCL
    {
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private bool _kayitVarmi = false;
        private string _kolonAdi = "";
        private string _tabloAdi = "SBTARAZITIPI";
        /// <summary>
        /// Keys are upper-case column names. GetUpdate and GetInsert read every entry left since
        /// the last SetDegisenlerBosalt().
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();


        private long _id = 0;
        private long _kodu = 0;
        private string _adi = "";
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;

        public SbtAraziTipiCL()
        {
            _kayitVarmi = false;
            this.SetDegisenlerBosalt();
        }

        public bool KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }

        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        public long Id
        {
            get { return _id; }
            // Setting Id also makes ID the pending column for the next SetDegisenler call.
            set { _id = value; _kolonAdi = "ID"; }
        }

        public long Kodu
        {
            get { return _kodu; }
            set { _kodu = value; _kolonAdi = "KODU"; }
        }

        public string Adi
        {
            get { return _adi; }
            set { _adi = value; _kolonAdi = "ADI"; }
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

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Only nulls the value of a column already in the map. The parameter hides the field
        /// _kolonAdi, so a column left pending by a setter stays pending.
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
        /// Takes the value from param, not from the property, so pass the value just set. A second
        /// call with no setter in between adds nothing, because _kolonAdi was cleared.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();

            // Removing first lets a repeated column replace its value, since Add throws on an
            // existing key.
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
            }

            if (_kolonAdi.Length > 0)
            {
                _degisenObje.Add(_kolonAdi, param);
            }

            _kolonAdi = "";
        }


        public string GetUpdate()
        {
            string _update = "";
            _update = SqlVtIslem.GetUpdate(_degisenObje);
            // The WHERE clause uses the Id property. The statement is built even when the change
            // map is empty, using whatever SqlVtIslem returns for it.
            _update = ("Update " + _tabloAdi + " SET " + _update + " Where ID = " + ObjeDonustur.KentLong(_id));
            return _update;
        }

        public string GetInsert()
        {
            string _insert = "";
            _insert = SqlVtIslem.GetInsert(_degisenObje);
            _insert = ("Insert INTO " + _tabloAdi + " " + _insert);



            return _insert;
        }
    }
}
