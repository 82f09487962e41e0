/*
 * Reads and writes the GenThkCesitli detail of a declaration in table BVKBEYANDETAYGENTHKCESITLI,
 * keyed by BVKBEYANID. OkuId maps one selected row, including the encumen, volume and page
 * numbers, onto a BvkBeyanDetayGenThkCesitliCL. Kayit rejects a non-positive id, asks OkuId
 * whether a row exists, then updates or inserts a freshly built object.
 */
using System;
using System.Linq;
using System.Transactions;
using System.Data;
using Kent.Common;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;


namespace GenThk.WS.CIslem
{
  public class BvkBeyanDetayGenThkCesitliCI
  {

    #region READ
    public GenThk.Lib.CLib.BvkBeyanDetayGenThkCesitliCL OkuId(Int64 beyanId)
    {
      #region Ayarlar
      GenThk.Lib.CLib.BvkBeyanDetayGenThkCesitliCL rm = new GenThk.Lib.CLib.BvkBeyanDetayGenThkCesitliCL();
      // The "BVKBEYANID > 0" term makes an id of 0 or below return an object whose KayitVarmi is
      // never set.
      string sqlSelect = "Select * FROM BVKBEYANDETAYGENTHKCESITLI WHERE BVKBEYANID > 0 AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(beyanId);
      DataTable dt = null;

      #endregion

      dt = VtIslem.ExecuteReader(sqlSelect);
      if (dt.Rows.Count > 0)
      {
        // Every matching row writes into the same rm, so with duplicates the last row read wins.
        for (int i = 0; i < (dt.Rows.Count); i++)
        {
          rm.KayitVarmi = true;
          rm.SetDegisenler(rm.BeyanId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKBEYANID"]));
          rm.SetDegisenler(rm.EncumenNo = ObjeDonustur.KentDbLong(dt.Rows[i]["ENCUMENNO"]));
          // The column is ENCUMENTARIH while the property is EncumenTarihi; both names must change
          // together.
          rm.SetDegisenler(rm.EncumenTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ENCUMENTARIH"]));
          rm.SetDegisenler(rm.CiltNo = ObjeDonustur.KentDbLong(dt.Rows[i]["CILTNO"]));
          rm.SetDegisenler(rm.SahifeNo = ObjeDonustur.KentDbLong(dt.Rows[i]["SAHIFENO"]));
          rm.SetDegisenler(rm.Donem = ObjeDonustur.KentDbString(dt.Rows[i]["DONEM"]));
          rm.SetDegisenler(rm.Matrah = ObjeDonustur.KentDbDecimal(dt.Rows[i]["MATRAH"]));
          rm.SetDegisenler(rm.TaksitSayisi = ObjeDonustur.KentDbInt(dt.Rows[i]["TAKSITSAYISI"]));
          rm.SetDegisenler(rm.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]));
          rm.SetDegisenler(rm.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
          rm.SetDegisenler(rm.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
          rm.SetDegisenler(rm.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
          rm.SetDegisenler(rm.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
          rm.SetDegisenler(rm.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
        }
      }

      return rm;
    }
    #endregion

    #region KAYIT İŞLEMLERİ

    #region Kayit
    /// <summary>
    /// Returns the message-only object on a bad id, otherwise the written object with KayitEdildimi
    /// true.
    /// </summary>
    public GenThk.Lib.CLib.BvkBeyanDetayGenThkCesitliCL Kayit(GenThk.Lib.CLib.BvkBeyanDetayGenThkCesitliCL pIslem, BelmeRo.Lib.CIstek.ServisIstek pIstek)
    {
      GenThk.Lib.CLib.BvkBeyanDetayGenThkCesitliCL rm = new GenThk.Lib.CLib.BvkBeyanDetayGenThkCesitliCL();

      #region Kontroller Ayarlar

      #region Kontroller
      if (pIslem.BeyanId <= 0)
      {
        rm.SonucAciklama = ("Beyan Id tanımlı değil(BvkBeyanDetayGenThkCesitliCI_Kayit)");
        return rm;
      }
      #endregion
      #endregion

      #region Kayıt
      string query = "";

      #region Kayit Yeri Secimi

      BvkBeyanDetayGenThkCesitliCI rb = new BvkBeyanDetayGenThkCesitliCI();
      // This read serves only to pick update or insert. Its object is discarded, so unsent fields
      // are not carried over from the stored row.
      rm = rb.OkuId(pIslem.BeyanId);

      bool kayitVarmi = rm.KayitVarmi;

      rm = new GenThk.Lib.CLib.BvkBeyanDetayGenThkCesitliCL();
      #endregion
      #region Degisken
      rm.SetDegisenler(rm.BeyanId = pIslem.BeyanId);
      rm.SetDegisenler(rm.EncumenNo = pIslem.EncumenNo);
      rm.SetDegisenler(rm.EncumenTarihi = pIslem.EncumenTarihi);
      // CiltNo and SahifeNo are copied as given. The IlkKayit fields of pIslem are never copied.
      rm.SetDegisenler(rm.CiltNo = pIslem.CiltNo);
      rm.SetDegisenler(rm.SahifeNo = pIslem.SahifeNo);
      rm.SetDegisenler(rm.Donem = pIslem.Donem);
      rm.SetDegisenler(rm.Matrah = pIslem.Matrah);
      rm.SetDegisenler(rm.TaksitSayisi = pIslem.TaksitSayisi);
      rm.SetDegisenler(rm.LogIslemNo = pIslem.LogIslemNo);
      // LinkId comes from pIstek.LinkNo, not from pIslem.
      rm.SetDegisenler(rm.LinkId = pIstek.LinkNo);
      rm.SetDegisenler(rm.SonKayitKullaniciId = pIstek.KullaniciId);
      rm.SetDegisenler(rm.SonKayitTarihi = pIstek.SistemTarih);
      #endregion

      #region Kayit
      rm.KayitEdildimi = false;
      // Exactly one of the two branches runs, because the second tests the negation of the first.
      if (kayitVarmi)
      {
        query = rm.GetUpdate();
        VtIslem.ExecuteNonQuery(query);

        rm.KayitEdildimi = true;
      }
      if (!kayitVarmi)
      {
        // First-record user and date are stamped only when inserting.
        rm.SetDegisenler(rm.IlkKayitKullaniciId = pIstek.KullaniciId);
        rm.SetDegisenler(rm.IlkKayitTarihi = pIstek.SistemTarih);

        query = rm.GetInsert();
        VtIslem.ExecuteNonQuery(query);
        rm.KayitEdildimi = true;
      }
      #endregion

      return rm;

      #endregion
    }
    #endregion
    #endregion

  }
}
