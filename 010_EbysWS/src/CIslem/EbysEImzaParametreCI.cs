/*
 * Reads and saves the electronic-signature settings kept in EBYSEIMZAPARAMETRE. OkuId maps the row
 * with a given ID onto a bean and attaches three lookup tables loaded through the blacklist and
 * invalid-algorithm classes. Kayit calls OkuId to capture the before-state, creates the row when
 * the bean is new, and then writes the bean with a single update that binds the logo as a BLOB
 * parameter.
 */
using BelmeRo.WS.Vt;
using BelmeRo.WS.Vt;
using BelmeRo.WS.Vt;
using Ebys.Lib.CLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Ebys.WS.CIslem;
using System.Transactions;
using System.Net.Mail;
using tr.gov.tubitak.uekae.esya.api.crypto.alg;
using Oracle.DataAccess.Client;
using Kent.Common;

namespace Ebys.WS.CIslem
{
	
	public class EbysEImzaParametreCI
	{


/// <summary>
/// Maps a stored algorithm code to a digest: codes 1, 2 and 3 all give SHA256, and any other value,
/// such as 0, gives null.
/// </summary>
private DigestAlg ImzaAlgoritmasiGetir(int deger)
{
    DigestAlg imzaAlgoritmasi = null;
    if (deger == 1)
    {
        imzaAlgoritmasi = DigestAlg.SHA256;
    }
    if (deger == 2)
    {
        imzaAlgoritmasi = DigestAlg.SHA256;
    }
    if (deger == 3)
    {
        imzaAlgoritmasi = DigestAlg.SHA256;
    }
    if (imzaAlgoritmasi != null)
    {
        return imzaAlgoritmasi;
    }
    return null;
}

