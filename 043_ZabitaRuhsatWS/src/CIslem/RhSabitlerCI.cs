/*
 * Reads, saves and deletes the RHSABITLER settings row through VtIslem and VtBaglan, and records
 * each save or delete in an audit log. OkuId fills an RhSabitlerCL from a query result and also
 * loads the four related BvkSicil records the row points to. Kayit and Iptal call OkuId first to
 * capture the row's earlier state as log text. They then run their statement on an opened VtBaglan
 * connection, write a Log entry with before and after text, and close the connection. Kayit either
 * updates an existing row or first creates one with VtDorlezaId and then applies the same update.
 */
namespace ZabitaRuhsat.WS.CIslem
{
	#region Using ...
	using System.Collections.Generic;
	using System.Data;
	using Kent.Common;
	using ZabitaRuhsat.Lib.CLib;
	using BelmeRo.Lib.CIstek;
	using BelmeRo.WS.Vt;
	#endregion
	
	public class RhSabitlerCI
	{
	
		public RhSabitlerCL OkuId(long id)
		{
			RhSabitlerCL oSicil = new RhSabitlerCL();
			
			// The query fixes the row to ID 1, so at most that single row is read.
			var selectCommand = "SELECT * FROM RHSABITLER  A WHERE A.ID > 0 AND A.ID=1";
			var dtbValue = new DataTable();
			dtbValue = BelmeRo.WS.Vt.VtIslem.ExecuteReader(selectCommand);   
			// With no rows, a new RhSabitlerCL is returned with KayitVarmi left as a fresh
			// instance has it, which Kayit and Iptal use to tell "no row" apart.
			if (dtbValue.Rows.Count > 0)
			{               
				// If several rows came back, each later row would overwrite the values of the
				// earlier one on the same object.
				for (int i = 0; i < dtbValue.Rows.Count; i++)
				{	
										 oSicil.KayitVarmi = true;
                    ObjeDonustur.KentDbLong(dtbValue.Rows[i]["ID"]);
						// Each assignment is written inside the call, so SetDegisenler receives
						// the value just stored on the property.
						oSicil.SetDegisenler(oSicil.Id = ObjeDonustur.KentDbLong(dtbValue.Rows[i]["ID"]));
						oSicil.SetDegisenler(oSicil.BvkSicilIdIlgiliMemur = ObjeDonustur.KentDbLong(dtbValue.Rows[i]["BVKSICILIDILGILIMEMUR"]));
						oSicil.SetDegisenler(oSicil.BvkSicilIdDaireMemur = ObjeDonustur.KentDbLong(dtbValue.Rows[i]["BVKSICILIDDAIREMEMUR"]));
						oSicil.SetDegisenler(oSicil.BvkSicilIdDuzenleyenMemur = ObjeDonustur.KentDbLong(dtbValue.Rows[i]["BVKSICILIDDUZENLEYENMEMUR"]));
						oSicil.SetDegisenler(oSicil.BvkSicilIdOnaylayanMemur = ObjeDonustur.KentDbLong(dtbValue.Rows[i]["BVKSICILIDONAYLAYANMEMUR"]));
						oSicil.SetDegisenler(oSicil.SmsAktif = ObjeDonustur.KentDbLong(dtbValue.Rows[i]["SMSAKTIF"]));
						oSicil.SetDegisenler(oSicil.SmsSablon = ObjeDonustur.KentDbString(dtbValue.Rows[i]["SMSSABLON"]));

						// Each related record is read by its own BvkSicilCI lookup using the id
						// column of this row.
						oSicil.SetDegisenler(oSicil.SicilIlgiliMemurBilgisi = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(dtbValue.Rows[i]["BVKSICILIDILGILIMEMUR"])));
						// A null lookup is replaced by an empty BvkSicilCL, so callers get an
						// object rather than null.
						if (oSicil.SicilIlgiliMemurBilgisi == null)
						{
							oSicil.SicilIlgiliMemurBilgisi =new BireyKurum.Lib.CLib.BvkSicilCL();
						}
						oSicil.SetDegisenler(oSicil.SicilDaireMemurBilgisi = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(dtbValue.Rows[i]["BVKSICILIDDAIREMEMUR"])));
						if (oSicil.SicilDaireMemurBilgisi == null)
						{
							oSicil.SicilDaireMemurBilgisi =new BireyKurum.Lib.CLib.BvkSicilCL();
						}
						oSicil.SetDegisenler(oSicil.SicilDuzenleyenMemurBilgisi = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(dtbValue.Rows[i]["BVKSICILIDDUZENLEYENMEMUR"])));
						if (oSicil.SicilDuzenleyenMemurBilgisi == null)
						{
							oSicil.SicilDuzenleyenMemurBilgisi =new BireyKurum.Lib.CLib.BvkSicilCL();
						}
						oSicil.SetDegisenler(oSicil.SicilOnaylayanMemurBilgisi = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(dtbValue.Rows[i]["BVKSICILIDONAYLAYANMEMUR"])));
						if (oSicil.SicilOnaylayanMemurBilgisi == null)
						{
							oSicil.SicilOnaylayanMemurBilgisi =new BireyKurum.Lib.CLib.BvkSicilCL();
						}
						oSicil.SetDegisenler(oSicil.CanliMuzikHeryilArtisYok = ObjeDonustur.KentDbLong(dtbValue.Rows[i]["CANLIMUZIK_HERYILARTISYOK"]));
						oSicil.SetDegisenler(oSicil.TatilGunleriHeryilArtisYok = ObjeDonustur.KentDbLong(dtbValue.Rows[i]["TATILGUNLERI_HERYILARTISYOK"]));
						oSicil.SetDegisenler(oSicil.MesulMudurGunleriHeryilArtisYok = ObjeDonustur.KentDbLong(dtbValue.Rows[i]["MESULMUDUR_HERYILARTISYOK"]));
						oSicil.SetDegisenler(oSicil.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dtbValue.Rows[i]["ILKKAYITKULLANICIID"]));
						oSicil.SetDegisenler(oSicil.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dtbValue.Rows[i]["SONKAYITKULLANICIID"]));
						oSicil.SetDegisenler(oSicil.IlkKayitTarihi = ObjeDonustur.KentDbDate(dtbValue.Rows[i]["ILKKAYITTARIHI"]));
						oSicil.SetDegisenler(oSicil.SonKayitTarihi = ObjeDonustur.KentDbDate(dtbValue.Rows[i]["SONKAYITTARIHI"]));
						oSicil.SetDegisenler(oSicil.LinkId = ObjeDonustur.KentDbLong(dtbValue.Rows[i]["LINKID"]));

					
				}
			}
			return oSicil;
		}

