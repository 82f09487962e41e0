/*
 * Reads and writes the per-day weight rows of table BVKBEYANTIBBIATIK that belong to a declaration
 * identified by BVKBEYANID. Every read path ends in OkuId: BeyanGunSiraOkuKey and ListeOkuId
 * select only the matching IDs and then load each full row through it, so the column-to-property
 * mapping lives in one place. Kayit walks a list of day entries and rebuilds each one as a new
 * object bound to the given declaration. It obtains a new ID from VtDorlezaId when an entry has Id
 * 0, then executes the statement produced by GetUpdate.
 */
using System;
using System.Data;
using System.Transactions;
using GenThk.Lib.CLib;
using Kent.Common;
using BelmeRo.WS.Vt;
using BelmeRo.WS;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using System.Xml.Serialization;
using BelmeRo.Lib.CIstek;

namespace GenThk.WS.CIslem { 
  /// <summary>
  ///  Kapsam : BvkBeyanTibbiAtik
  /// </summary>
public class BvkBeyanDetayTibbiAtikCI {
   /// <summary>
    /// Belirlenen id'ye göre kaydı okur
    /// </summary>
    /// <param name="Id">Id'si</param>
    /// <returns></returns>
    public BvkBeyanDetayTibbiAtikCL OkuId(long Id) {
      // KayitVarmi is set to true here only when a row is found, so callers check that flag rather
      // than testing for null.
      BvkBeyanDetayTibbiAtikCL veriCL = new BvkBeyanDetayTibbiAtikCL();

      // Rows whose BVKBEYANID is not above zero are never found, even when asked for by their
      // exact ID.
      String sSQL = "Select * FROM BVKBEYANTIBBIATIK " +
                    "WHERE BVKBEYANID > 0 " +
                    "AND ID = " + SqlVtIslem.SqlKolonEkle(Id);

      DataTable dt = VtIslem.ExecuteReader(sSQL);
      if(dt.Rows.Count > 0) 
	    {
        // Each row overwrites the same object, so if several rows came back the last one wins;
        // every value passes through SetDegisenler as it is read.
        for (int i=0; i< dt.Rows.Count; i++) {
          veriCL.SetDegisenler(veriCL.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
          veriCL.SetDegisenler(veriCL.BeyanId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKBEYANID"]));
          veriCL.SetDegisenler(veriCL.GunSira = ObjeDonustur.KentDbInt(dt.Rows[i]["GUNSIRA"]));
          veriCL.SetDegisenler(veriCL.GunKg = ObjeDonustur.KentDbDecimal(dt.Rows[i]["GUNKG"]));
          veriCL.SetDegisenler(veriCL.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]));
          veriCL.SetDegisenler(veriCL.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
          veriCL.SetDegisenler(veriCL.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
          veriCL.SetDegisenler(veriCL.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
          veriCL.SetDegisenler(veriCL.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
          veriCL.SetDegisenler(veriCL.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
          veriCL.KayitVarmi = true;
        }
       }
      return veriCL;
    }
    /// <summary>
    /// Belirlenen Beyanid ve Gun degeri gore okur
    /// </summary>
    /// <param name="_beyanId">BeyanId</param>
    /// <param name="_gunSira">GunSira</param>
    /// <returns>BvkBeyanDetayTibbiAtikCL</returns>
    public BvkBeyanDetayTibbiAtikCL BeyanGunSiraOkuKey(long _beyanId,int _gunSira)
    {
      BvkBeyanDetayTibbiAtikCL veriCL = new BvkBeyanDetayTibbiAtikCL();
      // Only the ID is selected, and the full row is loaded by OkuId; for example, beyan 12 with
      // day 3 finds the row for day 3 of declaration 12.
      String sSQL = "Select ID FROM BVKBEYANTIBBIATIK WHERE ID > 0 and BVKBEYANID=" + SqlVtIslem.SqlKolonEkle(_beyanId) + " AND GUNSIRA = " + SqlVtIslem.SqlKolonEkle(_gunSira);
      DataTable dt = null;
      dt = VtIslem.ExecuteReader(sSQL);
      if (dt.Rows.Count > 0)
      {
        for(int i=0;i < dt.Rows.Count; i++)
        {
          // With several matches the last row's record is returned; with none, the empty object
          // created above comes back.
          veriCL = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
        }
      }
      return veriCL;
    }
    /// <summary>
    /// Belirlenen beyan id'ye göre  kaydı okur
    /// </summary>
    /// <param name="beyanId">Beyan Id'si</param>
    /// <returns></returns>
    public List<BvkBeyanDetayTibbiAtikCL> ListeOkuId(long beyanId) {
      
      List<BvkBeyanDetayTibbiAtikCL> Liste = new List<BvkBeyanDetayTibbiAtikCL>();

      // Ordering by GUNSIRA returns the list in day order, for example days 1, 2, 3.
      String sSQL = "Select ID FROM BVKBEYANTIBBIATIK " +
                    "WHERE BVKBEYANID > 0 " +
                    "AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(beyanId) + " ORDER BY GUNSIRA";

      DataTable dt = VtIslem.ExecuteReader(sSQL);
      if(dt.Rows.Count > 0) {

      for (int i=0;i<dt.Rows.Count;i++)
      {
        // Each ID is loaded through OkuId on a new instance, one extra query per row; a
        // declaration with no rows gives an empty list.
        BvkBeyanDetayTibbiAtikCL veriCL = new BvkBeyanDetayTibbiAtikCI().OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
        Liste.Add(veriCL);
      }
        
      }
      return Liste;
    }
    /// <summary>
    /// Kaydı günceller ya da yeni kayıt oluşturur.
    /// </summary>
    /// <param name="pIstek">Kullanıcı bilgilerini içerir</param>
    /// <param name="pIslem">Kayıt ya da güncelleme yapılacak nesneleri içerir</param>
    /// <returns>string mesaj</returns>
    public string Kayit(List<BvkBeyanDetayTibbiAtikCL> pIslem, long pBeyanId, ServisIstek pIstek) {
      string dvMesaj = "";

      BvkBeyanDetayTibbiAtikCL dataCL = new BvkBeyanDetayTibbiAtikCL();
      foreach (BvkBeyanDetayTibbiAtikCL satir in pIslem) {
        string sSQL = "";

        // The incoming Id decides the path: a value above zero updates that row, and zero creates
        // a new one.
        long _Id = satir.Id;

        dataCL = new BvkBeyanDetayTibbiAtikCI().BeyanGunSiraOkuKey(pBeyanId, satir.GunSira);

        bool _KayitVarmi = satir.Id > 0;

        // Each entry starts from a fresh object, so nothing from the previous entry carries over.
        // BeyanId comes from pBeyanId rather than from the entry, and LinkId and the last-change
        // audit fields come from the request.
        dataCL = new BvkBeyanDetayTibbiAtikCL();
        dataCL.SetDegisenler((dataCL.BeyanId = pBeyanId));
        dataCL.SetDegisenler((dataCL.GunSira = satir.GunSira));
        dataCL.SetDegisenler((dataCL.GunKg = satir.GunKg));
        dataCL.SetDegisenler((dataCL.LogIslemNo = satir.LogIslemNo));
        dataCL.SetDegisenler((dataCL.LinkId = pIstek.LinkNo));
        dataCL.SetDegisenler((dataCL.SonKayitKullaniciId = pIstek.KullaniciId));
        dataCL.SetDegisenler((dataCL.SonKayitTarihi = pIstek.SistemTarih));
        if (_KayitVarmi)
          dataCL.SetDegisenler((dataCL.Id = _Id));


        if (!_KayitVarmi)
        {
          if (_Id ==0)
          {
             
              KentIdReturn kid = new KentIdReturn();
              // IdArttirKeyArttir is called with BVKBEYANID and GUNSIRA as key columns plus the first-record
              // audit columns; the returned PkValue becomes the entry's Id.
              kid = VtIslem.VtDorlezaId("BVKBEYANTIBBIATIK", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir, new System.Collections.Generic.List<KentColumn> { new KentColumn { ColAd = "BVKBEYANID", ColValue = dataCL.BeyanId },
                new KentColumn { ColAd = "GUNSIRA", ColValue =  dataCL.GunSira}},
                                                                new System.Collections.Generic.List<KentColumn>{
                                                                 new KentColumn {ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                                                                 new KentColumn {ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih },
                                                                 new KentColumn {ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                                                                 new KentColumn {ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih },
                                                                 new KentColumn {ColAd = "LOGISLEMNO", ColValue = satir.LogIslemNo }
                                                                 });
              // From here on the new entry is handled like an existing one, and the statement from
              // GetUpdate targets this Id.
              dataCL.SetDegisenler((dataCL.Id = kid.PkValue));
            
          }
        }

        // Entries are written one by one, in list order, as the loop reaches them.
        sSQL = dataCL.GetUpdate();

        VtIslem.ExecuteNonQuery(sSQL);
        // The flag is set on the rebuilt object, not on the caller's entry in pIslem.
        dataCL.KayitEdildimi = true;
      }
      
      return dvMesaj;
    }
    }
}
