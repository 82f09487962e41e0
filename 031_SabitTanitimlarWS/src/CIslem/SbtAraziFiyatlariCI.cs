/*
 * Stores and reads one price per year and land type in SBTARAZITIPIFIYATLARI. OkuKey finds a row
 * by year and SBTARAZITIPIID and then loads the whole record through OkuId. Kayit uses that lookup
 * to decide whether a row must be created before it writes the price. DataYukle lists the land
 * types of SBTARAZITIPI with their price for one year. Every statement is built as text from
 * SqlVtIslem.SqlKolonEkle values and run through VtIslem, and the class keeps no state between
 * calls.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Oracle.DataAccess.Client;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using System.Collections.Generic;
using System.Data;
using System.Transactions;
using Kent.Common;

namespace SabitTanitimlar.WS.CIslem
{
    public class SbtAraziFiyatlariCI
    {
        #region Okuma Rutinlari
        /// <summary>
        /// When no row has the given ID, a new object comes back with KayitVarmi left at its
        /// default. Otherwise the loop copies every column into the object, and if several rows
        /// came back, the last row's values remain.
        /// </summary>
        public SbtAraziTipiFiyatlariCL OkuId(long id)
        {
            SbtAraziTipiFiyatlariCL SbtAraziFiyatlariLi = new SbtAraziTipiFiyatlariCL();

            string Sql = @"Select * FROM SBTARAZITIPIFIYATLARI WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable Dt = new DataTable();

            Dt = VtIslem.ExecuteReader(Sql);
            if (Dt.Rows.Count > 0)
            {
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    SbtAraziFiyatlariLi.KayitVarmi = true;

                    // Each property is assigned inside the SetDegisenler argument, so the property
                    // is set first and the assigned value is then passed to SetDegisenler.
                    SbtAraziFiyatlariLi.SetDegisenler(SbtAraziFiyatlariLi.Id = ObjeDonustur.KentLong(Dt.Rows[i]["ID"]));
                    SbtAraziFiyatlariLi.SetDegisenler(SbtAraziFiyatlariLi.Yili = ObjeDonustur.KentLong(Dt.Rows[i]["YILI"]));
                    SbtAraziFiyatlariLi.SetDegisenler(SbtAraziFiyatlariLi.AraziTipiId = ObjeDonustur.KentLong(Dt.Rows[i]["SBTARAZITIPIID"]));

                    SbtAraziFiyatlariLi.SetDegisenler(SbtAraziFiyatlariLi.Fiyati = ObjeDonustur.KentDecimal(Dt.Rows[i]["FIYATI"]));

                    SbtAraziFiyatlariLi.SetDegisenler(SbtAraziFiyatlariLi.LogIslemNo = ObjeDonustur.KentString(Dt.Rows[i]["LOGISLEMNO"]));

                    SbtAraziFiyatlariLi.SetDegisenler(SbtAraziFiyatlariLi.IlkKayitKullaniciId = ObjeDonustur.KentLong(Dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    SbtAraziFiyatlariLi.SetDegisenler(SbtAraziFiyatlariLi.SonKayitKullaniciId = ObjeDonustur.KentLong(Dt.Rows[i]["SONKAYITKULLANICIID"]));

                    SbtAraziFiyatlariLi.SetDegisenler(SbtAraziFiyatlariLi.IlkKayitTarihi = ObjeDonustur.KentDate(Dt.Rows[i]["ILKKAYITTARIHI"]));
                    SbtAraziFiyatlariLi.SetDegisenler(SbtAraziFiyatlariLi.SonKayitTarihi = ObjeDonustur.KentDate((Dt.Rows[i]["SONKAYITTARIHI"])));

                    SbtAraziFiyatlariLi.SetDegisenler(SbtAraziFiyatlariLi.LinkId = ObjeDonustur.KentLong(Dt.Rows[i]["LINKID"]));
                }
            }

            return SbtAraziFiyatlariLi;
        }
        /// <summary>
        /// Only the ID is selected here, and the full record is then loaded through OkuId. With no
        /// match, the empty object is returned and KayitVarmi tells the two cases apart, which is
        /// how Kayit uses it.
        /// </summary>
        public SbtAraziTipiFiyatlariCL OkuKey(int yili,long araziTipiId)
        {
            SbtAraziTipiFiyatlariCL SbtAraziFiyatlariLi = new SbtAraziTipiFiyatlariCL();

            string Sql = @"Select ID FROM SBTARAZITIPIFIYATLARI WHERE ID > 0 " +
                                      " AND YILI = " + SqlVtIslem.SqlKolonEkle(yili) +
                                      " AND SBTARAZITIPIID = " + SqlVtIslem.SqlKolonEkle(araziTipiId);
            DataTable Dt = new DataTable();

            Dt = VtIslem.ExecuteReader(Sql);
            if (Dt.Rows.Count > 0)
            {
                for (int i = 0; i < Dt.Rows.Count; i++)
                {

                    // Id is stored on the current object just before OkuId replaces that object,
                    // so with several matching rows the record of the last one is returned.
                    SbtAraziFiyatlariLi.Id = ObjeDonustur.KentLong(Dt.Rows[i]["ID"]);
                    if (SbtAraziFiyatlariLi.Id > 0)
                        SbtAraziFiyatlariLi = OkuId(SbtAraziFiyatlariLi.Id);
                }
            }

            return SbtAraziFiyatlariLi;
        }
        #endregion

        #region Kayit Islemleri
        /// <summary>
        /// All rows share the single year pType.Yili. A new year and land type pair is first
        /// inserted through VtDorlezaId, and then every row is updated with the price and audit
        /// fields. There is no transaction across rows.
        /// </summary>
        public void Kayit(SbtAraziTipiFiyatlariType pType)
        {
            string Sql = "";

            SbtAraziTipiFiyatlariCL SbtAraziFiyatlariLi = new SbtAraziTipiFiyatlariCL();

            foreach (SbtAraziTipiFiyatlariTablo item in pType.Tablo)
            {
                
                long araziTipiId = item.AraziTipiId;
                decimal fiyati = item.Fiyati;

                long id = 0;

                //Kayit Var mi?
              
                SbtAraziFiyatlariLi = OkuKey(pType.Yili, araziTipiId);
                // KayitVarmi is set only inside OkuId, when the row with that ID is actually read
                // back.
                bool KayitVarmi = SbtAraziFiyatlariLi.KayitVarmi;

                if (KayitVarmi)
                {
                    id = SbtAraziFiyatlariLi.Id;
                }


                if (!KayitVarmi)
                {
                    KentIdReturn KentIdL = new KentIdReturn();
                    // VtDorlezaId is given the table, the ID column with value 0, the mode
                    // IdArttirKeySabit, YILI and SBTARAZITIPIID as key columns, and the audit
                    // columns. Its PkValue becomes the ID that the update below targets.
                    KentIdL = VtIslem.VtDorlezaId("SBTARAZITIPIFIYATLARI", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeySabit, new List<KentColumn>() { new KentColumn() { ColAd = "YILI", ColValue = pType.Yili },
                        new KentColumn() { ColAd = "SBTARAZITIPIID", ColValue = araziTipiId }},
                                       new List<KentColumn>() { new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId },
                                                                 new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih },
                                                                 new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId },
                                                                 new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = pType.ServisKontrol.SistemTarih },
                                                                 new KentColumn() { ColAd = "LOGISLEMNO", ColValue = pType.LogIslemNo } });
                    id = KentIdL.PkValue;
                }

                // A fresh object is used so that only the values set below are registered through
                // SetDegisenler. The IlkKayit columns are never set here, so they keep what the
                // insert wrote.
                SbtAraziFiyatlariLi = new SbtAraziTipiFiyatlariCL();

                SbtAraziFiyatlariLi.SetDegisenler(SbtAraziFiyatlariLi.Id = id);
                SbtAraziFiyatlariLi.SetDegisenler(SbtAraziFiyatlariLi.Yili = pType.Yili);
                SbtAraziFiyatlariLi.SetDegisenler(SbtAraziFiyatlariLi.AraziTipiId = araziTipiId);

                SbtAraziFiyatlariLi.SetDegisenler(SbtAraziFiyatlariLi.Fiyati = fiyati);


                SbtAraziFiyatlariLi.SetDegisenler(SbtAraziFiyatlariLi.LinkId = pType.ServisKontrol.LinkNo);
                SbtAraziFiyatlariLi.SetDegisenler(SbtAraziFiyatlariLi.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
                SbtAraziFiyatlariLi.SetDegisenler(SbtAraziFiyatlariLi.SonKayitTarihi = pType.ServisKontrol.SistemTarih);
                SbtAraziFiyatlariLi.SetDegisenler(SbtAraziFiyatlariLi.LogIslemNo = pType.LogIslemNo);

                // GetUpdate turns the registered values into one UPDATE statement, which runs for
                // each item of pType.Tablo.
                Sql = SbtAraziFiyatlariLi.GetUpdate();

                VtIslem.ExecuteNonQuery(Sql);


            }
        }
        #endregion
       
        /// <summary>
        /// The year test sits in the ON clause of the LEFT JOIN, so every land type is listed even
        /// when it has no price row for pYili; NVL then reports its FIYATI as 0. In a WHERE clause,
        /// the same test would drop those types.
        /// </summary>
        public DataTable DataYukle(int pYili)
        {
            string Sql = @"SELECT C.ID,C.KODU,c.adi,NVL(F.FIYATI,0) FIYATI FROM SBTARAZITIPI C LEFT JOIN SBTARAZITIPIFIYATLARI F  ON  C.ID=F.SBTARAZITIPIID";
            
                Sql += " AND F.YILI= " + SqlVtIslem.SqlKolonEkle(pYili);
                Sql += " ORDER BY C.KODU ";    
                
            DataTable Dt = new DataTable();

            Dt = VtIslem.ExecuteReader(Sql);
            Dt.TableName = "AZITIPIFIYATLARI";
            return Dt;
        }
    }
}