		/// <summary>
		/// When no row matches, the new bean is returned with KayitVarmi at its default and no
		/// table attached.
		/// </summary>
		public EbysEImzaParametreBean OkuId(long id)
		{
			EbysEImzaParametreBean row = new EbysEImzaParametreBean();
			string sqlComm = "SELECT * FROM EBYSEIMZAPARAMETRE "
                + " WHERE ID>0";
            sqlComm = sqlComm + " AND ID= " + SqlVtIslem.SqlKolonEkle(id);
			
			DataTable dt = null;
			dt = VtIslem.ExecuteReader(sqlComm);
			
			if (dt.Rows.Count > 0) {
				// ID is the filter, so at most one row is expected; if several came back, each
				// pass would overwrite the same bean and the last row's values would remain.
				for (int i = 0; i < dt.Rows.Count; i++) {
					row.KayitVarmi = true;
					row.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]);
					row.SetDegisenler(row.Id);
					row.Algoritma = ObjeDonustur.KentDbLong(dt.Rows[i]["ALGORITMA"]);
					row.SetDegisenler(row.Algoritma);
					row.ZamanDamgasiUrl = ObjeDonustur.KentDbString(dt.Rows[i]["ZAMANDAMGASIURL"]);
					row.SetDegisenler(row.ZamanDamgasiUrl);
					row.ZamanDamgasiKullaniciAdi = ObjeDonustur.KentDbString(dt.Rows[i]["ZAMANDAMGASIKULLANICIADI"]);
					row.SetDegisenler(row.ZamanDamgasiKullaniciAdi);
					row.ZamanDamgasiParola = ObjeDonustur.KentDbString(dt.Rows[i]["ZAMANDAMGASIPAROLA"]);
					row.SetDegisenler(row.ZamanDamgasiParola);
					row.Adres = ObjeDonustur.KentDbString(dt.Rows[i]["ADRES"]);
					row.SetDegisenler(row.Adres);
					row.Sehir = ObjeDonustur.KentDbString(dt.Rows[i]["SEHIR"]);
					row.SetDegisenler(row.Sehir);
					row.Ulke = ObjeDonustur.KentDbString(dt.Rows[i]["ULKE"]);
					row.SetDegisenler(row.Ulke);
					row.Ilce = ObjeDonustur.KentDbString(dt.Rows[i]["ILCE"]);
					row.SetDegisenler(row.Ilce);
					// LOGO can hold DBNull, which cannot be cast to byte[], so a missing logo is
					// kept as null.
					if (Convert.IsDBNull(dt.Rows[i]["LOGO"]) == false) {
						row.Logo = (byte[])dt.Rows[i]["LOGO"];
						row.SetDegisenler(row.Logo);
					}
					else {
						row.SetDegisenler(row.Logo = null);
					}
					// These three lists come from their own tables, not from this row, and they
					// are loaded again on each pass of the loop.
					row.SetDegisenler(row.DtBlackListAlgoritmaListesi = new EbysImzaBlackListAlgoritmaCI().gridDoldur().Tables[0]);
					row.SetDegisenler(row.DtBlackListSertifikaListesi = new EbysImzaBlackListSertifikaCI().gridDoldur().Tables[0]);
					row.SetDegisenler(row.DtGecersizAlgoritmaListesi = new EbysImzaGecersizAlgoritmaCI().gridDoldur().Tables[0]);
					row.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]);
					row.SetDegisenler(row.IlkKayitKullaniciId);
					row.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]);
					row.SetDegisenler(row.SonKayitKullaniciId);
					row.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]);
					row.SetDegisenler(row.IlkKayitTarihi);
					row.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]);
					row.SetDegisenler(row.SonKayitTarihi);
					row.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]);
					row.SetDegisenler(row.LinkId);
				}
				row.DtEbysEImzaParametre = dt;
			}
			return row;
		}
		/// <summary>
		/// Creates the settings row on first save through the IdSabitKeyYok id mode with ID starting
		/// from 1, then writes the bean with an update statement that binds the logo as a BLOB.
		/// </summary>
		public EbysEImzaParametreBean Kayit(EbysEImzaParametreBean paramDefter, ServisIstek paramIstek)
		{
			
			string sqlComm;
			
			string beforeLog = "";
			
			EbysEImzaParametreBean row = new EbysEImzaParametreBean();
			
			
			// Only a bean that reports an existing record with a positive Id is read back, to
			// produce the before-state log text.
			if (paramDefter.KayitVarmi && paramDefter.Id > 0) {
				row = OkuId(paramDefter.Id);
				beforeLog = row.GetLog();
			}
			
			row = new EbysEImzaParametreBean();
			
			// row now refers to the caller's own bean, so the audit stamps set below also change
			// paramDefter.
			row = paramDefter;
			
			row.LinkId = paramIstek.LinkNo; row.SetDegisenler(row.LinkId);
			row.SonKayitKullaniciId = paramIstek.KullaniciId; row.SetDegisenler(row.SonKayitKullaniciId);
			row.SetDegisenler(row.SonKayitTarihi = paramIstek.SistemTarih);
			// The first-record user and date are named here by column; their values are written
			// only by the insert below, not taken from the caller's bean.
			row.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
			row.SetDegisenlerBosalt("ILKKAYITTARIHI");
			
			row.KayitEdildimi = false;

			// Example: a bean with KayitVarmi false and Id 0 enters this branch, a row is created
			// with ID fixed at 1 and all four audit columns, and the returned key becomes the Id
			// used by the update.
			if (!row.KayitVarmi && ObjeDonustur.KentLong(row.Id) == 0L) {
				
				KentIdReturn vtSonuc = new KentIdReturn();
				
				vtSonuc = VtIslem.VtDorlezaId("EBYSEIMZAPARAMETRE", new KentColumn() { ColAd = "ID", ColValue = 1 },
				                                   KentIdIslemTuru.IdSabitKeyYok,
				                                   null,
				                                   new System.Collections.Generic.List<KentColumn>() {
				                                   	new KentColumn{ColAd="ILKKAYITKULLANICIID", ColValue=paramIstek.KullaniciId },
				                                   	new KentColumn{ColAd="ILKKAYITTARIHI", ColValue=paramIstek.SistemTarih},
				                                   	new KentColumn{ColAd="SONKAYITKULLANICIID", ColValue=paramIstek.KullaniciId },
				                                   	new KentColumn{ColAd="SONKAYITTARIHI", ColValue=paramIstek.SistemTarih }});

                row.Id = vtSonuc.PkValue;
                row.SetDegisenler(row.Id);
				
							}
			
			// The update runs for new and existing rows alike, so a freshly created row is filled
			// in by this same statement.
			sqlComm = row.GetUpdate();
			
			var oraParameters = new List<OracleParameter>();
						// pLOGO is bound as an Oracle BLOB so the byte array travels as a
						// parameter; row.Logo is null when no logo is set.
						var oraParameter = new OracleParameter();
		    oraParameter.OracleDbType = OracleDbType.Blob;
		    oraParameter.ParameterName = "pLOGO";
		    oraParameter.Value = row.Logo;
		    oraParameters.Add(oraParameter);
		    VtIslem.ExecuteNonQuery(sqlComm,oraParameters);
		    // This flag is set only after the update returns; if it throws, the flag stays false.
		    row.KayitEdildimi = true;
			return row;
		}
		
	}
}
