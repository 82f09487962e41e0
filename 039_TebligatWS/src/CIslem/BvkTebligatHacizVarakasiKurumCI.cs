/*
 * Maintains the institution list that seizure notices are addressed to: saving a row, reading one
 * by id, deleting one, and listing all rows or the distinct institution types. Kayit uses the same
 * audit stamping and id allocation as the notice saves, but passes KURUMTIPI as a key column and
 * seeds the new row with its names and form of address. The read and list methods query
 * BVKTEBHACIZKURUM directly and return either a filled record object or named DataTables.
 */
using Tebligat.Lib.CInterface;
using Tebligat.Lib.CLib;
using BelmeRo.WS.Vt;
using Kent.Common;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;
using System.Data;
using System.Transactions;
using BelmeRo.Lib.CIstek;
using Oracle.DataAccess.Client;
using BelmeRo.Lib.Vt;

namespace Tebligat.WS.CIslem
{
    public class BvkTebligatHacizVarakasiKurumCI
    {
        #region Record

        public BvkTebligatHacizKurumCL Kayit(BvkTebligatHacizKurumCL pKurumParametre, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string strSql = "";
            BvkTebligatHacizKurumCL sicil = new BvkTebligatHacizKurumCL();

            // sicil and pKurumParametre are the same object from here on, so setting Id and
            // building the update through pKurumParametre below act on the record stamped here.
            sicil = pKurumParametre;
            sicil.SetDegisenler(sicil.LogIslemNo = pKurumParametre.LogIslemNo);

            sicil.SetDegisenler(sicil.LinkId = paramIstek.LinkNo);
            sicil.SetDegisenler(sicil.SonKayitKullaniciId = paramIstek.KullaniciId);
            sicil.SetDegisenler(sicil.SonKayitTarihi = paramIstek.SistemTarih);
            sicil.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            sicil.SetDegisenlerBosalt("ILKKAYITTARIHI");
            sicil.KayitEdildimi = false;

            //Sicil eklenmemiş ise
            if (sicil.KayitVarmi == false && sicil.Id.KentLong() == 0)
            {
                //Id bilgisi alanını al.
                KentIdReturn kentIdReturn = new KentIdReturn();
                // Uses KentIdIslemTuru.IdArttirKeyYok with KURUMTIPI as key column, like the header and
                // detail saves, which pass no key list.
                kentIdReturn = VtIslem.VtDorlezaId("BVKTEBHACIZKURUM",
                    new KentColumn() { ColAd = "ID", ColValue = 0 },
                    KentIdIslemTuru.IdArttirKeyYok,
                     new List<KentColumn> {
                        new KentColumn() { ColAd="KURUMTIPI",ColValue=sicil.KurumTipi},
                     },
                     new List<KentColumn> {
                        new KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                        new KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                        new KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                        new KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                        new KentColumn() { ColAd = "LOGISLEMNO", ColValue = pKurumParametre.LogIslemNo },
                        new KentColumn() { ColAd = "KURUMTIPIADI", ColValue = pKurumParametre.KurumTipiAdi },
                        new KentColumn() { ColAd = "KURUMADI", ColValue = pKurumParametre.KurumAdi },
                        new KentColumn() { ColAd = "HITAP", ColValue = pKurumParametre.Hitap },
                     }
                    );


                pKurumParametre.SetDegisenler(pKurumParametre.Id = kentIdReturn.PkValue);
            }

            strSql = pKurumParametre.GetUpdate();

            // Write errors are not caught, so on failure the exception reaches the caller and
            // KayitEdildimi remains false.
            VtIslem.ExecuteNonQuery(strSql);
            pKurumParametre.KayitEdildimi = true;
            return pKurumParametre;
        }
        #endregion

        #region SqlFunction

