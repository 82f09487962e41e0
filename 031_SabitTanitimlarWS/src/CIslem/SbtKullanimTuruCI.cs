/*
 * Reads and fills the SBTKULLANIMTURU table, whose rows carry a KULLANIMSEKLI value next to KODU
 * and ADI. OkuId maps one row into an SbtKullanimTuruCL, while OkuKey and Liste look up IDs and
 * pass them to OkuId. DataYukle writes 23 fixed rows, each through VtDorlezaId and an update from
 * GetUpdate, and returns the table as read back with Liste.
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
    public class SbtKullanimTuruCI
    {
        /// <summary>
        /// Mode 0 returns ADI unchanged. Mode 1 returns KODU, a hyphen and ADI under the name ADI,
        /// so KODU 22 with ADI "MESKEN" gives "22-MESKEN". Rows are sorted by ADI in both modes.
        /// Any other mode passes an empty cmdText to ExecuteReader.
        /// </summary>
        public DataTable SbtKullanimTurDoldur(int paramAramaTuru ,  long paramKodu,  string paramAdi)
        {
            string cmdText = "";
            if (paramAramaTuru ==0)
            {
                cmdText = "SELECT ID,KODU,ADI FROM SBTKULLANIMTURU ORDER BY ADI";
            }
            if (paramAramaTuru == 1)
            {
                cmdText = "SELECT ID,KODU,KODU||'-'|| ADI ADI FROM SBTKULLANIMTURU ORDER BY ADI";
            }


            DataTable dtDoldur = VtIslem.ExecuteReader(cmdText);
            // Naming the table lets the DataTable be serialized to XML, which fails when TableName
            // is unset.
            dtDoldur.TableName = "SBTKULLANIMTURU";

            return dtDoldur;
        }

        /// <summary>
        /// Only rows with positive ID and KODU are found. With no match the object comes back as
        /// newly constructed, and KayitVarmi is untouched. KULLANIMSEKLI is read with KentInt into
        /// KullanimSekliKodu; the other fields go through KentLong, KentString or KentDate.
        /// </summary>
        public SbtKullanimTuruCL OkuId(long id)
        {
            SbtKullanimTuruCL pCL = new SbtKullanimTuruCL();

            string queryOku = "Select * FROM SBTKULLANIMTURU WHERE ID > 0 AND KODU > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dt = null;
            

            dt = VtIslem.ExecuteReader(queryOku);
            
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {


                       
                    // Set only once a row has been read, so callers can tell a found record from
                    // the empty default.
                    pCL.KayitVarmi = true;
       
                    pCL.SetDegisenler(pCL.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]));

                    pCL.SetDegisenler(pCL.Kodu = ObjeDonustur.KentLong(dt.Rows[i]["KODU"]));

                    pCL.SetDegisenler(pCL.Adi = ObjeDonustur.KentString(dt.Rows[i]["ADI"]));

                    pCL.SetDegisenler(pCL.KullanimSekliKodu = ObjeDonustur.KentInt(dt.Rows[i]["KULLANIMSEKLI"]));

                    pCL.SetDegisenler(pCL.LogIslemNo = ObjeDonustur.KentString(dt.Rows[i]["LOGISLEMNO"]));


                    pCL.SetDegisenler(pCL.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));

                    pCL.SetDegisenler(pCL.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["SONKAYITKULLANICIID"]));

                    pCL.SetDegisenler(pCL.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["ILKKAYITTARIHI"]));

                    pCL.SetDegisenler(pCL.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["SONKAYITTARIHI"]));

                    // LinkId bypasses SetDegisenler when read, whereas DataYukle assigns it
                    // through SetDegisenler.
                    pCL.LinkId = ObjeDonustur.KentLong(dt.Rows[i]["LINKID"]);
                }
            
            }
            
            return pCL;
        }

        /// <summary>
        /// Finds IDs by KODU and re-reads each through OkuId, so the mapping exists in one place.
        /// When several rows share a KODU the last one wins; with none, the new empty object is
        /// returned.
        /// </summary>
        public SbtKullanimTuruCL OkuKey(long kodu)
        {
            SbtKullanimTuruCL pCL = new SbtKullanimTuruCL();

            string queryOku = "Select * FROM SBTKULLANIMTURU WHERE ID > 0 AND KODU > 0 AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);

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
        /// Loops i over 1 to 23. Each pass reads the row, clears the SetDegisenler state and calls
        /// VtDorlezaId with ID i. It then assigns ID, KODU, ADI, KullanimSekliKodu and the SonKayit
        /// fields and runs the GetUpdate statement. For i = 4 the row becomes ID 4, KODU 4, ADI
        /// "SİNEMA-TİYATRO" and KullanimSekliKodu 2.
        /// </summary>
        public SbtKullanimTuruType DataYukle(SbtKullanimTuruType pType)
        {
            SbtKullanimTuruType pReturn = new SbtKullanimTuruType();
            
            string queryDegis = "";
            SbtKullanimTuruCL pCL = new SbtKullanimTuruCL();


            //Kayıt Oku ve Değişenleri Boşalt
            for (int i = 1; i <= 23; i++)
            {
                pCL = OkuId(i);

                // Resets the SetDegisenler state that the OkuId read above produced, before this
                // pass sets its own values.
                pCL.SetDegisenlerBosalt();

                KentIdReturn kentReturn = new KentIdReturn();

                // ILKKAYITKULLANICIID and ILKKAYITTARIHI are supplied only here. The SetDegisenler
                // calls that follow set the SonKayit user and date but never the first-record
                // ones.
                kentReturn = VtIslem.VtDorlezaId("SBTKULLANIMTURU", new KentColumn { ColAd = "ID", ColValue = i }, KentIdIslemTuru.IdSabitKeyYok, null,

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


                // Exactly one of these conditions matches each i from 1 to 23, so every pass
                // assigns a name.
                if(i==1)
                    pCL.SetDegisenler(pCL.Adi = "FABRİKA İMALATHANE BİNALARI");
                if(i==2)
                    pCL.SetDegisenler(pCL.Adi = "FABRİKA İMALATHANE İDARİ SOSYAL TESİSLERİ");
                if(i==3)
                    pCL.SetDegisenler(pCL.Adi = "OTEL BİNALARI");
                if(i==4)
                    pCL.SetDegisenler(pCL.Adi = "SİNEMA-TİYATRO");
                if(i==5)
                    pCL.SetDegisenler(pCL.Adi = "HASTANE-KLİNİK");
                if(i==6)
                    pCL.SetDegisenler(pCL.Adi = "BANKA SİGORTA BİNALARI");
                if(i==7)
                    pCL.SetDegisenler(pCL.Adi = "İDARE BİNALARI");
                if(i==8)
                    pCL.SetDegisenler(pCL.Adi = "BENZİN İSTASYONU YIKAMA YAĞLAMA");
                if(i==9)
                    pCL.SetDegisenler(pCL.Adi = "YER ALTI GARAJ");
                if(i==10)
                    pCL.SetDegisenler(pCL.Adi = "MUSTAKİL GARAJ");
                if (i==11)
                    pCL.SetDegisenler(pCL.Adi = "ÇOK KATLI GARAJ");
                if(i==12)
                    pCL.SetDegisenler(pCL.Adi = "YURT BİNALARI");
                if (i==13)
                    pCL.SetDegisenler(pCL.Adi = "OKUL BİNALARI");
                if (i==14)
                    pCL.SetDegisenler(pCL.Adi = "YÜZME HAVUZU");
                if (i==15)
                    pCL.SetDegisenler(pCL.Adi = "BANYO HAMAM");
                if(i==16)
                    pCL.SetDegisenler(pCL.Adi = "PAZAR-FUAR BİNA");
                if(i==17)
                    pCL.SetDegisenler(pCL.Adi = "SOĞUK HAVA DEPOSU");
                if(i==18)
                    pCL.SetDegisenler(pCL.Adi = "KURUTMA YERLERİ");
                if(i==19)
                    pCL.SetDegisenler(pCL.Adi = "SİLOLAR");
                if(i==20)
                    pCL.SetDegisenler(pCL.Adi = "TRANS.BİNALARI");
                if(i==21)
                    pCL.SetDegisenler(pCL.Adi = "İŞYERİ");
                if(i==22)
                    pCL.SetDegisenler(pCL.Adi = "MESKEN");
                if(i==23)
                    pCL.SetDegisenler(pCL.Adi = "DİĞER ÖZEL YAPILAR");

                // Only i = 22, whose ADI is "MESKEN", gets KullanimSekliKodu 1, and the other 22
                // rows get 2; for example i = 21, "İŞYERİ", gets 2.
                if(i==22)
                    pCL.SetDegisenler(pCL.KullanimSekliKodu = 1);
                else
                    pCL.SetDegisenler(pCL.KullanimSekliKodu = 2);

      
                pCL.SetDegisenler(pCL.LogIslemNo = pType.LogIslemNo);
                pCL.SetDegisenler(pCL.LinkId = pType.ServisKontrol.LinkNo);

                pCL.SetDegisenler(pCL.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
                pCL.SetDegisenler(pCL.SonKayitTarihi = pType.ServisKontrol.SistemTarih);
                

                // GetUpdate runs after every assignment for this i, and its statement executes
                // before the next row is read.
                queryDegis = pCL.GetUpdate();
                    
                VtIslem.ExecuteNonQuery(queryDegis);

     
            }

            pReturn = new SbtKullanimTuruType();

            // The result holds only the list read back after all 23 writes; nothing from pType is
            // copied into it.
            pReturn.Liste = Liste();

           return pReturn;
        }



        /// <summary>
        /// One query collects the IDs of rows with positive ID and KODU in KODU order, then OkuId
        /// runs once per ID. With no rows the list is empty rather than null.
        /// </summary>
        public List<SbtKullanimTuruCL> Liste()
        {
            List<SbtKullanimTuruCL> pListe = new List<SbtKullanimTuruCL>();

            SbtKullanimTuruCL pCL = new SbtKullanimTuruCL();

            string queryOku = "Select ID FROM SBTKULLANIMTURU WHERE ID > 0 AND KODU > 0 ORDER BY KODU ";

            DataTable dt = VtIslem.ExecuteReader(queryOku);

            if (dt.Rows.Count > 0)
            {

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    pCL = new SbtKullanimTuruCL();

                    pCL = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));

                    pListe.Add(pCL);                   

                }
            }

            return pListe;
        }



    }
}