/// <summary>
/// Saves paramSicil and returns that same object, now holding the audit fields, the id and
/// KayitEdildimi set to true.
/// </summary>
public RhSabitlerCL Kayit(RhSabitlerCL paramSicil, ServisIstek paramIstek)
		{
			var selectCommand = "";
			var selectCommandOld = "";
			var selectCommandNew = "";

					var oSicilOld = new RhSabitlerCL();
					var opSicilNew = new RhSabitlerCL();
					int toplamTablo = 2;

					// Earlier state is only captured for a record marked as existing with a
					// positive id; otherwise the log's before text stays empty.
					if (paramSicil.KayitVarmi && paramSicil.Id > 0)
					{
						oSicilOld = OkuId(paramSicil.Id);
						selectCommandOld = oSicilOld.GetLog();
					}
					opSicilNew = new RhSabitlerCL();
					// This assignment shares the reference, so every change below is also made to
					// the caller's paramSicil.
					opSicilNew = paramSicil;

					opSicilNew.SetDegisenler(opSicilNew.LinkId = paramIstek.LinkNo);
					opSicilNew.SetDegisenler(opSicilNew.SonKayitKullaniciId = paramIstek.KullaniciId);
					opSicilNew.SetDegisenler(opSicilNew.SonKayitTarihi = paramIstek.SistemTarih);

					// The first-record user and date are passed to SetDegisenlerBosalt before
					// GetUpdate builds the statement; for a new row they are supplied to
					// VtDorlezaId below instead.
					opSicilNew.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
					opSicilNew.SetDegisenlerBosalt("ILKKAYITTARIHI");
					
					// A related id of 0 is passed to SetDegisenlerBosalt instead of being written
					// as a value.
					if(opSicilNew.BvkSicilIdIlgiliMemur == 0)
					{
						opSicilNew.SetDegisenlerBosalt("BVKSICILIDILGILIMEMUR");
					}
					if(opSicilNew.BvkSicilIdDaireMemur == 0)
					{
						opSicilNew.SetDegisenlerBosalt("BVKSICILIDDAIREMEMUR");
					}
					if(opSicilNew.BvkSicilIdDuzenleyenMemur == 0)
					{
						opSicilNew.SetDegisenlerBosalt("BVKSICILIDDUZENLEYENMEMUR");
					}
					if(opSicilNew.BvkSicilIdOnaylayanMemur == 0)
					{
						opSicilNew.SetDegisenlerBosalt("BVKSICILIDONAYLAYANMEMUR");
					}

					opSicilNew.KayitEdildimi = false;
					BelmeRo.WS.Vt.VtBaglan pVtBaglan = new BelmeRo.WS.Vt.VtBaglan();
					pVtBaglan.Open();
					var oLog = new BelmeRo.WS.Vt.Log();
					oLog.KentNesneId = paramIstek.KentNesneId;
					oLog.LinkId = paramIstek.LinkNo;
					oLog.Tablo = opSicilNew.TabloAdi;

						
			    		// A new row is created first with the ID column fixed to 1 and all four
			    		// audit columns filled, and its key becomes the object's Id.
			    		if (! opSicilNew.KayitVarmi && ObjeDonustur.KentLong(opSicilNew.Id) == 0)
						{
							var ologVtDorlezaId = new KentIdReturn();
							ologVtDorlezaId = VtIslem.VtDorlezaId(@"RHSABITLER",
								 new KentColumn { ColAd = "ID", ColValue=1},
							KentIdIslemTuru.IdSabitKeyYok ,   
							null,
							new List<KentColumn> {
												new KentColumn{ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
												new KentColumn{ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih},
												new KentColumn{ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
												new KentColumn{ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih}});

												opSicilNew.SetDegisenler(opSicilNew.Id = ologVtDorlezaId.PkValue);
												// The log operation type is 2 for an existing row
												// and 1 after a row was created here; it is cast to
												// VtIslemTur below.
												toplamTablo = 1;
						}
					
					// The update runs on both paths, so a freshly created row also receives the
					// remaining changed columns.
					selectCommand = opSicilNew.GetUpdate();
					pVtBaglan.CmdIslem.CommandText = selectCommand;
					pVtBaglan.CmdIslem.ExecuteNonQuery();

					// The after text is taken only after the update has run, so the log pairs the
					// earlier state with the saved one.
					selectCommandNew = opSicilNew.GetLog();

      				oLog.TabloKayitId = opSicilNew.Id;
					oLog.Islem = (BelmeRo.WS.Vt.VtIslemTur)toplamTablo;
					oLog.VeriOncekiKayit = selectCommandOld;
					oLog.VeriSonrakiKayit = selectCommandNew;
					oLog.LogYaz();

					opSicilNew.KayitEdildimi = true;
					pVtBaglan.Close();
					return opSicilNew;
		}

/// <summary>
/// Deletes the row with paramSicil's id, logs its earlier state, and returns a new object with
/// IptalEdildimi set.
/// </summary>
public RhSabitlerCL Iptal(RhSabitlerCL paramSicil, ServisIstek paramIstek)
		{
			var selectCommand = "";

			var oSicilOld = new RhSabitlerCL();
			var oSicil = new RhSabitlerCL();

			// For an id of 0 or less nothing is deleted or logged, and the returned object does
			// not have IptalEdildimi set.
			if (ObjeDonustur.KentLong(paramSicil.Id) > 0)
			{
				oSicilOld = OkuId(paramSicil.Id);
				var selectCommandOld = "";
				// If OkuId found no row, the delete still runs, but the log gets empty before
				// text.
				if (oSicilOld.KayitVarmi)
				{
					selectCommandOld = oSicilOld.GetLog();
				}
                     BelmeRo.WS.Vt.VtBaglan pVtBaglan = new BelmeRo.WS.Vt.VtBaglan();
					pVtBaglan.Open();
					// The id goes through SqlKolonEkle before it is joined into the delete
					// statement.
					selectCommand = "Delete FROM RHSABITLER WHERE ID > 0" +
							" AND ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramSicil.Id);
					pVtBaglan.CmdIslem.CommandText = selectCommand;
					pVtBaglan.CmdIslem.ExecuteNonQuery();

					// The log takes the table name and record id from the object OkuId read, not
					// from paramSicil.
					new BelmeRo.WS.Vt.Log
					{
						KentNesneId = paramIstek.KentNesneId,
						LinkId = paramIstek.LinkNo,
						Tablo = oSicilOld.TabloAdi,
						TabloKayitId = oSicilOld.Id,
						Islem =  BelmeRo.WS.Vt.VtIslemTur.Delete,
						VeriOncekiKayit = selectCommandOld,
						VeriSonrakiKayit = ""
					}.LogYaz();

					oSicil = new RhSabitlerCL();
					oSicil.IptalEdildimi = true;
                    pVtBaglan.Close();
			}
			return oSicil;
            
		}
		
	}
}
