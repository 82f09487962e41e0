/*
 * Keeps one SBTKULLANIMTURU row and records marked columns for SQL text. A column setter saves its
 * value and notes the column name. SetDegisenler then files that name with the given value in
 * _degisenObje and clears the note. GetInsert and GetUpdate hand the dictionary to
 * BelmeRo.Lib.Vt.SqlVtIslem and write the table name into the string themselves. KullanimSekliKodu
 * also derives a display name.
 */
using System;
using System.Collections.Generic;

namespace SabitTanitimlar.Lib.CLib
{
    [Serializable()]
    public class SbtKullanimTuruCL
    {
        /// <summary>
        /// Only KayitVarmi is set here; the change set starts empty.
        /// </summary>
        public SbtKullanimTuruCL()
        {
            _kayitVarmi = false;
            this.SetDegisenlerBosalt();
        }

        private DateTime? _ilkKayitTarihi = null;
        private DateTime? _sonKayitTarihi = null;
        private bool _kayitVarmi = false;
        private string _kolonAdi = "";
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        private long _id = 0;
        private long _kodu = 0;
        private string _adi = "";
        private int _kullanimSekliKodu = 0;
        private string _kullanimSekliAdi = "";
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;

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

        /// <summary>
        /// Marks column KULLANIMSEKLI and recomputes the name on each set. A code of 1 gives
        /// "Mesken" and 2 gives "İşyeri"; any other code, such as 0 or 3, leaves it empty.
        /// </summary>
        public int KullanimSekliKodu
        {
            get { return _kullanimSekliKodu; }
            set {
                _kullanimSekliKodu = value; 
                _kolonAdi = "KULLANIMSEKLI";
                _kullanimSekliAdi = "";
                if (_kullanimSekliKodu == 1) _kullanimSekliAdi = "Mesken";
                if (_kullanimSekliKodu == 2) _kullanimSekliAdi = "İşyeri";
            }
        }
        /// <summary>
        /// Assigning the name marks no column, and the next KullanimSekliKodu set overwrites it.
        /// </summary>
        public string KullanimSekliAdi
        {
            get { return _kullanimSekliAdi; }
            set { _kullanimSekliAdi = value; }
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



        #region DegisenNesne
        
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Puts null in place of an existing entry and keeps the key; unknown names change nothing.
        /// The argument, not the pending note, picks the entry.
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
        /// Pairs with the setter just before it: Adi = "A"; SetDegisenler("A") gives {ADI: "A"}.
        /// The stored value is param, not the property, so the two can differ. A repeated column is
        /// replaced, and an empty note adds nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length>0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        /// <summary>
        /// _id is appended as a plain long, so Id 42 gives "Update SBTKULLANIMTURU SET " + the
        /// SqlVtIslem fragment + " Where ID = 42".
        /// </summary>
        public string GetUpdate()
        {
            string str = "";
            str = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            str = "Update SBTKULLANIMTURU SET " + str + " Where ID = " + _id;
            return str;
        }

        /// <summary>
        /// The column part comes from SqlVtIslem.GetInsert over the pending entries; Id is included
        /// only if it was marked and filed.
        /// </summary>
        public string GetInsert()
        {
            string str = "";
            str = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            str = "Insert INTO SBTKULLANIMTURU " + str;
            return str;
        }
        #endregion DegisenNesne
    }
}
