/*
 * Reads and rewrites the rows of BIREYKURUMYETKI, where each row holds identity and address
 * permission flags for one service user. OkuId loads one row into a BireyKurumYetkiCL, and OkuKey
 * finds a user's rows and reloads them through OkuId. Kayit replaces the whole table. It stamps
 * and deletes every existing row, then inserts and updates one row for each list entry that has a
 * positive KullaniciId. BeyanTipiOku lists the service users that pass a database permission
 * function, together with their permission rows.
 */
using System;
using System.Collections.Generic;
using BireyKurum.Lib.CLib;
using BireyKurum.Lib.CInterface;
using System.Data;
using SabitTanitimlar.Lib.CLib;
using System.Transactions;
using BelmeRo.WS.Vt;
using Kent.Common;
using Oracle.DataAccess.Client;
using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CIslem
{
	public class BireyKurumYetkiCI
	{
		public BireyKurumYetkiCL OkuId(long id)
		{
			BireyKurumYetkiCL tl = new BireyKurumYetkiCL();
			string sorgu;

			// Rows with a non-positive ID or SERVISKULLANICIID are never returned, even when the
			// requested id matches.
			sorgu = "Select * FROM BIREYKURUMYETKI WHERE ID > 0 " + " AND SERVISKULLANICIID > 0 " + " AND ID = " + SqlVtIslem.SqlKolonEkle(id);

			DataTable dt = null;

			dt = VtIslem.ExecuteReader(sorgu);

			// When no row matches, the new, unfilled object is returned and KayitVarmi is never
			// set here. When several rows match, the last one overwrites the earlier values.
			if (dt.Rows.Count > 0)
			{
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					tl.KayitVarmi = true;
					tl.SetDegisenler(tl.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
					tl.SetDegisenler(tl.KullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["SERVISKULLANICIID"]));
					tl.SetDegisenler(tl.KimlikYetkiVarmı = ObjeDonustur.KentInt(dt.Rows[i]["KIMLIKYETKIVARMI"]));
					tl.SetDegisenler(tl.AdresYetkiVarmı = ObjeDonustur.KentInt(dt.Rows[i]["ADRESYETKIVARMI"]));
					tl.SetDegisenler(tl.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]));
					tl.SetDegisenler(tl.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
					tl.SetDegisenler(tl.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
					tl.SetDegisenler(tl.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["ILKKAYITTARIHI"]));
					tl.SetDegisenler(tl.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["SONKAYITTARIHI"]));
					tl.SetDegisenler(tl.LinkId = ObjeDonustur.KentLong(dt.Rows[i]["LINKID"]));
				}
			}
			return tl;
		}

		public BireyKurumYetkiCL OkuKey(long KullaniciId)
		{
			BireyKurumYetkiCL tl = new BireyKurumYetkiCL();
			string sorgu;

			sorgu = "Select * FROM BIREYKURUMYETKI WHERE ID > 0 " + " AND SERVISKULLANICIID > 0 " + " AND SERVISKULLANICIID = " + SqlVtIslem.SqlKolonEkle(KullaniciId);

			DataTable dt = null;

			dt = VtIslem.ExecuteReader(sorgu);

			if (dt.Rows.Count > 0)
			{
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					// Each matching row triggers a full OkuId reload, so only the last match is
					// returned.
					tl = this.OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
				}
			}
			return tl;
		}

		public void Kayit(BireyKurumYetkiType pType)
		{
			/// <summary>
			/// sorgu yi tutacak olan string
			/// </summary>
			string sorgu = "";
			/// <summary>
			/// LogIslemNo classdan gelen veri tutldu
			/// </summary>
			string strLogIslemNo = pType.LogIslemNo;

			/// <summary>
			/// BireyKurumYetkiCL nin nesnesi oluşturuyor
			/// </summary>
			BireyKurumYetkiCL tl = new BireyKurumYetkiCL();

			// There is no user filter here, so every row with a positive ID is removed, not only
			// the rows for users in pType.Liste.
			sorgu = "Select ID FROM BIREYKURUMYETKI WHERE ID > 0 " + "";

			DataTable dt = null;

			dt = VtIslem.ExecuteReader(sorgu);
			if (dt.Rows.Count > 0)
			{
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					tl.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]);
					tl=OkuId(tl.Id);

					// The update and delete for one row share a scope, and Complete is reached
					// only if both succeed. A rethrown error therefore rolls back that row, but
					// rows processed earlier stay committed.
					using (TransactionScope ts = new TransactionScope())
					{
						try
						{
							// The row receives the current log number, user and date before it is
							// deleted.
							sorgu =
							string.Format(@"UPDATE BIREYKURUMYETKI
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(tl.Id), SqlVtIslem.SqlKolonEkle(strLogIslemNo), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
							VtIslem.ExecuteNonQuery(sorgu);
						}
						catch (OracleException ex)
						{
							throw;
						}

						// The id is concatenated with ObjeDonustur.KentLong rather than
						// SqlVtIslem.SqlKolonEkle.
						sorgu = "Delete FROM BIREYKURUMYETKI WHERE ID > 0 " + " AND ID = " + ObjeDonustur.KentLong(tl.Id);
						try
						{
							VtIslem.ExecuteNonQuery(sorgu);
						}
						catch (Exception ex)
						{
							throw;
						}

						ts.Complete();

					}
				}
			}

			foreach (var item in pType.Liste)
			{
				// Entries whose KullaniciId converts to zero or less are skipped entirely.
				if (ObjeDonustur.KentLong(item.KullaniciId) > 0)
				{
					// The insert writes only the key and audit columns. PkValue from the result
					// becomes the new row's Id, and the permission flags are written by the later
					// update.
					var KentIdReturn = VtIslem.VtDorlezaId("BIREYKURUMYETKI", new KentColumn
					{
						ColAd = "ID",
						ColValue = 0
					}, KentIdIslemTuru.IdArttirKeySabit, new List<KentColumn>()
					{
						new KentColumn
						{
							ColAd = "SERVISKULLANICIID",
							ColValue = item.KullaniciId
						}
					}, new List<KentColumn>()
					{
						new KentColumn
						{
							ColAd = "ILKKAYITKULLANICIID",
							ColValue = pType.ServisKontrol.KullaniciId
						},
						new KentColumn
						{
							ColAd = "ILKKAYITTARIHI",
							ColValue = pType.ServisKontrol.SistemTarih
						},
						new KentColumn
						{
							ColAd = "SONKAYITKULLANICIID",
							ColValue = pType.ServisKontrol.KullaniciId
						},
						new KentColumn
						{
							ColAd = "SONKAYITTARIHI",
							ColValue = pType.ServisKontrol.SistemTarih
						},
						new KentColumn
						{
							ColAd = "LOGISLEMNO",
							ColValue = strLogIslemNo
						}
					});

					// A fresh object means SetDegisenler holds only this item's values and none
					// from the loop above.
					tl = new BireyKurumYetkiCL();
					tl.SetDegisenler(tl.Id = KentIdReturn.PkValue);
					tl.SetDegisenler(tl.Id = KentIdReturn.PkValue);
					tl.SetDegisenler(tl.KullaniciId = item.KullaniciId);
					tl.SetDegisenler(tl.KimlikYetkiVarmı = item.KimlikYetkiVarmı);
					tl.SetDegisenler(tl.AdresYetkiVarmı = item.AdresYetkiVarmı);
					tl.SetDegisenler(tl.LogIslemNo = strLogIslemNo);
					tl.SetDegisenler(tl.LinkId = pType.ServisKontrol.LinkNo);
					tl.SetDegisenler(tl.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
					tl.SetDegisenler(tl.SonKayitTarihi = pType.ServisKontrol.SistemTarih);

					// The insert above runs outside any transaction, so if this update fails, the
					// row stays without its flags.
					sorgu = tl.GetUpdate();
					VtIslem.ExecuteNonQuery(sorgu);
				}
			}
		}
		public DataTable BeyanTipiOku()
		{
			// The LEFT JOIN keeps users that have no permission row. For those users, every Y
			// column comes back null.
			string sorgu = " SELECT K.ID KULLANICIID , K.KODU, K.ADI,Y.* FROM SERVISKULLANICI K" +
							"            LEFT JOIN BIREYKURUMYETKI Y ON K.ID=Y.SERVISKULLANICIID " +
							"            WHERE FN_SERVISKULLANICIYETKI ( K.ID, 1, 105 ) = 1";
			var dt = VtIslem.ExecuteReader(sorgu);
			// The returned table is named after the permission table, not after SERVISKULLANICI.
			dt.TableName = "BIREYKURUMYETKI";
			return dt;
		}

	}
}
