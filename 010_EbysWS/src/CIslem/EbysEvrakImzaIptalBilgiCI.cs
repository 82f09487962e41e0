/*
 * Lists, reads, saves and deletes signature-cancellation records in EBYSEVRAKIMZAIPTALBILGI.
 * gridDoldur returns the records in a DataSet together with the name of the user who created each
 * one. OkuId maps matching rows onto a bean, and both Kayit and Iptal call it first to capture the
 * before-state. Kayit stamps the cancellation time from the server clock, creates the row when the
 * bean is new, and then runs the bean's update statement on its own connection. Iptal writes a log
 * entry and deletes the row, returning an error text if Oracle rejects the delete.
 */
using BelmeRo.WS.Vt;
using BelmeRo.WS.Vt;
using BelmeRo.WS.Vt;
using Ebys.Lib.CLib;
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Ebys.WS.CIslem;
using System.Transactions;
using System.Net.Mail;
using Oracle.DataAccess.Client;
using Kent.Common;
using Ebys.WS.CIslem;

namespace Ebys.WS.CIslem
{
	
	public class EbysEvrakImzaIptalBilgiCI
	{
		/// <summary>
		/// Only paramAramaTuru 2 adds a filter, matching TIP against paramKodu; any other value
		/// lists every row with a positive ID, sorted by ADI.
		/// </summary>
		public DataSet gridDoldur(int paramAramaTuru, long paramKodu, string paramAdi)
		{
			DataSet ds = new DataSet();
			
			// OLUSTURAN is the ADI of the service user whose ID is stored in ILKKAYITKULLANICIID.
			string sqlComm = "SELECT  A.*,(SELECT ADI FROM SERVISKULLANICI WHERE ID=A.ILKKAYITKULLANICIID)  AS OLUSTURAN FROM EBYSEVRAKIMZAIPTALBILGI A WHERE A.ID>0";
			
			if (paramAramaTuru == 2) sqlComm = sqlComm + " AND A.TIP=" + SqlVtIslem.SqlKolonEkle(paramKodu);
			
			sqlComm += " ORDER BY A.ADI";
			
			DataTable dt = new DataTable("EBYSEVRAKIMZAIPTALBILGI");
			dt = VtIslem.ExecuteReader(sqlComm);
			// ExecuteReader replaces the table created above, so the name is set again afterwards
			// to let callers find it in the DataSet under this name.
			dt.TableName = "EBYSEVRAKIMZAIPTALBILGI";
			ds.Tables.Add(dt);
			
			return ds;
		}
		
		
		/// <summary>
		/// The id argument is compared with EBYSEVRAKID, not with ID, so it selects the records of
		/// a document; when several match, each pass overwrites the bean and the last row's values
		/// remain.
		/// </summary>
		public EbysEvrakImzaIptalBilgiBean OkuId(long id)
		{
			EbysEvrakImzaIptalBilgiBean row = new EbysEvrakImzaIptalBilgiBean();
			string sqlComm = "SELECT A.* FROM EBYSEVRAKIMZAIPTALBILGI A WHERE A.ID>0";
				sqlComm += "  AND A.EBYSEVRAKID= " + SqlVtIslem.SqlKolonEkle(id);
			DataTable dt = null;
			
			dt = VtIslem.ExecuteReader(sqlComm);
			
			if (dt.Rows.Count > 0) {
				for (int i = 0; i < dt.Rows.Count; i++) {
					row.KayitVarmi = true;
					row.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]);
					row.SetDegisenler(row.Id);
					row.EbysEvrakId = ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSEVRAKID"]);
					row.SetDegisenler(row.EbysEvrakId);
					row.EbysPersonelId = ObjeDonustur.KentDbLong(dt.Rows[i]["EBYSPERSONELID"]);
					row.SetDegisenler(row.EbysPersonelId);
					row.Goruldu = ObjeDonustur.KentDbLong(dt.Rows[i]["GORULDU"]);
					row.SetDegisenler(row.Goruldu);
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
				row.DtEbysEvrakImzaIptalBilgi = dt;
			}
			return row;
		}
		
