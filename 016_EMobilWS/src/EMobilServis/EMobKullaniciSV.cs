/*
 * Serves e-mobile user operations: reading users, sicil records and parameters, saving and
 * cancelling users together with their applications, stepping through users by code, listing,
 * sending SMS and migrating approved accounts from EBL_USERS. Every public method calls
 * IstekKontrol on the request's ServisKontrol before doing anything else. Writes go through
 * EMobBasvuruCI and EMobKullaniciCI. Where an application and a user must change together (Kayit,
 * Iptal), both calls run inside one TransactionScope, and a non-empty result message abandons the
 * scope before Complete. Each write is stamped with a LogIslemNo built from the current DateTime
 * ticks.
 */
using Kent.Common;
using System.Data;
using System.Transactions;

namespace EMobil.WS.EMobilServis
{
    public class EMobKullaniciSV : Lib.CInterface.IEMobKullaniciSV
    {
        public Lib.CInterface.EMobKullaniciType OkuId(Lib.CInterface.EMobKullaniciType pType)
        {
            Lib.CInterface.EMobKullaniciType TType = new Lib.CInterface.EMobKullaniciType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            TType.KullaniciCL = new CIslem.EMobKullaniciCI().OkuId(pType.KullaniciCL.Id);

            return TType;

        }

        public Lib.CInterface.EMobKullaniciType OkuParametre(Lib.CInterface.EMobKullaniciType pType)
        {
            Lib.CInterface.EMobKullaniciType TType = new Lib.CInterface.EMobKullaniciType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            TType.genelparametre = new CIslem.EMobParametreCI().OkuId();

            return TType;

        }

        public Lib.CInterface.EMobKullaniciType OkuKey(Lib.CInterface.EMobKullaniciType pType)
        {
            Lib.CInterface.EMobKullaniciType TType = new Lib.CInterface.EMobKullaniciType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The lookup is by user code (Kodu), not by Id; for OkuId see the Id-based read above.
            TType.KullaniciCL = new CIslem.EMobKullaniciCI().OkuKey(pType.KullaniciCL.Kodu);

            return TType;

        }



        public Lib.CInterface.EMobKullaniciType SicilOkuKey(Lib.CInterface.EMobKullaniciType pType)
        {
            Lib.CInterface.EMobKullaniciType TType = new Lib.CInterface.EMobKullaniciType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

 
            // The sicil code comes from the top-level Kodu of the request, not from KullaniciCL.
            TType.SicilCL = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.Kodu);

            return TType;

        }

        public Lib.CInterface.EMobKullaniciType SicilOkuId(Lib.CInterface.EMobKullaniciType pType)
        {
            Lib.CInterface.EMobKullaniciType TType = new Lib.CInterface.EMobKullaniciType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            TType.SicilCL = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(pType.SicilCL.Id);

            return TType;

        }

        /// <summary>
        /// Saves the application first and then, only when it comes back approved, the user linked
        /// to it, all inside one TransactionScope. A non-empty SonucAciklama from either save is
        /// treated as a failure message: the scope is disposed without Complete and the message is
        /// returned in IslemSonucAciklama.
        /// </summary>
        public Lib.CInterface.EMobKullaniciType Kayit(Lib.CInterface.EMobKullaniciType pType)
        {
            Lib.CInterface.EMobKullaniciType TType = new Lib.CInterface.EMobKullaniciType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string paramLogIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);

            // The log number is set on the request's user object here, before the transaction
            // starts, so the user save further down carries it.
            pType.KullaniciCL.SetDegisenler(pType.KullaniciCL.LogIslemNo = paramLogIslemNo );

            string mesajmetni = "";

