/*
 * A serializable bean that records which columns of the EVLENDIRMESAGLIKOCAK table were assigned.
 * Each tracked property setter stores its value and writes an upper-case column name and the new
 * value into the DegisenObje dictionary. GetUpdate, GetInsert and GetLog turn that dictionary into
 * SQL or log text through the SqlVtIslem helpers. The intended order is to construct or clear, set
 * only the columns to write, then ask for the statement. Status members, SonKodu, IptalEdildimi
 * and SiraNo are not tracked.
 */
using System;
using System.Collections.Generic;


namespace Evlendirme.WS.CLib
{
    [Serializable]
    public class EvlendirmeSaglikOcagiBean
    {

        #region Expert Özellikler
        bool _kayitVarmi = false;
        bool _kayitEdildimi = false;
        bool _iptalEdildimi = false;
        BelmeRo.Lib.CIstek.ServisIstek _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        string _log = "";
        public EvlendirmeSaglikOcagiBean()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            this.IptalEdildimi = false;
            _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            // SonKodu has a plain setter, so this does not enter the change dictionary.
            SonKodu = 0;
            // Field initializers have already run, so this clears a dictionary that is still
            // empty; the defaults (0, "", null) are never recorded, and a fresh bean yields
            // statements only for columns set afterwards.
            SetDegisenlerBosalt();
        }

        public bool KayitVarmi { get { return _kayitVarmi; } set { _kayitVarmi = value; } }
        public bool KayitEdildimi { get { return _kayitEdildimi; } set { _kayitEdildimi = value; } }
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get { return _servisKontrol; } set { _servisKontrol = value; } }
        public string Log { get { return _log; } set { _log = value; } }
        long _sonKodu = 0;
        public long SonKodu { get { return _sonKodu; } set { _sonKodu = value; } }
        #endregion


        #region Degiskenleri
        string _kolonAdi = "";

        /// <summary>
        /// GetUpdate and GetInsert write the table name as a literal, so changing this field does
        /// not change the statements they build.
        /// </summary>
        string _tabloAdi = "EVLENDIRMESAGLIKOCAK";


        public string TabloAdi { get { return _tabloAdi; } }
        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        /// <summary>
        /// Replacing the dictionary is allowed, but setting it to null makes every tracked setter
        /// throw a NullReferenceException at ContainsKey.
        /// </summary>
        public Dictionary<string, object> DegisenObje { get { return _degisenObje; } set { _degisenObje = value; } }
        long _id = 0;
        public long Id
        {
            get { return _id; }
            set
            {
                // Remove then Add replaces an earlier entry, so setting Id to 3 and then to 7
                // leaves a single ID entry holding 7. Setting Id also puts ID into the SET list
                // that GetUpdate builds.
                _id = value;
                // The setter leaves _kolonAdi holding "ID" afterwards, which the next
                // SetDegisenler call uses as its target column.
                _kolonAdi = "ID";
                if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, _id);
            }
        }
        long _kodu = 0;
        public long Kodu
        {
            get { return _kodu; }
            set
            {
                _kodu = value;
                _kolonAdi = "KODU";
                if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, _kodu);
            }
        }
        string _adi = "";
        public string Adi
        {
            get { return _adi; }
            set
            {
                _adi = value;
                _kolonAdi = "ADI";
                if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, _adi);
            }
        }
        long _ilkKayitKullaniciId = 0;
        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set
            {
                _ilkKayitKullaniciId = value;
                _kolonAdi = "ILKKAYITKULLANICIID";
                if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, _ilkKayitKullaniciId);
            }
        }
        long _sonKayitKullaniciId = 0;
        public long SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set
            {
                _sonKayitKullaniciId = value;
                _kolonAdi = "SONKAYITKULLANICIID";
                if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, _sonKayitKullaniciId);
            }
        }
        DateTime? _ilkKayitTarihi;
        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set
            {
                _ilkKayitTarihi = value;
                _kolonAdi = "ILKKAYITTARIHI";
                if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
                // A null date is stored as a null value under ILKKAYITTARIHI; the key is still
                // present, so the column is still treated as changed.
                _degisenObje.Add(_kolonAdi, _ilkKayitTarihi);
            }
        }
        DateTime? _sonKayitTarihi;
        public DateTime? SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set
            {
                _sonKayitTarihi = value;
                _kolonAdi = "SONKAYITTARIHI";
                if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, _sonKayitTarihi);
            }
        }
        long _linkId = 0;
        public long LinkId
        {
            get { return _linkId; }
            set
            {
                _linkId = value;
                _kolonAdi = "LINKID";
                if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, _linkId);
            }
        }



        // Özellikler
        public bool IptalEdildimi { get { return _iptalEdildimi; } set { _iptalEdildimi = value; } }
        /// <summary>
        /// IptalEdildimi and SiraNo use plain setters and never appear in the generated SQL or log.
        /// </summary>
        string _siraNo = "";
        public string SiraNo { get { return _siraNo; } set { _siraNo = value; } }
        #endregion


        /// <summary>
        /// Call this after a statement has been run so the next GetUpdate or GetInsert covers only
        /// later changes.
        /// </summary>
        public void SetDegisenlerBosalt()
        {

            _degisenObje.Clear();
        }

        /// <summary>
        /// The parameter hides the field of the same name, so the field keeps its value. A known
        /// column keeps its key but gets a null value. An unknown name does nothing, and a null
        /// argument throws at ToUpper.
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
        /// This targets the column named by the last tracked setter. For example, after Adi = "X"
        /// the field holds "ADI", so SetDegisenler(5) replaces ADI's value with 5 and then clears
        /// the name, and a second call adds nothing because the length check fails.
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
            string updateCumle = "";
            updateCumle = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);

            // The WHERE clause uses the current _id through KentLong. If Id = 7 and Adi were set,
            // the text is the SET prefix, then the helper's output for {ID, ADI}, then " Where ID
            // = 7".
            updateCumle = "Update EVLENDIRMESAGLIKOCAK SET " + updateCumle + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id);
            return updateCumle;
        }

        public string GetInsert()
        {
            string insertCumle = "";
            insertCumle = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);

            // Only the table prefix is added here; the column list and values come entirely from
            // the helper's output for the current dictionary.
            insertCumle = "Insert INTO EVLENDIRMESAGLIKOCAK " + insertCumle;

            return insertCumle;
        }

        public string GetLog()
        {
            string insertCumle = "";
            // The helper's result is returned unchanged.
            insertCumle = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return insertCumle;
        }


    }
}
