/*
 * Reads and seeds rows of SBTYAPIGRUBU. OkuId turns one row into an SbtYapiGrubuCL, and OkuKey and
 * Liste find IDs by code or in code order and load each through OkuId. DataYukle writes five fixed
 * rows with IDs and codes 1 to 5, then returns the list read back. Rows whose ID or KODU is zero
 * or below are left out of every read.
 */
using System.Data;
using System.Collections.Generic;
using SabitTanitimlar.Lib.CLib;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using SabitTanitimlar.Lib.CInterface;
using Kent.Common;

namespace SabitTanitimlar.WS.CIslem
{
  public class SbtYapiGrubuCI
  {	
    /// <summary>
    /// Returns an empty object with KayitVarmi at its default when the ID has no qualifying row;
    /// otherwise the converted columns are assigned, all but LinkId through SetDegisenler.
    /// </summary>
    public	SbtYapiGrubuCL OkuId(long id)
		{				
			SbtYapiGrubuCL cl = new SbtYapiGrubuCL();

      string sqlString = "Select * FROM SBTYAPIGRUBU WHERE ID > 0 AND KODU > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);			
			DataTable dt = null;
			dt = VtIslem.ExecuteReader(sqlString);
			if (dt.Rows.Count > 0) {
				for (int i = 0; i < dt.Rows.Count; i++) {	
					cl.KayitVarmi = true;				
					cl.SetDegisenler(cl.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
					cl.SetDegisenler(cl.Kodu = ObjeDonustur.KentLong(dt.Rows[i]["KODU"]));
					cl.SetDegisenler(cl.Adi = ObjeDonustur.KentString(dt.Rows[i]["ADI"]));
					cl.SetDegisenler(cl.LogIslemNo = ObjeDonustur.KentString(dt.Rows[i]["LOGISLEMNO"]));
					cl.SetDegisenler(cl.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
					cl.SetDegisenler(cl.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
					cl.SetDegisenler(cl.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["ILKKAYITTARIHI"]));
					cl.SetDegisenler(cl.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["SONKAYITTARIHI"]));
					cl.LinkId = ObjeDonustur.KentLong(dt.Rows[i]["LINKID"]);
				}
			}				
			return cl;
		}
		
	  /// <summary>
	  /// Finds matching IDs by KODU and reloads each one through OkuId, keeping the last; when
	  /// nothing matches, a new empty object is returned.
	  /// </summary>
	  public SbtYapiGrubuCL OkuKey(long kodu)
		{				
			SbtYapiGrubuCL cl = new SbtYapiGrubuCL();
			
			string sqlString = "Select * FROM SBTYAPIGRUBU WHERE ID > 0 AND KODU > 0 AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);
			DataTable dt = null;
			dt = VtIslem.ExecuteReader(sqlString);
			if (dt.Rows.Count > 0) {						
				for (int i = 0; i < dt.Rows.Count; i++) {
					cl = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
				}
			}			
			return cl;
		}
		
    /// <summary>
    /// Each index from 1 to 5 goes through these steps in order: read the row, call
    /// SetDegisenlerBosalt, call VtDorlezaId for that ID, assign the fields, and run the update
    /// built by GetUpdate. The user, date and link values come from pType.ServisKontrol.
    /// </summary>
    public SbtYapiGrubuType DataYukle(SbtYapiGrubuType pType)
    {      
        SbtYapiGrubuType cType = new SbtYapiGrubuType();
        string sqlString = "";

        SbtYapiGrubuCL cl = new SbtYapiGrubuCL();
        for (int i = 1; i <= 5; i++)
      {
        cl = OkuId(i);
        cl.SetDegisenlerBosalt();

        KentIdReturn cSonuc = new KentIdReturn();
        // The column list supplies KODU = i and sets both the first-record and last-record user
        // and date to the caller's user ID and system date.
        cSonuc = VtIslem.VtDorlezaId("SBTYAPIGRUBU", new KentColumn { ColAd = "ID", ColValue = i }, KentIdIslemTuru.IdSabitKeyYok, null, new List<KentColumn>()
        {
                    new KentColumn { ColAd = "KODU", ColValue = i },
                    new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId },
                    new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih },
                    new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId },
                    new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih },
                    new KentColumn { ColAd = "LOGISLEMNO", ColValue = pType.LogIslemNo }
        });
        cl.SetDegisenler(cl.Id = i);
        cl.SetDegisenler(cl.Kodu = i);
            // Index to name runs from 1 A GRUBU to 5 E GRUBU; raising the loop bound without
            // adding a branch would leave that row's name as OkuId read it.
            if (i == 1)
            {
                cl.SetDegisenler(cl.Adi = "A GRUBU");
            }
            if (i == 2)
            {
                cl.SetDegisenler(cl.Adi = "B GRUBU");
            }
            if (i == 3)
            {
                cl.SetDegisenler(cl.Adi = "C GRUBU");
            }
            if (i == 4)
            {
                cl.SetDegisenler(cl.Adi = "D GRUBU");
            }
            if (i == 5)
            {
                cl.SetDegisenler(cl.Adi = "E GRUBU");
            }
            cl.SetDegisenler(cl.LogIslemNo = pType.LogIslemNo);
        
        cl.SetDegisenler(cl.LinkId = pType.ServisKontrol.LinkNo);
        cl.SetDegisenler(cl.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
        cl.SetDegisenler(cl.SonKayitTarihi = pType.ServisKontrol.SistemTarih);
        sqlString = cl.GetUpdate();
        VtIslem.ExecuteNonQuery(sqlString);
      }      
      cType = new SbtYapiGrubuType();

      // Only the freshly read list goes into the result; pType's other values are not carried
      // over.
      cType.Liste = Liste();
      return cType;
    }
				
		/// <summary>
		/// The IDs come from one query in KODU order, and each then costs its own OkuId query; an
		/// empty table returns an empty list.
		/// </summary>
		public List<SbtYapiGrubuCL> Liste()
		{
			List<SbtYapiGrubuCL> cll = new List<SbtYapiGrubuCL>();
			
			SbtYapiGrubuCL cl = new SbtYapiGrubuCL();
			
			string sqlString = "Select ID FROM SBTYAPIGRUBU WHERE ID > 0 AND KODU > 0 ORDER BY KODU " ;

			DataTable dt = VtIslem.ExecuteReader(sqlString);
			if (dt.Rows.Count > 0) {
				foreach (DataRow dr in dt.Rows) {					
					cl = new SbtYapiGrubuCL();
					cl = OkuId(ObjeDonustur.KentLong(dr["ID"]));
					cll.Add(cl);
				}
			}			
			return cll;
		} 
  }
}