        public BvkTebligatHacizKurumCL OkuId(long pId, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            BvkTebligatHacizKurumCL sicil = new BvkTebligatHacizKurumCL();

            // Because of ID > 0, an id of zero or less matches no row, and the method then returns
            // an empty record with KayitVarmi false.
            string strSql = "Select * FROM BVKTEBHACIZKURUM WHERE ID > 0 AND ID =" + SqlVtIslem.SqlKolonEkle(pId);

            DataTable dstSicil = null;
            sicil.KayitVarmi = false;

            dstSicil = VtIslem.ExecuteReader(strSql);

            if (dstSicil.Rows.Count > 0)
            {                
                // Only the first row is read; KayitVarmi tells callers whether the fields below
                // hold database values or defaults.
                sicil.KayitVarmi = true;

                sicil.SetDegisenler(sicil.Id = dstSicil.Rows[0]["ID"].KentLong());
                sicil.SetDegisenler(sicil.KurumTipi = dstSicil.Rows[0]["KURUMTIPI"].KentDbLong());
                sicil.SetDegisenler(sicil.KurumTipiAdi = dstSicil.Rows[0]["KURUMTIPIADI"].KentDbString());  
                sicil.SetDegisenler(sicil.KurumAdi = dstSicil.Rows[0]["KURUMADI"].KentDbString());   
                sicil.SetDegisenler(sicil.Hitap = dstSicil.Rows[0]["HITAP"].KentDbString());   
                sicil.SetDegisenler(sicil.IlceIl = dstSicil.Rows[0]["ILCEIL"].KentDbString());  
                
                sicil.SetDegisenler(sicil.LogIslemNo = dstSicil.Rows[0]["LOGISLEMNO"].KentDbString());

                sicil.SetDegisenler(sicil.IlkKayitKullaniciId = dstSicil.Rows[0]["ILKKAYITKULLANICIID"].KentDbLong());
                sicil.SetDegisenler(sicil.SonKayitKullaniciId = dstSicil.Rows[0]["SONKAYITKULLANICIID"].KentDbLong());
                sicil.SetDegisenler(sicil.IlkKayitTarihi = dstSicil.Rows[0]["ILKKAYITTARIHI"].KentDbDate());
                sicil.SetDegisenler(sicil.SonKayitTarihi = dstSicil.Rows[0]["SONKAYITTARIHI"].KentDbDate());
                sicil.SetDegisenler(sicil.LinkId = dstSicil.Rows[0]["LINKID"].KentDbLong());                
            }

            return sicil;
        }
        #endregion
        #region Record

        public BvkTebligatHacizKurumCL IptalKurum(long pId, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            BvkTebligatHacizKurumCL sicil = new BvkTebligatHacizKurumCL();
            //Var mı kontrolü yapılıyor.
            if (!(pId > 0)) return sicil;

            string strSql = "";
            //Parametre silme
            strSql = "DELETE FROM BVKTEBHACIZKURUM WHERE ID=" + SqlVtIslem.SqlKolonEkle(pId);

            // The row is deleted from BVKTEBHACIZKURUM, so the institution no longer appears in
            // KurumlariDoldur or KurumTipiDoldur.
            VtIslem.ExecuteNonQuery(strSql);


            return sicil;
        }
        #endregion
        #region SqlFunction

        public DataTable KurumlariDoldur()
        {
            string strSql = "";

            // Returns every column of every institution, kept together by type through the
            // ordering, in a table named KURUMLISTE.
            strSql = " SELECT * FROM BVKTEBHACIZKURUM ORDER BY KURUMTIPI  ";
	

            DataTable dstBilgi = VtIslem.ExecuteReader(strSql);
            dstBilgi.TableName = "KURUMLISTE";

            return dstBilgi;
        }
         public DataTable KurumTipiDoldur()
        {
            string strSql = "";

            // DISTINCT applies to the type and its name together, so a type stored under two
            // different names appears twice.
            strSql = " select distinct kurumtipi,kurumtipiadi from bvktebhacizkurum order by kurumtipi  ";
	

            DataTable dstBilgi = VtIslem.ExecuteReader(strSql);
            dstBilgi.TableName = "KURUMTIPILISTE";

            return dstBilgi;
        }
        #endregion
    }
}
