/*
 * Holds one row of the BVKTAHSILATMAKBUZBASLIK table as typed fields and turns the columns a
 * caller marks as changed into SQL text. Each mapped property setter stores its value and leaves
 * that column's name pending in _kolonAdi. A following SetDegisenler call moves that name, with
 * the value it is given, into _degisenObje and clears the pending name. GetInsert, GetUpdate and
 * GetLog pass _degisenObje to SqlVtIslem, and GetInsert and GetUpdate wrap the result with the
 * table name. None of those three methods clears _degisenObje, so recorded changes pile up until
 * SetDegisenlerBosalt is called.
 */
using System;
using System.Collections.Generic;
using Kent.Common;
using BelmeRo.Lib.Vt;
using BireyKurum.Lib.CLib;
using Kent;

namespace Tahsilat.Lib.CLib
{
   /// <summary>
   /// The order of calls matters: each mapped setter must be followed by its own SetDegisenler
   /// call. If two mapped properties are set before one SetDegisenler call, only the second column
   /// is recorded. The first field keeps its new value but never reaches the SQL text.
   /// </summary>
   public class BvkTahsilatMakbuzBaslikCL
   {
      /// <summary>
      /// The constructor sets these three flags to false, and nothing else in this class reads or
      /// changes them, so whatever they mean is kept by the callers.
      /// </summary>
      private bool _kayitVarmi = false;
      private bool _kayitEdildimi = false;
      private bool _iptalEdildimi = false;
      /// <summary>
      /// _log is only stored and returned through Log. GetLog does not read or fill it.
      /// </summary>
      private string _log = "";
      /// <summary>
      /// Holds the column name of the last mapped property that was set, waiting for SetDegisenler.
      /// An empty name means no change is pending, and SetDegisenler resets it to empty on every
      /// call.
      /// </summary>
      private string _kolonAdi = "";
      /// <summary>
      /// This table name goes into the INSERT and UPDATE text. Assigning TabloAdi points every
      /// later statement at the new name instead.
      /// </summary>
      private string _tabloAdi = "BVKTAHSILATMAKBUZBASLIK";
      /// <summary>
      /// Maps each recorded column name to the value given to SetDegisenler. A column appears at
      /// most once, because SetDegisenler removes an old entry before adding the new one.
      /// </summary>
      private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
      /// <summary>
      /// GetUpdate reads _id directly to build its WHERE clause, whether or not ID is in
      /// _degisenObje. An update therefore needs Id set even when ID is not recorded as a change.
      /// </summary>
      private long _id = 0;
      private Int32 _yili = 0;
      private long _vezneId = 0;
      private string _makbuzSeri = "";
      private long _makbuzNosu = 0;
      private Int32 _odemeSekli = 0;
      private Int32 _odemeTipi = 0;
      /// <summary>
      /// Nullable dates start as null, while the numeric fields start at zero and the strings start
      /// empty. These starting values are not placed in _degisenObje.
      /// </summary>
      private DateTime? _odemeTarihi = null;
      private string _odemeNo = "";
      private string _bankaTahsilatIslemNo = "";
      private DateTime? _makbuzTarihi = null;
      private DateTime? _vtTarihi = null;
      private Int32 _saat = 0;
      private Int32 _dakika = 0;
      private Int32 _saniye = 0;
      private long _bankaId = 0;
      private long _sicilId = 0;
      private long _aboneId = 0;
      private string _aboneAdres = "";
      private long _tahsilatNoId = 0;
      private long _ekspresVezneIslemNo = 0;
      private long _ekspresVezneBeyanId = 0;
      private long _sicilKodu = 0;
      private long _sicilTcKimlikNo = 0;
      private string _sicilVergiDairesi = "";
      private long _sicilVergiNosu = 0;
      private string _sicilAdi = "";
      private string _sicilSoyadi = "";
      private string _sicilYetkilisi = "";
      private string _sicilBabaAdi = "";
      private string _sicilAnaAdi = "";
      private string _sicilDogumYeri = "";
      private DateTime? _sicilDogumTarihi = null;
      private Int32 _iptalDurumu = 0;
      private string _iptalAciklama = "";
      private DateTime? _iptalTarihi = null;
      private DateTime? _iptalVtTarihi = null;
      private Int32 _iptalSaat = 0;
      private Int32 _iptalDakika = 0;
      private Int32 _iptalSaniye = 0;
      private string _vezneAdi = "";
      private string _makbuzMesaji = "";
      private string _kullaniciAdi = "";
      private string _logIslemNo = "";
      private DateTime? _ilkKayitTarihi = null;
      private DateTime? _sonKayitTarihi = null;
      private long _ilkKayitKullaniciId = 0;
      private long _sonKayitKullaniciId = 0;
      private long _linkId = 0;
      #region Constructors
      /// <summary>
      /// Starts the object with no recorded columns. _kolonAdi keeps its empty initializer, so a
      /// SetDegisenler call made before any setter records nothing.
      /// </summary>
      public BvkTahsilatMakbuzBaslikCL()
      {
         KayitVarmi = false;
         KayitEdildimi = false;
         IptalEdildimi = false;
         SetDegisenlerBosalt();
      }
      #endregion
      #region Public properties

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
      public string Log
      {
         get { return _log; }
         set { _log = value; }
      }
      public string TabloAdi
      {
         get { return _tabloAdi; }
         set { _tabloAdi = value; }
      }

