/*
 * Reads and seeds rows of SBTYAPISINIFI. OkuId fills an SbtYapiSinifiCL from one row, and OkuKey
 * and Liste look up IDs by code or in code order and hand each one to OkuId. DataYukle writes five
 * fixed rows numbered 1 to 5 and then returns the list reloaded from the table. Only rows with a
 * positive ID and KODU are visible to any read.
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
  public class SbtYapiSinifiCI
  {	
    /// <summary>
    /// When nothing qualifies, the new object comes back with KayitVarmi unset; a found row sets it
    /// to true and fills each field from the converted column value.
    /// </summary>
    public	SbtYapiSinifiCL OkuId(long id)
		{				
			SbtYapiSinifiCL cl = new SbtYapiSinifiCL();

      string sqlString = "Select * FROM SBTYAPISINIFI WHERE ID > 0 AND KODU > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);			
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
	  /// The KODU query yields only IDs, and OkuId loads the full record, so when codes are
	  /// duplicated the last row read is returned.
	  /// </summary>
	  public SbtYapiSinifiCL OkuKey(long kodu)
		{				
			SbtYapiSinifiCL cl = new SbtYapiSinifiCL();
			
			string sqlString = "Select * FROM SBTYAPISINIFI WHERE ID > 0 AND KODU > 0 AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);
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
    /// The steps for each index from 1 to 5 are: read the current row, call SetDegisenlerBosalt,
    /// call VtDorlezaId for ID i, assign the fixed values, then execute the SQL from GetUpdate.
    /// pType.ServisKontrol supplies the user, date and link number.
    /// </summary>
    public SbtYapiSinifiType DataYukle(SbtYapiSinifiType pType)
    {      
        SbtYapiSinifiType cType = new SbtYapiSinifiType();
        string sqlString = "";
        SbtYapiSinifiCL cl = new SbtYapiSinifiCL();
        for (int i = 1; i <= 5; i++)
      {
        cl = OkuId(i);
        cl.SetDegisenlerBosalt();

        KentIdReturn cSonuc = new KentIdReturn();
        // IdSabitKeyYok creates the row when it is missing so the following update has a target.
        cSonuc = VtIslem.VtDorlezaId("SBTYAPISINIFI", new KentColumn { ColAd = "ID", ColValue = i }, KentIdIslemTuru.IdSabitKeyYok, null, new List<KentColumn>()
        {
                    new KentColumn { ColAd = "KODU", ColValue = i },
                    new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId },
                    new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih },
                    new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId },
                    new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih },
                    new KentColumn { ColAd = "LOGISLEMNO", ColValue = pType.LogIslemNo }
        });
        // ID and KODU get the same value i, so a seeded row can be reached by either number.
        cl.SetDegisenler(cl.Id = i);
        cl.SetDegisenler(cl.Kodu = i);
            // Names follow the pattern n.SINIF, from 1.SINIF to 5.SINIF; an index without a branch
            // would keep the name read by OkuId.
            if (i == 1)
            {
                cl.SetDegisenler(cl.Adi = "1.SINIF");
            }
            if (i == 2)
            {
                cl.SetDegisenler(cl.Adi = "2.SINIF");
            }
            if (i == 3)
            {
                cl.SetDegisenler(cl.Adi = "3.SINIF");
            }
            if (i == 4)
            {
                cl.SetDegisenler(cl.Adi = "4.SINIF");
            }
            if (i == 5)
            {
                cl.SetDegisenler(cl.Adi = "5.SINIF");
            }
            cl.SetDegisenler(cl.LogIslemNo = pType.LogIslemNo);
        
        cl.SetDegisenler(cl.LinkId = pType.ServisKontrol.LinkNo);
        cl.SetDegisenler(cl.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
        cl.SetDegisenler(cl.SonKayitTarihi = pType.ServisKontrol.SistemTarih);
        // The update runs once per index, before the next index's row is read.
        sqlString = cl.GetUpdate();
        VtIslem.ExecuteNonQuery(sqlString);
      }      
      // The returned object is built fresh and holds only the list reloaded after all five writes.
      cType = new SbtYapiSinifiType();

      cType.Liste = Liste();
      return cType;
    }
				
		/// <summary>
		/// One query fetches the IDs in KODU order, then one OkuId query per ID builds the list; a
		/// table with no rows returns an empty list.
		/// </summary>
		public List<SbtYapiSinifiCL> Liste()
		{
			List<SbtYapiSinifiCL> cll = new List<SbtYapiSinifiCL>();
			
			SbtYapiSinifiCL cl = new SbtYapiSinifiCL();
			
			string sqlString = "Select ID FROM SBTYAPISINIFI WHERE ID > 0 AND KODU > 0 ORDER BY KODU " ;

			DataTable dt = VtIslem.ExecuteReader(sqlString);
			if (dt.Rows.Count > 0) {
				foreach (DataRow dr in dt.Rows) {					
					cl = new SbtYapiSinifiCL();
					cl = OkuId(ObjeDonustur.KentLong(dr["ID"]));
					cll.Add(cl);
				}
			}			
			return cll;
		} 
  }
}