            using (TransactionScope ts = new TransactionScope())
            {
                TType.BasvuruCL = new CIslem.EMobBasvuruCI().Kayit(pType.BasvuruCL, pType.ServisKontrol);
                // KentString turns a null SonucAciklama into a string whose Length can be tested
                // on the next line.
                mesajmetni = ObjeDonustur.KentString(TType.BasvuruCL.SonucAciklama);


                if (mesajmetni.Length > 0)
                {
                    // Disposing the scope without calling Complete rolls back whatever was
                    // enlisted in it, so the application save above does not persist.
                    ts.Dispose();
                    mesajmetni = TType.BasvuruCL.SonucAciklama;
                    TType.IslemSonuc = true;
                    TType.IslemSonucAciklama = mesajmetni;
                    return TType;
                }

                // With any OnayDurumu other than 1, only the application is committed and
                // KullaniciCL in the reply is not filled by this method.
                if (TType.BasvuruCL.OnayDurumu == 1)
                {
                    // The new application's Id is written into the request's user as BasvuruId
                    // before that user is saved, which links the two records.
                    TType.KullaniciCL.SetDegisenler( pType.KullaniciCL.BasvuruId = ObjeDonustur.KentDbLong(TType.BasvuruCL.Id)); 

                    TType.KullaniciCL = new CIslem.EMobKullaniciCI().Kayit(pType.KullaniciCL, pType.ServisKontrol);
                    mesajmetni = ObjeDonustur.KentString(TType.KullaniciCL.SonucAciklama);

                    if (mesajmetni.Length > 0)
                    {
                        ts.Dispose();
                        mesajmetni = TType.KullaniciCL.SonucAciklama;
                        TType.IslemSonuc = true;
                        TType.IslemSonucAciklama = mesajmetni;
                        return TType;
                    }

                }



                // Complete is reached only when neither save returned a message; leaving the using
                // block then commits both.
                ts.Complete();
            }




