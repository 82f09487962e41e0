/*
 * Reads, saves, deletes, steps through and lists rows of the SBTRAYICGIDECEGIYER table, with each
 * query built as SQL text and run through BelmeRo.WS.Vt.VtIslem. OkuId loads one full row into a
 * SbtTapuRayicGidecegiYerCL and registers each column with SetDegisenler, and OkuKey finds the ID
 * by KODU and then hands over to OkuId. Kayit reserves a row through VtDorlezaId when the object
 * is new, then writes its fields with the UPDATE text the object builds in GetUpdate. Iptal stamps
 * the audit columns and deletes the row inside one TransactionScope, while KayitKonumlan and
 * ListeTable serve record navigation and list screens.
 */
using System.Data;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Transactions;
using System.Data.Common;
using Kent.Common;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CLib;
using BelmeRo.WS.Vt;

using Oracle.DataAccess.Client;

namespace SabitTanitimlar.WS.CIslem
{
//<Tablo>Rayiç Yer</Tablo>
    public class SbtTapuRayicGidecegiYerCI
    {
            /// <summary>
            /// When no row matches, the freshly built object is returned. Only rows with a positive
            /// ID and a positive KODU are found, so a row whose KODU is zero or below cannot be
            /// read by ID here.
            /// </summary>
            public SbtTapuRayicGidecegiYerCL OkuId(long id)
            {
                 
                
                SbtTapuRayicGidecegiYerCL result = new SbtTapuRayicGidecegiYerCL();
                string sqlCumle = "";
                 
                
                sqlCumle = "Select *"
                     + " FROM SBTRAYICGIDECEGIYER"
                     +" WHERE"
                     + " ID > 0"
                     + " AND KODU > 0"
                     + " AND ID = " + SqlVtIslem.SqlKolonEkle(id) + "" ;
                //Sorgu Data
                DataTable dt = null;
                
                // The id is spliced into the SQL text through SqlVtIslem.SqlKolonEkle rather than
                // bound as a parameter. Every query in this class is built the same way.
                dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlCumle);
                
                 
                
