/*
 * Serves address lookup lists for a merge screen and merges building and independent-unit records
 * from an old id onto a new id. Each public method passes the request's ServisKontrol to
 * ServisIstekIslemCI.IstekKontrol before touching data, then returns a fresh AdresBirlesmeType.
 * The list methods hand their search fields to a Num*CI helper and put the one DataTable it
 * returns into the reply's Data. BinaKayit and BagimsiKayit write inside a TransactionScope that
 * completes only after every step succeeds, and they tag each write of one call with the same
 * tick-based LogIslemNo. A failure comes back with IslemSonuc set to true and the message in
 * IslemSonucAciklama.
 */
using System;
using System.Collections.Generic;
using BelmeRo.WS;
using BelmeRo.WS.CIslem;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;
using System.Data;
using System.Data.SqlClient;
using BelmeRo.WS.Vt;
using Numarataj.Lib.CLib;
using Numarataj.WS.CIslem;
using System.Transactions;
using Kent.Common;
using BireyKurum.Lib.CLib;
using BireyKurum.Lib.CInterface;
using BireyKurum.WS.CIslem;




namespace BireyKurum.WS.BireyKurumServis
{
    public class BvkAdresBirlesmeSV : IBvkAdresBirlesmeSV
    {

        #region List of IBvkAdresBirlesmeSV


        /// <summary>
        /// Reads one general parameter by the id in pType.genelParametre.Id and returns it as the
        /// reply's genelParametre, leaving the request object unchanged.
        /// </summary>
        public AdresBirlesmeType GenelParametreOkuId(AdresBirlesmeType pType)
        {
            AdresBirlesmeType rType = new AdresBirlesmeType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            NumGenelParametreCL cl = new NumGenelParametreCI().OkuId(pType.genelParametre.Id);
            rType.genelParametre = cl;

            return rType;
        }



        /// <summary>
        /// Province list filtered by aramaKpsKodu and aramaAdi; the helper builds the table and
        /// this method only wraps it in the reply.
        /// </summary>
        public AdresBirlesmeType UavtIlListe(AdresBirlesmeType paramIslem)
        {
            AdresBirlesmeType rIslem = new AdresBirlesmeType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            System.Data.DataTable dataTable =
                new NumIlCI().UavtAktarimIlDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi);

            rIslem.Data.Tables.Add(dataTable);

            return rIslem;
        }

        /// <summary>
        /// Same shape as UavtIlListe, with aramaIlId added so districts can be narrowed to one
        /// province.
        /// </summary>
        public AdresBirlesmeType UavtIlceListe(AdresBirlesmeType paramIslem)
        {
            AdresBirlesmeType rIslem = new AdresBirlesmeType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            System.Data.DataTable dataTable =
                new NumIlceCI().UavtAktarimIlceDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaIlId);

            rIslem.Data.Tables.Add(dataTable);

