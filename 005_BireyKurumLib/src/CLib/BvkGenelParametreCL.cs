/*
 * Keeps one row of the BVKGENELPARAMETRE table and builds SQL for the columns a caller marks as
 * changed. The row holds four report header lines, several ...MudurAdi and ...MudurUnvan string
 * pairs, int switches and the long Mevcutustsinir. Every column setter stores its value and writes
 * its column name into _kolonAdi. SetDegisenler then files that name with a given value in
 * _degisenObje and resets the name, so each setter and its SetDegisenler call must come before the
 * next setter. GetUpdate and GetInsert wrap SqlVtIslem's output with the table name. Unless
 * SetDegisenlerBosalt() clears the dictionary between statements, earlier columns are sent again.
 */
using BelmeRo.Lib.Vt;
using Kent.Common;
using System;
using System.Collections.Generic;

namespace BireyKurum.Lib.CLib
{
    public class BvkGenelParametreCL
    {
        /// <summary>
        /// _Tarihi backs Tarihi and the TARIHI column; the other two back the first and last record
        /// dates. All three are nullable, so an unset date stays null rather than becoming a
        /// default date.
        /// </summary>
        private DateTime? _Tarihi, _ilkKayitTarihi,_sonKayitTarihi;
        private bool _kayitVarmi = false,_kayitEdildimi = false,_iptalEdildimi = false;
        private string _log = "",_kolonAdi = "";
        /// <summary>
        /// _mevcutustsinir is the only long among the column values besides the ids. Nothing in the
        /// class compares other values against it.
        /// </summary>
        private long _id = 0,_mevcutustsinir = 0,_ilkKayitKullaniciId = 0,_sonKayitKullaniciId = 0,_linkId = 0;
        /// <summary>
        /// These int switches, and _kontrol, are stored and recorded exactly as given; the class
        /// never limits them to particular values.
        /// </summary>
        private int _sonArtacakmi = 0, _tekrartcvarmi = 0, _ctvDosyaNoOrtakmi = 0, _reklamDosyaNoOrtakmi = 0, _kiraDosyaNoOrtakmi = 0,_genelDosyaNoOrtakmi = 0,_kontrol = 0;
        /// <summary>
        /// _tabloAdi sits in this string list but has no setter and is not assigned elsewhere. It
        /// therefore keeps BVKGENELPARAMETRE for the object's lifetime.
        /// </summary>
        private string _raporBaslik1 = "",_raporBaslik2 = "",_raporBaslik3 = "",_raporBaslik4 = "",_gelirMudurAdi = "",_gelirMudurUnvan = "",_emlakMudurAdi = "",_emlakMudurUnvan = "",_ctvMudurAdi = "",_ctvMudurUnvan = "",_reklamMudurAdi = "", _reklamMudurUnvan = "",_kiraMudurAdi = "",_kiraMudurUnvan = "",_icraMudurAdi = "",_icraMudurUnvan = "",_genThkMudurAdi = "",_genThkMudurUnvan = "",_maliHizDaireBaskaniAdi = "",_maliHizDaireBaskaniUnvan = "",_tabloAdi = "BVKGENELPARAMETRE";
        /// <summary>
        /// Pending column changes keyed by column name. The stored value is whatever SetDegisenler
        /// received, not necessarily the property's value.
        /// </summary>
        private Dictionary<string,object> _degisenObje = new Dictionary<string,object>();
        private string _logIslemNo = "";
        /// <summary>
        /// Begins with all flags false and nothing pending, so only columns marked after
        /// construction appear in statements.
        /// </summary>
        public BvkGenelParametreCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }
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
        public string TabloAdi
        {
            get
            {
                return _tabloAdi;
            }
        }
        /// <summary>
        /// The setter shares the caller's dictionary instead of copying it, so both sides see later
        /// marks. A null value makes the next mark or statement throw.
        /// </summary>
        public Dictionary<string,object> DegisenObje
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
        /// Marking Id adds ID to the pending columns. GetUpdate still reads _id directly for its
        /// WHERE clause.
        /// </summary>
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
        /// <summary>
        /// Example: RaporBaslik2 = "A" then SetDegisenler("A") leaves RAPORBASLIK2 -&gt; "A"
        /// pending and _kolonAdi empty. A following GetUpdate then sets only that header column for
        /// the row with the current _id.
        /// </summary>
        public string RaporBaslik1
        {
            get
            {
                return _raporBaslik1;
            }
            set
            {
                _raporBaslik1 = value;
                _kolonAdi = "RAPORBASLIK1";
            }
        }
        public string RaporBaslik2
        {
            get
            {
                return _raporBaslik2;
            }
            set
            {
                _raporBaslik2 = value;
                _kolonAdi = "RAPORBASLIK2";
            }
        }

