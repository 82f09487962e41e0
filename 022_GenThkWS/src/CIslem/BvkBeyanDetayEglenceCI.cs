/*
 * Loads and stores the Eglence detail of a declaration in table BVKBEYANDETAYEGLENCE, one row per
 * BVKBEYANID. OkuId maps a selected row onto a BvkBeyanDetayEglenceCL and sets KayitVarmi. Kayit
 * validates the id and uses OkuId only to choose between update and insert. It then writes an
 * object built from the caller's values plus the request's user, date and link.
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
  public class BvkBeyanDetayEglenceCI
  {

    #region READ
    public GenThk.Lib.CLib.BvkBeyanDetayEglenceCL OkuId(Int64 beyanId)
    {
      #region Ayarlar
      GenThk.Lib.CLib.BvkBeyanDetayEglenceCL rm = new GenThk.Lib.CLib.BvkBeyanDetayEglenceCL();
      // Ids of zero or less never match because of the "BVKBEYANID > 0" term, so OkuId(-1) returns
      // a fresh object with KayitVarmi untouched.
      string sqlSelect = "Select * FROM BVKBEYANDETAYEGLENCE WHERE BVKBEYANID > 0 AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(beyanId);
      DataTable dt = null;

      #endregion

      dt = VtIslem.ExecuteReader(sqlSelect);
      if (dt.Rows.Count > 0)
      {
        // With more than one matching row, the loop keeps the last row's values, since every pass
        // writes into the same rm.
        for (int i = 0; i < (dt.Rows.Count); i++)
        {
          rm.KayitVarmi = true;
          rm.SetDegisenler(rm.BeyanId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKBEYANID"]));
          // BiletSayisi is read as a long, while the money and rate columns are read as decimals.
          rm.SetDegisenler(rm.BiletSayisi = ObjeDonustur.KentDbLong(dt.Rows[i]["BILETSAYISI"]));
          rm.SetDegisenler(rm.BiletBirimFiyati = ObjeDonustur.KentDbDecimal(dt.Rows[i]["BILETBIRIMFIYATI"]));
          rm.SetDegisenler(rm.BiletTutari = ObjeDonustur.KentDbDecimal(dt.Rows[i]["BILETTUTARI"]));
          rm.SetDegisenler(rm.KurumOrani = ObjeDonustur.KentDbDecimal(dt.Rows[i]["KURUMORANI"]));
          rm.SetDegisenler(rm.KurumHissesi = ObjeDonustur.KentDbDecimal(dt.Rows[i]["KURUMHISSESI"]));
          rm.SetDegisenler(rm.MuesseseOrani = ObjeDonustur.KentDbDecimal(dt.Rows[i]["MUESSESEORANI"]));
          rm.SetDegisenler(rm.MuesseseHissesi = ObjeDonustur.KentDbDecimal(dt.Rows[i]["MUESSESEHISSESI"]));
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
    /// When the id is missing, the returned object carries only the SonucAciklama message and
    /// nothing reaches the database.
    /// </summary>
    public GenThk.Lib.CLib.BvkBeyanDetayEglenceCL Kayit(GenThk.Lib.CLib.BvkBeyanDetayEglenceCL pIslem, BelmeRo.Lib.CIstek.ServisIstek pIstek)
    {
      GenThk.Lib.CLib.BvkBeyanDetayEglenceCL rm = new GenThk.Lib.CLib.BvkBeyanDetayEglenceCL();

      #region Kontroller Ayarlar

      #region Kontroller
      if (pIslem.BeyanId <= 0)
      {
        rm.SonucAciklama = ("Beyan Id tanımlı değil(BvkBeyanDetayEglenceCI_Kayit)");
        return rm;
      }
      #endregion
      #endregion

      #region Kayıt
      string query = "";

      #region Kayit Yeri Secimi

      BvkBeyanDetayEglenceCI rb = new BvkBeyanDetayEglenceCI();
      // Only KayitVarmi is used from this read. The object is replaced right after, so the written
      // values come solely from pIslem and pIstek.
      rm = rb.OkuId(pIslem.BeyanId);

      bool kayitVarmi = rm.KayitVarmi;

      rm = new GenThk.Lib.CLib.BvkBeyanDetayEglenceCL();
      #endregion
      #region Degisken
      rm.SetDegisenler(rm.BeyanId = pIslem.BeyanId);
      rm.SetDegisenler(rm.BiletSayisi = pIslem.BiletSayisi);
      rm.SetDegisenler(rm.BiletBirimFiyati = pIslem.BiletBirimFiyati);
      // BiletTutari, the two shares and the two rates are stored as passed in. Nothing here
      // derives them from BiletSayisi or BiletBirimFiyati, so the caller must supply consistent
      // figures.
      rm.SetDegisenler(rm.BiletTutari = pIslem.BiletTutari);
      rm.SetDegisenler(rm.KurumOrani = pIslem.KurumOrani);
      rm.SetDegisenler(rm.KurumHissesi = pIslem.KurumHissesi);
      rm.SetDegisenler(rm.MuesseseOrani = pIslem.MuesseseOrani);
      rm.SetDegisenler(rm.MuesseseHissesi = pIslem.MuesseseHissesi);
      rm.SetDegisenler(rm.Matrah = pIslem.Matrah);
      rm.SetDegisenler(rm.TaksitSayisi = pIslem.TaksitSayisi);
      rm.SetDegisenler(rm.LogIslemNo = pIslem.LogIslemNo);
      rm.SetDegisenler(rm.LinkId = pIstek.LinkNo);
      rm.SetDegisenler(rm.SonKayitKullaniciId = pIstek.KullaniciId);
      rm.SetDegisenler(rm.SonKayitTarihi = pIstek.SistemTarih);
      #endregion

      #region Kayit
      // KayitEdildimi becomes true only after ExecuteNonQuery returns, so a thrown error leaves it
      // false.
      rm.KayitEdildimi = false;
      if (kayitVarmi)
      {
        query = rm.GetUpdate();
        VtIslem.ExecuteNonQuery(query);

        rm.KayitEdildimi = true;
      }
      if (!kayitVarmi)
      {
        // The IlkKayit user and date are set only for a new row; an update carries just the
        // SonKayit pair.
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