            return rIslem;
        }

        /// <summary>
        /// Village search takes both a single aramaBucakId and the aramaBucakIdler list and passes
        /// both through unchanged to the helper.
        /// </summary>
        public AdresBirlesmeType UavtKoyListe(AdresBirlesmeType paramIslem)
        {
            AdresBirlesmeType rIslem = new AdresBirlesmeType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            System.Data.DataTable dataTable =
                new NumKoyCI().UavtAktarimKoyDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaBucakId,paramIslem.aramaBucakIdler);

            rIslem.Data.Tables.Add(dataTable);

            return rIslem;
        }

        /// <summary>
        /// Neighbourhood search passes the single village id, the village id list and the
        /// neighbourhood id list straight to the helper.
        /// </summary>
        public AdresBirlesmeType UavtMahalleListe(AdresBirlesmeType paramIslem)
        {
            AdresBirlesmeType rIslem = new AdresBirlesmeType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            System.Data.DataTable dataTable =
                new NumMahalleCI().UavtAktarimMahalleDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaKoyId, paramIslem.aramaKoyIdler,paramIslem.aramaMahalleIdler,0);

            rIslem.Data.Tables.Add(dataTable);

            return rIslem;
        }

        /// <summary>
        /// Street list narrowed by a single neighbourhood id and by the neighbourhood id list from
        /// the request.
        /// </summary>
        public AdresBirlesmeType UavtCsbmListe(AdresBirlesmeType paramIslem)
        {
            AdresBirlesmeType rIslem = new AdresBirlesmeType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            System.Data.DataTable dataTable =
                new NumCsbmCI().UavtAktarimCsmbDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaMahalleId, paramIslem.aramaMahalleIdler,0);

            rIslem.Data.Tables.Add(dataTable);

            return rIslem;
        }

        /// <summary>
        /// Building list also forwards BeyanTipi and tur from the request, so the same search can
        /// return different rows depending on those two fields.
        /// </summary>
        public AdresBirlesmeType UavtBinaListe(AdresBirlesmeType paramIslem)
        {
            AdresBirlesmeType rIslem = new AdresBirlesmeType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            System.Data.DataTable dataTable =
                new NumBinaCI().UavtAktarimBinaDoldur(paramIslem.aramaKpsKodu, paramIslem.aramaAdi, paramIslem.aramaCsbmId, paramIslem.aramaMahalleIdler,paramIslem.BeyanTipi,paramIslem.tur);

            rIslem.Data.Tables.Add(dataTable);

            return rIslem;
        }


        /// <summary>
        /// Builds its own query instead of calling a helper, returning every independent unit of
        /// the building in aramaBinaId together with derived display columns.
        /// </summary>
        public AdresBirlesmeType BagimsizBolumDoldur(AdresBirlesmeType paramIslem)
        {
            AdresBirlesmeType rIslem = new AdresBirlesmeType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // SEC starts at 0 on every row, ICKAPINO falls back to 1 when NULL and the unit's land
            // area to 0; the building id goes through KentLong and SqlKolonEkle before being
            // placed in the WHERE clause.
            string pSql = @"SELECT 0 SEC, NVL(BB.ICKAPINO,1) AS ICKAPINO,BB.*,
                            FN_NUMBAGIMSIZBOLUMDURUMU(BB.BAGIMSIZBOLUMDURUM) AS BAGIMSIZBOLUMDURUM1,
                            FN_NUMBAGIMSIZBOLUMYAPIKULAMAC(BB.YAPIKULLANIMAMACI) AS YAPIKULLANIMAMACI1,
                           nvl(BB.BAGIMSIZBOLUMARSAALANI,0) BAGIMSIZARSAALANI, FN_EMLAKBEYANBOSALAN(BB.NUMBINAID,BB.ID) BOSARSAALANI 
                       FROM NUMBAGIMSIZBOLUM BB
                       WHERE NUMBINAID=" + SqlVtIslem.SqlKolonEkle(Kent.Common.ObjeDonustur.KentLong(paramIslem.aramaBinaId));

            System.Data.DataTable dt = VtIslem.ExecuteReader(pSql);
            // Naming the table lets callers pick it out of the reply's DataSet by
            // NUMBAGIMSIZBOLUM.
            dt.TableName = "NUMBAGIMSIZBOLUM";

            rIslem.Data.Tables.Add(dt);

            return rIslem;
        }

        /// <summary>
        /// Only raporDegisken is copied into a RaporNumType; the helper's report query decides
        /// which units are listed.
        /// </summary>
        public AdresBirlesmeType BagimsizBolumListe(AdresBirlesmeType paramIslem)
        {
            AdresBirlesmeType rIslem = new AdresBirlesmeType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            RaporNumType cl = new RaporNumType();
            cl.raporDegisken = paramIslem.raporDegisken ;

            System.Data.DataTable dt = new NumBagimsizBolumCI().BagimsizBolumListesi(cl);

            rIslem.Data.Tables.Add(dt);

            return rIslem;
        }

        /// <summary>
        /// Moves every independent unit from building eskiId to building yeniId and then cancels
        /// building eskiId. For example, with eskiId 10, yeniId 20 and three units on building 10,
        /// all three get NumBinaid 20 and building 10 is cancelled; with no units, only the
        /// cancellation runs.
        /// </summary>
        public AdresBirlesmeType BinaKayit(AdresBirlesmeType paramIslem)
        {

            // One value from the clock ticks is shared by every record saved in this call, so all
            // of them carry the same LogIslemNo.
            var hashText = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);

            AdresBirlesmeType rIslem = new AdresBirlesmeType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            string pSQL = "SELECT ID FROM NUMBAGIMSIZBOLUM WHERE NUMBINAID=" + SqlVtIslem.SqlKolonEkle(paramIslem.eskiId);

            DataTable dt = null;

            long yeniId = paramIslem.yeniId;
            long eskiId = paramIslem.eskiId;

            // The unit ids are read before the TransactionScope opens; only the saves and the
            // cancellation run inside it.
            dt = VtIslem.ExecuteReader(pSQL);

            using (var ts = new TransactionScope())
            {
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        NumBagimsizBolumCL cl = new NumBagimsizBolumCL();

                        // Each unit is re-read in full by id so that Kayit receives a complete
                        // record, with only the building id and log number marked as changed.
                        cl = new NumBagimsizBolumCI().OkuId(Kent.Common.ObjeDonustur.KentLong(dt.Rows[i]["ID"]));

                        cl.NumBinaid = yeniId;
                        cl.SetDegisenler(cl.NumBinaid);
                        cl.LogIslemNo = hashText; cl.SetDegisenler(cl.LogIslemNo);

                        cl = new NumBagimsizBolumCI().Kayit(cl, paramIslem.ServisKontrol);

                        // A non-empty SonucAciklama from Kayit means the save failed; returning
                        // here leaves the scope without Complete, so the work enlisted so far is
                        // rolled back.
                        if (cl.SonucAciklama.Length > 0)
                        {
                            rIslem.IslemSonuc = true;
                            rIslem.IslemSonucAciklama = cl.SonucAciklama;
                            return rIslem;
                        }

                    }
                }

                NumBinaCL clBina = new NumBinaCL();

                // The old building is cancelled only after all of its units were moved, and it
                // goes through Iptal rather than being deleted.
                clBina = new NumBinaCI().OkuId(eskiId);

                clBina.LogIslemNo = hashText; clBina.SetDegisenler(clBina.LogIslemNo);

                clBina = new NumBinaCI().Iptal(clBina, paramIslem.ServisKontrol);

                if (clBina.SonucAciklama.Length > 0)
                {
                    rIslem.IslemSonuc = true;
                    rIslem.IslemSonucAciklama = clBina.SonucAciklama;
                    return rIslem;
                }

                // Complete is reached only when every unit save and the cancellation returned an
                // empty SonucAciklama.
                ts.Complete();
                

            }

            return rIslem;
        }

        /// <summary>
        /// Merges independent unit eskiId into unit yeniId: fills missing building data, moves the
        /// old unit's declarations to the new unit with a transfer log, copies the deed unit number
        /// if missing, then cancels the old unit.
        /// </summary>
        public AdresBirlesmeType BagimsiKayit(AdresBirlesmeType paramIslem)
        {
            var hashText = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);

            AdresBirlesmeType rIslem = new AdresBirlesmeType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            long yeniId = paramIslem.yeniId;
            long eskiId = paramIslem.eskiId;

            // cl is the target unit and cl2 the source unit; numBinaCL and binaCL are the
            // buildings they belong to, which may be different buildings.
            NumBagimsizBolumCL cl = new NumBagimsizBolumCI().OkuId(paramIslem.yeniId);

            NumBagimsizBolumCL cl2 = new NumBagimsizBolumCI().OkuId(paramIslem.eskiId);
            NumBinaCL numBinaCL = new NumBinaCI().OkuId(cl.NumBinaid);
            NumBinaCL binaCL = new NumBinaCI().OkuId(cl2.NumBinaid);

            // The declarations to move are read before the TransactionScope opens.
            string pSQL = "SELECT ID FROM BVKBEYAN WHERE NUMBAGIMSIZBOLUMID=" + SqlVtIslem.SqlKolonEkle(paramIslem.eskiId);

            DataTable dt = VtIslem.ExecuteReader(pSQL);

            using (TransactionScope ts = new TransactionScope())
            {

                #region Bina kayıt

                // Building data is copied only when the target building has no land area; a target
                // building with any non-zero ArsaAlani keeps all eight fields as they are.
                if (numBinaCL.ArsaAlani == 0)
                {

                    numBinaCL.ArsaAlani = binaCL.ArsaAlani; numBinaCL.SetDegisenler(numBinaCL.ArsaAlani);
                    numBinaCL.BinaPayi = binaCL.BinaPayi; numBinaCL.SetDegisenler(numBinaCL.BinaPayi);
                    numBinaCL.BinaPaydasi = binaCL.BinaPaydasi; numBinaCL.SetDegisenler(numBinaCL.BinaPaydasi);
                    numBinaCL.BinaArsaAlani = binaCL.BinaArsaAlani; numBinaCL.SetDegisenler(numBinaCL.BinaArsaAlani);
                    numBinaCL.SbtAraziTipiId = binaCL.SbtAraziTipiId; numBinaCL.SetDegisenler(numBinaCL.SbtAraziTipiId);
                    numBinaCL.SbtKullanimTuruId = binaCL.SbtKullanimTuruId; numBinaCL.SetDegisenler(numBinaCL.SbtKullanimTuruId);
                    numBinaCL.SbtInsaatTuruId = binaCL.SbtInsaatTuruId; numBinaCL.SetDegisenler(numBinaCL.SbtInsaatTuruId);
                    numBinaCL.SbtInsaatSinifiId = binaCL.SbtInsaatSinifiId; numBinaCL.SetDegisenler(numBinaCL.SbtInsaatSinifiId);

                    numBinaCL = new NumBinaCI().Kayit(numBinaCL, paramIslem.ServisKontrol);

                    if (numBinaCL.SonucAciklama.Length > 0)
                    {
                        rIslem.IslemSonuc = true;
                        rIslem.IslemSonucAciklama = numBinaCL.SonucAciklama;
                        return rIslem;
                    }

                }
                #endregion
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        BvkBeyanCL cl3 = new BvkBeyanCI().OkuId(Kent.Common.ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                        BvkSicilCL cl4 = new BvkSicilCI().OkuId(cl3.SicilId);
                        
                        // A declaration whose registry record cannot be read stops the whole
                        // merge, and since Complete has not run, the earlier writes are rolled
                        // back.
                        if (cl4.KayitVarmi == false)
                        {
                            rIslem.IslemSonuc = true;

                            rIslem.IslemSonucAciklama = "Sicil tanımlı değil";

                            return rIslem;
                        }

                        // The next sequence number comes from the last one found for the
                        // declaration's region, form and type on the target unit; if the last one
                        // is 4, this declaration gets 5.
                        long beyanSira = new BvkBeyanCI().OkuSonBeyanSira(cl3.BolgeId, cl3.BeyanSekli, yeniId, 0, cl3.BeyanTipi);

                        beyanSira++;

                        // The declaration is pointed at the target unit through both HEDEFID and
                        // NUMBAGIMSIZBOLUMID, its DETAYKOD is reset to 0, and it keeps its own
                        // registry id and registry sequence.
                        pSQL = @"UPDATE BVKBEYAN SET 
                                HEDEFID = " + SqlVtIslem.SqlKolonEkle(yeniId) + @",
                                DETAYKOD = 0,
                                BEYANSIRA = " + SqlVtIslem.SqlKolonEkle(beyanSira) + @",
                                SICILBEYANSIRA = " + SqlVtIslem.SqlKolonEkle(cl3.SicilBeyanSira) + @",
                                BVKSICILID = " + SqlVtIslem.SqlKolonEkle(cl3.SicilId) + @",
                                NUMBAGIMSIZBOLUMID = " + SqlVtIslem.SqlKolonEkle(yeniId) + @",
                                LOGISLEMNO = " + SqlVtIslem.SqlKolonEkle(hashText) + @",
                                SONKAYITKULLANICIID = " + SqlVtIslem.SqlKolonEkle(paramIslem.ServisKontrol.KullaniciId) + @",
                                SONKAYITTARIHI = " + SqlVtIslem.SqlKolonEkle(paramIslem.ServisKontrol.SistemTarih) + @"
                                WHERE ID = " + SqlVtIslem.SqlKolonEkle(cl3.Id);
                        // A database error is turned into the reply message instead of being
                        // thrown, and returning leaves the transaction uncompleted.
                        try            
                        {
                            VtIslem.ExecuteNonQuery(pSQL);
                        }
                        catch (Exception ex)
                        {
                            rIslem.IslemSonuc = true;
                            rIslem.IslemSonucAciklama = ex.Message;
                            return rIslem;
                        }

                        // Hour and minute are taken from the server clock on each pass, while
                        // ISLEMTARIHI comes from the request.
                        int saat = Kent.Common.ObjeDonustur.KentInt(DateTime.Now.Hour);
                        int dakika = Kent.Common.ObjeDonustur.KentInt(DateTime.Now.Minute);

                        KentIdReturn rvalue = new KentIdReturn();
                        // The PkValue returned here is the id that the following UPDATE fills in,
                        // so the transfer row is written by id rather than by an INSERT with
                        // values.
                        rvalue = VtIslem.VtDorlezaId("BVKBEYANTASIMA", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null, null);

                        long bvkbeyantasimaid = rvalue.PkValue;

                        // The transfer row keeps the old and new unit ids and address numbers; the
                        // registry id and code are taken from the same registry record for both
                        // the old and new columns, and both sequence columns get cl3.BeyanSira as
                        // read before the update above.
                        pSQL = @"UPDATE BVKBEYANTASIMA SET 
                                BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(cl3.Id) + @",
                                BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(cl3.BeyanTipi) + @",
                                ISLEMTARIHI = " + SqlVtIslem.SqlKolonEkle(paramIslem.IslemTarihi) + @",  
                                SAAT = " + SqlVtIslem.SqlKolonEkle(saat) + @",  
                                DAKIKA = " + SqlVtIslem.SqlKolonEkle(dakika) + @",  
                                SICILIDESKI = " + SqlVtIslem.SqlKolonEkle(cl4.Id) + @",
                                SICILKODUESKI = " + SqlVtIslem.SqlKolonEkle(cl4.Kodu) + @",
                                NUMBAGIMSIZBOLUMIDESKI = " + SqlVtIslem.SqlKolonEkle(Kent.Common.ObjeDonustur.KentLong(cl2.Id)) + @",
                                ADRESNOESKI = " + SqlVtIslem.SqlKolonEkle(Kent.Common.ObjeDonustur.KentLong(cl2.AdresNo)) + @",   
                                BEYANSIRAESKI = " + SqlVtIslem.SqlKolonEkle(cl3.BeyanSira) + @",     
                                SICILIDYENI = " + SqlVtIslem.SqlKolonEkle(cl4.Id) + @",      
                                SICILKODUYENI = " + SqlVtIslem.SqlKolonEkle(cl4.Kodu) + @",       
                                NUMBAGIMSIZBOLUMIDYENI = " + SqlVtIslem.SqlKolonEkle(cl.Id) + @",       
                                ADRESNOYENI = " + SqlVtIslem.SqlKolonEkle(cl.AdresNo) + @",       
                                BEYANSIRAYENI = " + SqlVtIslem.SqlKolonEkle(cl3.BeyanSira) + @",         
                                ILKKAYITKULLANICIID = " + SqlVtIslem.SqlKolonEkle(paramIslem.ServisKontrol.KullaniciId) + @",       
                                ILKKAYITTARIHI = " + SqlVtIslem.SqlKolonEkle(paramIslem.IslemTarihi) + @",       
                                SONKAYITKULLANICIID = " + SqlVtIslem.SqlKolonEkle(paramIslem.ServisKontrol.KullaniciId) + @",       
                                SONKAYITTARIHI = " + SqlVtIslem.SqlKolonEkle(paramIslem.IslemTarihi) + @",       
                                LOGISLEMNO = " + SqlVtIslem.SqlKolonEkle(hashText) + @",  
                                LINKID = 0 
                                WHERE ID = " + SqlVtIslem.SqlKolonEkle(bvkbeyantasimaid);
                        // Same handling as the declaration update: the exception message becomes
                        // the reply and the scope is left without Complete.
                        try
                        {
                            VtIslem.ExecuteNonQuery(pSQL);
                        }
                        catch (Exception ex)
                        {
                            rIslem.IslemSonuc = true;
                            rIslem.IslemSonucAciklama = ex.Message;
                            return rIslem;
                        }

                    }
                }


                // The target unit's deed number is treated as missing when, after trimming, it has
                // at most one character: "" or "3" is replaced by the source unit's value, while
                // "12" is kept.
                var tapupafta1 = cl.TapuBagimsizBolumNo.Trim();

                if (tapupafta1.Length <= 1)
                {
                    cl.TapuBagimsizBolumNo = cl2.TapuBagimsizBolumNo; cl.SetDegisenler(cl.TapuBagimsizBolumNo);
                    cl.LogIslemNo = hashText; cl.SetDegisenler(cl.LogIslemNo);

                    cl = new NumBagimsizBolumCI().Kayit(cl, paramIslem.ServisKontrol);

                    if (cl.SonucAciklama.Length > 0)
                    {
                        rIslem.IslemSonuc = true;
                        rIslem.IslemSonucAciklama = cl.SonucAciklama;
                        return rIslem;
                    }
                }

                // The source unit is re-read here because cl was reassigned to the target unit;
                // the source unit is cancelled only after its declarations have been moved.
                cl = new NumBagimsizBolumCI().OkuId(eskiId);

                cl.LogIslemNo = hashText; cl.SetDegisenler(cl.LogIslemNo);

                cl = new NumBagimsizBolumCI().Iptal(cl, paramIslem.ServisKontrol);

                if (cl.SonucAciklama.Length > 0)
                {
                    rIslem.IslemSonuc = true;
                    rIslem.IslemSonucAciklama = cl.SonucAciklama;
                    return rIslem;
                }

                // Complete runs only after every save, update and the cancellation succeeded; any
                // earlier return skips it.
                ts.Complete();                
            }

            return rIslem;
        }
        #endregion
    }
}
