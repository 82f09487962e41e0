/*
 * Reads and fills the SBTINSAATSINIFI table. OkuId maps one row into an SbtInsaatSinifiCL. OkuKey
 * and Liste only find IDs and hand them to OkuId for that mapping. DataYukle writes the fixed rows
 * 1 to 5 through VtDorlezaId and an update built by GetUpdate, then returns the table as read back
 * through Liste.
 */
#region Using Directives
using System.Data;
using System.Data.SqlClient;
using System.Transactions;
using System.Collections.Generic;

using Kent.Common;

using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;

#endregion 

namespace SabitTanitimlar.WS.CIslem
{
    public class SbtInsaatSinifiCI
    {
        /// <summary>
        /// Only paramAramaTuru picks the query. Mode 0 returns ADI as stored. Mode 1 returns KODU
        /// and ADI joined by a hyphen with the || operator, so KODU 2 with ADI "1. SINIF İNŞAAT"
        /// gives "2-1. SINIF İNŞAAT". Any other value leaves cmdText as the empty string when it
        /// reaches ExecuteReader.
        /// </summary>
        public DataTable SbtInsaatSinifiDoldur(int paramAramaTuru ,  long paramKodu,  string paramAdi)
        {
            string cmdText = "";
            if (paramAramaTuru ==0)
            {
                cmdText = "SELECT ID,KODU,ADI FROM SBTINSAATSINIFI  ORDER BY ADI";
            }
            if (paramAramaTuru == 1)
            {
                cmdText = "SELECT ID,KODU,KODU||'-'|| ADI ADI FROM SBTINSAATSINIFI  ORDER BY ADI";
            }


            DataTable dtDoldur = VtIslem.ExecuteReader(cmdText);
            // A DataTable without a TableName cannot be serialized to XML, so the table is named
            // after its source.
            dtDoldur.TableName = "SBTINSAATSINIFI";

            return dtDoldur;
        }

        /// <summary>
        /// The WHERE clause also requires positive ID and KODU. An id of 0 or less, or a row whose
        /// KODU is 0 or less, yields the new empty object, and this method leaves its KayitVarmi
        /// unset. Each field is assigned inside a SetDegisenler call, except LinkId, which is set
        /// directly.
        /// </summary>
        public SbtInsaatSinifiCL OkuId(long id)
        {
            SbtInsaatSinifiCL pCL = new SbtInsaatSinifiCL();

            string queryOku = "Select * FROM SBTINSAATSINIFI WHERE ID > 0 AND KODU > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dt = null;
            

            dt = VtIslem.ExecuteReader(queryOku);
            
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {


                       
                    pCL.KayitVarmi = true;
       
                    pCL.SetDegisenler(pCL.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]));

                    pCL.SetDegisenler(pCL.Kodu = ObjeDonustur.KentLong(dt.Rows[i]["KODU"]));

                    pCL.SetDegisenler(pCL.Adi = ObjeDonustur.KentString(dt.Rows[i]["ADI"]));


                    pCL.SetDegisenler(pCL.LogIslemNo = ObjeDonustur.KentString(dt.Rows[i]["LOGISLEMNO"]));


                    pCL.SetDegisenler(pCL.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));

