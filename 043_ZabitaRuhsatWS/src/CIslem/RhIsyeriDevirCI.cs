/*
 * Reads, lists, saves and deletes rows of the RHISYERIDEVIR table, each a transfer recorded
 * against one RHISYERIID. DevirListesi returns a flat DataSet for display, while OkuId fills one
 * RhIsyeriDevirCL and loads its related BVKSICIL records through BvkSicilCI. DevirBul picks the
 * transfer with the latest DEVIRTARIHI and hands its ID to OkuId. OkuSonKod computes the next KODU
 * for a TUR and year. Kayit and Iptal write through both VtBaglan and VtIslem, and each calls
 * OkuId first to capture the stored row as the before-image for the Log entry. The class holds no
 * fields, so every call stands alone.
 */
using Kent.Common;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Security;
using BelmeRo.WS.Vt;
using Oracle.DataAccess.Types;
using Oracle.DataAccess.Client;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.CIslem;
using ZabitaRuhsat.Lib.CLib;

namespace ZabitaRuhsat.WS.CIslem
{
	public class RhIsyeriDevirCI
	{
		/// <summary>
		/// Returns a DataSet whose table is named RHISYERIDEVIR, with the newest DEVIRTARIHI first.
		/// EDEN and ALAN hold ADI and SOYADI, joined by a space, read from BVKSICIL through scalar
		/// subqueries on the two sicil id columns. When no transfer matches, the table comes back
		/// with no rows.
		/// </summary>
		public DataSet DevirListesi(long paramRuhsatID)
		{
			DataSet dataSet = new DataSet();
			VtBaglan vtBaglan = new VtBaglan();
			vtBaglan.Open();
			string selectCommandText = "SELECT BVKSICILIDDEVIREDEN,BVKSICILIDDEVIRALAN, ID,DEVIRTARIHI,MAKBUZNO,MAKBUZTARIHI,MAKBUZTUTARI, " +
			"(SELECT ADI||' '||SOYADI FROM BVKSICIL WHERE ID=BVKSICILIDDEVIREDEN) AS EDEN, (SELECT \r\n            " +
			"ADI||' '||SOYADI FROM BVKSICIL WHERE ID=BVKSICILIDDEVIRALAN) AS ALAN,BELGELER,ACIKLAMA,ISYERIUNVANI\r\n" +
			"            FROM RHISYERIDEVIR\r\n" +
			"            WHERE RHISYERIID=" + SqlVtIslem.SqlKolonEkle(paramRuhsatID);
			string text = selectCommandText;
            selectCommandText = text + "ORDER BY DEVIRTARIHI DESC";
            vtBaglan.CmdIslem.CommandText = selectCommandText;
			// The adapter is built from the SQL text and the connection string, so it fills
			// through its own connection. The CommandText set on vtBaglan just above is never
			// executed here.
			OracleDataAdapter oracleDataAdapter = new OracleDataAdapter(selectCommandText, vtBaglan.ConnetionString);
			oracleDataAdapter.Fill(dataSet, "RHISYERIDEVIR");
			vtBaglan.Close();
			return dataSet;
		}