      /// <summary>
      /// Returns the live dictionary rather than a copy, so anything a caller adds or removes here
      /// goes straight into the SQL text built later. Assigning a new dictionary makes it the one
      /// every method uses from then on.
      /// </summary>
      public Dictionary<string, object> DegisenObje
      {
         get { return _degisenObje; }
         set { _degisenObje = value; }
      }
      /// <summary>
      /// The KullaniciAdi and AboneAdres setters leave _kolonAdi untouched, so they never become
      /// columns. A SetDegisenler call straight after one of them records nothing, or records under
      /// a column that an earlier mapped setter left pending.
      /// </summary>
      public string KullaniciAdi
      {
         get { return _kullaniciAdi; }
         set { _kullaniciAdi = value; }
      }
      public string AboneAdres
      {
         get { return _aboneAdres; }
         set { _aboneAdres = value; }
      }
      /// <summary>
      /// ID(Primary_Key,IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public long Id
      {
         get { return _id; }
         // Like every mapped setter below, this stores the field and marks the column as pending,
         // nothing more. The change reaches _degisenObje only when SetDegisenler is called next,
         // with whatever value the caller passes, which need not equal the field.
         set { _id = value; _kolonAdi = "ID"; }
      }

      /// <summary>
      /// YILI(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public Int32 Yili
      {
         get { return _yili; }
         set { _yili = value; _kolonAdi = "YILI"; }
      }

      /// <summary>
      /// TAHSVEZNEID(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public long VezneId
      {
         get { return _vezneId; }
         // The column name is TAHSVEZNEID, not one built from the property name, so a
         // SetDegisenler call after this setter records the change under TAHSVEZNEID.
         set { _vezneId = value; _kolonAdi = "TAHSVEZNEID"; }
      }

      /// <summary>
      /// MAKBUZSERI(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public string MakbuzSeri
      {
         get { return _makbuzSeri; }
         set { _makbuzSeri = value; _kolonAdi = "MAKBUZSERI"; }
      }

      /// <summary>
      /// MAKBUZNO(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public long MakbuzNosu
      {
         get { return _makbuzNosu; }
         // The property is MakbuzNosu but the column it marks is MAKBUZNO. The recorded key always
         // follows the string written in the setter.
         set { _makbuzNosu = value; _kolonAdi = "MAKBUZNO"; }
      }

      /// <summary>
      /// ODEMESEKLI(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public Int32 OdemeSekli
      {
         get { return _odemeSekli; }
         set { _odemeSekli = value; _kolonAdi = "ODEMESEKLI"; }
      }

      /// <summary>
      /// ODEMETIPI(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public Int32 OdemeTipi
      {
         get { return _odemeTipi; }
         set { _odemeTipi = value; _kolonAdi = "ODEMETIPI"; }
      }

      /// <summary>
      /// ODEMETARIHI
      /// </summary>
      public DateTime? OdemeTarihi
      {
         get { return _odemeTarihi; }
         // Null can be stored here and passed on to SetDegisenler. How a null value is written
         // into the SQL text is decided by SqlVtIslem.
         set { _odemeTarihi = value; _kolonAdi = "ODEMETARIHI"; }
      }

