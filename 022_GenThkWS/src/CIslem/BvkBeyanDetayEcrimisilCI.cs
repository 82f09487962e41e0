/*
 * Reads and saves the ecrimisil detail row of a declaration in table BVKBEYANDETAYECRIMISIL, keyed
 * by BVKBEYANID. OkuId runs a select and maps the columns onto a BvkBeyanDetayEcrimisilCL, setting
 * KayitVarmi when a row comes back. Kayit checks the id first. It then calls OkuId only to learn
 * whether a row exists, builds a fresh object from the input and the request, and issues an update
 * or an insert. No state is kept between calls.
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
  public class BvkBeyanDetayEcrimisilCI
  {

    #region READ
    /// <summary>
    /// When no row matches, this returns an empty object, because KayitVarmi is only set inside the
    /// loop. The "BVKBEYANID &gt; 0" term means an id of 0 or below matches nothing and also yields
    /// that empty object.
    /// </summary>
    public GenThk.Lib.CLib.BvkBeyanDetayEcrimisilCL OkuId(Int64 beyanId)
    {
      #region Ayarlar
      GenThk.Lib.CLib.BvkBeyanDetayEcrimisilCL rm = new GenThk.Lib.CLib.BvkBeyanDetayEcrimisilCL();
      string sqlSelect = "Select * FROM BVKBEYANDETAYECRIMISIL WHERE BVKBEYANID > 0 AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(beyanId);
      DataTable dt = null;

      #endregion

      dt = VtIslem.ExecuteReader(sqlSelect);
      if (dt.Rows.Count > 0)
      {
        // If several rows match, each pass overwrites the same rm, so the values of the last row
        // returned are the ones kept.
        for (int i = 0; i < (dt.Rows.Count); i++)
        {
          rm.KayitVarmi = true;
          rm.SetDegisenler(rm.BeyanId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKBEYANID"]));
          rm.SetDegisenler(rm.EncumenNo = ObjeDonustur.KentDbLong(dt.Rows[i]["ENCUMENNO"]));
          rm.SetDegisenler(rm.EncumenTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ENCUMENTARIH"]));
          rm.SetDegisenler(rm.Donem = ObjeDonustur.KentDbString(dt.Rows[i]["DONEM"]));
          rm.SetDegisenler(rm.Matrah = ObjeDonustur.KentDbDecimal(dt.Rows[i]["MATRAH"]));
          rm.SetDegisenler(rm.TaksitSayisi = ObjeDonustur.KentDbInt(dt.Rows[i]["TAKSITSAYISI"]));
          rm.SetDegisenler(rm.BslTarih = ObjeDonustur.KentDbDate(dt.Rows[i]["BSLTARIH"]));
          rm.SetDegisenler(rm.BtsTarih = ObjeDonustur.KentDbDate(dt.Rows[i]["BTSTARIH"]));
          rm.SetDegisenler(rm.ToplamSure = ObjeDonustur.KentDbString(dt.Rows[i]["TOPLAMSURE"]));
          rm.SetDegisenler(rm.EcrimisilTutari = ObjeDonustur.KentDbDecimal(dt.Rows[i]["ECRIMISILTUTARI"]));
          rm.SetDegisenler(rm.DosyaNo = ObjeDonustur.KentDbString(dt.Rows[i]["DOSYANO"]));
          // The flag is read as an int from the shortened column KESECRIMISILBEYANIMI.
          rm.SetDegisenler(rm.KesinlesmemisEcrimisilBeyaniMi = ObjeDonustur.KentDbInt(dt.Rows[i]["KESECRIMISILBEYANIMI"]));
          rm.SetDegisenler(rm.ToplamAlan = ObjeDonustur.KentDbDecimal(dt.Rows[i]["TOPLAMALAN"]));
          rm.SetDegisenler(rm.IsgalEdilenAlan = ObjeDonustur.KentDbDecimal(dt.Rows[i]["ISGALEDILENALAN"]));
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
    /// nothing is written.
    /// </summary>
    public GenThk.Lib.CLib.BvkBeyanDetayEcrimisilCL Kayit(GenThk.Lib.CLib.BvkBeyanDetayEcrimisilCL pIslem, BelmeRo.Lib.CIstek.ServisIstek pIstek)
    {
      GenThk.Lib.CLib.BvkBeyanDetayEcrimisilCL rm = new GenThk.Lib.CLib.BvkBeyanDetayEcrimisilCL();

      #region Kontroller Ayarlar

      #region Kontroller
      if (pIslem.BeyanId <= 0)
      {
        rm.SonucAciklama = ("Beyan Id tanımlı değil(BvkBeyanDetayEcrimisilCI_Kayit)");
        return rm;
      }
      #endregion
      #endregion

      #region Kayıt
      string query = "";

      #region Kayit Yeri Secimi

      BvkBeyanDetayEcrimisilCI rb = new BvkBeyanDetayEcrimisilCI();
      // Only the KayitVarmi flag of this read is used. The object is replaced on the next line, so
      // stored values are never merged into what is written.
      rm = rb.OkuId(pIslem.BeyanId);

      bool kayitVarmi = rm.KayitVarmi;

      rm = new GenThk.Lib.CLib.BvkBeyanDetayEcrimisilCL();
      #endregion
      #region Degisken
      rm.SetDegisenler(rm.BeyanId = pIslem.BeyanId);
      rm.SetDegisenler(rm.Donem = pIslem.Donem);
      rm.SetDegisenler(rm.EncumenTarihi = pIslem.EncumenTarihi);
      rm.SetDegisenler(rm.EncumenNo = pIslem.EncumenNo);
      rm.SetDegisenler(rm.Matrah = pIslem.Matrah);
      rm.SetDegisenler(rm.TaksitSayisi = pIslem.TaksitSayisi);
      rm.SetDegisenler(rm.BslTarih = pIslem.BslTarih);
      rm.SetDegisenler(rm.BtsTarih = pIslem.BtsTarih);
      rm.SetDegisenler(rm.ToplamSure = pIslem.ToplamSure);
      rm.SetDegisenler(rm.EcrimisilTutari = pIslem.EcrimisilTutari);
      rm.SetDegisenler(rm.DosyaNo = pIslem.DosyaNo);
      rm.SetDegisenler(rm.KesinlesmemisEcrimisilBeyaniMi = pIslem.KesinlesmemisEcrimisilBeyaniMi);
      rm.SetDegisenler(rm.ToplamAlan = pIslem.ToplamAlan);
      rm.SetDegisenler(rm.IsgalEdilenAlan = pIslem.IsgalEdilenAlan);
      rm.SetDegisenler(rm.LogIslemNo = pIslem.LogIslemNo);
      // Link, last-change user and last-change date come from the request, so any values the
      // caller put in those fields of pIslem are ignored.
      rm.SetDegisenler(rm.LinkId = pIstek.LinkNo);
      rm.SetDegisenler(rm.SonKayitKullaniciId = pIstek.KullaniciId);
      rm.SetDegisenler(rm.SonKayitTarihi = pIstek.SistemTarih);
      #endregion

      #region Kayit
      rm.KayitEdildimi = false;
      // The two checks on kayitVarmi are exclusive, so exactly one statement runs per call. If
      // ExecuteNonQuery throws, KayitEdildimi stays false and the exception leaves the method.
      if (kayitVarmi)
      {
        query = rm.GetUpdate();
        VtIslem.ExecuteNonQuery(query);

        rm.KayitEdildimi = true;
      }
      if (!kayitVarmi)
      {
        // First-record user and date are assigned only on insert, so an update does not set them
        // from this request.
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