            return TType;

        }





        /// <summary>
        /// Bulk-registers users from the table named KAYITSONUC in the request's Data set. For each
        /// row it saves an approved application and then creates or updates the user, and it marks
        /// the row's ACIKLAMA column with the outcome. The returned table is the same object as the
        /// input table, with ACIKLAMA filled in.
        /// </summary>
        public DataTable KayitKullanici(Lib.CInterface.EMobKullaniciType pType)
        {
            Lib.CInterface.EMobKullaniciType TType = new Lib.CInterface.EMobKullaniciType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string paramLogIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            // One log number is shared by the user and the application of the request for the
            // whole batch.
            pType.KullaniciCL.SetDegisenler(pType.KullaniciCL.LogIslemNo = paramLogIslemNo); 
            pType.BasvuruCL.SetDegisenler(pType.BasvuruCL.LogIslemNo = paramLogIslemNo);

            long SicilId = 0;
            long Kodu = 0;

            Lib.CLib.EMobKullaniciCL KullaniciCL = new Lib.CLib.EMobKullaniciCL() ;
            Lib.CLib.EMobBasvuruCL BasvuruCL = new Lib.CLib.EMobBasvuruCL();

            DataTable dt = new DataTable();
            // The input table must contain KODU, BVKSICILID, ADI, SOYADI, ANAADI, BABAADI,
            // DOGUMYERI, DOGUMTARIHI, SIFRE and ACIKLAMA columns; reading or writing a missing
            // column throws.
            dt = pType.Data.Tables[ "KAYITSONUC"];

            foreach (DataRow item in dt.Rows)
            {
                SicilId = ObjeDonustur.KentLong(item["BVKSICILID"]);
                Kodu = ObjeDonustur.KentLong(item["KODU"]);

                // The existing user is found by KODU, and that user's BasvuruId picks the
                // application to reuse.
                KullaniciCL = new CIslem.EMobKullaniciCI().OkuKey(ObjeDonustur.KentLong(item["KODU"]));


                BasvuruCL = new CIslem.EMobBasvuruCI().OkuId(ObjeDonustur.KentLong(KullaniciCL.BasvuruId));


                // An application Id of 0 means none was loaded for the user, so Id stays 0;
                // otherwise the user's BasvuruId is reused as the application Id.
                if (ObjeDonustur.KentLong( BasvuruCL.Id) == 0 )
                {
                    BasvuruCL.SetDegisenler(BasvuruCL.Id = 0); 
                }
                else
                {
                    BasvuruCL.SetDegisenler(BasvuruCL.Id = ObjeDonustur.KentLong(KullaniciCL.BasvuruId));  
                }


              
                BasvuruCL.SetDegisenler(BasvuruCL.Kodu = ObjeDonustur.KentLong(item["KODU"])); 
                BasvuruCL.SetDegisenler(BasvuruCL.Adi = ObjeDonustur.KentDbString(item["ADI"]));
                BasvuruCL.SetDegisenler(BasvuruCL.Soyadi = ObjeDonustur.KentDbString(item["SOYADI"]));
                BasvuruCL.SetDegisenler(BasvuruCL.AnaAdi = ObjeDonustur.KentDbString(item["ANAADI"]));
                BasvuruCL.SetDegisenler(BasvuruCL.BabaAdi = ObjeDonustur.KentDbString(item["BABAADI"]));
                BasvuruCL.SetDegisenler(BasvuruCL.DogumYeri = ObjeDonustur.KentDbString(item["DOGUMYERI"]));
                BasvuruCL.SetDegisenler(BasvuruCL.DogumTarihi = ObjeDonustur.KentDbDate(item["DOGUMTARIHI"]));
                BasvuruCL.SetDegisenler(BasvuruCL.Sifre = ObjeDonustur.KentDbString(item["SIFRE"]));
                // Every imported application is saved as approved (OnayDurumu 1) with Tip 1, and
                // its BasvuruTarihi is the time of import.
                BasvuruCL.SetDegisenler(BasvuruCL.OnayDurumu = 1);

                BasvuruCL.SetDegisenler(BasvuruCL.BasvuruTarihi = System.DateTime.Now); 

                BasvuruCL.SetDegisenler(BasvuruCL.Tip = 1);

       

                // The application is saved for every row, before the checks below decide what
                // happens to the user.
                TType.BasvuruCL = new CIslem.EMobBasvuruCI().Kayit(BasvuruCL, pType.ServisKontrol);
                TType.KullaniciCL.SetDegisenler (pType.KullaniciCL.BasvuruId = ObjeDonustur.KentDbLong(TType.BasvuruCL.Id));





                // When no user exists for the code, a new one is built with Id 0, linked to the
                // application just saved, and the row is marked 1.
                if (KullaniciCL.KayitVarmi == false)
                {
                    item["ACIKLAMA"] = 1;
                    KullaniciCL.SetDegisenler(KullaniciCL.Id = 0);

                    KullaniciCL.SetDegisenler(KullaniciCL.BasvuruId = ObjeDonustur.KentLong(TType.BasvuruCL.Id));

                    KullaniciCL.SetDegisenler(KullaniciCL.Kodu = ObjeDonustur.KentLong(item["KODU"]));
                    KullaniciCL.SetDegisenler(KullaniciCL.Adi = ObjeDonustur.KentDbString(item["ADI"]));
                    KullaniciCL.SetDegisenler(KullaniciCL.Soyadi = ObjeDonustur.KentDbString(item["SOYADI"]));
                    KullaniciCL.SetDegisenler(KullaniciCL.AnaAdi = ObjeDonustur.KentDbString(item["ANAADI"]));
                    KullaniciCL.SetDegisenler(KullaniciCL.BabaAdi = ObjeDonustur.KentDbString(item["BABAADI"]));
                    KullaniciCL.SetDegisenler(KullaniciCL.DogumYeri = ObjeDonustur.KentDbString(item["DOGUMYERI"]));
                    KullaniciCL.SetDegisenler(KullaniciCL.DogumTarihi = ObjeDonustur.KentDbDate(item["DOGUMTARIHI"]));
                    KullaniciCL.SetDegisenler(KullaniciCL.BvkSicilId = ObjeDonustur.KentLong(item["BVKSICILID"]));
                    KullaniciCL.SetDegisenler(KullaniciCL.Sifre = ObjeDonustur.KentDbString(item["SIFRE"]));
                    KullaniciCL.SetDegisenler(KullaniciCL.OnayTarihi = System.DateTime.Now);
                    KullaniciCL.SetDegisenler(KullaniciCL.BasvuruTarihi = System.DateTime.Now);
                    KullaniciCL.SetDegisenler(KullaniciCL.MesajGonderilmez = 1);

                

                    TType.KullaniciCL = new CIslem.EMobKullaniciCI().Kayit(KullaniciCL, pType.ServisKontrol);
                }

                // When the existing user already has the same sicil Id and code as the row, the
                // user is updated in place and the row is marked 1. For example, a row with KODU 5
                // and BVKSICILID 10 matches a stored user with Kodu 5 and BvkSicilId 10.
                if (ObjeDonustur.KentLong(KullaniciCL.BvkSicilId) == SicilId && ObjeDonustur.KentLong(KullaniciCL.Kodu) == Kodu  && KullaniciCL.KayitVarmi == true)
                {
                    // Reassigning the Id to its own value passes it through SetDegisenler, so the
                    // save that follows sees the Id.
                    KullaniciCL.SetDegisenler  (KullaniciCL.Id = ObjeDonustur.KentDbLong( KullaniciCL.Id));

                    item["ACIKLAMA"] = 1;
                    KullaniciCL.SetDegisenler(KullaniciCL.BasvuruId = ObjeDonustur.KentLong(TType.BasvuruCL.Id));

                    KullaniciCL.SetDegisenler(KullaniciCL.Kodu = ObjeDonustur.KentLong(item["KODU"]));
                    KullaniciCL.SetDegisenler(KullaniciCL.Adi = ObjeDonustur.KentDbString(item["ADI"]));
                    KullaniciCL.SetDegisenler(KullaniciCL.Soyadi = ObjeDonustur.KentDbString(item["SOYADI"]));
                    KullaniciCL.SetDegisenler(KullaniciCL.AnaAdi = ObjeDonustur.KentDbString(item["ANAADI"]));
                    KullaniciCL.SetDegisenler(KullaniciCL.BabaAdi = ObjeDonustur.KentDbString(item["BABAADI"]));
                    KullaniciCL.SetDegisenler(KullaniciCL.DogumYeri = ObjeDonustur.KentDbString(item["DOGUMYERI"]));
                    KullaniciCL.SetDegisenler(KullaniciCL.DogumTarihi = ObjeDonustur.KentDbDate(item["DOGUMTARIHI"]));
                    KullaniciCL.SetDegisenler(KullaniciCL.BvkSicilId = ObjeDonustur.KentLong(item["BVKSICILID"]));
                    KullaniciCL.SetDegisenler(KullaniciCL.MesajGonderilmez = 1);
                    KullaniciCL.SetDegisenler(KullaniciCL.OnayTarihi = System.DateTime.Now);
                    KullaniciCL.SetDegisenler(KullaniciCL.BasvuruTarihi = System.DateTime.Now);

                    TType.KullaniciCL = new CIslem.EMobKullaniciCI().Kayit(KullaniciCL, pType.ServisKontrol);
                }

                // A stored user with the same code but a different sicil Id is left unchanged and
                // the row is marked 0. For example, a row with KODU 5 and BVKSICILID 10 against a
                // stored user with BvkSicilId 20 gives 0, although the application for that row
                // was already saved above.
                if ( ObjeDonustur.KentDbLong(KullaniciCL.BvkSicilId) != SicilId && ObjeDonustur.KentLong(KullaniciCL.Kodu) == Kodu)
                {
                    item["ACIKLAMA"] = 0;
                }






            }


        return dt;

        }






        /// <summary>
        /// Saves the request's user as it arrives, with only a new log number added; the result of
        /// the save is returned in KullaniciCL.
        /// </summary>
        public Lib.CInterface.EMobKullaniciType SifreYaz(Lib.CInterface.EMobKullaniciType pType)
        {
            Lib.CInterface.EMobKullaniciType TType = new Lib.CInterface.EMobKullaniciType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string paramLogIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);

            pType.KullaniciCL.SetDegisenler(pType.KullaniciCL.LogIslemNo = paramLogIslemNo);

            TType.KullaniciCL = new CIslem.EMobKullaniciCI().Kayit(pType.KullaniciCL, pType.ServisKontrol);

            return TType;

        }

        /// <summary>
        /// Cancels the user (request Id) and then its application (request BasvuruId) under one log
        /// number and one TransactionScope. A non-empty message from either cancellation disposes
        /// the scope without Complete and is returned in IslemSonucAciklama.
        /// </summary>
        public Lib.CInterface.EMobKullaniciType Iptal(Lib.CInterface.EMobKullaniciType pType)
        {
            Lib.CInterface.EMobKullaniciType TType = new Lib.CInterface.EMobKullaniciType();


            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            string paramLogIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);


            using (TransactionScope ts = new TransactionScope())
            {
                string mesaj = new CIslem.EMobKullaniciCI().Iptal(pType.Id, paramLogIslemNo,pType.ServisKontrol);

                // Iptal must return a non-null string here, because Length is read from it
                // directly.
                if (mesaj.Length > 0)
                {
                    ts.Dispose();
                    TType.IslemSonuc = true;
                    TType.IslemSonucAciklama = mesaj;
                    return TType;
                }

                // The application is cancelled only after the user cancellation returned no
                // message.
                string basvurumesaj = new CIslem.EMobBasvuruCI().Iptal(pType.BasvuruId, paramLogIslemNo, pType.ServisKontrol);
                if (basvurumesaj.Length > 0)
                {
                    ts.Dispose();
                    TType.IslemSonuc = true;
                    TType.IslemSonucAciklama = basvurumesaj;
                    return TType;
                }





                ts.Complete();
            }


            return TType;

        }




        /// <summary>
        /// Finds a user code relative to the request's KullaniciCL.Kodu and reads that user by
        /// code. KAYITILK and KAYITSON take the smallest and largest code. KAYITONCEKI takes the
        /// largest code below the current one, and KAYITSONRAKI takes the smallest code above it.
        /// For example, with stored codes 3, 7 and 9 and a current code of 7, KAYITONCEKI gives 3
        /// and KAYITSONRAKI gives 9.
        /// </summary>
        public Lib.CInterface.EMobKullaniciType KayitKonumlan(string pKomut, Lib.CInterface.EMobKullaniciType pType)
        {
            Lib.CInterface.EMobKullaniciType TType = new Lib.CInterface.EMobKullaniciType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            string sqlkomut = "";

            // The command strings are compared exactly, including case, and only the last matching
            // block sets the query.
            if (pKomut == "KAYITILK")
            {
                sqlkomut = @"Select MIN(KODU) AS KODU FROM EMOBKULLANICI 
                         WHERE ID > 0 ";
            }
            if (pKomut == "KAYITONCEKI")
            {
                sqlkomut = @"Select MAX(KODU) AS KODU FROM EMOBKULLANICI 
                         WHERE ID > 0                                
                               AND KODU < " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.KullaniciCL.Kodu);
            }
            if (pKomut == "KAYITSONRAKI")
            {
                sqlkomut = @"Select MIN(KODU) AS KODU FROM EMOBKULLANICI 
                         WHERE ID > 0                                
                               AND KODU > " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.KullaniciCL.Kodu);
            }
            if (pKomut == "KAYITSON")
            {
                sqlkomut = @"Select MAX(KODU) AS KODU FROM EMOBKULLANICI 
                         WHERE ID > 0 ";
            }



            // The scalar result is converted to a long and used as the code key for OkuKey.
            long Kodu = ObjeDonustur.KentLong (BelmeRo.WS.Vt.VtIslem.ExecuteScalar(sqlkomut));


            TType.KullaniciCL = new CIslem.EMobKullaniciCI().OkuKey(Kodu);



            return TType;

        }




        public Lib.CInterface.EMobKullaniciType KullaniciTable(Lib.CInterface.EMobKullaniciType pType)
        {
            Lib.CInterface.EMobKullaniciType TType = new Lib.CInterface.EMobKullaniciType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            DataTable dt = new CIslem.EMobKullaniciCI().KullaniciListesi(pType);

            TType.Data.Tables.Add(dt); 
            
            return TType;

           
        }

        /// <summary>
        /// Migrates approved accounts from EBL_USERS, where ONAYDURUMU is 1 and TCKIMLIKNO is
        /// positive, into applications and users. It processes rows in TCKIMLIKNO order and skips
        /// any TC number that already has a user with that KODU. The returned string is always
        /// empty, because nothing in the loop assigns mesajmetni.
        /// </summary>
        public string EskiBelediyeUserCevir(Lib.CInterface.EMobKullaniciType pType)
        {
            string mesajmetni = "";

            long Sicil = 0;
            long SicilId = 0;
            long TcNo = 0;

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);



            foreach (DataRow item in BelmeRo.WS.Vt.VtIslem.ExecuteReader(@" SELECT TCKIMLIKNO, ADI, SOYADI, BABAADI, ANAADI, DOGUMYERI, DOGUMTARIHI, VERGIDAIRESI, VERGINOsu, TELEFONU, EPOSTAADRESI,
                   BASVURUTARIHI,  NOTLAR, SIFRE     from EBL_USERS WHERE NVL(ONAYDURUMU,0)  = 1  and   TCKIMLIKNO > 0 order by TCKIMLIKNO  ").Rows)
            {
                // TcNo, Sicil and SicilId are reset for each row, so values found for one person
                // never carry over to the next.
                TcNo = 0; 
                TcNo = ObjeDonustur.KentLong(item["TCKIMLIKNO"]);

                Sicil = 0;
                SicilId = 0;

                if (ObjeDonustur.KentLong(BelmeRo.WS.Vt.VtIslem.ExecuteScalar("Select count(*)    FROM EMOBKULLANICI WHERE ID > 0 AND KODU = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(TcNo))) == 0 && TcNo > 0)
                {
                    // The TC number is mapped to a sicil through EBL_USERS_SICIL, and that sicil
                    // code is then mapped to a BVKSICIL Id; a row gets records only when both
                    // lookups give a positive value.
                    Sicil = ObjeDonustur.KentLong(BelmeRo.WS.Vt.VtIslem.ExecuteScalar(" SELECT SICIL FROM EBL_USERS_SICIL WHERE TCKIMLIKNO =   " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(TcNo)));

                    if (Sicil > 0)
                    {
                        SicilId = ObjeDonustur.KentLong(BelmeRo.WS.Vt.VtIslem.ExecuteScalar(" SELECT ID  FROM BVKSICIL  WHERE KODU  =   " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Sicil)));

                    }

                    if (SicilId > 0)
                    {
                        Lib.CLib.EMobBasvuruCL TBasvuruCL = new Lib.CLib.EMobBasvuruCL();
                        Lib.CLib.EMobBasvuruCL pBasvuruCL = new Lib.CLib.EMobBasvuruCL();

                        pBasvuruCL.SetDegisenler(pBasvuruCL.Id = 0);
                        pBasvuruCL.SetDegisenler(pBasvuruCL.Kodu = TcNo);
                        pBasvuruCL.SetDegisenler(pBasvuruCL.Adi = ObjeDonustur.KentString(item["ADI"]));
                        pBasvuruCL.SetDegisenler(pBasvuruCL.Soyadi = ObjeDonustur.KentString(item["SOYADI"]));
                        pBasvuruCL.SetDegisenler(pBasvuruCL.BabaAdi = ObjeDonustur.KentString(item["BABAADI"]));
                        pBasvuruCL.SetDegisenler(pBasvuruCL.AnaAdi = ObjeDonustur.KentString(item["ANAADI"]));
                        pBasvuruCL.SetDegisenler(pBasvuruCL.DogumYeri = ObjeDonustur.KentString(item["DOGUMYERI"]));
                        pBasvuruCL.SetDegisenler(pBasvuruCL.VergiDairesi = ObjeDonustur.KentString(item["VERGIDAIRESI"]));
                        pBasvuruCL.SetDegisenler(pBasvuruCL.Telefonu = ObjeDonustur.KentString(item["TELEFONU"]));
                        pBasvuruCL.SetDegisenler(pBasvuruCL.EpostaAdres = ObjeDonustur.KentString(item["EPOSTAADRESI"]));
                        pBasvuruCL.SetDegisenler(pBasvuruCL.BasvuruTarihi = ObjeDonustur.KentDate(item["BASVURUTARIHI"]));

                        pBasvuruCL.SetDegisenler(pBasvuruCL.Sifre = ObjeDonustur.KentString(item["SIFRE"]));
                        pBasvuruCL.SetDegisenler(pBasvuruCL.OnayDurumu = 1);
                        pBasvuruCL.SetDegisenler(pBasvuruCL.BasvuruYer = 0);
                        // Migrated applications are approved, with Tip 2 and BasvuruYer 0, which
                        // separates them from the Tip 1 rows written by KayitKullanici.
                        pBasvuruCL.SetDegisenler(pBasvuruCL.Tip = 2);










                        TBasvuruCL = new CIslem.EMobBasvuruCI().Kayit(pBasvuruCL, pType.ServisKontrol);

                        // A user is created only when the application save returned a positive Id,
                        // and that Id becomes the user's BasvuruId.
                        if (TBasvuruCL.Id > 0)
                        {
                            Lib.CLib.EMobKullaniciCL TKullaniciCL = new Lib.CLib.EMobKullaniciCL();

                            Lib.CLib.EMobKullaniciCL pKullaniciCL = new Lib.CLib.EMobKullaniciCL();

                            pKullaniciCL.Id = 0;
                            pKullaniciCL.SetDegisenler(pKullaniciCL.BasvuruId = TBasvuruCL.Id);
                            pKullaniciCL.SetDegisenler(pKullaniciCL.Kodu = TcNo);
                            pKullaniciCL.SetDegisenler(pKullaniciCL.BvkSicilId = SicilId);
                            pKullaniciCL.SetDegisenler(pKullaniciCL.Adi = ObjeDonustur.KentString(item["ADI"]));
                            pKullaniciCL.SetDegisenler(pKullaniciCL.Soyadi = ObjeDonustur.KentString(item["SOYADI"]));
                            pKullaniciCL.SetDegisenler(pKullaniciCL.BabaAdi = ObjeDonustur.KentString(item["BABAADI"]));
                            pKullaniciCL.SetDegisenler(pKullaniciCL.AnaAdi = ObjeDonustur.KentString(item["ANAADI"]));
                            pKullaniciCL.SetDegisenler(pKullaniciCL.DogumYeri = ObjeDonustur.KentString(item["DOGUMYERI"]));
                            pKullaniciCL.SetDegisenler(pKullaniciCL.VergiDairesi = ObjeDonustur.KentString(item["VERGIDAIRESI"]));
                            pKullaniciCL.SetDegisenler(pKullaniciCL.Telefonu = ObjeDonustur.KentString(item["TELEFONU"]));
                            pKullaniciCL.SetDegisenler( pKullaniciCL.EpostaAdres = ObjeDonustur.KentString(item["EPOSTAADRESI"]));
                            pKullaniciCL.SetDegisenler( pKullaniciCL.BasvuruTarihi = ObjeDonustur.KentDate(item["BASVURUTARIHI"]));
                            pKullaniciCL.SetDegisenler( pKullaniciCL.Sifre = ObjeDonustur.KentString(item["SIFRE"]));
                            // The original application date serves as both BasvuruTarihi and
                            // OnayTarihi of the migrated user.
                            pKullaniciCL.SetDegisenler( pKullaniciCL.OnayTarihi = ObjeDonustur.KentDate(item["BASVURUTARIHI"]));




                            TKullaniciCL = new Lib.CLib.EMobKullaniciCL();


                            TKullaniciCL = new CIslem.EMobKullaniciCI().Kayit(pKullaniciCL, pType.ServisKontrol);

                     
                        }










                    }

                }

            }

            return mesajmetni;

        }


        public int SicilOnayKontrol(Lib.CInterface.EMobKullaniciType pType)
        {

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The integer returned by EMobBasvuruCI for the request's BvkSicilId is passed back
            // unchanged.
            return  new CIslem.EMobBasvuruCI().SicilOnayKontrol(pType.BvkSicilId);  

        }


        public Lib.CInterface.EMobKullaniciType SmsGonder(Lib.CInterface.EMobKullaniciType pType)
        {
            Lib.CInterface.EMobKullaniciType TType = new Lib.CInterface.EMobKullaniciType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


            BelmeRo.Lib.CLib.SmsIslemiSonucCL SmsIslemiSonucCL = new BelmeRo.Lib.CLib.SmsIslemiSonucCL();

            string paramLogIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);

            // The message text, telephone number and sicil Id come from the request, along with a
            // fresh log number and a fixed value of 2.
            SmsIslemiSonucCL = new BelmeRo.WS.CIslem.SmsIslemleriCI().SmsGonder(pType.MesajMetni, pType.Telefon, pType.BvkSicilId, paramLogIslemNo, 2, pType.ServisKontrol);

            // Only the error code and error message of the send result are copied into the reply.
            TType.HataKodu  = SmsIslemiSonucCL.HataKodu;
            TType.HataMesajı = SmsIslemiSonucCL.HataMesaji;



            return TType;

        }




        public Lib.CInterface.EMobKullaniciType BordroTable(Lib.CInterface.EMobKullaniciType paramIslem)
        {
            Lib.CInterface.EMobKullaniciType TType = new Lib.CInterface.EMobKullaniciType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // The whole request object is passed to BordroListesi, so any filters it carries reach
            // the query.
            DataTable dt = new CIslem.EMobKullaniciCI().BordroListesi(paramIslem);

            TType.Data.Tables.Add(dt);

            return TType;
        
        }
    }
}