      /// <summary>
      /// ODEMENO(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public string OdemeNo
      {
         get { return _odemeNo; }
         // The value is stored as given, including null, which replaces the empty-string
         // initializer. This setter performs no check.
         set { _odemeNo = value; _kolonAdi = "ODEMENO"; }
      }

      /// <summary>
      /// BANKATAHSILATISLEMNO(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public string BankaTahsilatIslemNo
      {
         get { return _bankaTahsilatIslemNo; }
         set { _bankaTahsilatIslemNo = value; _kolonAdi = "BANKATAHSILATISLEMNO"; }
      }

      /// <summary>
      /// MAKBUZTARIHI
      /// </summary>
      public DateTime? MakbuzTarihi
      {
         get { return _makbuzTarihi; }
         set { _makbuzTarihi = value; _kolonAdi = "MAKBUZTARIHI"; }
      }

      /// <summary>
      /// VTTARIHI
      /// </summary>
      public DateTime? VtTarihi
      {
         get { return _vtTarihi; }
         set { _vtTarihi = value; _kolonAdi = "VTTARIHI"; }
      }

      /// <summary>
      /// SAAT(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public Int32 Saat
      {
         get { return _saat; }
         // No range check is made. Any Int32, for example 25 or -1, is stored, and a following
         // SetDegisenler records it unchanged.
         set { _saat = value; _kolonAdi = "SAAT"; }
      }

      /// <summary>
      /// DAKIKA(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public Int32 Dakika
      {
         get { return _dakika; }
         set { _dakika = value; _kolonAdi = "DAKIKA"; }
      }

      /// <summary>
      /// SANIYE(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public Int32 Saniye
      {
         get { return _saniye; }
         set { _saniye = value; _kolonAdi = "SANIYE"; }
      }

      /// <summary>
      /// SBTBANKAID(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public long BankaId
      {
         get { return _bankaId; }
         // The column recorded for BankaId is SBTBANKAID.
         set { _bankaId = value; _kolonAdi = "SBTBANKAID"; }
      }

      /// <summary>
      /// BVKSICILID(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public long SicilId
      {
         get { return _sicilId; }
         set { _sicilId = value; _kolonAdi = "BVKSICILID"; }
      }

      /// <summary>
      /// SUABONETANITIMIID(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public long AboneId
      {
         get { return _aboneId; }
         // The column recorded for AboneId is SUABONETANITIMIID.
         set { _aboneId = value; _kolonAdi = "SUABONETANITIMIID"; }
      }

      /// <summary>
      /// BVKTAHSILATNOID(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public long TahsilatNoId
      {
         get { return _tahsilatNoId; }
         set { _tahsilatNoId = value; _kolonAdi = "BVKTAHSILATNOID"; }
      }

      /// <summary> 
      /// EKSPRESVEZNEISLEMNO
      /// </summary>
      public long EkspresVezneIslemNo
      {
         get { return _ekspresVezneIslemNo; }
         set { _ekspresVezneIslemNo = value; _kolonAdi = "EKSPRESVEZNEISLEMNO"; }
      }

      /// <summary>
      /// BVKEKSPRESVEZNEBEYANID
      /// </summary>
      public long EkspresVezneBeyanId
      {
         get { return _ekspresVezneBeyanId; }
         set { _ekspresVezneBeyanId = value; _kolonAdi = "BVKEKSPRESVEZNEBEYANID"; }
      }

      /// <summary>
      /// SICILKODU(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public long SicilKodu
      {
         get { return _sicilKodu; }
         set { _sicilKodu = value; _kolonAdi = "SICILKODU"; }
      }

      /// <summary>
      /// SICILTCKIMLIKNO(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public long SicilTcKimlikNo
      {
         get { return _sicilTcKimlikNo; }
         set { _sicilTcKimlikNo = value; _kolonAdi = "SICILTCKIMLIKNO"; }
      }

      /// <summary>
      /// SICILVERGIDAIRESI
      /// </summary>
      public string SicilVergiDairesi
      {
         get { return _sicilVergiDairesi; }
         set { _sicilVergiDairesi = value; _kolonAdi = "SICILVERGIDAIRESI"; }
      }

      /// <summary>
      /// SICILVERGINO
      /// </summary>
      public long SicilVergiNosu
      {
         get { return _sicilVergiNosu; }
         // The column recorded for SicilVergiNosu is SICILVERGINO.
         set { _sicilVergiNosu = value; _kolonAdi = "SICILVERGINO"; }
      }