		/// <summary>
		/// When no row has this ID, a new RhIsyeriDevirCL comes back with KayitVarmi left at its
		/// default. Because of the "ID &gt; 0" filter, an id of zero or below never matches. If
		/// several rows did come back, each would overwrite the fields set from the one before.
		/// </summary>
		public RhIsyeriDevirCL OkuId(long id)
		{
			RhIsyeriDevirCL rhIsyeriDevirCL = new RhIsyeriDevirCL();
			string cmdText = "Select * FROM RHISYERIDEVIR WHERE  ID > 0  AND ID = " + SqlVtIslem.SqlKolonEkle(id);
			DataTable dataTable = null;
			dataTable = VtIslem.ExecuteReader(cmdText);
			if (dataTable.Rows.Count > 0)
			{
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					rhIsyeriDevirCL.KayitVarmi = true;
					_ = ObjeDonustur.KentDbLong(dataTable.Rows[i]["ID"]);
					// Each field is assigned inside the SetDegisenler call, so the call receives
					// the value that was just stored.
					rhIsyeriDevirCL.SetDegisenler(rhIsyeriDevirCL.Id = ObjeDonustur.KentDbLong(dataTable.Rows[i]["ID"]));
					rhIsyeriDevirCL.SetDegisenler(rhIsyeriDevirCL.RhIsyeriId = ObjeDonustur.KentDbLong(dataTable.Rows[i]["RHISYERIID"]));
					rhIsyeriDevirCL.SetDegisenler(rhIsyeriDevirCL.BvkSicilIdDevirEden = ObjeDonustur.KentDbLong(dataTable.Rows[i]["BVKSICILIDDEVIREDEN"]));
					// The related person record is loaded only for a positive id. Otherwise an
					// empty BvkSicilCL is stored, so DevirEdenSicilBilgisi is always set after a
					// row is read.
					if (ObjeDonustur.KentDbLong(dataTable.Rows[i]["BVKSICILIDDEVIREDEN"]) > 0)
					{
						rhIsyeriDevirCL.SetDegisenler(rhIsyeriDevirCL.DevirEdenSicilBilgisi = new BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(dataTable.Rows[i]["BVKSICILIDDEVIREDEN"])));
					}
					else
					{
						rhIsyeriDevirCL.SetDegisenler(rhIsyeriDevirCL.DevirEdenSicilBilgisi = new BvkSicilCL());
					}
					rhIsyeriDevirCL.SetDegisenler(rhIsyeriDevirCL.BvkSicilIdDevirAlan = ObjeDonustur.KentDbLong(dataTable.Rows[i]["BVKSICILIDDEVIRALAN"]));
					if (ObjeDonustur.KentDbLong(dataTable.Rows[i]["BVKSICILIDDEVIRALAN"]) > 0)
					{
						rhIsyeriDevirCL.SetDegisenler(rhIsyeriDevirCL.DevirAlanSicilBilgisi = new BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(dataTable.Rows[i]["BVKSICILIDDEVIRALAN"])));
					}
					else
					{
						rhIsyeriDevirCL.SetDegisenler(rhIsyeriDevirCL.DevirAlanSicilBilgisi = new BvkSicilCL());
					}
					rhIsyeriDevirCL.SetDegisenler(rhIsyeriDevirCL.DevirTarihi = ObjeDonustur.KentDbDate(dataTable.Rows[i]["DEVIRTARIHI"]));
					rhIsyeriDevirCL.SetDegisenler(rhIsyeriDevirCL.IsyeriUnvani = ObjeDonustur.KentDbString(dataTable.Rows[i]["ISYERIUNVANI"]));
					rhIsyeriDevirCL.SetDegisenler(rhIsyeriDevirCL.MakbuzNo = ObjeDonustur.KentDbString(dataTable.Rows[i]["MAKBUZNO"]));
					rhIsyeriDevirCL.SetDegisenler(rhIsyeriDevirCL.MakbuzTarihi = ObjeDonustur.KentDbDate(dataTable.Rows[i]["MAKBUZTARIHI"]));
					rhIsyeriDevirCL.SetDegisenler(rhIsyeriDevirCL.MakbuzTutari = ObjeDonustur.KentDbDecimal(dataTable.Rows[i]["MAKBUZTUTARI"]));
					// The issuing and approving officer ids follow the same pattern. A row with
					// all four ids positive therefore costs four extra BvkSicilCI.OkuId lookups.
					rhIsyeriDevirCL.SetDegisenler(rhIsyeriDevirCL.BvkSicilIdDuzenleyenMemur = ObjeDonustur.KentDbLong(dataTable.Rows[i]["BVKSICILIDDUZENLEYENMEMUR"]));
					if (ObjeDonustur.KentDbLong(dataTable.Rows[i]["BVKSICILIDDUZENLEYENMEMUR"]) > 0)
					{
						rhIsyeriDevirCL.SetDegisenler(rhIsyeriDevirCL.SicilDuzenleyenMemurBilgisi = new BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(dataTable.Rows[i]["BVKSICILIDDUZENLEYENMEMUR"])));
					}
					else
					{
						rhIsyeriDevirCL.SetDegisenler(rhIsyeriDevirCL.SicilDuzenleyenMemurBilgisi = new BvkSicilCL());
					}
					rhIsyeriDevirCL.SetDegisenler(rhIsyeriDevirCL.BvkSicilIdOnaylayanMemur = ObjeDonustur.KentDbLong(dataTable.Rows[i]["BVKSICILIDONAYLAYANMEMUR"]));
					if (ObjeDonustur.KentDbLong(dataTable.Rows[i]["BVKSICILIDONAYLAYANMEMUR"]) > 0)
					{
						rhIsyeriDevirCL.SetDegisenler(rhIsyeriDevirCL.SicilOnaylayanMemurBilgisi = new BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(dataTable.Rows[i]["BVKSICILIDONAYLAYANMEMUR"])));
					}
					else
					{
						rhIsyeriDevirCL.SetDegisenler(rhIsyeriDevirCL.SicilOnaylayanMemurBilgisi = new BvkSicilCL());
					}
					rhIsyeriDevirCL.SetDegisenler(rhIsyeriDevirCL.Belgeler = ObjeDonustur.KentDbString(dataTable.Rows[i]["BELGELER"]));
					rhIsyeriDevirCL.SetDegisenler(rhIsyeriDevirCL.Aciklama = ObjeDonustur.KentDbString(dataTable.Rows[i]["ACIKLAMA"]));
					rhIsyeriDevirCL.SetDegisenler(rhIsyeriDevirCL.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dataTable.Rows[i]["ILKKAYITKULLANICIID"]));
					rhIsyeriDevirCL.SetDegisenler(rhIsyeriDevirCL.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dataTable.Rows[i]["SONKAYITKULLANICIID"]));
					rhIsyeriDevirCL.SetDegisenler(rhIsyeriDevirCL.IlkKayitTarihi = ObjeDonustur.KentDbDate(dataTable.Rows[i]["ILKKAYITTARIHI"]));
					rhIsyeriDevirCL.SetDegisenler(rhIsyeriDevirCL.SonKayitTarihi = ObjeDonustur.KentDbDate(dataTable.Rows[i]["SONKAYITTARIHI"]));
					rhIsyeriDevirCL.SetDegisenler(rhIsyeriDevirCL.LinkId = ObjeDonustur.KentDbLong(dataTable.Rows[i]["LINKID"]));
				}
			}
			return rhIsyeriDevirCL;
		}

		/// <summary>
		/// Selects the ID of the transfer whose DEVIRTARIHI equals the maximum for this RHISYERIID.
		/// If two rows share that date, the loop keeps the last one returned. With no rows, the
		/// caller gets an empty RhIsyeriDevirCL.
		/// </summary>
		public RhIsyeriDevirCL DevirBul(long paramRuhsatId)
		{
			RhIsyeriDevirCL rhIsyeriDevirCL = new RhIsyeriDevirCL();
			string cmdText = "Select ID FROM RHISYERIDEVIR \r\n            WHERE ID > 0 \r\n            AND  RHISYERIID=" + SqlVtIslem.SqlKolonEkle(paramRuhsatId);
            cmdText = cmdText + "AND DEVIRTARIHI=(SELECT MAX(DEVIRTARIHI) FROM RHISYERIDEVIR WHERE RHISYERIID=" + SqlVtIslem.SqlKolonEkle(paramRuhsatId) + ")";
			DataTable dataTable = null;
			dataTable = VtIslem.ExecuteReader(cmdText);
			if (dataTable.Rows.Count > 0)
			{
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					rhIsyeriDevirCL = OkuId(ObjeDonustur.KentLong(dataTable.Rows[i]["ID"]));
				}
			}
			return rhIsyeriDevirCL;
		}

		/// <summary>
		/// The next code is the highest positive KODU for this TUR and YILI plus one, and NVL turns
		/// an empty set into 0+1. Example: existing codes 3 and 7 for the pair give 8, and no codes
		/// give 1. The method returns 0 only if the reader yields no row.
		/// </summary>
		public long OkuSonKod(long paramTur, long Yil)
		{
			new RhIsyeriDevirCL();
			VtBaglan vtBaglan = new VtBaglan();
			long result = 0L;
			vtBaglan.Open();
			string selectCommandText = "Select NVL(MAX(KODU),0)+1 AS SONKODU FROM RHISYERIDEVIR WHERE ID > 0 AND KODU > 0 AND TUR=" + SqlVtIslem.SqlKolonEkle(paramTur)+ " AND YILI=" + SqlVtIslem.SqlKolonEkle(Yil)+"";
			vtBaglan.CmdIslem.CommandText = selectCommandText;
			OracleDataReader oracleDataReader = vtBaglan.CmdIslem.ExecuteReader();
			if (oracleDataReader.HasRows && oracleDataReader.Read())
			{
				result = ObjeDonustur.KentLong(oracleDataReader["SONKODU"]);
			}
			oracleDataReader.Dispose();
			oracleDataReader.Close();
			vtBaglan.Close();
			return result;
		}

		/// <summary>
		/// The after-image for the log comes from GetLog once the write has run. The before-image
		/// is filled only for an update.
		/// </summary>
		public RhIsyeriDevirCL Kayit(RhIsyeriDevirCL paramSicil, ServisIstek paramIstek)
		{
			string text = "";
			string text2 = "";
			string text3 = "";
			RhIsyeriDevirCL rhIsyeriDevirCL = new RhIsyeriDevirCL();
			// num is cast to VtIslemTur for the log entry. It stays 2 for an existing row and
			// becomes 1 after an insert.
			int num = 2;
			// The before-image is read from the database, not from paramSicil. This way the log
			// records what was stored before this call's values are written.
			if (paramSicil.KayitVarmi && paramSicil.Id > 0)
			{
				rhIsyeriDevirCL = OkuId(paramSicil.Id);
				text2 = rhIsyeriDevirCL.GetLog();
			}
			rhIsyeriDevirCL = new RhIsyeriDevirCL();
			rhIsyeriDevirCL = paramSicil;
			// The first-record audit columns go to SetDegisenlerBosalt, while only the last-record
			// pair is set from the request. On insert, the first-record pair is written instead by
			// VtDorlezaId.
			rhIsyeriDevirCL.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
			rhIsyeriDevirCL.SetDegisenlerBosalt("ILKKAYITTARIHI");
			rhIsyeriDevirCL.SetDegisenler(rhIsyeriDevirCL.LinkId = paramIstek.LinkNo);
			rhIsyeriDevirCL.SetDegisenler(rhIsyeriDevirCL.SonKayitKullaniciId = paramIstek.KullaniciId);
			rhIsyeriDevirCL.SetDegisenler(rhIsyeriDevirCL.SonKayitTarihi = paramIstek.SistemTarih);
			// Each of the five id columns whose value is 0 is passed by name to
			// SetDegisenlerBosalt before the statement is built.
			if (rhIsyeriDevirCL.BvkSicilIdDevirAlan == 0L)
			{
				rhIsyeriDevirCL.SetDegisenlerBosalt("BVKSICILIDDEVIRALAN");
			}
			if (rhIsyeriDevirCL.BvkSicilIdDevirEden == 0L)
			{
				rhIsyeriDevirCL.SetDegisenlerBosalt("BVKSICILIDDEVIREDEN");
			}
			if (rhIsyeriDevirCL.RhIsyeriId == 0L)
			{
				rhIsyeriDevirCL.SetDegisenlerBosalt("RHISYERIID");
			}
			if (rhIsyeriDevirCL.BvkSicilIdDuzenleyenMemur == 0L)
			{
				rhIsyeriDevirCL.SetDegisenlerBosalt("BVKSICILIDDUZENLEYENMEMUR");
			}
			if (rhIsyeriDevirCL.BvkSicilIdOnaylayanMemur == 0L)
			{
				rhIsyeriDevirCL.SetDegisenlerBosalt("BVKSICILIDONAYLAYANMEMUR");
			}
			rhIsyeriDevirCL.KayitEdildimi = false;
			VtBaglan vtBaglan = new VtBaglan();
			vtBaglan.Open();
			Log log = new Log();
			log.KentNesneId = paramIstek.KentNesneId;
			log.LinkId = paramIstek.LinkNo;
			log.Tablo = rhIsyeriDevirCL.TabloAdi;
			// A new row is created only when the object is flagged as not existing and has no Id.
			// The row is first inserted through VtDorlezaId with the key columns and both audit
			// pairs, and the returned key is then used by the UPDATE below to write the remaining
			// fields.
			if (!rhIsyeriDevirCL.KayitVarmi && ObjeDonustur.KentLong(rhIsyeriDevirCL.Id) == 0L)
			{
				KentIdReturn kentIdReturn = new KentIdReturn();
				kentIdReturn = VtIslem.VtDorlezaId("RHISYERIDEVIR", new KentColumn
				{
					ColAd = "ID",
					ColValue = 0
				}, KentIdIslemTuru.IdArttirKeyYok, null, new List<KentColumn>
				{
					new KentColumn
					{
						ColAd = "RHISYERIID",
						ColValue = rhIsyeriDevirCL.RhIsyeriId
					},
					new KentColumn
					{
						ColAd = "BVKSICILIDDEVIREDEN",
						ColValue = rhIsyeriDevirCL.BvkSicilIdDevirEden
					},
					new KentColumn
					{
						ColAd = "ILKKAYITKULLANICIID",
						ColValue = paramIstek.KullaniciId
					},
					new KentColumn
					{
						ColAd = "ILKKAYITTARIHI",
						ColValue = paramIstek.SistemTarih
					},
					new KentColumn
					{
						ColAd = "SONKAYITKULLANICIID",
						ColValue = paramIstek.KullaniciId
					},
					new KentColumn
					{
						ColAd = "SONKAYITTARIHI",
						ColValue = paramIstek.SistemTarih
					}
				});
				rhIsyeriDevirCL.SetDegisenler(rhIsyeriDevirCL.Id = kentIdReturn.PkValue);
				num = 1;
			}
			// GetUpdate builds the statement from the object on both paths. For a new row it runs
			// after the insert, using the Id just taken from PkValue.
			text = rhIsyeriDevirCL.GetUpdate();
			vtBaglan.CmdIslem.CommandText = text;
			vtBaglan.CmdIslem.ExecuteNonQuery();
			text3 = rhIsyeriDevirCL.GetLog();
			log.TabloKayitId = rhIsyeriDevirCL.Id;
			log.Islem = (VtIslemTur)num;
			log.VeriOncekiKayit = text2;
			log.VeriSonrakiKayit = text3;
			// The log is written only after ExecuteNonQuery has returned. KayitEdildimi becomes
			// true only after both steps.
			log.LogYaz();
			rhIsyeriDevirCL.KayitEdildimi = true;
			vtBaglan.Close();
			return rhIsyeriDevirCL;
		}

		/// <summary>
		/// When the Id is zero or below, nothing is touched and a new empty RhIsyeriDevirCL is
		/// returned. Otherwise the last-record audit pair is stamped first, then the row is deleted
		/// and a Delete log entry is written with an empty after-image.
		/// </summary>
		public RhIsyeriDevirCL Iptal(RhIsyeriDevirCL paramSicil, ServisIstek paramIstek)
		{
			string text = "";
			string text2 = "";
			RhIsyeriDevirCL rhIsyeriDevirCL = new RhIsyeriDevirCL();
			if (ObjeDonustur.KentLong(paramSicil.Id) > 0)
			{
				rhIsyeriDevirCL = OkuId(paramSicil.Id);
				// The before-image is taken only when the row was found. A missing row still goes
				// through the update and delete, and is logged with an empty before-image.
				if (rhIsyeriDevirCL.KayitVarmi)
				{
					text2 = rhIsyeriDevirCL.GetLog();
				}
				VtBaglan vtBaglan = new VtBaglan();
				vtBaglan.Open();
				try
				{
					// This update runs through VtIslem.ExecuteNonQuery, while the delete below
					// runs on vtBaglan's own command.
					text = string.Format("UPDATE RHISYERIDEVIR\r\n                                        SET                                        \r\n                                        SONKAYITKULLANICIID = {0},\r\n                                        SONKAYITTARIHI = {1}                                        \r\n                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
					VtIslem.ExecuteNonQuery(text);
				}
				catch (OracleException ex)
				{
					// If the audit update fails, the Oracle message is stored on the caller's
					// object and that object is returned, so the delete and the log are both
					// skipped.
					paramSicil.SonucAciklama = ex.Message;
					vtBaglan.Close();
					return paramSicil;
				}
				text = "Delete FROM RHISYERIDEVIR WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramSicil.Id);
				vtBaglan.CmdIslem.CommandText = text;
				vtBaglan.CmdIslem.ExecuteNonQuery();
				new Log
				{
					KentNesneId = paramIstek.KentNesneId,
					LinkId = paramIstek.LinkNo,
					Tablo = rhIsyeriDevirCL.TabloAdi,
					TabloKayitId = rhIsyeriDevirCL.Id,
					Islem = VtIslemTur.Delete,
					VeriOncekiKayit = text2,
					VeriSonrakiKayit = ""
				}.LogYaz();
				// A fresh object with only IptalEdildimi set is returned, so none of the deleted
				// row's values reach the caller.
				rhIsyeriDevirCL = new RhIsyeriDevirCL();
				rhIsyeriDevirCL.IptalEdildimi = true;
				vtBaglan.Close();
			}
			return rhIsyeriDevirCL;
		}
	}
}