		public EbysEvrakImzaIptalBilgiBean Kayit(EbysEvrakImzaIptalBilgiBean paramDefter, ServisIstek paramIstek)
		{
			
			string sqlComm;
			
			string beforeLog = "";
			string afterLog = "";
			
			EbysEvrakImzaIptalBilgiBean row = new EbysEvrakImzaIptalBilgiBean();
			int logProcess = 2;
			
			if (paramDefter.KayitVarmi && paramDefter.Id > 0) {
				row = OkuId(paramDefter.Id);
				beforeLog = row.GetLog();
			}
			
			row = new EbysEvrakImzaIptalBilgiBean();
			
			// row is the caller's bean itself, so every stamp below is visible to the caller.
			row = paramDefter;
			
			row.LinkId = paramIstek.LinkNo; row.SetDegisenler(row.LinkId);
			row.SonKayitKullaniciId = paramIstek.KullaniciId; row.SetDegisenler(row.SonKayitKullaniciId);
			row.SetDegisenler(row.SonKayitTarihi = paramIstek.SistemTarih);
			row.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
			row.SetDegisenlerBosalt("ILKKAYITTARIHI");
			
			row.KayitEdildimi = false;
			// This connection is used only for the final update, and it is closed after that
			// update returns.
			VtBaglan vt = new VtBaglan();
			vt.Open();
			
			
			// The cancellation date and time come from the web server clock, not from SistemTarih,
			// and are reset on every save, updates included.
			row.IptalTarihi = System.DateTime.Now;
			row.IptalSaati = System.DateTime.Now.ToLongTimeString();
			
			// Example: a bean with KayitVarmi false and Id 0 gets a new row with an incremented ID
			// plus the document, personnel, cancellation and audit columns, followed by a log
			// entry with first argument 1; the update below then runs against that new ID.
			if (!row.KayitVarmi && ObjeDonustur.KentLong(row.Id) == 0L) {
				
				KentIdReturn vtSonuc = new KentIdReturn();
				
				vtSonuc = VtIslem.VtDorlezaId("EBYSEVRAKIMZAIPTALBILGI", new KentColumn() { ColAd = "ID", ColValue = 0 },
				                                   KentIdIslemTuru.IdArttirKeyYok,
				                                   null,
				                                   new System.Collections.Generic.List<KentColumn>() {
													new KentColumn{ColAd="EBYSEVRAKHAVALEPERSONELID", ColValue=row.EbysHavalePersonelId },
													new KentColumn{ColAd="EBYSEVRAKID", ColValue=row.EbysEvrakId },
													new KentColumn{ColAd="EBYSPERSONELID", ColValue=row.EbysPersonelId },
													new KentColumn{ColAd="IPTALTARIHI", ColValue=row.IptalTarihi},
                                                    new KentColumn { ColAd = "IPTALSAATI", ColValue = row.IptalSaati },
                                                    new KentColumn{ColAd="ILKKAYITKULLANICIID", ColValue=paramIstek.KullaniciId },
                                                           new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                                           new KentColumn{ColAd="SONKAYITKULLANICIID", ColValue=paramIstek.KullaniciId },
                                                           new KentColumn{ColAd="SONKAYITTARIHI", ColValue=paramIstek.SistemTarih },
				                                   });

                row.Id = vtSonuc.PkValue; row.SetDegisenler(row.Id);
                
				EbysLogCI.Kayit(1, 310,vtSonuc.PkValue, "EBYSEVRAKIMZAIPTALBILGI", paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId,"Evrak İmza İptal", paramIstek.KullaniciId, paramIstek.LinkNo);
				logProcess = 1;
			}
			
			// The update runs for new and existing rows alike, so on insert the same fields are
			// written a second time.
			sqlComm = row.GetUpdate();

			vt.CmdIslem.CommandText = sqlComm;
			vt.CmdIslem.ExecuteNonQuery();
			
			row.KayitEdildimi = true;
			vt.Close();
			return row;
		}
		
		public EbysEvrakImzaIptalBilgiBean Iptal(EbysEvrakImzaIptalBilgiBean paramDefter,ServisIstek paramIstek)
		{
			string sqlComm;
			string beforeLog = "";
			
			EbysEvrakImzaIptalBilgiBean row = new EbysEvrakImzaIptalBilgiBean();
			// A bean without a positive Id skips everything and comes back as a new bean with
			// IptalEdildimi not set.
			if (ObjeDonustur.KentDbLong(paramDefter.Id) > 0) {
				
			row = OkuId(paramDefter.Id);
			if (row.KayitVarmi)
				beforeLog = row.GetLog();
			
			VtBaglan vt = new VtBaglan();
			vt.Open();
			try {
				// The log entry, with first argument 2, is written inside the try and before the
				// delete.
				EbysLogCI.Kayit(2, 310,paramDefter.Id, "EBYSEVRAKIMZAIPTALBILGI",paramIstek.KentNesneId, paramIstek.IpNo, paramIstek.MacId,"Evrak İmza İptal", paramIstek.KullaniciId, paramIstek.LinkNo);
				sqlComm = "DELETE FROM EBYSEVRAKIMZAIPTALBILGI WHERE ID= " + SqlVtIslem.SqlKolonEkle(paramDefter.Id);
				
				vt.CmdIslem.CommandText = sqlComm;
				vt.CmdIslem.ExecuteNonQuery();
			} catch (OracleException ex) {
				row.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
				vt.Close();
				return row;
			}
			
			// On success a fresh bean is returned, and IptalEdildimi is the only field that is
			// set.
			row = new EbysEvrakImzaIptalBilgiBean();
			row.IptalEdildimi = true;
			vt.Close();
			}
			return row;
		}
	}
}
