/*
 * Reads and seeds rows of the SBTARAZITIPI table. AraziTipiDoldur returns the raw rows as a
 * DataTable, optionally narrowed by a name prefix. OkuId maps one row into an SbtAraziTipiCL, and
 * OkuKey and Liste only look up IDs and then pass each one to OkuId, so the column mapping lives
 * in one method. DataYukle writes three fixed rows with IDs and codes 1 to 3 and returns the list
 * read back afterwards. Every query keeps only rows whose ID and KODU are both above zero.
 */
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using System;
using System.Data;
using System.Collections.Generic;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.Lib.CInterface;
using Kent.Common;

namespace SabitTanitimlar.WS.CIslem
{
	public class SbtAraziTipiCI
	{
        public DataTable AraziTipiDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            int aramaTuru = paramAramaTuru; //#1= Ekrandaki Tüm Kayıtlar     #2= Adına Göre Ara
            long kodu = paramKodu;
            string adi = paramAdi;
            int length = 0;

            string sqlString = " SELECT * FROM SBTARAZITIPI WHERE ID>0 AND KODU>0 ";
            if (aramaTuru == 2)
            {
                // Search type 2 with an empty name adds no filter and returns every row, just as
                // type 1 does; a null name throws here, so callers must pass at least an empty
                // string.
                if (adi.Length > 0)
                {
                    length = adi.Length;
                    // A substring of ADI as long as the search text is uppercased and matched
                    // against the uppercased text plus %, with single quotes doubled so they stay
                    // inside the literal; for "kir", length is 3 and the clause ends with LIKE
                    // 'KIR%'.
                    sqlString += " AND UPPER(SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(length) + ")) LIKE '" + adi.ToUpper().Replace("'", "''") + "%' ";
                }
            }
            sqlString += "ORDER BY KODU";
            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(sqlString);
            dt.TableName = "SBTARAZITIPI";

            return dt;
        }

        /// <summary>
        /// When no row qualifies, the fresh object comes back with KayitVarmi untouched; a match
        /// sets it to true and passes each converted column through SetDegisenler.
        /// </summary>
        public SbtAraziTipiCL OkuId(long id)
		{				
			SbtAraziTipiCL cl = new SbtAraziTipiCL();

      string sqlString = "Select * FROM SBTARAZITIPI WHERE ID > 0 AND KODU > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);			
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
					cl.SetDegisenler(cl.LinkId = ObjeDonustur.KentLong(dt.Rows[i]["LINKID"]));
				}
			}				
			return cl;
		}
		
	  /// <summary>
	  /// The code lookup only yields IDs, and the record itself is loaded by OkuId; if several rows
	  /// share a code the last one wins, and with none an empty object is returned.
	  /// </summary>
	  public SbtAraziTipiCL OkuKey(long kodu)
		{				
			SbtAraziTipiCL cl = new SbtAraziTipiCL();

      string sqlString = "Select * FROM SBTARAZITIPI WHERE ID > 0 AND KODU > 0 AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);			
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
    /// For each i from 1 to 3 the row is read, VtDorlezaId is called for ID i with column values
    /// taken from pType, the fields are set and the SQL from GetUpdate is executed;
    /// pType.ServisKontrol must not be null.
    /// </summary>
    public SbtAraziTipiType DataYukle(SbtAraziTipiType pType)
    {      
        SbtAraziTipiType cType = new SbtAraziTipiType();
        string sqlString = "";
        SbtAraziTipiCL cl = new SbtAraziTipiCL();
        for (int i = 1; i <= 3; i++)
      {
        cl = OkuId(i);
        cl.SetDegisenlerBosalt();

        KentIdReturn cSonuc = new KentIdReturn();
        cSonuc = VtIslem.VtDorlezaId("SBTARAZITIPI", new KentColumn { ColAd = "ID", ColValue = i }, KentIdIslemTuru.IdSabitKeyYok, null, new List<KentColumn>()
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
            // Names follow the index: 1 KIRAÇ ARAZİ, 2 TABAN ARAZİ, 3 SULAK ARAZİ, while ID and
            // KODU both equal i.
            if (i == 1)
            {
                cl.SetDegisenler(cl.Adi = "KIRAÇ ARAZİ");
            }
            if (i == 2)
            {
                cl.SetDegisenler(cl.Adi = "TABAN ARAZİ");
            }
            if (i == 3)
            {
                cl.SetDegisenler(cl.Adi = "SULAK ARAZİ");
            }
            cl.SetDegisenler(cl.LogIslemNo = pType.LogIslemNo);
        
        cl.SetDegisenler(cl.LinkId = pType.ServisKontrol.LinkNo);
        cl.SetDegisenler(cl.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
        cl.SetDegisenler(cl.SonKayitTarihi = pType.ServisKontrol.SistemTarih);
        sqlString = cl.GetUpdate();
        VtIslem.ExecuteNonQuery(sqlString);
      }      
      cType = new SbtAraziTipiType();

      // The result holds only the list read after all three updates; nothing else from pType is
      // copied into it.
      cType.Liste = Liste();
      return cType;
    }
				
		/// <summary>
		/// One query fetches the IDs in KODU order, then OkuId runs once per ID; a table with no
		/// rows gives an empty list.
		/// </summary>
		public List<SbtAraziTipiCL> Liste()
		{
			List<SbtAraziTipiCL> cll = new List<SbtAraziTipiCL>();
			
			 SbtAraziTipiCL cl = new SbtAraziTipiCL();
			
			string sqlString = "Select ID FROM SBTARAZITIPI WHERE ID > 0 AND KODU > 0 ORDER BY KODU " ;

			DataTable dt = VtIslem.ExecuteReader(sqlString);
			if (dt.Rows.Count > 0) {
				for (int i = 0; i < dt.Rows.Count; i++) {
					cl = new SbtAraziTipiCL();
					cl = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
					cll.Add(cl);
				}
			}			
			return cll;
		}
	}
}
