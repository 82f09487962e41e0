/*
 * Holds one row of BVKTAHSILATNO and builds SQL text from the columns a caller marks as changed. A
 * mapped setter stores its value and leaves the column name pending, SetDegisenler records that
 * name with a given value in _degisenObje, and GetInsert, GetUpdate and GetLog pass that
 * dictionary to SqlVtIslem. The change set lasts until SetDegisenlerBosalt clears it.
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
   /// Each mapped setter needs its own SetDegisenler call before the next setter, or the earlier
   /// column is not recorded.
   /// </summary>
   public class BvkTahsilatNoCL
   {
      private bool _kayitVarmi = false;
      /// <summary>
      /// This class never reads these flags after the constructor sets them.
      /// </summary>
      private bool _kayitEdildimi = false;
      private bool _iptalEdildimi = false;
      private string _log = "";
      /// <summary>
      /// Holds the pending column name. It is empty after every SetDegisenler call and after
      /// construction.
      /// </summary>
      private string _kolonAdi = "";
      /// <summary>
      /// This table name goes into INSERT and UPDATE text, and TabloAdi can replace it.
      /// </summary>
      private string _tabloAdi = "BVKTAHSILATNO";
      private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
      /// <summary>
      /// GetUpdate reads this field for its WHERE clause whether or not ID was recorded.
      /// </summary>
      private long _id = 0;
      private Int32 _yili = 0;
      private long _tahsilatNo = 0;
      private string _logIslemNo = "";
      private DateTime? _ilkKayitTarihi = null;
      private DateTime? _sonKayitTarihi = null;
      private long _ilkKayitKullaniciId = 0;
      private long _sonKayitKullaniciId = 0;
      private long _linkId = 0;
      #region Constructors
      public BvkTahsilatNoCL()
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

      public Dictionary<string, object> DegisenObje
      {
         get { return _degisenObje; }
         set { _degisenObje = value; }
      }
      /// <summary>
      /// ID(Primary_Key,IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public long Id
      {
         get { return _id; }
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
      /// TAHSILATNO(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public long TahsilatNo
      {
         get { return _tahsilatNo; }
         // The value is stored without checks. It reaches _degisenObje only through the
         // SetDegisenler call that follows.
         set { _tahsilatNo = value; _kolonAdi = "TAHSILATNO"; }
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
         // Empties the change set but keeps any pending column name.
         _degisenObje.Clear();
      }

      public void SetDegisenlerBosalt(string _kolonAdi)
      {
         // The parameter hides the field, so the pending name is untouched. A recorded column
         // keeps its key with a null value, and a null argument throws.
         _kolonAdi = _kolonAdi.ToUpper();
         if (_degisenObje.ContainsKey(_kolonAdi))
         {
            _degisenObje.Remove(_kolonAdi);
            _degisenObje.Add(_kolonAdi, null);
         }
      }

      /// <summary>
      /// For example, after TahsilatNo = 15, calling SetDegisenler(15) stores 15 under
      /// "TAHSILATNO", replaces any earlier entry and clears the pending name. With no pending name
      /// it adds nothing.
      /// </summary>
      public void SetDegisenler(object param)
      {
         _kolonAdi.ToUpper();
         if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
         if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
         _kolonAdi = "";
      }
      /// <summary>
      /// Data an update method
      /// </summary>
      public string GetUpdate()
      {
         // Only recorded columns are updated, on the row whose ID is _id converted through
         // ObjeDonustur.KentLong.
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
         string _sqlstr = "";
         // Only recorded columns are inserted, so a column that was never recorded is left out of
         // the INSERT.
         _sqlstr = SqlVtIslem.GetInsert(_degisenObje);
         _sqlstr = "Insert INTO " + _tabloAdi + " " + _sqlstr;
         return _sqlstr;
      }
      /// <summary>
      /// Data log method
      /// </summary>
      public string GetLog()
      {
         string _sqlstr = "";
         // Returns the log text without a table name and leaves the change set as it was.
         _sqlstr = SqlVtIslem.GetLog(_degisenObje);
         return _sqlstr;
      }
      #endregion
   }

}
