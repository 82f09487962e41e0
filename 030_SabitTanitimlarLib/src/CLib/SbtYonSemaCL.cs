/*
 * Keeps one SBTYONSEMA row in memory and turns the columns a caller recorded into SQL text. A
 * property setter stores its value and names its column as pending. SetDegisenler then files the
 * supplied value under that name in the change dictionary and clears the pending name. GetUpdate
 * and GetInsert wrap SqlVtIslem's output for that dictionary in statements with a literal table
 * name, and GetLog returns SqlVtIslem's log text for it. Besides the row's own columns, the class
 * carries numbered groups of Id, ParentId, Kodu and Adi values, each with its own column name.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace SabitTanitimlar.Lib.CLib
{
    public class SbtYonSemaCL
    {

        #region Fields

        /// <summary>
        /// Setting Id makes ID pending, so recording it adds ID to the SET list of an update. The
        /// Where clause of GetUpdate reads this field either way, recorded or not.
        /// </summary>
        public long      Id 
        { 
            get { return _id; }
            set
            {
                _id = value;
                _kolonAdi = "ID";
            }
        }


        /// <summary>
        /// Like every setter in this region, this only marks PARENTID as pending. If two setters
        /// run without SetDegisenler between them, only the later column stays pending and the
        /// earlier value is never recorded.
        /// </summary>
        public long      ParentId 
        { 
            get { return _parentId; }
            set
            {
                _parentId = value;
                _kolonAdi = "PARENTID";
            }
        }


        /// <summary>
        /// Held as int, but the dictionary stores whatever object SetDegisenler receives, so the
        /// type written out is decided by the caller, not by this property.
        /// </summary>
        public int       Kodu 
        { 
            get { return _kodu; }
            set
            {
                _kodu = value;
                _kolonAdi = "KODU";
            }
        }


        public long      HaberlesmeNo 
        { 
            get { return _haberlesmeNo; }
            set
            {
                _haberlesmeNo = value;
                _kolonAdi = "HABERLESMENO";
            }
        }


        public int       Turu 
        { 
            get { return _turu; }
            set
            {
                _turu = value;
                _kolonAdi = "TURU";
            }
        }


        public int       IslemKodu 
        { 
            get { return _islemKodu; }
            set
            {
                _islemKodu = value;
                _kolonAdi = "ISLEMKODU";
            }
        }


        /// <summary>
        /// Pasif and PasifTarihi are separate columns; setting or recording one does not record or
        /// change the other.
        /// </summary>
        public int       Pasif 
        { 
            get { return _pasif; }
            set
            {
                _pasif = value;
                _kolonAdi = "PASIF";
            }
        }


        public int       BirimKdvKullanmaz 
        { 
            get { return _birimKdvKullanmaz; }
            set
            {
                _birimKdvKullanmaz = value;
                _kolonAdi = "BIRIMKDVKULLANMAZ";
            }
        }


        public int       SeviyeKodu 
        { 
            get { return _seviyeKodu; }
            set
            {
                _seviyeKodu = value;
                _kolonAdi = "SEVIYEKODU";
            }
        }


        /// <summary>
        /// A null date can be recorded as well, since SetDegisenler stores any object, null
        /// included, under the pending name.
        /// </summary>
        public DateTime? PasifTarihi 
        { 
            get { return _pasifTarihi; }
            set
            {
                _pasifTarihi = value;
                _kolonAdi = "PASIFTARIHI";
            }
        }


        public string    KurumsalKodu 
        { 
            get { return _kurumsalKodu; }
            set
            {
                _kurumsalKodu = value;
                _kolonAdi = "KURUMSALKODU";
            }
        }


        public string    Adi 
        { 
            get { return _adi; }
            set
            {
                _adi = value;
                _kolonAdi = "ADI";
            }
        }


        public string    FonksiyonelKodu 
        { 
            get { return _fonksiyonelKodu; }
            set
            {
                _fonksiyonelKodu = value;
                _kolonAdi = "FONKSIYONELKODU";
            }
        }


        /// <summary>
        /// Adi1 to Adi9 read and write the _viewAdi fields but still mark ADI1 to ADI9 as pending.
        /// Recording one of them therefore puts that column into the generated insert or update
        /// like any table column.
        /// </summary>
        public string    Adi1 
        { 
            get { return _viewAdi1; }
            set
            {
                _viewAdi1 = value;
                _kolonAdi = "ADI1";
            }
        }


        public string    Adi2 
        { 
            get { return _viewAdi2; }
            set
            {
                _viewAdi2 = value;
                _kolonAdi = "ADI2";
            }
        }


        public string    Adi3 
        { 
            get { return _viewAdi3; }
            set
            {
                _viewAdi3 = value;
                _kolonAdi = "ADI3";
            }
        }


        public string    Adi4 
        { 
            get { return _viewAdi4; }
            set
            {
                _viewAdi4 = value;
                _kolonAdi = "ADI4";
            }
        }


        public string    Adi5 
        { 
            get { return _viewAdi5; }
            set
            {
                _viewAdi5 = value;
                _kolonAdi = "ADI5";
            }
        }


        public string    Adi6 
        { 
            get { return _viewAdi6; }
            set
            {
                _viewAdi6 = value;
                _kolonAdi = "ADI6";
            }
        }


        public string    Adi7 
        { 
            get { return _viewAdi7; }
            set
            {
                _viewAdi7 = value;
                _kolonAdi = "ADI7";
            }
        }


        public string    Adi8 
        { 
            get { return _viewAdi8; }
            set
            {
                _viewAdi8 = value;
                _kolonAdi = "ADI8";
            }
        }


        public string    Adi9 
        { 
            get { return _viewAdi9; }
            set
            {
                _viewAdi9 = value;
                _kolonAdi = "ADI9";
            }
        }


        /// <summary>
        /// Kodu1 to Kodu9 use the keys KODU1 to KODU9, each distinct from KODU. Recording KODU3,
        /// for example, does not replace a recorded KODU value.
        /// </summary>
        public int       Kodu1 
        { 
            get { return _viewKodu1; }
            set
            {
                _viewKodu1 = value;
                _kolonAdi = "KODU1";
            }
        }


        public int       Kodu2 
        { 
            get { return _viewKodu2; }
            set
            {
                _viewKodu2 = value;
                _kolonAdi = "KODU2";
            }
        }


        public int       Kodu3 
        { 
            get { return _viewKodu3; }
            set
            {
                _viewKodu3 = value;
                _kolonAdi = "KODU3";
            }
        }


        public int       Kodu4 
        { 
            get { return _viewKodu4; }
            set
            {
                _viewKodu4 = value;
                _kolonAdi = "KODU4";
            }
        }


        public int       Kodu5 
        { 
            get { return _viewKodu5; }
            set
            {
                _viewKodu5 = value;
                _kolonAdi = "KODU5";
            }
        }


        public int       Kodu6 
        { 
            get { return _viewKodu6; }
            set
            {
                _viewKodu6 = value;
                _kolonAdi = "KODU6";
            }
        }


        public int       Kodu7 
        { 
            get { return _viewKodu7; }
            set
            {
                _viewKodu7 = value;
                _kolonAdi = "KODU7";
            }
        }


        public int       Kodu8 
        { 
            get { return _viewKodu8; }
            set
            {
                _viewKodu8 = value;
                _kolonAdi = "KODU8";
            }
        }


        public int       Kodu9 
        { 
            get { return _viewKodu9; }
            set
            {
                _viewKodu9 = value;
                _kolonAdi = "KODU9";
            }
        }


        /// <summary>
        /// Id1 to Id9 mark ID1 to ID9, separate from ID. Recording them never changes the _id that
        /// GetUpdate uses to pick the row.
        /// </summary>
        public long      Id1 
        { 
            get { return _viewId1; }
            set
            {
                _viewId1 = value;
                _kolonAdi = "ID1";
            }
        }


        public long      Id2 
        { 
            get { return _viewId2; }
            set
            {
                _viewId2 = value;
                _kolonAdi = "ID2";
            }
        }


        public long      Id3 
        { 
            get { return _viewId3; }
            set
            {
                _viewId3 = value;
                _kolonAdi = "ID3";
            }
        }


        public long      Id4 
        { 
            get { return _viewId4; }
            set
            {
                _viewId4 = value;
                _kolonAdi = "ID4";
            }
        }


        public long      Id5 
        { 
            get { return _viewId5; }
            set
            {
                _viewId5 = value;
                _kolonAdi = "ID5";
            }
        }


        public long      Id6 
        { 
            get { return _viewId6; }
            set
            {
                _viewId6 = value;
                _kolonAdi = "ID6";
            }
        }


        public long      Id7 
        { 
            get { return _viewId7; }
            set
            {
                _viewId7 = value;
                _kolonAdi = "ID7";
            }
        }


        public long      Id8 
        { 
            get { return _viewId8; }
            set
            {
                _viewId8 = value;
                _kolonAdi = "ID8";
            }
        }


        public long      Id9 
        { 
            get { return _viewId9; }
            set
            {
                _viewId9 = value;
                _kolonAdi = "ID9";
            }
        }


        /// <summary>
        /// ParentId1 to ParentId9 likewise have their own keys PARENTID1 to PARENTID9, independent
        /// of PARENTID.
        /// </summary>
        public long      ParentId1 
        { 
            get { return _viewParentId1; }
            set
            {
                _viewParentId1 = value;
                _kolonAdi = "PARENTID1";
            }
        }


        public long      ParentId2 
        { 
            get { return _viewParentId2; }
            set
            {
                _viewParentId2 = value;
                _kolonAdi = "PARENTID2";
            }
        }


        public long      ParentId3 
        { 
            get { return _viewParentId3; }
            set
            {
                _viewParentId3 = value;
                _kolonAdi = "PARENTID3";
            }
        }


        public long      ParentId4 
        { 
            get { return _viewParentId4; }
            set
            {
                _viewParentId4 = value;
                _kolonAdi = "PARENTID4";
            }
        }


        public long      ParentId5 
        { 
            get { return _viewParentId5; }
            set
            {
                _viewParentId5 = value;
                _kolonAdi = "PARENTID5";
            }
        }


        public long      ParentId6 
        { 
            get { return _viewParentId6; }
            set
            {
                _viewParentId6 = value;
                _kolonAdi = "PARENTID6";
            }
        }


        public long      ParentId7 
        { 
            get { return _viewParentId7; }
            set
            {
                _viewParentId7 = value;
                _kolonAdi = "PARENTID7";
            }
        }


        public long      ParentId8 
        { 
            get { return _viewParentId8; }
            set
            {
                _viewParentId8 = value;
                _kolonAdi = "PARENTID8";
            }
        }


        public long      ParentId9 
        { 
            get { return _viewParentId9; }
            set
            {
                _viewParentId9 = value;
                _kolonAdi = "PARENTID9";
            }
        }


        public string    AltKirinim 
        { 
            get { return _altKirinim; }
            set
            {
                _altKirinim = value;
                _kolonAdi = "ALTKIRINIM";
            }
        }


        /// <summary>
        /// Backed by _viewTamKodu and recorded under TAMKODU through the same pending-column path
        /// as the other columns.
        /// </summary>
        public string    TamKodu 
        { 
            get { return _viewTamKodu; }
            set
            {
                _viewTamKodu = value;
                _kolonAdi = "TAMKODU";
            }
        }


       
        /// <summary>
        /// LogIslemNo and the user and date columns below are handled like any other column.
        /// Nothing in this class fills them in, so they appear in generated SQL only if the caller
        /// sets and records them.
        /// </summary>
        public string    LogIslemNo 
        { 
            get { return _logIslemNo; }
            set
            {
                _logIslemNo = value;
                _kolonAdi = "LOGISLEMNO";
            }
        }


        public long      IlkKayitKullaniciId 
        { 
            get { return _ilkKayitKullaniciId; }
            set
            {
                _ilkKayitKullaniciId = value;
                _kolonAdi = "ILKKAYITKULLANICIID";
            }
        }


        public long      SonKayitKullaniciId 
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


        public long      LinkId 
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
        /// These flags and the two text fields below are only stored and returned through their
        /// properties; no method in this class reads them.
        /// </summary>
        bool _kayitVarmi = false;
        bool _kayitEdildimi = false;
        bool _iptalEdildimi = false;
        string _log = "";
        string _sonucAciklama = "";
        /// <summary>
        /// Name of the column whose setter ran last and has not yet been consumed by SetDegisenler;
        /// empty means nothing is pending.
        /// </summary>
        string _kolonAdi = "";
        /// <summary>
        /// Only TabloAdi returns this. GetUpdate and GetInsert write SBTYONSEMA as literal text, so
        /// changing this field alone does not change the generated statements.
        /// </summary>
        string _tabloAdi = "SBTYONSEMA";
        /// <summary>
        /// Column name to value for everything recorded since the last clear. This is the only
        /// input GetUpdate, GetInsert and GetLog use.
        /// </summary>
        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        /// <summary>
        /// Numbers start at 0, strings empty and dates null. None of these defaults enters the
        /// change dictionary unless passed to SetDegisenler.
        /// </summary>
        long      _id= 0;     
        long      _parentId= 0;      
        int      _kodu= 0;     
        long      _haberlesmeNo= 0;      
        int      _turu= 0;     
        int      _islemKodu= 0;     
        int      _pasif= 0;     
        int      _seviyeKodu= 0;      
        string    _kurumsalKodu= "";     
        string    _fonksiyonelKodu= "";      
        string    _viewAltKirinim= "";     
        string    _viewTamKodu= "";      
        string    _viewOrjKodu= "";     
        string    _adi= "";     
        int      _birimKdvKullanmaz= 0;     
        long      _viewId1= 0;      
        long      _viewId2= 0;      
        long      _viewId3= 0;     
        long      _viewId4= 0;     
        long      _viewId5= 0;     
        long      _viewId6= 0;     
        long      _viewId7= 0;      
        long      _viewId8= 0;      
        long      _viewId9= 0;      
        long      _viewParentId1= 0;      
        long      _viewParentId2= 0;     
        long      _viewParentId3= 0;      
        long      _viewParentId4= 0;     
        long      _viewParentId5= 0;     
        long      _viewParentId6= 0;      
        long      _viewParentId7= 0;      
        long      _viewParentId8= 0;      
        long      _viewParentId9= 0;      
        int      _viewKodu1 = 0;     
        int      _viewKodu2 = 0;     
        int      _viewKodu3 = 0;     
        int      _viewKodu4 = 0;     
        int      _viewKodu5 = 0;     
        int      _viewKodu6 = 0;     
        int      _viewKodu7 = 0;     
        int      _viewKodu8 = 0;     
        int      _viewKodu9 = 0;     
        string    _viewAdi1 = "";     
        string    _viewAdi2 = "";     
        string    _viewAdi3 = "";     
        string    _viewAdi4 = "";     
        string    _viewAdi5 = "";     
        string    _viewAdi6 = "";     
        string    _viewAdi7 = "";     
        string    _viewAdi8 = "";     
        string    _viewAdi9 = "";     
        string    _altKirinim="";     
        DateTime?      _pasifTarihi;     
        string    _logIslemNo = "";     
        long      _ilkKayitKullaniciId= 0;     
        long      _sonKayitKullaniciId= 0;     
        DateTime?      _ilkKayitTarihi;     
        DateTime?      _sonKayitTarihi;     
        long      _linkId = 0;     
        #endregion

        /// <summary>
        /// Ensures a fresh object has no recorded changes, so its first GetInsert or GetUpdate
        /// covers only columns recorded afterwards.
        /// </summary>
        public SbtYonSemaCL()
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

        /// <summary>
        /// Hands out the live dictionary rather than a copy made here, so outside edits show up in
        /// the next GetUpdate or GetInsert.
        /// </summary>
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

        /// <summary>
        /// Drops every recorded change. Calling it between statements keeps columns from an earlier
        /// update out of the next one.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// The parameter hides the pending-column field, so that field is unaffected. The name is
        /// upper-cased first, so "pasif" finds PASIF. A recorded column is kept with a null value,
        /// a missing one is left missing, and a null name throws from ToUpper.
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
        /// For example, setting Adi to "X" and then calling SetDegisenler("X") leaves {ADI: "X"}.
        /// Calling SetDegisenler("Y") straight after adds nothing, because the pending name was
        /// emptied. Recording ADI again after another Adi assignment first removes the old entry,
        /// so Add never meets a duplicate key.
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
        /// The SET part comes from SqlVtIslem.GetUpdate over the recorded changes. The row is
        /// chosen by the current _id field, so Id must be assigned before this call even if ID
        /// itself is not recorded.
        /// </summary>
        public string GetUpdate()
        {
            string sonuc = "";

            sonuc = SqlVtIslem.GetUpdate(_degisenObje);
            sonuc = "Update SBTYONSEMA SET " + sonuc + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();

            return sonuc;

        }

        /// <summary>
        /// Only columns present in the change dictionary appear, because the column and value text
        /// comes entirely from SqlVtIslem.GetInsert.
        /// </summary>
        public string GetInsert()
        {
            string sonuc = "";

            sonuc = SqlVtIslem.GetInsert(_degisenObje);

            sonuc = "Insert INTO SBTYONSEMA " + sonuc;

            return sonuc;
        }

        /// <summary>
        /// Returns SqlVtIslem's log text for the recorded changes without altering it.
        /// </summary>
        public string GetLog()
        {
            string sonuc = SqlVtIslem.GetLog(_degisenObje);

            return sonuc;
        }

        #endregion

    }
}