        public string RaporBaslik3
        {
            get
            {
                return _raporBaslik3;
            }
            set
            {
                _raporBaslik3 = value;
                _kolonAdi = "RAPORBASLIK3";
            }
        }
        public string RaporBaslik4
        {
            get
            {
                return _raporBaslik4;
            }
            set
            {
                _raporBaslik4 = value;
                _kolonAdi = "RAPORBASLIK4";
            }
        }
        /// <summary>
        /// Assigning null still names TARIHI. Passing null to SetDegisenler afterwards records the
        /// column with a null value.
        /// </summary>
        public DateTime? Tarihi
        {
            get
            {
                return _Tarihi;
            }
            set
            {
                _Tarihi = value;
                _kolonAdi = "TARIHI";
            }
        }
        /// <summary>
        /// LogIslemNo is marked like any column. GetLog reads _degisenObje rather than this
        /// property, so LOGISLEMNO shows there only after a SetDegisenler call.
        /// </summary>
        public string LogIslemNo
        {
            get
            {
                return _logIslemNo;
            }
            set
            {
                _logIslemNo = value;
                _kolonAdi = "LOGISLEMNO";
            }
        }
        /// <summary>
        /// The audit user ids and dates are not filled in automatically. They reach a statement
        /// only when set and then recorded with SetDegisenler.
        /// </summary>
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
        /// Each Adi or Unvan property files its value under the literal string in its own setter.
        /// Renaming a table column therefore means changing that setter string to match.
        /// </summary>
        public string GelirMudurAdi
        {
            get
            {
                return _gelirMudurAdi;
            }
            set
            {
                _gelirMudurAdi = value;
                _kolonAdi = "GELIRMUDURADI";
            }
        }
        public string GelirMudurUnvan
        {
            get
            {
                return _gelirMudurUnvan;
            }
            set
            {
                _gelirMudurUnvan = value;
                _kolonAdi = "GELIRMUDURUNVAN";
            }
        }
        public string EmlakMudurAdi
        {
            get
            {
                return _emlakMudurAdi;
            }
            set
            {
                _emlakMudurAdi = value;
                _kolonAdi = "EMLAKMUDURADI";
            }
        }
        public string EmlakMudurUnvan
        {
            get
            {
                return _emlakMudurUnvan;
            }
            set
            {
                _emlakMudurUnvan = value;
                _kolonAdi = "EMLAKMUDURUNVAN";
            }
        }

        public string CtvMudurAdi
        {
            get
            {
                return _ctvMudurAdi;
            }
            set
            {
                _ctvMudurAdi = value;
                _kolonAdi = "CTVMUDURADI";
            }
        }
        public string CtvMudurUnvan
        {
            get
            {
                return _ctvMudurUnvan;
            }
            set
            {
                _ctvMudurUnvan = value;
                _kolonAdi = "CTVMUDURUNVAN";
            }
        }
        public string ReklamMudurAdi
        {
            get
            {
                return _reklamMudurAdi;
            }
            set
            {
                _reklamMudurAdi = value;
                _kolonAdi = "REKLAMMUDURADI";
            }
        }
        public string ReklamMudurUnvan
        {
            get
            {
                return _reklamMudurUnvan;
            }
            set
            {
                _reklamMudurUnvan = value;
                _kolonAdi = "REKLAMMUDURUNVAN";
            }
        }
        public string KiraMudurAdi

        {
            get
            {
                return _kiraMudurAdi;
            }
            set
            {
                _kiraMudurAdi = value;
                _kolonAdi = "KIRAMMUDURADI";
            }
        }
        public string KiraMudurUnvan
        {
            get
            {
                return _kiraMudurUnvan;
            }
            set
            {
                _kiraMudurUnvan = value;
                _kolonAdi = "KIRAMUDURUNVAN";
            }
        }
        public string IcraMudurAdi
        {
            get
            {
                return _icraMudurAdi;
            }
            set
            {
                _icraMudurAdi = value;
                _kolonAdi = "ICRAMMUDURADI";
            }
        }
        public string IcraMudurUnvan
        {
            get
            {
                return _icraMudurUnvan;
            }
            set
            {
                _icraMudurUnvan = value;
                _kolonAdi = "ICRAMUDURUNVAN";
            }
        }
        public string GenThkMudurAdi
        {
            get
            {
                return _genThkMudurAdi;
            }
            set
            {
                _genThkMudurAdi = value;
                _kolonAdi = "GENTHKMUDURADI";
            }
        }
        public string GenThkMudurUnvan
        {
            get
            {
                return _genThkMudurUnvan;
            }
            set
            {
                _genThkMudurUnvan = value;
                _kolonAdi = "GENTHKMUDURUNVAN";
            }
        }
        public string MaliHizDaireBaskaniAdi
        {
            get
            {
                return _maliHizDaireBaskaniAdi;
            }
            set
            {
                _maliHizDaireBaskaniAdi = value;
                _kolonAdi = "MALIHIZDAIREBASKANIADI";
            }
        }
        public string MaliHizDaireBaskaniUnvan
        {
            get
            {
                return _maliHizDaireBaskaniUnvan;
            }
            set
            {
                _maliHizDaireBaskaniUnvan = value;
                _kolonAdi = "MALIHIZDAIREBASKANIUNVAN";
            }
        }

