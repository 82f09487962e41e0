/*
 * Provides list, read, save and delete operations for rows of the EBYSIMZAGECERSIZALGORITMA table,
 * each row being an id, a name (ADI), first and last record user and date, and a link id. OkuId
 * maps one row onto an EbysImzaGecersizAlgoritmaBean. Kayit takes a bean back: if it has no record
 * and no id, a new id is reserved first, and then the SQL built by the bean's GetUpdate is always
 * run. Iptal stamps the last-record user and date, writes a log entry and only then deletes the
 * row, stopping early if the stamp fails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Ebys.Lib.CLib;
using Kent.Common;
using Oracle.DataAccess.Client;

namespace Ebys.WS.CIslem
{
    public class EbysImzaGecersizAlgoritmaCI
    {
        /// <summary>
        /// Returns a DataSet holding one table named after the database table, with every row
        /// sorted by ADI.
        /// </summary>
        public DataSet gridDoldur()
        {
            DataSet ds = new DataSet();
            var strSql = "SELECT  * FROM EBYSIMZAGECERSIZALGORITMA ";
            strSql += "ORDER BY ADI";

            DataTable dt = new DataTable("EBYSIMZAGECERSIZALGORITMA");
            dt = VtIslem.ExecuteReader(strSql);
            // The assignment above replaces the table built with a name, so the name has to be set
            // again for callers that look the table up by name.
            dt.TableName = "EBYSIMZAGECERSIZALGORITMA";
            ds.Tables.Add(dt);

            return ds;
        }
        
        /// <summary>
        /// If id is zero or negative, the ID&gt;0 guard matches nothing and the bean comes back
        /// with KayitVarmi never set to true.
        /// </summary>
        public EbysImzaGecersizAlgoritmaBean OkuId(long id)
        {
            var returnBean = new EbysImzaGecersizAlgoritmaBean();
            var strSql ="SELECT * FROM EBYSIMZAGECERSIZALGORITMA  WHERE ID>0 AND ID= "+SqlVtIslem.SqlKolonEkle(id);

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(strSql);
            
            if (dt.Rows.Count > 0)
            {
                // The filter on ID normally gives one row; if more came back, the fields would
                // hold the last row's values.
                for (var i = 0; i < dt.Rows.Count; i++)
                {
                    returnBean.KayitVarmi = true;
                  
// The assignment expression yields the value it stores, so each field is set and that same value
// goes to SetDegisenler.
returnBean.SetDegisenler(returnBean.Id= dt.Rows[i]["ID"].KentDbLong());
returnBean.SetDegisenler(returnBean.Adi = dt.Rows[i]["ADI"].KentDbString());
returnBean.SetDegisenler(returnBean.IlkKayitKullaniciId = dt.Rows[i]["ILKKAYITKULLANICIID"].KentDbLong());
returnBean.SetDegisenler(returnBean.SonKayitKullaniciId = dt.Rows[i]["SONKAYITKULLANICIID"].KentDbLong());
returnBean.SetDegisenler(returnBean.IlkKayitTarihi= dt.Rows[i]["ILKKAYITTARIHI"].KentDbDate());
returnBean.SetDegisenler(returnBean.SonKayitTarihi= dt.Rows[i]["SONKAYITTARIHI"].KentDbDate());
returnBean.SetDegisenler(returnBean.LinkId = dt.Rows[i]["LINKID"].KentDbLong());
                }
                // The raw DataTable is kept on the bean next to the mapped fields.
                returnBean.DtEbysImzaGecersizAlgoritma = dt;
            }
            return returnBean;
        }

        
        public EbysImzaGecersizAlgoritmaBean Kayit(EbysImzaGecersizAlgoritmaBean paramDefter, ServisIstek paramIstek)
        {
            var strSql = "";
            var strLog1 = "";
            var returnBean = new EbysImzaGecersizAlgoritmaBean();
            
            // A stored record is read before the changes so that its GetLog text is taken.
            if (paramDefter.KayitVarmi && paramDefter.Id > 0)
            {
                returnBean = OkuId(paramDefter.Id);
                strLog1 = returnBean.GetLog();
            }
			// From here returnBean is the caller's own paramDefter object, so every change below
			// is also seen by the caller.
			returnBean = new EbysImzaGecersizAlgoritmaBean();
            returnBean = paramDefter;
            returnBean.SetDegisenler(returnBean.LinkId = paramIstek.LinkNo);
            returnBean.SetDegisenler(returnBean.SonKayitKullaniciId = paramIstek.KullaniciId);
            returnBean.SetDegisenler(returnBean.SonKayitTarihi = paramIstek.SistemTarih);
            // The last-record user, date and link come from the request on each save, while the
            // two first-record columns go to SetDegisenlerBosalt; for a new row they are written
            // by the id call below instead.
            returnBean.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            returnBean.SetDegisenlerBosalt("ILKKAYITTARIHI");
            returnBean.KayitEdildimi = false;
				
			var vtIslem = new VtBaglan();
			vtIslem.Open();				
			// Insert only runs when KayitVarmi is false and Id converts to 0; a bean with
			// KayitVarmi false and, say, Id 7 goes straight to the update.
			if (!returnBean.KayitVarmi && ObjeDonustur.KentLong(returnBean.Id )== 0)
            {


                // IdArttirKeyYok takes the next free id; the ColValue of 0 is the starting value passed
                // with that mode.
                var kentIdRetVal = VtIslem.VtDorlezaId("EBYSIMZAGECERSIZALGORITMA", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok,null,
                    new List<KentColumn>() {
					new KentColumn{ColAd="ILKKAYITKULLANICIID", ColValue=paramIstek.KullaniciId},
					new KentColumn{ColAd="ILKKAYITTARIHI", ColValue=paramIstek.SistemTarih},
					new KentColumn{ColAd="SONKAYITKULLANICIID", ColValue=paramIstek.KullaniciId},
					new KentColumn{ColAd="SONKAYITTARIHI", ColValue=paramIstek.SistemTarih}
						});

                // The new key goes on the bean so that the update built next targets the row that
                // was just created; the log call uses action 1, and Iptal uses 2.
                returnBean.SetDegisenler(returnBean.Id = kentIdRetVal.PkValue);
				EbysLogCI.Kayit(1, 440, kentIdRetVal.PkValue, "EBYSIMZAGECERSIZALGORITMA",paramIstek.KentNesneId, paramIstek.IpNo,paramIstek.MacId,"İmza Algoritma",paramIstek.KullaniciId,paramIstek.LinkNo);
            }
			
            // This runs on both paths; for a new row it fills in the columns that the id call did
            // not write.
            strSql = returnBean.GetUpdate();
            
			vtIslem.CmdIslem.CommandText = strSql;
			vtIslem.CmdIslem.ExecuteNonQuery();
			
            // The flag is set only after ExecuteNonQuery returns; an exception leaves the method
            // without reaching it.
            returnBean.KayitEdildimi = true;
			vtIslem.Close();
			
            return returnBean;
        }
		

        
        public EbysImzaGecersizAlgoritmaBean Iptal(EbysImzaGecersizAlgoritmaBean paramDefter, ServisIstek paramIstek)
        {
            var strSql = "";
            var returnBean = new EbysImzaGecersizAlgoritmaBean();

			// An id of zero or less returns a fresh bean without touching the database.
			if (ObjeDonustur.KentDbLong(paramDefter.Id) <= 0) return returnBean;
			var vtIslem = new VtBaglan();
			vtIslem.Open();
			try
			{
				// The stamp runs through the static VtIslem.ExecuteNonQuery, not through the
				// connection opened above.
				strSql = string.Format(@"UPDATE EBYSIMZAGECERSIZALGORITMA
                                        SET                                        
                                        SONKAYITKULLANICIID = {0},
                                        SONKAYITTARIHI = {1}                                        
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramDefter.Id), SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId), SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));

				VtIslem.ExecuteNonQuery(strSql);
			}
			catch (OracleException oex)
			{
			    // If the stamp fails, the Oracle message goes on the caller's bean and no log
			    // entry or delete is made.
			    paramDefter.SonucAciklama = oex.Message;
			    return paramDefter;
			}
			try
			{
				EbysLogCI.Kayit(2, 440,paramDefter.Id, "EBYSIMZAGECERSIZALGORITMA",paramIstek.KentNesneId, paramIstek.IpNo,paramIstek.MacId,"İmza Algoritma",paramIstek.KullaniciId,paramIstek.LinkNo);
				
				strSql = "DELETE FROM EBYSIMZAGECERSIZALGORITMA WHERE ID= "+SqlVtIslem.SqlKolonEkle(paramDefter.Id);


				vtIslem.CmdIslem.CommandText = strSql;
				vtIslem.CmdIslem.ExecuteNonQuery();
				
			}
			catch (OracleException oex)
			{
				// When GetHata has no text for the Oracle error number, the fixed "İptal
				// edilemiyor" message is used instead.
				returnBean.SonucAciklama = KentHata.GetHata(oex.Number) ?? $"İptal edilemiyor";
				vtIslem.Close();
					
				return returnBean;
			}
			
			// Success returns a new bean whose only set flag is IptalEdildimi.
			returnBean = new EbysImzaGecersizAlgoritmaBean { IptalEdildimi = true };
		   vtIslem.Close();
		   return returnBean;
        }
    } 
} 