                    pCL.SetDegisenler(pCL.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["SONKAYITKULLANICIID"]));

                    pCL.SetDegisenler(pCL.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["ILKKAYITTARIHI"]));

                    pCL.SetDegisenler(pCL.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["SONKAYITTARIHI"]));

                    pCL.LinkId = ObjeDonustur.KentLong(dt.Rows[i]["LINKID"]);
                }
            
            }
            
            return pCL;
        }

        /// <summary>
        /// Uses the matched rows only for their ID and lets OkuId do the mapping, at the cost of a
        /// second query. If several rows share the KODU, the last one read is returned; with none,
        /// the new empty object is returned.
        /// </summary>
        public SbtInsaatSinifiCL OkuKey(long kodu)
        {
            SbtInsaatSinifiCL pCL = new SbtInsaatSinifiCL();

            string queryOku = "Select * FROM SBTINSAATSINIFI WHERE ID > 0 AND KODU > 0 AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);

            DataTable dt = null;

            dt = VtIslem.ExecuteReader(queryOku);

            if (dt.Rows.Count > 0)
            {

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    pCL = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                }
            }

            return pCL;
        }


        /// <summary>
        /// For each i from 1 to 5 the row is read, its SetDegisenler state is cleared, and
        /// VtDorlezaId is called with ID i. The new values are then written by the GetUpdate
        /// statement; for i = 3 that is ID 3, KODU 3 and ADI "2. SINIF İNŞAAT". The user, date,
        /// LinkNo and log number come from pType.
        /// </summary>
        public SbtInsaatSinifiType DataYukle(SbtInsaatSinifiType pType)
        {
            SbtInsaatSinifiType pReturn = new SbtInsaatSinifiType();
            
            string queryDegis = "";
            SbtInsaatSinifiCL pCL = new SbtInsaatSinifiCL();


            //Kayıt Oku ve Değişenleri Boşalt
            for (int i = 1; i <= 5; i++)
            {
                pCL = OkuId(i);

                // Clears the SetDegisenler state left by the OkuId read above before this pass
                // assigns its own values.
                pCL.SetDegisenlerBosalt();

                KentIdReturn kentReturn = new KentIdReturn();

                // The first-record user and date appear only in this column list; the assignments
                // below set just the SonKayit user and date.
                kentReturn = VtIslem.VtDorlezaId("SBTINSAATSINIFI", new KentColumn { ColAd = "ID", ColValue = i }, KentIdIslemTuru.IdSabitKeyYok, null,

                               new List<KentColumn>
                               {

                                 new KentColumn {ColAd="KODU",ColValue=i},

                                 new KentColumn {ColAd="ILKKAYITKULLANICIID",ColValue=pType.ServisKontrol.KullaniciId},
                                 new KentColumn {ColAd="ILKKAYITTARIHI",ColValue=pType.ServisKontrol.SistemTarih},
                                 new KentColumn {ColAd="SONKAYITKULLANICIID",ColValue=pType.ServisKontrol.KullaniciId},
                                 new KentColumn {ColAd="SONKAYITTARIHI",ColValue= pType.ServisKontrol.SistemTarih},
                                 new KentColumn {ColAd="LOGISLEMNO",ColValue= pType.LogIslemNo}



                               });


                pCL.SetDegisenler(pCL.Id = i);
                pCL.SetDegisenler(pCL.Kodu = i);


                // Exactly one of these conditions matches each i from 1 to 5, so every pass
                // assigns a name.
                if(i==1)
                    pCL.SetDegisenler(pCL.Adi = "LÜKS İNŞAAT");
                if(i==2)
                        pCL.SetDegisenler(pCL.Adi = "1. SINIF İNŞAAT");
                    if(i==3)
                    pCL.SetDegisenler(pCL.Adi = "2. SINIF İNŞAAT");
                if (i==4)
                    pCL.SetDegisenler(pCL.Adi = "3. SINIF İNŞAAT");
                if (i==5)
                    pCL.SetDegisenler(pCL.Adi = "BASİT İNŞAAT");


                pCL.SetDegisenler(pCL.LinkId = pType.ServisKontrol.LinkNo);

                pCL.SetDegisenler(pCL.LogIslemNo = pType.LogIslemNo);

                pCL.SetDegisenler(pCL.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
                pCL.SetDegisenler(pCL.SonKayitTarihi = pType.ServisKontrol.SistemTarih);
                

                // The statement is built from pCL after all assignments for this i and runs before
                // the next row is read.
                queryDegis = pCL.GetUpdate();
                    
                VtIslem.ExecuteNonQuery(queryDegis);

     
            }

            pReturn = new SbtInsaatSinifiType();

            pReturn.Liste = Liste();

           return pReturn;
        }


        /// <summary>
        /// Reads IDs in KODU order and loads each through OkuId, so n rows cost one query plus n
        /// more. With no rows the list is empty, not null.
        /// </summary>
        public List<SbtInsaatSinifiCL> Liste()
        {
            List<SbtInsaatSinifiCL> pListe = new List<SbtInsaatSinifiCL>();

            SbtInsaatSinifiCL pCL = new SbtInsaatSinifiCL();

            string queryOku = "Select ID FROM SBTINSAATSINIFI WHERE ID > 0 AND KODU > 0 ORDER BY KODU ";

            DataTable dt = VtIslem.ExecuteReader(queryOku);

            if (dt.Rows.Count > 0)
            {

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    pCL = new SbtInsaatSinifiCL();
                    pCL = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                    pListe.Add(pCL);                   
                }
            }

            return pListe;
        }




    }


}