        /// <summary>
        /// SonArtacakmi through Kontrol are int columns. What is written for them is the object
        /// handed to SetDegisenler after the setter.
        /// </summary>
        public int SonArtacakmi
        {
            get
            {
                return _sonArtacakmi;
            }
            set
            {
                _sonArtacakmi = value;
                _kolonAdi = "SONARTACAKMI";
            }
        }
        /// <summary>
        /// Declared as a long, unlike the int switches around it; the class applies no limit to it.
        /// </summary>
        public long Mevcutustsinir
        {
            get
            {
                return _mevcutustsinir;
            }
            set
            {
                _mevcutustsinir = value;
                _kolonAdi = "MEVCUTUSSINIR";
            }
        }
        public int Tekrartcvarmi
        {
            get
            {
                return _tekrartcvarmi;
            }
            set
            {
                _tekrartcvarmi = value;
                _kolonAdi = "TEKRARTCVARMI";
            }
        }
        public int CtvDosyaNoOrtakmi
        {
            get
            {
                return _ctvDosyaNoOrtakmi;
            }
            set
            {
                _ctvDosyaNoOrtakmi = value;
                _kolonAdi = "CTVDOSYANOORTAKMI";
            }
        }
        public int ReklamDosyaNoOrtakmi
        {
            get
            {
                return _reklamDosyaNoOrtakmi;
            }
            set
            {
                _reklamDosyaNoOrtakmi = value;
                _kolonAdi = "REKLAMDOSYANOORTAKMI";
            }
        }
        public int KiraDosyaNoOrtakmi
        {
            get
            {
                return _kiraDosyaNoOrtakmi;
            }
            set
            {
                _kiraDosyaNoOrtakmi = value;
                _kolonAdi = "KIRADOSYANOORTAKMI";
            }
        }
        public int GenelDosyaNoOrtakmi
        {
            get
            {
                return _genelDosyaNoOrtakmi;
            }
            set
            {
                _genelDosyaNoOrtakmi = value;
                _kolonAdi = "GENELDOSYANOORTAKMI";
            }
        }
        public int Kontrol
        {
            get
            {
                return _kontrol;
            }
            set
            {
                _kontrol = value;
                _kolonAdi = "KONTROL";
            }
        }
        /// <summary>
        /// Empties all pending changes. This must be called between statements so columns from one
        /// update or insert are not repeated in the next.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// The argument, upper-cased, hides the _kolonAdi field. A pending column keeps its key
        /// with a null value, and a column never marked is ignored, so nothing new is added.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if(_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        /// <summary>
        /// Records param under the column named by the most recent setter, replacing an earlier
        /// entry for that column, then empties the name. A call with no setter since the previous
        /// one finds an empty name and records nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if(_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            if(_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi,param);
            _kolonAdi = "";
        }
        /// <summary>
        /// Same effect as SetDegisenlerBosalt(string): an existing key is kept with a null value
        /// and unknown names are skipped.
        /// </summary>
        public void GetBosalt(string _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if(_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi,null);
            }
        }
        /// <summary>
        /// Wraps SqlVtIslem.GetUpdate's text for the pending columns into an update on
        /// BVKGENELPARAMETRE, limited to the row whose ID equals _id after ObjeDonustur.KentLong.
        /// </summary>
        public string GetUpdate()
        {
            string sQuery = "";
            sQuery = SqlVtIslem.GetUpdate(_degisenObje);
            sQuery = "Update " + _tabloAdi + " SET " +  sQuery + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return sQuery;
        }
        /// <summary>
        /// Puts the table name before SqlVtIslem.GetInsert's text. Only the pending columns are
        /// inserted, and ID only if it was marked.
        /// </summary>
        public string GetInsert()
        {
            string sQuery = "";
            sQuery = SqlVtIslem.GetInsert(_degisenObje);
            sQuery = "Insert INTO " + _tabloAdi + " " +  sQuery;
            return sQuery;
        }
        /// <summary>
        /// Returns SqlVtIslem's log text built from the same pending columns, without touching the
        /// Log property.
        /// </summary>
        public string GetLog()
        {
            string _strLog = SqlVtIslem.GetLog(_degisenObje);
            return _strLog;
        }
    }
}