      /// <summary>
      /// SICILADI
      /// </summary>
      public string SicilAdi
      {
         get { return _sicilAdi; }
         set { _sicilAdi = value; _kolonAdi = "SICILADI"; }
      }

      /// <summary>
      /// SICILSOYADI
      /// </summary>
      public string SicilSoyadi
      {
         get { return _sicilSoyadi; }
         set { _sicilSoyadi = value; _kolonAdi = "SICILSOYADI"; }
      }

      /// <summary>
      /// SICILYETKILISI
      /// </summary>
      public string SicilYetkilisi
      {
         get { return _sicilYetkilisi; }
         set { _sicilYetkilisi = value; _kolonAdi = "SICILYETKILISI"; }
      }

      /// <summary>
      /// SICILBABAADI
      /// </summary>
      public string SicilBabaAdi
      {
         get { return _sicilBabaAdi; }
         set { _sicilBabaAdi = value; _kolonAdi = "SICILBABAADI"; }
      }

      /// <summary>
      /// SICILANAADI
      /// </summary>
      public string SicilAnaAdi
      {
         get { return _sicilAnaAdi; }
         set { _sicilAnaAdi = value; _kolonAdi = "SICILANAADI"; }
      }

      /// <summary>
      /// SICILDOGUMYERI
      /// </summary>
      public string SicilDogumYeri
      {
         get { return _sicilDogumYeri; }
         set { _sicilDogumYeri = value; _kolonAdi = "SICILDOGUMYERI"; }
      }

      /// <summary> 
      /// SICILDOGUMTARIHI
      /// </summary>
      public DateTime? SicilDogumTarihi
      {
         get { return _sicilDogumTarihi; }
         set { _sicilDogumTarihi = value; _kolonAdi = "SICILDOGUMTARIHI"; }
      }

      /// <summary>
      /// IPTALDURUMU(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public Int32 IptalDurumu
      {
         get { return _iptalDurumu; }
         // Setting IptalDurumu does not change IptalEdildimi. In this class the two values are
         // independent of each other.
         set { _iptalDurumu = value; _kolonAdi = "IPTALDURUMU"; }
      }

      /// <summary>
      /// IPTALACIKLAMA
      /// </summary>
      public string IptalAciklama
      {
         get { return _iptalAciklama; }
         set { _iptalAciklama = value; _kolonAdi = "IPTALACIKLAMA"; }
      }

      /// <summary>
      /// IPTALTARIHI
      /// </summary>
      public DateTime? IptalTarihi
      {
         get { return _iptalTarihi; }
         set { _iptalTarihi = value; _kolonAdi = "IPTALTARIHI"; }
      }

      /// <summary>
      /// IPTALVTTARIHI
      /// </summary>
      public DateTime? IptalVtTarihi
      {
         get { return _iptalVtTarihi; }
         // IptalVtTarihi and IptalTarihi are separate columns. Setting one does not fill the
         // other.
         set { _iptalVtTarihi = value; _kolonAdi = "IPTALVTTARIHI"; }
      }

      /// <summary>
      /// IPTALSAAT(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public Int32 IptalSaat
      {
         get { return _iptalSaat; }
         set { _iptalSaat = value; _kolonAdi = "IPTALSAAT"; }
      }

      /// <summary>
      /// IPTALDAKIKA(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public Int32 IptalDakika
      {
         get { return _iptalDakika; }
         set { _iptalDakika = value; _kolonAdi = "IPTALDAKIKA"; }
      }

      /// <summary>
      /// IPTALSANIYE(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public Int32 IptalSaniye
      {
         get { return _iptalSaniye; }
         set { _iptalSaniye = value; _kolonAdi = "IPTALSANIYE"; }
      }

      /// <summary>
      /// TAHSVEZNEADI
      /// </summary>
      public string VezneAdi
      {
         get { return _vezneAdi; }
         // The column recorded for VezneAdi is TAHSVEZNEADI.
         set { _vezneAdi = value; _kolonAdi = "TAHSVEZNEADI"; }
      }

      /// <summary>
      /// MAKBUZMESAJI(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public string MakbuzMesaji
      {
         get { return _makbuzMesaji; }
         set { _makbuzMesaji = value; _kolonAdi = "MAKBUZMESAJI"; }
      }