                {
                   if (dt.Rows.Count>0)  
                   {
                      // If more than one row came back, each pass overwrites the same object, so
                      // the values of the last row remain.
                      for (int i=0; i<dt.Rows.Count; i++ )
                      {         
                            // KayitVarmi is set only inside this loop, so callers can tell a found
                            // row from an empty result by this flag.
                            result.KayitVarmi = true; 
                            // Each loaded value is registered with SetDegisenler right after
                            // assignment, so the object leaves here already carrying its columns
                            // in that record when it is later passed to Kayit.
                            result.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]); result.SetDegisenler(result.Id);
                          result.Kodu = ObjeDonustur.KentLong(dt.Rows[i]["KODU"]); result.SetDegisenler(result.Kodu);
                          result.Adi = ObjeDonustur.KentString(dt.Rows[i]["ADI"]); result.SetDegisenler(result.Adi);
                          result.LogIslemNo = ObjeDonustur.KentString(dt.Rows[i]["LOGISLEMNO"]); result.SetDegisenler(result.LogIslemNo);
                          result.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["ILKKAYITKULLANICIID"]); result.SetDegisenler(result.IlkKayitKullaniciId);
                          result.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["SONKAYITKULLANICIID"]); result.SetDegisenler(result.SonKayitKullaniciId);
                          result.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["ILKKAYITTARIHI"]); result.SetDegisenler(result.IlkKayitTarihi);
                          result.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["SONKAYITTARIHI"]); result.SetDegisenler(result.SonKayitTarihi);
                          result.LinkId = ObjeDonustur.KentLong(dt.Rows[i]["LINKID"]); result.SetDegisenler(result.LinkId);
                          // Log is filled from GetLog only after all columns of the row have been
                          // assigned and registered.
                          result.Log=result.GetLog();
                      }
                  }
                }
                return result;
            }
            /// <summary>
            /// Looks up by code by selecting only the ID for KODU, then re-reads through OkuId, so
            /// the result carries the same flags and Log as a read by ID. This query does not
            /// require KODU &gt; 0, but OkuId does, so a row with a code of zero or below is found
            /// here and then comes back empty.
            /// </summary>
            public SbtTapuRayicGidecegiYerCL OkuKey(long kodu)
            {
                 
                SbtTapuRayicGidecegiYerCL result = new SbtTapuRayicGidecegiYerCL();
                string sqlCumle = "";
                 
                
                sqlCumle = "Select ID"
                     + " FROM SBTRAYICGIDECEGIYER"
                     +" WHERE"
                     + " ID > 0 " 
                     + " AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu) + "" ;
                //Sorgu Data
                DataTable dt = null;
                
                dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlCumle);
                
                 
                
                {
                   if (dt.Rows.Count>0)  
                   {
                      for (int i=0; i<dt.Rows.Count; i++ )
                      {         
                            result.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]);
                         // The whole result is replaced by what OkuId returns; when several rows
                         // share the code, the last one wins.
                         if (result.Id>0) result = OkuId(result.Id);
                      }
                  }
                }
                return result;
            }
            /// <summary>
            /// Saves paramIslem and returns that same instance, because result is set to
            /// paramIslem, so the caller's object is modified in place. paramIstek supplies the
            /// user, system date and link number written to the audit columns.
            /// </summary>
            public SbtTapuRayicGidecegiYerCL Kayit(SbtTapuRayicGidecegiYerCL paramIslem, ServisIstek  paramIstek)
            {
                 
                string sqlCumle = "";
                SbtTapuRayicGidecegiYerCL result = new SbtTapuRayicGidecegiYerCL();
                result = new SbtTapuRayicGidecegiYerCL();
                 
                //islemler
                result = paramIslem;
                
                result.SetDegisenler(result.LogIslemNo = paramIslem.LogIslemNo);
                result.LinkId = paramIstek.LinkNo; result.SetDegisenler(result.LinkId);
                     
                result.SonKayitKullaniciId = paramIstek.KullaniciId;result.SetDegisenler(result.SonKayitKullaniciId);
                result.SetDegisenler(result.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));
                result.LinkId = paramIstek.LinkNo; result.SetDegisenler(result.LinkId);
     
                // The first-record user and date go to SetDegisenlerBosalt by column name; for a
                // new row those two columns are instead written by the VtDorlezaId call below.
                result.SetDegisenlerBosalt("ILKKAYITKULLANICIID");result.SetDegisenlerBosalt("ILKKAYITTARIHI");
                
                result.KayitEdildimi = false;
      
                // A row is reserved only when the object was neither loaded (KayitVarmi false) nor
                // given an ID. An object that carries a positive Id skips this step and goes
                // straight to the UPDATE.
                if (result.KayitVarmi == false && ObjeDonustur.KentLong(result.Id) == 0)
                {
                    KentIdReturn myId = new KentIdReturn();
                    // Reserves a row through VtDorlezaId in IdArttirKeyArttir mode, with KODU as the key
                    // column and ADI plus the audit columns as initial values. The generated ID
                    // and the code shown to the user are then copied back into the object.
                    myId = BelmeRo.WS.Vt.VtIslem.VtDorlezaId("SBTRAYICGIDECEGIYER", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir, new List<KentColumn>() { new KentColumn() { ColAd = "KODU", ColValue = result.Kodu }  }, new List<KentColumn>() {
                       new KentColumn() { ColAd = "ADI", ColValue = result.Adi }
                       ,new KentColumn(){ColAd="ILKKAYITKULLANICIID",ColValue=paramIstek.KullaniciId}  
                       ,new KentColumn(){ColAd="ILKKAYITTARIHI",ColValue=paramIstek.SistemTarih}
                       ,new KentColumn(){ColAd="SONKAYITKULLANICIID",ColValue=paramIstek.KullaniciId}  
                       ,new KentColumn(){ColAd="SONKAYITTARIHI",ColValue=paramIstek.SistemTarih}  
                       ,new KentColumn(){ColAd="LOGISLEMNO",ColValue=paramIslem.LogIslemNo}  });
                    result.Id = myId.PkValue;result.SetDegisenler(result.Id);
                     

                    // KODU is overwritten with the value VtDorlezaId returns, so the saved code
                    // can differ from the one the caller sent.
                    result.Kodu = ObjeDonustur.KentLong(myId.UiValue); result.SetDegisenler(result.Kodu);
                }
                // This runs for new and existing rows alike, and only after Id is known, so the
                // statement can target the row.
                sqlCumle = result.GetUpdate();
                //Yazma İşlemlerini Yap...
                BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(sqlCumle);
                // KayitEdildimi turns true only once ExecuteNonQuery returns; if it throws, the
                // flag set to false above stays false on the caller's object.
                result.KayitEdildimi = true;
                return result;
            }
            /// <summary>
            /// Deletes the row with paramIslem.Id. With no positive Id nothing runs, and an empty
            /// object comes back with IptalEdildimi untouched. The row is read first so that a
            /// failure returns its data together with SonucAciklama.
            /// </summary>
            public SbtTapuRayicGidecegiYerCL Iptal(SbtTapuRayicGidecegiYerCL paramIslem, ServisIstek paramIstek)
            {
                 
                string sqlCumle = "";
                SbtTapuRayicGidecegiYerCL result = new SbtTapuRayicGidecegiYerCL();
                if(ObjeDonustur.KentLong(paramIslem.Id)>0)
                {
                    result = OkuId(paramIslem.Id);
                    // The audit UPDATE and the DELETE share one scope. On an OracleException in
                    // either step, the scope is disposed without Complete, so the ambient
                    // transaction is not committed. Only OracleException is caught here.
                    using (TransactionScope ts = new TransactionScope())  
                    {
                        try
                        {
                          // Stamps LogIslemNo, the requesting user and the system date on the row
                          // just before it is deleted, inside the same transaction as the delete.
                          sqlCumle = string.Format(@"UPDATE SBTRAYICGIDECEGIYER
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramIslem.Id) + ""
                             
                             , SqlVtIslem.SqlKolonEkle(paramIslem.LogIslemNo)
                     
                    , SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId)
                     
                    , SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                          BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(sqlCumle); 
                        }
                        catch(OracleException ex)
                        {
                            result.SonucAciklama = ex.Message;
                            ts.Dispose();
                            return result;
                        }
                        try
                        {
                           sqlCumle = "Delete FROM SBTRAYICGIDECEGIYER"
                     +" WHERE"
                     + " ID > 0"
                     + " AND ID = " + SqlVtIslem.SqlKolonEkle(paramIslem.Id) +"";
                     
                          BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(sqlCumle); 
                        }
                        catch(OracleException ex)
                        {
                            // A failed delete gets its message from KentHata.GetHata by Oracle
                            // error number, with the fixed text used when that returns null. A
                            // failed update above reports the raw exception message instead.
                            result.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                            ts.Dispose();
                            return result;
                        }
                        ts.Complete();
                        
                          
                        }
                        // On success the row read earlier is discarded, and a fresh object carries
                        // only IptalEdildimi = true.
                        result = new SbtTapuRayicGidecegiYerCL();
                        result.IptalEdildimi = true;
                    }
                    return result;
                }
            /// <summary>
            /// Finds the code for first, previous, next or last navigation and returns it in Kodu
            /// without loading the row. For example, with codes 3, 7 and 12 and paramKodu 7,
            /// KAYITILK gives 3, KAYITONCEKI gives 3, KAYITSONRAKI gives 12 and KAYITSON gives 12.
            /// </summary>
            public SbtTapuRayicGidecegiYerCL KayitKonumlan(string paramIslemTuru, long paramKodu)
            {
                 
                //secimler
                SbtTapuRayicGidecegiYerCL result = new SbtTapuRayicGidecegiYerCL();
                string sqlCumle = "";
                            if (paramIslemTuru == "KAYITILK") sqlCumle = "Select"
                            + " MIN(KODU) AS KODU"

                             + " FROM SBTRAYICGIDECEGIYER"
                             +" WHERE"
                             + " ID > 0"
                             + " AND KODU > 0 "
                      + "" ;
                        
                        // Unlike KAYITILK and KAYITSON, the previous and next queries do not add
                        // KODU > 0. KAYITONCEKI can therefore reach codes of zero or below; these
                        // land in Kodu but do not set KayitVarmi.
                        if(paramIslemTuru=="KAYITONCEKI") sqlCumle = "Select"
                            + " MAX(KODU) AS KODU"

                      + " FROM SBTRAYICGIDECEGIYER"
                     +" WHERE"
                     + " ID > 0"
                     + " AND KODU < " + SqlVtIslem.SqlKolonEkle(paramKodu) + "" ;
                        
                        if(paramIslemTuru=="KAYITSONRAKI") sqlCumle = "Select"
                            + " MIN(KODU) AS KODU"

                      + " FROM SBTRAYICGIDECEGIYER"
                     +" WHERE"
                     + " ID > 0"
                     + " AND KODU > " + SqlVtIslem.SqlKolonEkle(paramKodu) + "" ;
                        
                        if(paramIslemTuru=="KAYITSON") sqlCumle = "Select"
                            + " MAX(KODU) AS KODU"

                      + " FROM SBTRAYICGIDECEGIYER"
                     +" WHERE"
                     + " ID > 0"
                     + " AND KODU > 0 "
                      + "" ;
                        
                        //Sorgu Data
                        DataTable dt = null;
                         
                
                        dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlCumle);
                        
                         
                        
                        {
                            // MIN and MAX return one row even with no match, giving NULL. So the
                            // positive-code check below, not the row count, decides KayitVarmi;
                            // for example, KAYITSONRAKI from the highest code finds nothing above
                            // it.
                            if (dt.Rows.Count>0)  
                            {
                                for (int i=0; i<dt.Rows.Count; i++ )
                                {         
                                    result.Kodu = ObjeDonustur.KentLong(dt.Rows[i]["KODU"]);
                                if (result.Kodu>0) result.KayitVarmi = true; 
                                }
                            }
                        }
                        return result;
                    }
            /// <summary>
            /// Returns raw rows for list screens. paramAramaTuru 1 lists codes from paramKodu
            /// upward ordered by code, 2 matches names starting with paramAdi, and 3 matches names
            /// containing it, the last two ordered by name. Any other value returns all rows with
            /// positive ID and KODU in no set order.
            /// </summary>
            public DataTable ListeTable (int paramAramaTuru, long paramKodu, string paramAdi)
            {
                int Arama = paramAramaTuru;
                long Kodu = paramKodu;
                string Adi = paramAdi;
                int AdiIntar = 0;
                 
                
                //secimler
                string sqlCumle = "Select"
                     
                      + " *"
                      
                     + " FROM SBTRAYICGIDECEGIYER"
                     +" WHERE"
                     + " ID > 0"
                     + " AND KODU > 0 ";  
            
                 
                 
                if(Arama==1)
                {
                    // A paramKodu of zero or below drops the lower bound, so every code is listed.
                    if (Kodu>0) sqlCumle = sqlCumle + " AND KODU >= " + SqlVtIslem.SqlKolonEkle(Kodu) + "";
                    sqlCumle=sqlCumle+ " ORDER BY KODU";
                }
                else if(Arama==2)
                {
                    if (Adi.Length>0)
                    {
                        AdiIntar = Adi.Length;
                        // This is a prefix match: the first AdiIntar characters of ADI are
                        // compared with the text. For example, 'Ank' gives SubStr(ADI, 0, 3) =
                        // 'Ank', which matches 'Ankara'; Oracle treats start position 0 as 1.
                        sqlCumle = sqlCumle + " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(AdiIntar) + ") = " + SqlVtIslem.SqlKolonEkle(Adi)+ "";
                    }
                    sqlCumle=sqlCumle+ " ORDER BY ADI";
                }
                else if(Arama==3)
                {
                    if (Adi.Length > 0)
                    {
                        // The text is wrapped in % on both sides so the name may appear anywhere
                        // in ADI.
                        Adi = "%" + Adi + "%";
                        sqlCumle = sqlCumle + " AND ADI LIKE " + SqlVtIslem.SqlKolonEkle(Adi) + "";
                    }
                    sqlCumle=sqlCumle+ " ORDER BY ADI";
                }
                //Sorgu Data
                DataTable dt = null;
                
                dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlCumle);
                
                 
                dt.TableName = "SBTRAYICGIDECEGIYER";
                return dt;
            }
            
        }
    }
