/*
 * Holds one row of BVKTAHSILATMAKBUZDETAY as typed fields and builds INSERT, UPDATE and log text
 * from the columns a caller marks as changed. A mapped setter stores its value and leaves the
 * column name pending in _kolonAdi. SetDegisenler then moves that name, with a given value, into
 * _degisenObje, and GetInsert, GetUpdate and GetLog pass _degisenObje to SqlVtIslem. The
 * properties from BvkBeyanId through BeyanTuru set no column name, so their values stay in memory
 * and never reach the SQL text. Recorded changes stay until SetDegisenlerBosalt is called.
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
   /// The amount fields Tutar, Kdv, Toplam, Gecikme, HesaplananGecikme and SonucToplam are stored
   /// independently. No setter recomputes Toplam or SonucToplam from the others, so the caller must
   /// keep them consistent.
   /// </summary>
   public class BvkTahsilatMakbuzDetayCL
   {
      /// <summary>
      /// The constructor sets these flags to false, and nothing else in this class reads or changes
      /// them.
      /// </summary>
      private bool _kayitVarmi = false;
      private bool _kayitEdildimi = false;
      private bool _iptalEdildimi = false;
      private string _log = "";
      /// <summary>
      /// Holds the column name of the last mapped setter call, waiting for SetDegisenler. It is
      /// reset to empty after each SetDegisenler call.
      /// </summary>
      private string _kolonAdi = "";
      /// <summary>
      /// This table name is used in the INSERT and UPDATE text and can be replaced through
      /// TabloAdi.
      /// </summary>
      private string _tabloAdi = "BVKTAHSILATMAKBUZDETAY";
      /// <summary>
      /// Maps each recorded column name to the value given to SetDegisenler, with at most one entry
      /// per column.
      /// </summary>
      private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
      /// <summary>
      /// GetUpdate reads this field for its WHERE clause even when ID is not in the change set.
      /// </summary>
      private long _id = 0;
      private long _makbuzBaslikId = 0;
      private Int32 _makbuzSatirNo = 0;
      private Int32 _makbuzSatirNoSayac = 0;
      private long _tahsilatNoId = 0;
      private long _tahakkukDetayId = 0;
      private DateTime? _vadeTarihi = null;
      private string _aciklama = "";
      /// <summary>
      /// decimal keeps money amounts exact in base ten. When a change is recorded, the value passed
      /// to SetDegisenler is stored as an object.
      /// </summary>
      private decimal _tutar = 0;
      private decimal _kdv = 0;
      private decimal _toplam = 0;
      private decimal _gecikme = 0;
      private decimal _hesaplananGecikme = 0;
      private decimal _sonucToplam = 0;
      private Int32 _tutarSekli = 0;
      private string _tutarSekliAciklama = "";
      private Int32 _satirSayacAdedi = 0;
      /// <summary>
      /// The fields from here through _beyanTuru back properties whose setters mark no column.
      /// </summary>
      private long _bvkBeyanId = 0;
      private long _bvkBeyanSira = 0;
      private long _bvkSicilBeyanSira = 0;
      private string _bvkBeyanAciklama = "";
      private Int32 _beyanTipi = 0;
      private Int32 _bolumTipi = 0;
      private DateTime? _bvkTahakkukTarihi = null;
      private Int32 _bvkTahakkukYili = 0;
      private Int32 _bvkTaksitNo = 0;
      private string _bvkBeyanAdresi = "";
      private string _bvkTahakkukVergiAdi = "";
      private string _aracPlakaKodu = "";
      private string _aracPlakaKooperatifAdi = "";
      private string _beyanTuru = "";
      private string _logIslemNo = "";
      private DateTime? _ilkKayitTarihi = null;
      private DateTime? _sonKayitTarihi = null;
      private long _ilkKayitKullaniciId = 0;
      private long _sonKayitKullaniciId = 0;
      private long _linkId = 0;
      #region Constructors
      /// <summary>
      /// Starts with an empty change set and no pending column, so a SetDegisenler call made before
      /// any setter records nothing.
      /// </summary>
      public BvkTahsilatMakbuzDetayCL()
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
      /// Returns the live dictionary rather than a copy. Assigning a new dictionary makes it the
      /// one all SQL builders read from then on.
      /// </summary>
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
      /// BVKTAHSILATMAKBUZBASLIKID(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public long MakbuzBaslikId
      {
         get { return _makbuzBaslikId; }
         // The column recorded here is BVKTAHSILATMAKBUZBASLIKID, which is the header table's name
         // with ID appended. Nothing in this class checks the value against that table.
         set { _makbuzBaslikId = value; _kolonAdi = "BVKTAHSILATMAKBUZBASLIKID"; }
      }

      /// <summary>
      /// MAKBUZSATIRNO(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public Int32 MakbuzSatirNo
      {
         get { return _makbuzSatirNo; }
         set { _makbuzSatirNo = value; _kolonAdi = "MAKBUZSATIRNO"; }
      }

      /// <summary>
      /// MAKBUZSATIRNOSAYAC(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public Int32 MakbuzSatirNoSayac
      {
         get { return _makbuzSatirNoSayac; }
         // MakbuzSatirNo and MakbuzSatirNoSayac are separate columns. Setting one does not update
         // the other.
         set { _makbuzSatirNoSayac = value; _kolonAdi = "MAKBUZSATIRNOSAYAC"; }
      }

      /// <summary>
      /// BVKTAHAKKUKDETAYID(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public long TahakkukDetayId
      {
         get { return _tahakkukDetayId; }
         set { _tahakkukDetayId = value; _kolonAdi = "BVKTAHAKKUKDETAYID"; }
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
      /// VADETARIHI
      /// </summary>
      public DateTime? VadeTarihi
      {
         get { return _vadeTarihi; }
         // Null is accepted and can be recorded. SqlVtIslem decides how it is written.
         set { _vadeTarihi = value; _kolonAdi = "VADETARIHI"; }
      }

      /// <summary>
      /// ACIKLAMA(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public string Aciklama
      {
         get { return _aciklama; }
         set { _aciklama = value; _kolonAdi = "ACIKLAMA"; }
      }

      /// <summary>
      /// TUTARSEKLIACIKLAMA(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public string TutarSekliAciklama
      {
         get { return _tutarSekliAciklama; }
         set { _tutarSekliAciklama = value; _kolonAdi = "TUTARSEKLIACIKLAMA"; }
      }

      /// <summary>
      /// TUTAR(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public decimal Tutar
      {
         get { return _tutar; }
         // No sign or scale check is made, so a negative amount is stored and recorded as given.
         set { _tutar = value; _kolonAdi = "TUTAR"; }
      }

      /// <summary>
      /// KDV(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public decimal Kdv
      {
         get { return _kdv; }
         set { _kdv = value; _kolonAdi = "KDV"; }
      }

      /// <summary>
      /// TOPLAM(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public decimal Toplam
      {
         get { return _toplam; }
         // Toplam is stored as given, not computed from Tutar and Kdv. For example, Tutar 100 and
         // Kdv 18 leave Toplam at whatever the caller set.
         set { _toplam = value; _kolonAdi = "TOPLAM"; }
      }

      /// <summary>
      /// GECIKME(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public decimal Gecikme
      {
         get { return _gecikme; }
         set { _gecikme = value; _kolonAdi = "GECIKME"; }
      }

      /// <summary>
      /// HESAPLANANGECIKME(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public decimal HesaplananGecikme
      {
         get { return _hesaplananGecikme; }
         set { _hesaplananGecikme = value; _kolonAdi = "HESAPLANANGECIKME"; }
      }

      /// <summary>
      /// SONUCTOPLAM(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public decimal SonucToplam
      {
         get { return _sonucToplam; }
         // SonucToplam is likewise not derived from Toplam and Gecikme in this class.
         set { _sonucToplam = value; _kolonAdi = "SONUCTOPLAM"; }
      }

      /// <summary>
      /// TUTARSEKLI(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public Int32 TutarSekli
      {
         get { return _tutarSekli; }
         set { _tutarSekli = value; _kolonAdi = "TUTARSEKLI"; }
      }

      /// <summary>
      /// SATIRSAYACADEDI(IsNotNull,IsNotDefault,IsNotNullableColumn)
      /// </summary>
      public Int32 SatirSayacAdedi
      {
         get { return _satirSayacAdedi; }
         set { _satirSayacAdedi = value; _kolonAdi = "SATIRSAYACADEDI"; }
      }

      public long BvkBeyanId
      {
         get { return _bvkBeyanId; }
         // Unlike the mapped setters above, this one and the ones down to BeyanTuru leave
         // _kolonAdi untouched. A SetDegisenler call right after one of them records nothing, or
         // records under a column an earlier mapped setter left pending.
         set { _bvkBeyanId = value; }
      }

      public long BvkBeyanSira
      {
         get { return _bvkBeyanSira; }
         set { _bvkBeyanSira = value; }
      }

      public long BvkSicilBeyanSira
      {
         get { return _bvkSicilBeyanSira; }
         set { _bvkSicilBeyanSira = value; }
      }

      public string BvkBeyanAciklama
      {
         get { return _bvkBeyanAciklama; }
         set { _bvkBeyanAciklama = value; }
      }

      public Int32 BeyanTipi
      {
         get { return _beyanTipi; }
         set { _beyanTipi = value; }
      }

      public Int32 BolumTipi
      {
         get { return _bolumTipi; }
         set { _bolumTipi = value; }
      }

      public DateTime? BvkTahakkukTarihi
      {
         get { return _bvkTahakkukTarihi; }
         set { _bvkTahakkukTarihi = value; }
      }

      public Int32 BvkTahakkukYili
      {
         get { return _bvkTahakkukYili; }
         set { _bvkTahakkukYili = value; }
      }

      public Int32 BvkTaksitNo
      {
         get { return _bvkTaksitNo; }
         set { _bvkTaksitNo = value; }
      }

      public string BvkBeyanAdresi
      {
         get { return _bvkBeyanAdresi; }
         set { _bvkBeyanAdresi = value; }
      }

      public string BvkTahakkukVergiAdi
      {
         get { return _bvkTahakkukVergiAdi; }
         set { _bvkTahakkukVergiAdi = value; }
      }

      public string AracPlakaKodu
      {
         get { return _aracPlakaKodu; }
         set { _aracPlakaKodu = value; }
      }

      public string AracPlakaKooperatifAdi
      {
         get { return _aracPlakaKooperatifAdi; }
         set { _aracPlakaKooperatifAdi = value; }
      }

      public string BeyanTuru
      {
         get { return _beyanTuru; }
         set { _beyanTuru = value; }
      }

      /// <summary>
      /// LOGISLEMNO
      /// </summary>
      public string LogIslemNo
      {
         get { return _logIslemNo; }
         // LogIslemNo is a mapped column again, so it is recorded by the next SetDegisenler call.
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
         // Clears every recorded change but keeps any pending column name.
         _degisenObje.Clear();
      }

      public void SetDegisenlerBosalt(string _kolonAdi)
      {
         // The parameter hides the field of the same name, so the pending column is left
         // unchanged. A null argument throws here.
         _kolonAdi = _kolonAdi.ToUpper();
         // A recorded column stays in the change set with a null value. An unrecorded name is
         // ignored.
         if (_degisenObje.ContainsKey(_kolonAdi))
         {
            _degisenObje.Remove(_kolonAdi);
            _degisenObje.Add(_kolonAdi, null);
         }
      }

      /// <summary>
      /// Records param, not the field, under the pending column. For example, after Tutar = 50m,
      /// calling SetDegisenler(50m) stores 50 under "TUTAR".
      /// </summary>
      public void SetDegisenler(object param)
      {
         _kolonAdi.ToUpper();
         // Removing the old entry first lets a repeated column take the newer value instead of
         // failing on a duplicate key.
         if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
         // An empty pending name adds nothing, so repeated calls with no setter in between do
         // nothing.
         if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
         _kolonAdi = "";
      }
      /// <summary>
      /// Data an update method
      /// </summary>
      public string GetUpdate()
      {
         // Only recorded columns go into SET. The row is chosen by _id, converted through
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
         // Only recorded columns are inserted, ID included only if it was recorded.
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
         // Returns SqlVtIslem's text for the change set without a table name and leaves the set in
         // place.
         _sqlstr = SqlVtIslem.GetLog(_degisenObje);
         return _sqlstr;
      }
      #endregion
   }

}
