/*
 * Keeps one price and one agreement limit per year and tax item in SBTUSULSUZLUKFIYATLARI. OkuId
 * and OkuKey read a single row into a SbtUsulsuzlukFiyatlariCL; OkuKey finds the ID by year and
 * tax item and then calls OkuId. Kayit walks a list of rows and, for each one, reuses the existing
 * ID or reserves a new one through VtDorlezaId before writing price and limit with the UPDATE text
 * from GetUpdate. DataYukle and UsulsuzlukOkuKey return DataTables for display and lookup.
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
using SabitTanitimlar.Lib.CInterface;
using BelmeRo.WS.Vt;

namespace SabitTanitimlar.WS.CIslem
{
    public class SbtUsulsuzlukFiyatlariCI
    {
            /// <summary>
            /// Unlike the code-based reader for the other table, this has no KODU filter and does
            /// not fill Log. A missing row gives back the freshly built object.
            /// </summary>
            public SbtUsulsuzlukFiyatlariCL OkuId(long id)
            {
                 
                
                SbtUsulsuzlukFiyatlariCL result = new SbtUsulsuzlukFiyatlariCL();
                string sqlCumle = "";
                 
                
                sqlCumle = "Select *"
                     + " FROM SBTUSULSUZLUKFIYATLARI"
                     +" WHERE"
                     + " ID > 0"
                     + " AND ID = " + SqlVtIslem.SqlKolonEkle(id) + "" ;
                //Sorgu Data
                DataTable dt = null;
                
                dt = VtIslem.ExecuteReader(sqlCumle);
                
                 
                
                {
                   if (dt.Rows.Count>0)  
                   {
                      // Several matching rows would each overwrite the same object, leaving the
                      // values of the last one.
                      for (int i=0; i<dt.Rows.Count; i++ )
                      {         
                            result.KayitVarmi = true; 
                            result.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]); result.SetDegisenler(result.Id);
                          result.Yili = ObjeDonustur.KentLong(dt.Rows[i]["YILI"]); result.SetDegisenler(result.Yili);
                          result.VergikalemiId = ObjeDonustur.KentLong(dt.Rows[i]["SBTVERGIKALEMIID"]); result.SetDegisenler(result.VergikalemiId);
                          result.Fiyati = ObjeDonustur.KentDecimal(dt.Rows[i]["FIYATI"]); result.SetDegisenler(result.Fiyati);
                          result.UzlasmaLimit = ObjeDonustur.KentDecimal(dt.Rows[i]["UZLASMALIMIT"]); result.SetDegisenler(result.UzlasmaLimit);
                          result.SetDegisenler(result.LogIslemNo = ObjeDonustur.KentString(dt.Rows[i]["LOGISLEMNO"]));
                          result.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["ILKKAYITKULLANICIID"]); result.SetDegisenler(result.IlkKayitKullaniciId);
                          result.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["SONKAYITKULLANICIID"]); result.SetDegisenler(result.SonKayitKullaniciId);
                          result.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["ILKKAYITTARIHI"]); result.SetDegisenler(result.IlkKayitTarihi);
                          result.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["SONKAYITTARIHI"]); result.SetDegisenler(result.SonKayitTarihi);
                          result.LinkId = ObjeDonustur.KentLong(dt.Rows[i]["LINKID"]); result.SetDegisenler(result.LinkId);
                      }
                  }
                }
                return result;
            }
            /// <summary>
            /// The year and tax item pair acts as the lookup key. The matching ID is then loaded in
            /// full through OkuId, so KayitVarmi is set only when a row exists.
            /// </summary>
            public SbtUsulsuzlukFiyatlariCL OkuKey(int yili, long VergikalemiId)
            {
                 
                SbtUsulsuzlukFiyatlariCL result = new SbtUsulsuzlukFiyatlariCL();
                string sqlCumle = "";
                 
                
                sqlCumle = "Select ID"
                     + " FROM SBTUSULSUZLUKFIYATLARI"
                     +" WHERE"
                     + " ID > 0 " 
                     + " AND YILI = " + SqlVtIslem.SqlKolonEkle(yili) + "" 
                     + " AND SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(VergikalemiId) + "" ;
                //Sorgu Data
                DataTable dt = null;
                
                dt = VtIslem.ExecuteReader(sqlCumle);
                
                 
                
                {
                   if (dt.Rows.Count>0)  
                   {
                      for (int i=0; i<dt.Rows.Count; i++ )
                      {         
                            result.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]);
                         if (result.Id>0) result = OkuId(result.Id);
                      }
                  }
                }
                return result;
            }
            /// <summary>
            /// Upserts each row of pType.Tablo one at a time, without opening a TransactionScope
            /// here: each row is looked up, reserved if absent, then updated. Nothing is returned,
            /// so no per-row outcome reaches the caller.
            /// </summary>
            public void Kayit(SbtIUsulsuzlukFiyatlariType pType)
            {
                 
                string sqlCumle = "";
                //secimler
                int yili = pType.Yili;
                
                SbtUsulsuzlukFiyatlariCL itemp = new SbtUsulsuzlukFiyatlariCL();
                foreach (SbtUsulsuzlukFiyatlariTablo item in pType.Tablo)
                {   
                    // A positive pType.Yili applies to every row. Otherwise yili is reset from
                    // each row's own Yili on every pass, so rows with different years are written
                    // under their own years.
                    if (pType.Yili<=0) yili = item.Yili;
                    decimal fiyati = item.Fiyati;
                    decimal uzlasmalimit = item.UzlasmaLimit;
                    long Id = 0;
                 
     
                    // The result of OkuKey decides whether the existing row's Id is reused or a
                    // new one is reserved below.
                    itemp = OkuKey(yili, item.VergikalemiId);
                    bool KayitVarmi = itemp.KayitVarmi;
                    if ( KayitVarmi == true )
                    {
                        Id = itemp.Id;
                    }
                    if (KayitVarmi==false)
                    {
                        KentIdReturn myId = new KentIdReturn();
                        // IdArttirKeySabit mode with the (year, tax item) key. Only the audit columns are
                        // seeded here, and the price and limit values come from the UPDATE that
                        // follows.
                        myId = VtIslem.VtDorlezaId("SBTUSULSUZLUKFIYATLARI", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeySabit, new List<KentColumn>() { new KentColumn() { ColAd = "YILI", ColValue = yili }, new KentColumn() { ColAd = "SBTVERGIKALEMIID", ColValue = item.VergikalemiId }  }, new List<KentColumn>() {
                           new KentColumn(){ColAd="ILKKAYITKULLANICIID",ColValue=pType.ServisKontrol.KullaniciId}  
                           ,new KentColumn(){ColAd="ILKKAYITTARIHI",ColValue=pType.ServisKontrol.SistemTarih}
                           ,new KentColumn(){ColAd="SONKAYITKULLANICIID",ColValue=pType.ServisKontrol.KullaniciId}  
                           ,new KentColumn(){ColAd="SONKAYITTARIHI",ColValue=pType.ServisKontrol.SistemTarih}  
                           ,new KentColumn(){ColAd="LOGISLEMNO",ColValue=pType.LogIslemNo}  });
                        // Unlike Kayit for the other table, UiValue is not read here; only PkValue
                        // is taken from the reservation.
                        Id = myId.PkValue;
                    }
                    // A fresh object is filled with only the values to write, so GetUpdate works
                    // from this request's data rather than from the row OkuKey loaded. The
                    // first-record user and date are never assigned on it.
                    itemp = new SbtUsulsuzlukFiyatlariCL();
                    itemp.Id = Id; itemp.SetDegisenler(itemp.Id);
                    itemp.SetDegisenler(itemp.LogIslemNo = pType.LogIslemNo);
                    itemp.Yili = yili; itemp.SetDegisenler(itemp.Yili);
                    itemp.VergikalemiId = item.VergikalemiId; itemp.SetDegisenler(itemp.VergikalemiId);
                    itemp.Fiyati = fiyati; itemp.SetDegisenler(itemp.Fiyati);
                    itemp.UzlasmaLimit = uzlasmalimit; itemp.SetDegisenler(itemp.UzlasmaLimit);
                    itemp.LinkId = pType.ServisKontrol.LinkNo; itemp.SetDegisenler(itemp.LinkId);
                    itemp.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId;itemp.SetDegisenler(itemp.SonKayitKullaniciId);
                    itemp.SetDegisenler(itemp.SonKayitTarihi = pType.ServisKontrol.SistemTarih);
                    sqlCumle = itemp.GetUpdate();
                   //Yazma İşlemlerini Yap...
                    VtIslem.ExecuteNonQuery(sqlCumle);
                }
              }
           /// <summary>
           /// Lists the tax items with the price and limit saved for pYili, showing 0 where no
           /// price row exists for that year.
           /// </summary>
           public DataTable DataYukle(int pYili)
            {
                 
                //secimler
                string sqlCumle = "SELECT S.ID,S.KODU,S.ADI,NVL(F.FIYATI,0) FIYATI , NVL(F.UZLASMALIMIT,0) UZLASMALIMIT  " 
                     + " FROM SBTVERGIKALEMI S LEFT JOIN SBTUSULSUZLUKFIYATLARI F ON  S.ID=F.SBTVERGIKALEMIID";
                       
                        // The year test is appended to the ON clause, before the WHERE clause is
                        // added. This keeps tax items without a price row for that year in the
                        // LEFT JOIN, and NVL turns their missing price and limit into 0.
                        sqlCumle = sqlCumle +  " AND F.YILI= " + SqlVtIslem.SqlKolonEkle(pYili) + "";
                        
                        // Results are restricted to two fixed SBTVERGIKALEMI IDs and ordered by
                        // their code.
                        sqlCumle=sqlCumle+ " WHERE S.ID IN (100,101) ORDER BY S.KODU ";
                        
                        //Sorgu Data
                        DataTable dt = null;
                
                        dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlCumle);
                        
                         
                        dt.TableName = "USULSUZLUKFIYATLARI";
                        return dt;
                    }
           /// <summary>
           /// Returns every price row for pYili and all later years, not a single keyed row. A
           /// VergikalemiId of zero or below drops the tax item filter, so all tax items in those
           /// years come back.
           /// </summary>
           public DataTable UsulsuzlukOkuKey(int pYili, long VergikalemiId)
            {
                 
                //secimler
                string sqlCumle = "SELECT * FROM  SBTUSULSUZLUKFIYATLARI";
                     sqlCumle = sqlCumle + " WHERE YILI >= " + SqlVtIslem.SqlKolonEkle(pYili) + "";
                        if(VergikalemiId >0 )  sqlCumle = sqlCumle + " AND SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(VergikalemiId) + "";
                            //Sorgu Data
                        DataTable dt = null;
                       
                        dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlCumle);

                        dt.TableName = "USULSUZLUKFIYATLARI";
                        return dt;
            }
            
        }
    }
