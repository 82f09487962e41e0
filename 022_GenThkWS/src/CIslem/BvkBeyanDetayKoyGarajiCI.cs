/*
 * Loads and saves the KoyGaraji detail of a declaration in table BVKBEYANDETAYKOYGARAJI, keyed by
 * BVKBEYANID. OkuId maps the plate parts, village name and price group onto a
 * BvkBeyanDetayKoyGarajiCL. Kayit validates the id and uses OkuId only to decide between update
 * and insert. It passes FiyatGrubuId on only when it is positive.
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
  public class BvkBeyanDetayKoyGarajiCI
  {

    #region READ
    public GenThk.Lib.CLib.BvkBeyanDetayKoyGarajiCL OkuId(Int64 beyanId)
    {
      #region Ayarlar
      GenThk.Lib.CLib.BvkBeyanDetayKoyGarajiCL rm = new GenThk.Lib.CLib.BvkBeyanDetayKoyGarajiCL();
      // An id of 0 or below cannot match because of the "BVKBEYANID > 0" term, so the result has
      // KayitVarmi unset.
      string sqlSelect = "Select * FROM BVKBEYANDETAYKOYGARAJI WHERE BVKBEYANID > 0 AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(beyanId);
      DataTable dt = null;

      #endregion

      dt = VtIslem.ExecuteReader(sqlSelect);
      if (dt.Rows.Count > 0)
      {
        for (int i = 0; i < (dt.Rows.Count); i++)
        {
          rm.KayitVarmi = true;
          rm.SetDegisenler(rm.BeyanId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKBEYANID"]));
          // The plate is stored in three columns, read as int, string and int.
          rm.SetDegisenler(rm.Plaka1 = ObjeDonustur.KentDbInt(dt.Rows[i]["PLAKA1"]));
          rm.SetDegisenler(rm.Plaka2 = ObjeDonustur.KentDbString(dt.Rows[i]["PLAKA2"]));
          rm.SetDegisenler(rm.Plaka3 = ObjeDonustur.KentDbInt(dt.Rows[i]["PLAKA3"]));
          rm.SetDegisenler(rm.KoyAdi = ObjeDonustur.KentDbString(dt.Rows[i]["KOYADI"]));
          // The property FiyatGrubuId maps to column SBTFIYATGRUBUID.
          rm.SetDegisenler(rm.FiyatGrubuId = ObjeDonustur.KentDbLong(dt.Rows[i]["SBTFIYATGRUBUID"]));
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
    /// On a missing id, only SonucAciklama is set and nothing is written.
    /// </summary>
    public GenThk.Lib.CLib.BvkBeyanDetayKoyGarajiCL Kayit(GenThk.Lib.CLib.BvkBeyanDetayKoyGarajiCL pIslem, BelmeRo.Lib.CIstek.ServisIstek pIstek)
    {
      GenThk.Lib.CLib.BvkBeyanDetayKoyGarajiCL rm = new GenThk.Lib.CLib.BvkBeyanDetayKoyGarajiCL();

      #region Kontroller Ayarlar

      #region Kontroller
      if (pIslem.BeyanId <= 0)
      {
        rm.SonucAciklama = ("Beyan Id tanımlı değil(BvkBeyanDetayKoyGarajiCI_Kayit)");
        return rm;
      }
      #endregion
      #endregion

      #region Kayıt
      string query = "";

      #region Kayit Yeri Secimi

      BvkBeyanDetayKoyGarajiCI rb = new BvkBeyanDetayKoyGarajiCI();
      // Only the existence flag is taken from this read; the object is then replaced, so stored
      // values are not merged.
      rm = rb.OkuId(pIslem.BeyanId);

      bool kayitVarmi = rm.KayitVarmi;

      rm = new GenThk.Lib.CLib.BvkBeyanDetayKoyGarajiCL();
      #endregion
      #region Degisken
      rm.SetDegisenler(rm.BeyanId = pIslem.BeyanId);
      rm.SetDegisenler(rm.Plaka1 = pIslem.Plaka1);
      rm.SetDegisenler(rm.Plaka2 = pIslem.Plaka2);
      rm.SetDegisenler(rm.Plaka3 = pIslem.Plaka3);
      rm.SetDegisenler(rm.KoyAdi = pIslem.KoyAdi);
      rm.SetDegisenler(rm.Matrah = pIslem.Matrah);
      rm.SetDegisenler(rm.TaksitSayisi = pIslem.TaksitSayisi);
      rm.SetDegisenler(rm.LogIslemNo = pIslem.LogIslemNo);
      rm.SetDegisenler(rm.LinkId = pIstek.LinkNo);
      rm.SetDegisenler(rm.SonKayitKullaniciId = pIstek.KullaniciId);
      rm.SetDegisenler(rm.SonKayitTarihi = pIstek.SistemTarih);
      // SetDegisenlerBosalt is called with the column name before the conditional set. With
      // FiyatGrubuId 0, the property is not passed to SetDegisenler; with 12, it is set to 12 and
      // passed on.
      rm.SetDegisenlerBosalt("SBTFIYATGRUBUID");
      if (pIslem.FiyatGrubuId > 0)
      {
        rm.SetDegisenler(rm.FiyatGrubuId = pIslem.FiyatGrubuId);
      }
      #endregion

      #region Kayit
      rm.KayitEdildimi = false;
      // The two checks are complementary, so each call runs one statement. A thrown
      // ExecuteNonQuery leaves KayitEdildimi false.
      if (kayitVarmi)
      {
        query = rm.GetUpdate();
        VtIslem.ExecuteNonQuery(query);

        rm.KayitEdildimi = true;
      }
      if (!kayitVarmi)
      {
        // The IlkKayit user and date are added only on insert.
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