      /// <summary>
      /// LOGISLEMNO
      /// </summary>
      public string LogIslemNo
      {
         get { return _logIslemNo; }
         set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
      }

      /// <summary>
      /// ILKKAYITKULLANICIID
      /// </summary>
      public long IlkKayitKullaniciId
      {
         get { return _ilkKayitKullaniciId; }
         set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
      }

      /// <summary>
      /// SONKAYITKULLANICIID
      /// </summary>
      public long SonKayitKullaniciId
      {
         get { return _sonKayitKullaniciId; }
         set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; }
      }

      /// <summary>
      /// ILKKAYITTARIHI
      /// </summary>
      public DateTime? IlkKayitTarihi
      {
         get { return _ilkKayitTarihi; }
         set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
      }

      /// <summary>
      /// SONKAYITTARIHI
      /// </summary>
      public DateTime? SonKayitTarihi
      {
         get { return _sonKayitTarihi; }
         set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; }
      }

      /// <summary>
      /// LINKID(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public long LinkId
      {
         get { return _linkId; }
         set { _linkId = value; _kolonAdi = "LINKID"; }
      }

      #endregion
      #region Public methods
      public void SetDegisenlerBosalt()
      {
         // Drops every recorded change but leaves _kolonAdi as it is. A setter called before this
         // clear can therefore still be recorded by a later SetDegisenler call.
         _degisenObje.Clear();
      }

      public void SetDegisenlerBosalt(string _kolonAdi)
      {
         // The parameter hides the _kolonAdi field, so this upper-casing and the lookup use the
         // argument and leave the pending column name unchanged. A null argument throws here.
         _kolonAdi = _kolonAdi.ToUpper();
         // A recorded column keeps its key and its value becomes null, so it stays in the change
         // set. A name that was never recorded is ignored rather than added.
         if (_degisenObje.ContainsKey(_kolonAdi))
         {
            _degisenObje.Remove(_kolonAdi);
            _degisenObje.Add(_kolonAdi, null);
         }
      }

      /// <summary>
      /// Stores param under the pending column, not the property's field value. For example, after
      /// VezneId = 7, calling SetDegisenler(7) leaves _degisenObje["TAHSVEZNEID"] equal to 7 and
      /// _kolonAdi empty.
      /// </summary>
      public void SetDegisenler(object param)
      {
         _kolonAdi.ToUpper();
         // Removing the old entry first lets a second change to the same column replace the first
         // one, instead of making Add fail on a duplicate key.
         if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
         // When the pending name is empty, nothing is added. A second SetDegisenler call with no
         // setter in between therefore has no effect.
         if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
         // Resetting the name ties each setter call to at most one SetDegisenler call.
         _kolonAdi = "";
      }
      /// <summary>
      /// Data an update method
      /// </summary>
      public string GetUpdate()
      {
         // Builds the SET body from _degisenObje alone, so only recorded columns are updated. The
         // WHERE clause uses the _id field converted through ObjeDonustur.KentLong. The result has
         // the form "Update BVKTAHSILATMAKBUZBASLIK SET " followed by the body, then " Where ID =
         // " followed by that id.
         string _sqlstr = "";
         // yanlızca değiştirilenler bloğu
         _sqlstr = SqlVtIslem.GetUpdate(_degisenObje);
         // sadece bu tabloya bağımlı bloğu
         _sqlstr = "Update " + _tabloAdi + " SET " + _sqlstr + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
         return _sqlstr;
      }
      /// <summary>
      /// Data an insert method
      /// </summary>
      public string GetInsert()
      {
         // Puts "Insert INTO ", the table name and a space in front of the column and value text
         // that SqlVtIslem builds. A column, ID included, is inserted only if it was recorded.
         string _sqlstr = "";
         _sqlstr = SqlVtIslem.GetInsert(_degisenObje);
         _sqlstr = "Insert INTO " + _tabloAdi + " " + _sqlstr;
         return _sqlstr;
      }
      /// <summary>
      /// Data log method
      /// </summary>
      public string GetLog()
      {
         // Returns SqlVtIslem's log text for the recorded columns with no table name added. Like
         // the insert and update builders, it leaves the change set in place.
         string _sqlstr = "";
         _sqlstr = SqlVtIslem.GetLog(_degisenObje);
         return _sqlstr;
      }
      #endregion
   }

}
