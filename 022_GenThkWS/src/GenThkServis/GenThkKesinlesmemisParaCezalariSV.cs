/*
 * Implements IGenThkKesinlesmemisParaCezalariSV as a request/response service over
 * GenThkKesinlesmemisParaCezalariType. Each operation checks pType.ServisKontrol through
 * IstekKontrol, builds a new response object and fills it from CI helper classes and from direct
 * SQL on GENTHKKESPARACEZALARI and related tables. Read operations find a record by region, Sicil
 * and SICILBEYANSIRA, or by id, then attach the linked BvkBeyan, the Sicil with its formatted
 * address, the BagimsizBolum and DataTables in Data. Save operations validate input, pick the next
 * sequence number, then write the beyan, the ceza record, the detail and the tahakkuk rows inside
 * one TransactionScope, sharing one tick-based LogIslemNo. Cancel operations stamp a detail row
 * and then delete it in a transaction, and validation or save failures come back in the response
 * with IslemSonuc set to true and the text in IslemSonucAciklama.
 */
using System;
using System.Linq;
using GenThk.WS.CIslem;
using BelmeRo.WS.CIslem;
using System.Data;
using BelmeRo.WS.Vt;
using System.Transactions;
using Kent.Common;
using Oracle.DataAccess.Client;
using System.ServiceModel;
using System.ServiceModel.Description;
using BelmeRo.Lib.Vt;
using GenThk.Lib.CInterface;

namespace GenThk.WS.GenThkServis
{    
    /// <summary>
    /// Declares no fields, so each call works only on its argument and the database and carries no
    /// state from one request to the next.
    /// </summary>
    public class GenThkKesinlesmemisParaCezalariSV : IGenThkKesinlesmemisParaCezalariSV
    {
        /// <summary>
        /// GenThk.GenThkKesinlesmemisParaCezalari.Svc-Beyan Alma ekranı kullanıcı tarafından çağırılır.
        /// İlk ekran-Resmi ekran - Ögeleri getirmek için kullanılır.
        /// </summary>
        /// <param name="pType">GenThkKesinlesmemisParaCezalariType</param>
        /// <returns>GenThkKesinlesmemisParaCezalariType</returns>

        public GenThkKesinlesmemisParaCezalariType SabitYukleme(GenThkKesinlesmemisParaCezalariType pType)
        { 
        	  GenThkKesinlesmemisParaCezalariType svRet = new GenThkKesinlesmemisParaCezalariType();
            // IstekKontrol runs first in every operation of this class except MesaiTarihi, and it
            // receives only the ServisKontrol part of the request.
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // KullaniciBolgeDoldur builds the table from the caller's KullaniciId, and the table
            // is renamed SBTBOLGEYETKI before it is added, so it appears in Data under that name.
            DataTable dt = new BelmeRo.WS.CIslem.KullaniciIslemleriCI().KullaniciBolgeDoldur(pType.ServisKontrol.KullaniciId);
            // The emblem comes from the parameter record read with OkuId(1), so it does not depend
            // on the request.
            svRet.KurumAmblemi = new SabitTanitimlar.WS.CIslem.SbtGenelParametreCI().OkuId(1).KurumAmblemi;
            dt.TableName = "SBTBOLGEYETKI";
            svRet.Data.Tables.Add(dt);
            return svRet;
        }                
        /// <summary>
        /// GenThk.GenThkKesinlesmemisParaCezalari.Svc-Sicil No. Okuma-Key
        /// </summary>
        /// <param name="pType">GenThkKesinlesmemisParaCezalariType</param>
        /// <returns>GenThkKesinlesmemisParaCezalariType</returns>
        public GenThkKesinlesmemisParaCezalariType SicilOkuKey(GenThkKesinlesmemisParaCezalariType pType)
        {  GenThkKesinlesmemisParaCezalariType svRet = new GenThkKesinlesmemisParaCezalariType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
           
            // The Sicil is looked up by its code, and DuzAdres is then filled through a scalar
            // query on the database function fn_bvksiciladres, given the Sicil Id.
            svRet.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.SicilKodu);
            string sql = "select fn_bvksiciladres(" + SqlVtIslem.SqlKolonEkle(svRet.Sicil.Id) + ") from bvksicil";
            svRet.Sicil.DuzAdres = ObjeDonustur.KentString(VtIslem.ExecuteScalar(sql));
            // The two sequence numbers are read only when the Sicil exists; otherwise both keep
            // the values the new response object starts with.
            if (svRet.Sicil.KayitVarmi)
            {
                // SonBeyanSira is the highest SICILBEYANSIRA for the region and BeyanSekli across
                // all Sicil rows. NVL turns an empty set into 0, so a region with no records
                // reports 0. KayitDetay runs the same query and adds 1 to get a new number.
                sql = "Select NVL(MAX(SICILBEYANSIRA),0) AS SONSIRA FROM GENTHKKESPARACEZALARI WHERE ID > 0  AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pType.BolgeId) + " AND BEYANSEKLI = " + SqlVtIslem.SqlKolonEkle(pType.BeyanSekli);
                svRet.SonBeyanSira = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sql));

                // SonSicilBeyanSira narrows the same maximum to this Sicil within the region: rows
                // with sequence 2 and 5 for the Sicil give 5.
                sql = "Select NVL(MAX(SICILBEYANSIRA),0) AS SONSIRA FROM GENTHKKESPARACEZALARI WHERE ID > 0 and SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(pType.BolgeId) + " AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(svRet.Sicil.Id);
                svRet.SonSicilBeyanSira = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sql));
            }
            return svRet;
        }

        public GenThkKesinlesmemisParaCezalariType SicilBeyanSira(GenThkKesinlesmemisParaCezalariType pType)
        {
            GenThkKesinlesmemisParaCezalariType svRet = new GenThkKesinlesmemisParaCezalariType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Resolves one record from the region, the Sicil code and BeyanSira. The Sicil is read
            // by code, its Id goes into the ID lookup, and OkuId then loads the full record for
            // the ID found.
            svRet.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.SicilKodu);
            string sql = "Select ID FROM GENTHKKESPARACEZALARI WHERE ID > 0  AND SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(pType.BolgeId) + " AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(svRet.Sicil.Id) + " AND SICILBEYANSIRA = " + SqlVtIslem.SqlKolonEkle(pType.BeyanSira);
            long ID = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sql));
            svRet.GenThkKesinlesmemisParaCezalari = new GenThkKesinlesmemisParaCezalariCI().OkuId(ID);
            return svRet;    
        }
        
        #region BeyanOku
        /// <summary>
        /// GenThk.GenThkKesinlesmemisParaCezalari.Svc-Beyan Okuma-Id
        /// </summary>
        /// <param name="pType">GenThkKesinlesmemisParaCezalariType</param>
        /// <returns>GenThkKesinlesmemisParaCezalariType</returns>
        public GenThkKesinlesmemisParaCezalariType BeyanOku(string komut, GenThkKesinlesmemisParaCezalariType pType) { GenThkKesinlesmemisParaCezalariType svRet = new GenThkKesinlesmemisParaCezalariType();
            // komut chooses how the record is found: "KEY" uses the region, Sicil Id and
            // BeyanSira, and "ID" uses GenThkKesinlesmemisParaCezalariId. These are exact,
            // case-sensitive string comparisons, and no other value loads a record.
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            DataTable dt = new DataTable();
            string sql;
            long GenThkKesinlesmemisParaCezalariId;
            if (komut == "KEY")
            {
                // In KEY mode BeyanSekli must be 1 or 2; any other value returns at once with the
                // error text and no record.
                if (pType.BeyanSekli != 1 && pType.BeyanSekli != 2)
                {
                    svRet.IslemSonuc = true;
                    svRet.IslemSonucAciklama = "Beyan şekli tanımlı değil(1-2)(GenThkKesinlesmemisParaCezalariSV.Svc_BeyanOku)";
                    return svRet;
                }
                // pType.Sicil.Id must already be filled by the caller, for example from the Sicil
                // that SicilOkuKey returns, because this lookup filters on it.
                sql = "Select ID FROM GENTHKKESPARACEZALARI WHERE ID > 0  AND SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(pType.BolgeId) + " AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pType.Sicil.Id) + " AND SICILBEYANSIRA = " + SqlVtIslem.SqlKolonEkle(pType.BeyanSira);
                GenThkKesinlesmemisParaCezalariId = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sql));
                svRet.GenThkKesinlesmemisParaCezalari = new GenThkKesinlesmemisParaCezalariCI().OkuId(GenThkKesinlesmemisParaCezalariId);
               
            }
            if (komut == "ID")
            {
                // In ID mode the record is loaded first because the sequence query needs its
                // SicilId. SonBeyanSira is set equal to SonSicilBeyanSira here and is replaced
                // below when the record is linked to a BvkBeyan.
                svRet.GenThkKesinlesmemisParaCezalari = new GenThkKesinlesmemisParaCezalariCI().OkuId(pType.GenThkKesinlesmemisParaCezalariId);
                sql = "Select NVL(MAX(SICILBEYANSIRA),0) AS SONSIRA FROM GENTHKKESPARACEZALARI WHERE ID > 0 and SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pType.BolgeId) + " AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(svRet.GenThkKesinlesmemisParaCezalari.SicilId);
                
                svRet.SonSicilBeyanSira = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sql));
                svRet.SonBeyanSira = svRet.SonSicilBeyanSira;  
            }

            dt = new DataTable(); 
            // BeyanId above 0 means the record is tied to a BvkBeyan, and its tahakkuk detail then
            // comes from the beyan side through GenThkBeyanTahakkukCI. Otherwise the else branch
            // reads it from GENTHKKESPARACEZALARIDETAY.
            if (svRet.GenThkKesinlesmemisParaCezalari.BeyanId > 0)
            {
                if (komut == "KEY")
                {
                    if (pType.BeyanSekli != 1 && pType.BeyanSekli != 2)
                    {
                        svRet.IslemSonuc = true;
                        svRet.IslemSonucAciklama = "Beyan şekli tanımlı değil(1-2)(GenThkBeyanTahakkuk.Svc_BeyanOku)";
                        return svRet;
                    }
                    // In KEY mode the BvkBeyan is found by region, pType.SicilId, the
                    // BeyanTipi_ParaCezalari type and BeyanSira, not by the record's BeyanId.
                    svRet.BvkBeyan = new BireyKurum.WS.CIslem.BvkBeyanCI().SicilBeyanTipiOkuKey(pType.BolgeId, pType.SicilId, new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri().BeyanTipi_ParaCezalari, pType.BeyanSira);
                }
                if (komut == "ID")
                {
                    // In ID mode the BvkBeyan is read by the record's BeyanId. SonBeyanSira is
                    // then replaced by the last beyan sequence for that beyan's region and Sicil
                    // under the ParaCezalari beyan type.
                    svRet.BvkBeyan = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuId(svRet.GenThkKesinlesmemisParaCezalari.BeyanId);
                    svRet.SonBeyanSira = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuSonSicilBeyanSira(svRet.BvkBeyan.BolgeId, svRet.BvkBeyan.SicilId, new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri().BeyanTipi_ParaCezalari);
                }

                // Two columns are appended to the loaded table: TAHAKKUKBUGUNMU, a 0/1 flag, and
                // GENTHKKESPARACEZALARIID, which ties every row back to the record being read.
                dt = new GenThkBeyanTahakkukCI().TahakkukDetayBeyandanOku(svRet.BvkBeyan.Id);
                dt.Columns.Add("TAHAKKUKBUGUNMU", typeof(int));
                dt.Columns.Add("GENTHKKESPARACEZALARIID", typeof(long));
                foreach (DataRow dr in dt.Rows)
                {
                    dr["GENTHKKESPARACEZALARIID"] = svRet.GenThkKesinlesmemisParaCezalari.Id;
                    dr["TAHAKKUKBUGUNMU"] = 0;
                    DateTime? TahTarihi = ObjeDonustur.KentDate(dr["TAHAKKUKTARIHI"]);
                    // The flag becomes 1 only when SistemTarih equals TAHAKKUKTARIHI exactly.
                    // DateTime equality includes the time of day, so 10:00 on the same day
                    // compared with midnight leaves 0.
                    if (pType.ServisKontrol.SistemTarih == TahTarihi)
                    {
                        dr["TAHAKKUKBUGUNMU"] = 1;
                    }
                }
                // On both paths that follow, Data gets this detail table first and a
                // FiyatGrubuTableListe table second, giving two tables in that fixed order.
                svRet.Data.Tables.Add(dt);
                if (!svRet.BvkBeyan.KayitVarmi)
                {
                    // Without a BvkBeyan, the FiyatGrubuTableListe table is built from the
                    // request's BolgeId, and the method stops with the Sicil, BagimsizBolum and
                    // detail list left unset.
                    dt = new SabitTanitimlar.WS.CIslem.SbtFiyatGrubuCI().FiyatGrubuTableListe(pType.BolgeId, 1, 0, "");
                    svRet.Data.Tables.Add(dt);
                    return svRet;
                }
                if (svRet.BvkBeyan.KayitVarmi)
                {
                    // With a BvkBeyan, the Sicil, its DuzAdres, the BagimsizBolum and the
                    // FiyatGrubuTableListe table are all taken from the beyan's own ids and
                    // BolgeId rather than from the request.
                    svRet.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(svRet.BvkBeyan.SicilId);
                    string sql1 = "select fn_bvksiciladres(" + SqlVtIslem.SqlKolonEkle(svRet.Sicil.Id) + ") from bvksicil";
                    svRet.Sicil.DuzAdres = ObjeDonustur.KentString(VtIslem.ExecuteScalar(sql1));
                    svRet.BagimsizBolum = new Numarataj.WS.CIslem.NumBagimsizBolumCI().OkuId(svRet.BvkBeyan.BagimsizBolumId);
                    dt = new SabitTanitimlar.WS.CIslem.SbtFiyatGrubuCI().FiyatGrubuTableListe(svRet.BvkBeyan.BolgeId, 1, 0, "");
                    svRet.Data.Tables.Add(dt);
                    
                    // The parent id for the detail list is found again by BVKBEYANID, and
                    // OkuParentId loads the GenThkKesinlesmemisParaCezalariDetay entries under it.
                    string sql2 = " SELECT ID FROM GENTHKKESPARACEZALARI WHERE BVKBEYANID=" + SqlVtIslem.SqlKolonEkle(svRet.BvkBeyan.Id);
                    long ID = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sql2));
                    svRet.GenThkKesinlesmemisParaCezalariDetay = new GenThkKesinlesmemisParaCezalariDetayCI().OkuParentId(ID);
                   
                }
            }
            else
            {
                // INDIRIMTUTARI is what FN_PESINODEMEINDIRIMIHESAP returns for the row's beyan,
                // vergi kalemi, tahakkuk date and TOPLAM, and INDIRIMSONRASITOPLAM subtracts it:
                // TOPLAM 200 with a function result of 20 gives 180. The function is evaluated
                // twice per row.
                sql = @" Select D.*, FN_PESINODEMEINDIRIMIHESAP(D.BVKBEYANID,  D.SBTVERGIKALEMIID, D.TAHAKKUKTARIHI, D.TOPLAM) AS INDIRIMTUTARI,
                                D.TOPLAM-FN_PESINODEMEINDIRIMIHESAP(D.BVKBEYANID,D.SBTVERGIKALEMIID, D.TAHAKKUKTARIHI, D.TOPLAM) AS INDIRIMSONRASITOPLAM 
                                FROM GENTHKKESPARACEZALARIDETAY D WHERE D.GENTHKKESPARACEZALARIID = " + SqlVtIslem.SqlKolonEkle(svRet.GenThkKesinlesmemisParaCezalari.Id);
                dt = VtIslem.ExecuteReader(sql);
                foreach (DataRow dr in dt.Rows)
                {
                    // Rows follow the same 0/1 TAHAKKUKBUGUNMU rule as in the beyan branch: 1 only
                    // on an exact match with SistemTarih.
                    dr["TAHAKKUKBUGUNMU"] = 0;
                    DateTime? TahTarihi = ObjeDonustur.KentDate(dr["TAHAKKUKTARIHI"]);
                    if (pType.ServisKontrol.SistemTarih == TahTarihi)
                    {
                        dr["TAHAKKUKBUGUNMU"] = 1;
                    }
                }
                svRet.Data.Tables.Add(dt);
                // Without an existing record, only the FiyatGrubuTableListe table for the
                // request's BolgeId is added after the detail table.
                if (!svRet.GenThkKesinlesmemisParaCezalari.KayitVarmi)
                {
                    dt = new SabitTanitimlar.WS.CIslem.SbtFiyatGrubuCI().FiyatGrubuTableListe(pType.BolgeId, 1, 0, "");
                    svRet.Data.Tables.Add(dt);
                    return svRet;
                }
                if (svRet.GenThkKesinlesmemisParaCezalari.KayitVarmi)
                {
                    // With an existing record, the Sicil, address, BagimsizBolum and
                    // FiyatGrubuTableListe use the record's own SicilId, BagimsizBolumId and
                    // BolgeId. The detail list is read directly by the record's Id.
                    svRet.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(svRet.GenThkKesinlesmemisParaCezalari.SicilId);
                    string sql1 = "select fn_bvksiciladres(" + SqlVtIslem.SqlKolonEkle(svRet.Sicil.Id) + ") from bvksicil";
                    svRet.Sicil.DuzAdres = ObjeDonustur.KentString(VtIslem.ExecuteScalar(sql1));
                   
                    svRet.BagimsizBolum = new Numarataj.WS.CIslem.NumBagimsizBolumCI().OkuId(svRet.GenThkKesinlesmemisParaCezalari.BagimsizBolumId);
                    dt = new SabitTanitimlar.WS.CIslem.SbtFiyatGrubuCI().FiyatGrubuTableListe(svRet.GenThkKesinlesmemisParaCezalari.BolgeId, 1, 0, "");
                    svRet.Data.Tables.Add(dt);
                    
                    long ID = svRet.GenThkKesinlesmemisParaCezalari.Id;
                    svRet.GenThkKesinlesmemisParaCezalariDetay = new GenThkKesinlesmemisParaCezalariDetayCI().OkuParentId(ID);
                   
                }
            }
            return svRet;
        }
        #endregion BeyanOku
        /// <summary>
        /// GenThk.GenThkKesinlesmemisParaCezalari.Svc-Vergi Kalemi Okuma-Key
        /// </summary> 
        /// <param name="pType">GenThkKesinlesmemisParaCezalariType</param>
        /// <returns>GenThkKesinlesmemisParaCezalariType</returns>
        public GenThkKesinlesmemisParaCezalariType VergiOkuKey(GenThkKesinlesmemisParaCezalariType pType)
        {
            GenThkKesinlesmemisParaCezalariType svRet = new GenThkKesinlesmemisParaCezalariType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Looks up the VergiKalemi by the code in VergiKalemiKodu; VergiOkuId below does the
            // same lookup by VergiKalemiId.
            svRet.VergiKalemi = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI().OkuKey(pType.VergiKalemiKodu);
            return svRet;
        }
        /// <summary>
        /// GenThk.GenThkKesinlesmemisParaCezalari.Svc-Vergi Kalemi Okuma-Id
        /// </summary> 
        /// <param name="pType">GenThkKesinlesmemisParaCezalariType</param>
        /// <returns>GenThkKesinlesmemisParaCezalariType</returns>
        public GenThkKesinlesmemisParaCezalariType VergiOkuId(GenThkKesinlesmemisParaCezalariType pType)
        {
            GenThkKesinlesmemisParaCezalariType svRet = new GenThkKesinlesmemisParaCezalariType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            svRet.VergiKalemi = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI().OkuId(pType.VergiKalemiId);
            return svRet;
        }
        /// <summary>
        /// GenThk.GenThkKesinlesmemisParaCezalari.Svc-Özel Günlere Göre Mesai Tarihi>Bugünse Mesai tarihini verir
        /// </summary>
        /// <param name="pType">DateTime</param>
        /// <returns>DateTime</returns>
        public DateTime MesaiTarihi(DateTime pType)
        {
            DateTime Ret;
            Ret = new DateTime();
            // Runs no request check; the result is what VtIslem.KentDateMesai returns for the
            // given date.
            Ret = VtIslem.KentDateMesai(pType);
            return Ret;
        }
        /// <summary>
        /// GenThk.GenThkKesinlesmemisParaCezalari.Svc-Kayıt Gezinme
        /// </summary>
        /// <param name="param">Tuş-ilk-Geri-İleri-Son</param>
        /// <param name="pType">GenThkKesinlesmemisParaCezalariType</param>
        /// <returns>GenThkKesinlesmemisParaCezalariType</returns>
        public GenThkKesinlesmemisParaCezalariType KayitKonumlan(string param, GenThkKesinlesmemisParaCezalariType pType)
        {
            GenThkKesinlesmemisParaCezalariType svRet = new GenThkKesinlesmemisParaCezalariType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // GenThkKesinlesmemisParaCezalariCI.KayitKonumlan picks the target id from param plus
            // the region, Sicil code, BeyanYili and BeyanSira. Only that id is returned, not the
            // record itself.
            svRet.GenThkKesinlesmemisParaCezalariId = new GenThkKesinlesmemisParaCezalariCI().KayitKonumlan(param, pType.BolgeId, pType.SicilKodu, pType.BeyanYili, pType.BeyanSira); 
            // The Sicil is reached through the BVKSICILID column of the row with that id, and its
            // DuzAdres is filled by fn_bvksiciladres. The client gets the id and the Sicil address
            // in one call.
            svRet.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(ObjeDonustur.KentLong(VtIslem.ExecuteScalar("SELECT H.BVKSICILID FROM GENTHKKESPARACEZALARI H where Id=" + SqlVtIslem.SqlKolonEkle(svRet.GenThkKesinlesmemisParaCezalariId))));
            string SqlSor = "select fn_bvksiciladres(" + SqlVtIslem.SqlKolonEkle(svRet.Sicil.Id) + ") from bvksicil";
            svRet.Sicil.DuzAdres = ObjeDonustur.KentString(VtIslem.ExecuteScalar(SqlSor));
           
            return svRet;
        }
        /// <summary>
        /// GenThk.GenThkKesinlesmemisParaCezalari.Svc-Ceza Maddesi Okuma-Key
        /// </summary>
        /// <param name="pType">GenThkKesinlesmemisParaCezalariType</param>
        /// <returns>GenThkKesinlesmemisParaCezalariType</returns>
        public GenThkKesinlesmemisParaCezalariType CezaOkuKey(GenThkKesinlesmemisParaCezalariType pType)
        {
            GenThkKesinlesmemisParaCezalariType svRet = new GenThkKesinlesmemisParaCezalariType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Reads the SbtCezaMaddesi by CezaMaddesiKodu; CezaOkuId below does the same lookup by
            // CezaMaddesiId.
            svRet.SbtCezaMaddesi = new SabitTanitimlar.WS.CIslem.SbtCezaMaddesiCI().OkuKey(pType.CezaMaddesiKodu);
            return svRet;  
        }
        /// <summary>
        /// GenThk.GenThkKesinlesmemisParaCezalari.Svc-Ceza Maddesi Okuma-Id
        /// </summary>
        /// <param name="pType">GenThkKesinlesmemisParaCezalariType</param>
        /// <returns>GenThkKesinlesmemisParaCezalariType</returns>
        public GenThkKesinlesmemisParaCezalariType CezaOkuId(GenThkKesinlesmemisParaCezalariType pType)
        {
            GenThkKesinlesmemisParaCezalariType svRet = new GenThkKesinlesmemisParaCezalariType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            svRet.SbtCezaMaddesi = new SabitTanitimlar.WS.CIslem.SbtCezaMaddesiCI().OkuId(pType.CezaMaddesiId);
            return svRet;
        }
        #region BEYAN KAYIT
        /// <summary>
        /// GenThk.GenThkKesinlesmemisParaCezalari.Svc-Sicilden.Tahakkuk Düzenle Tıklanınca çalışır
        /// </summary>
        /// <param name="pType">GenThkKesinlesmemisParaCezalariType</param>
        /// <returns>GenThkKesinlesmemisParaCezalariType</returns>
        public GenThkKesinlesmemisParaCezalariType Kayit(GenThkKesinlesmemisParaCezalariType pType)
        {
            GenThkKesinlesmemisParaCezalariType svRet = new GenThkKesinlesmemisParaCezalariType();
            // Validation runs in a fixed order and stops at the first failure: region, Sicil,
            // BeyanSekli, BagimsizBolum when BeyanSekli is 1, beyan date, kabul date, then
            // tahakkuk date. None of these checks writes to the database.
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // One tick-count string tags every row written by this call, so the beyan, the ceza
            // record, BvkBeyanDetayParaCezalari and each tahakkuk detail share the same
            // LogIslemNo.
            string LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            SabitTanitimlar.Lib.CLib.SbtBolgeCL sbtBolge = new SabitTanitimlar.WS.CIslem.SbtBolgeCI().OkuId(pType.BvkBeyan.BolgeId);
            if (!sbtBolge.KayitVarmi)
            {
                svRet.IslemSonuc = true;
                svRet.IslemSonucAciklama = "Bölge tanımlı değil(GenThkBeyanTahakkuk.Svc_Kayit)";
                return svRet;
            }
            if (!new BireyKurum.WS.CIslem.BvkSicilCI().OkuIdVarmi(pType.BvkBeyan.SicilId))
            {
                svRet.IslemSonuc = true;
                svRet.IslemSonucAciklama = "Sicil tanımlı değil(GenThkBeyanTahakkuk.Svc_Kayit)";
                return svRet;
            }
            // BeyanSekli passes through KentInt before the comparison, and only the values 1 and 2
            // continue.
            if (ObjeDonustur.KentInt(pType.BvkBeyan.BeyanSekli) != 1 && ObjeDonustur.KentInt(pType.BvkBeyan.BeyanSekli) != 2)
            {
                svRet.IslemSonuc = true;
                svRet.IslemSonucAciklama = "Beyan alma şekli hatalı (GayriMenkülden veya Sicilden) (1 veya 2)-(GenThkBeyanTahakkuk.Svc_Kayit)";
                return svRet;
            }
            if (ObjeDonustur.KentInt(pType.BvkBeyan.BeyanSekli) == 1) //1->Gayri Menkulden beyan
            {
                if (!new Numarataj.WS.CIslem.NumBagimsizBolumCI().OkuIdVarMi(pType.BvkBeyan.BagimsizBolumId))
                {
                    svRet.IslemSonuc = true;
                    svRet.IslemSonucAciklama = "Numarataj bağımsız bölüm, Adres No tanımlı değil(GenThkBeyanTahakkuk.Svc_Kayit)";
                    return svRet;
                }
            }

            if (!ObjeDonustur.KentIsDate(pType.BvkBeyan.BeyanTarihi))
            {
                svRet.IslemSonuc = true;
                svRet.IslemSonucAciklama = "Beyan tarihi boş geçilemez(GenThkBeyanTahakkuk.Svc_Kayit)";
                return svRet;
            }
            if (!ObjeDonustur.KentIsDate(pType.BvkBeyan.KabulTarihi))
            {
                svRet.IslemSonuc = true;
                svRet.IslemSonucAciklama = "Beyan kabul tarihi boş geçilemez(GenThkBeyanTahakkuk.Svc_Kayit)";
                return svRet;
            }
            // TahakkukTarihi is required only when TahakkukDetayKayitEdilsinmi is true; a save
            // without tahakkuk rows may leave it empty.
            if (!ObjeDonustur.KentIsDate(pType.TahakkukTarihi) && pType.TahakkukDetayKayitEdilsinmi)
            {
                svRet.IslemSonuc = true;
                svRet.IslemSonucAciklama = "Tahakkuk tarihi oluşturulmamış(GenThkBeyanTahakkuk.Svc_Kayit)";
                return svRet;
            }

            // HedefId follows BeyanSekli: 1 points it at BagimsizBolumId and 2 at SicilId. The
            // sequence lookup below reads HedefId, so it must be set first.
            if (ObjeDonustur.KentInt(pType.BvkBeyan.BeyanSekli) == 1)
            {
                pType.BvkBeyan.HedefId = pType.BvkBeyan.BagimsizBolumId;
            }
            if (ObjeDonustur.KentInt(pType.BvkBeyan.BeyanSekli) == 2)
            {
                pType.BvkBeyan.HedefId = pType.BvkBeyan.SicilId;
            }


            
                // DetayKod is set to 0 on every save through this method.
                pType.BvkBeyan.DetayKod = 0;

            // A sequence number is generated only for a new beyan (Id 0) that arrives without one.
            // It is the last number BvkBeyanCI.OkuSonBeyanSira reports for the region, BeyanSekli,
            // HedefId, a DetayKod and BeyanTipi, plus 1, so a last value of 7 gives 8.
            if (pType.BvkBeyan.Id == 0)
            {
                if (pType.BvkBeyan.BeyanSira == 0)
                {
                    pType.BvkBeyan.BeyanSira = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuSonBeyanSira(pType.BvkBeyan.BolgeId, pType.BvkBeyan.BeyanSekli, pType.BvkBeyan.HedefId, svRet.BvkBeyan.DetayKod, pType.BvkBeyan.BeyanTipi) + 1;
                }
            }
            // All writes below share one TransactionScope. Each failure path disposes it without
            // calling Complete, which aborts the transaction so that enlisted earlier writes roll
            // back, and then returns the failing step's SonucAciklama.
            using (TransactionScope scope = new TransactionScope())
            {
                pType.BvkBeyan.LogIslemNo = LogIslemNo;
                pType.BvkBeyan.SetDegisenler(pType.BvkBeyan.LogIslemNo);
                // The BvkBeyan is saved first because its new Id becomes BeyanId on both the ceza
                // record and BvkBeyanDetayParaCezalari.
                svRet.BvkBeyan = new BireyKurum.WS.CIslem.BvkBeyanCI().Kayit(pType.BvkBeyan, pType.ServisKontrol);
                if (!svRet.BvkBeyan.KayitEdildimi)
                {
                    svRet.IslemSonuc = true;
                    svRet.IslemSonucAciklama = svRet.BvkBeyan.SonucAciklama;
                    scope.Dispose();
                    return svRet;        
                }

                //Beyan
                pType.GenThkKesinlesmemisParaCezalari.SetDegisenler(pType.GenThkKesinlesmemisParaCezalari.BeyanId = svRet.BvkBeyan.Id);
                // Each assignment inside SetDegisenler runs first and its value is passed on, so
                // BeyanId and LogIslemNo are already set on the object when SetDegisenler receives
                // them.
                pType.GenThkKesinlesmemisParaCezalari.SetDegisenler(pType.GenThkKesinlesmemisParaCezalari.LogIslemNo = LogIslemNo);
                GenThkKesinlesmemisParaCezalariType svRetCeza = new GenThkKesinlesmemisParaCezalariType();
                // On failure this step returns svRetCeza, a separate response holding only the
                // ceza record and the error, instead of svRet.
                svRetCeza.GenThkKesinlesmemisParaCezalari = new GenThkKesinlesmemisParaCezalariCI().Kayit(pType.GenThkKesinlesmemisParaCezalari, pType.ServisKontrol);
                if (!svRetCeza.GenThkKesinlesmemisParaCezalari.KayitEdildimi)
                {
                    svRetCeza.IslemSonuc = true;
                    svRetCeza.IslemSonucAciklama = svRetCeza.GenThkKesinlesmemisParaCezalari.SonucAciklama;
                    scope.Dispose();
                    return svRetCeza;
                }

                pType.BvkBeyanDetayParaCezalari.SetDegisenler(pType.BvkBeyanDetayParaCezalari.BeyanId = svRet.BvkBeyan.Id);
                pType.BvkBeyanDetayParaCezalari.SetDegisenler(pType.BvkBeyanDetayParaCezalari.LogIslemNo = LogIslemNo);
                // BvkBeyanDetayParaCezalari is saved third, after the same BeyanId and LogIslemNo
                // assignments.
                svRet.BvkBeyanDetayParaCezalari = new BvkBeyanDetayParaCezalariCI().Kayit(pType.BvkBeyanDetayParaCezalari, pType.ServisKontrol);
                if (!svRet.BvkBeyanDetayParaCezalari.KayitEdildimi)
                {
                    svRet.IslemSonuc = true;
                    svRet.IslemSonucAciklama = svRet.BvkBeyanDetayParaCezalari.SonucAciklama;
                    scope.Dispose();
                    return svRet;
                }
                
                //Tahakkuk
                if (pType.TahakkukDetayKayitEdilsinmi && svRet.BvkBeyan.Id > 0 && pType.TahakkukDetayList.Count > 0)
                {
                    string sql = "";
                    foreach (BireyKurum.Lib.CLib.BvkTahakkukDetayCL tempTDet in pType.TahakkukDetayList)
                    {
                        tempTDet.LogIslemNo = LogIslemNo;
                        tempTDet.SetDegisenler(tempTDet.LogIslemNo);
                    }
                    // TahakkukKayit returns a string; any non-empty result is treated as the error
                    // message and undoes the whole save.
                    sql = new BireyKurum.WS.CIslem.BvkTahakkukCI().TahakkukKayit(pType.ModulKodu, svRet.BvkBeyan.Id, pType.TahakkukTarihi, pType.TahakkukDetayList, pType.ServisKontrol);
                    if (sql.Length > 0)
                    {
                        svRet.IslemSonuc = true;
                        svRet.IslemSonucAciklama = sql;
                        scope.Dispose();
                        return svRet;
                    }
                }
                // Complete is reached only when every step succeeded, and the commit happens when
                // the using block disposes the scope.
                scope.Complete();
            }
            return svRet;
        }
        #endregion BEYAN KAYIT
        
        #region GenThkKesinlesmemisParaCezalariDetayKayit
        /// <summary>
        /// GenThk.GenThkKesinlesmemisParaCezalari.Svc-Beyan Kayıt-Beyan No
        /// </summary> 
        /// <param name="pType">GenThkKesinlesmemisParaCezalariType</param>
        /// <returns>GenThkKesinlesmemisParaCezalariType</returns>
        public GenThkKesinlesmemisParaCezalariType KayitDetay(GenThkKesinlesmemisParaCezalariType pType)
        {
            GenThkKesinlesmemisParaCezalariType svRet = new GenThkKesinlesmemisParaCezalariType();
            // Runs the same validation sequence as Kayit, but reads it from the
            // GenThkKesinlesmemisParaCezalari object rather than from BvkBeyan; no BvkBeyan is
            // written here.
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            SabitTanitimlar.Lib.CLib.SbtBolgeCL sbtBolge = new SabitTanitimlar.WS.CIslem.SbtBolgeCI().OkuId(pType.GenThkKesinlesmemisParaCezalari.BolgeId);
            if (!sbtBolge.KayitVarmi)
            {
                svRet.IslemSonuc = true;
                svRet.IslemSonucAciklama = "Bölge tanımlı değil(GenThkBeyanTahakkuk.Svc_Kayit)";
                return svRet;
            }
            if (!new BireyKurum.WS.CIslem.BvkSicilCI().OkuIdVarmi(pType.GenThkKesinlesmemisParaCezalari.SicilId))
            {
                svRet.IslemSonuc = true;
                svRet.IslemSonucAciklama = "Sicil tanımlı değil(GenThkBeyanTahakkuk.Svc_Kayit)";
                return svRet;
            }
            
            if (ObjeDonustur.KentInt(pType.GenThkKesinlesmemisParaCezalari.BeyanSekli) != 1 && ObjeDonustur.KentInt(pType.GenThkKesinlesmemisParaCezalari.BeyanSekli) != 2)
            {
                svRet.IslemSonuc = true;
                svRet.IslemSonucAciklama = "Beyan alma şekli hatalı (GayriMenkülden veya Sicilden) (1 veya 2)-(GenThkBeyanTahakkuk.Svc_Kayit)";
                return svRet;
            }
            if (ObjeDonustur.KentInt(pType.GenThkKesinlesmemisParaCezalari.BeyanSekli) == 1) //1->Gayri Menkulden beyan
            {
                if (!new Numarataj.WS.CIslem.NumBagimsizBolumCI().OkuIdVarMi(pType.GenThkKesinlesmemisParaCezalari.BagimsizBolumId))
                {
                    svRet.IslemSonuc = true;
                    svRet.IslemSonucAciklama = "Numarataj bağımsız bölüm, Adres No tanımlı değil(GenThkBeyanTahakkuk.Svc_Kayit)";
                    return svRet;
                }
            }
            if (!ObjeDonustur.KentIsDate(pType.GenThkKesinlesmemisParaCezalari.BeyanTarihi))
            {
                svRet.IslemSonuc = true;
                svRet.IslemSonucAciklama = "Beyan tarihi boş geçilemez(GenThkBeyanTahakkuk.Svc_Kayit)";
                return svRet;
            }
            if (!ObjeDonustur.KentIsDate(pType.GenThkKesinlesmemisParaCezalari.KabulTarihi))
            {
                svRet.IslemSonuc = true;
                svRet.IslemSonucAciklama = "Beyan kabul tarihi boş geçilemez(GenThkBeyanTahakkuk.Svc_Kayit)";
                return svRet;
            }
            if (!ObjeDonustur.KentIsDate(pType.TahakkukTarihi) && pType.TahakkukDetayKayitEdilsinmi)
            {
                svRet.IslemSonuc = true;
                svRet.IslemSonucAciklama = "Tahakkuk tarihi oluşturulmamış(GenThkBeyanTahakkuk.Svc_Kayit)";
                return svRet;
            }
            // A new record without SICILBEYANSIRA gets the region and BeyanSekli maximum plus 1.
            // With no rows, NVL gives 0 and the first record gets 1; with a maximum of 9 the next
            // is 10.
            if (pType.GenThkKesinlesmemisParaCezalari.Id == 0 && pType.GenThkKesinlesmemisParaCezalari.SicilBeyanSira == 0)
            {
                string sql = "Select NVL(MAX(SICILBEYANSIRA),0) AS SONSIRA FROM GENTHKKESPARACEZALARI WHERE ID > 0  AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pType.GenThkKesinlesmemisParaCezalari.BolgeId) + " AND BEYANSEKLI = " + SqlVtIslem.SqlKolonEkle(pType.GenThkKesinlesmemisParaCezalari.BeyanSekli);
                pType.GenThkKesinlesmemisParaCezalari.SicilBeyanSira = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sql)) + 1;
            }


            using (TransactionScope scope = new TransactionScope())
            {
               
                //Beyan
                pType.GenThkKesinlesmemisParaCezalari.SetDegisenler(pType.GenThkKesinlesmemisParaCezalari.LogIslemNo = LogIslemNo);
                svRet.GenThkKesinlesmemisParaCezalari = new GenThkKesinlesmemisParaCezalariCI().Kayit(pType.GenThkKesinlesmemisParaCezalari, pType.ServisKontrol);
                if (!svRet.GenThkKesinlesmemisParaCezalari.KayitEdildimi)
                {
                    svRet.IslemSonuc = true;
                    svRet.IslemSonucAciklama = svRet.GenThkKesinlesmemisParaCezalari.SonucAciklama;
                    scope.Dispose();
                    return svRet;
                }
                
                //Tahakkuk
                if (pType.TahakkukDetayKayitEdilsinmi && svRet.GenThkKesinlesmemisParaCezalari.Id > 0 && pType.GenThkKesinlesmemisParaCezalariDetayList.Count > 0)
                {
                    // The new parent Id is copied into pType before the detail save because
                    // GenThkKesinlesmemisParaCezalariDetayCI.Kayit receives the whole pType rather
                    // than the list alone.
                    pType.GenThkKesinlesmemisParaCezalariId = svRet.GenThkKesinlesmemisParaCezalari.Id;
                    foreach (Lib.CLib.GenThkKesinlesmemisParaCezalariDetayCL tempTDet in pType.GenThkKesinlesmemisParaCezalariDetayList)
                    {
                        tempTDet.LogIslemNo = LogIslemNo;
                        tempTDet.SetDegisenler(tempTDet.LogIslemNo);
                    }
                    
                    svRet.GenThkKesinlesmemisParaCezalariDetay = new GenThkKesinlesmemisParaCezalariDetayCI().Kayit(pType, pType.ServisKontrol);
                    // A non-empty SonucAciklama from the detail save counts as failure and rolls
                    // back the parent record as well.
                    if (svRet.GenThkKesinlesmemisParaCezalariDetay.SonucAciklama.Length > 0)
                    {
                        svRet.IslemSonuc = true;
                        svRet.IslemSonucAciklama = svRet.GenThkKesinlesmemisParaCezalariDetay.SonucAciklama;
                        scope.Dispose();
                        return svRet;
                    }
                }
                scope.Complete();
            }
            return svRet;
        }
        #endregion KayitDetay
        /// <summary>
        /// GenThk.GenThkKesinlesmemisParaCezalari.Svc-Beyan Tipine Göre Vergi Kalemi
        /// </summary>
        /// <param name="pType">GenThkKesinlesmemisParaCezalariType</param>
        /// <returns>GenThkKesinlesmemisParaCezalariType</returns>
        public GenThkKesinlesmemisParaCezalariType BeyanTipineGoreVergiKalemleri(GenThkKesinlesmemisParaCezalariType pType)
        {
            GenThkKesinlesmemisParaCezalariType svRet = new GenThkKesinlesmemisParaCezalariType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Returns the VergiKalemi list tied to pType.BeyanTipi through
            // SbtBeyanTipiVergiKalemiCI.
            svRet.BeyanTipiVergiListe = new SabitTanitimlar.WS.CIslem.SbtBeyanTipiVergiKalemiCI().BeyanTipiOku(pType.BeyanTipi);
            return svRet;
        }
        #region TahakkukIptal
        /// <summary>
        /// EmlakBeyanTahakkuk.Svc-Tahakkuk İptal-TahakkukId
        /// </summary>
        /// <param name="pType">GenThkKesinlesmemisParaCezalariType</param>
        /// <returns>GenThkKesinlesmemisParaCezalariType</returns>
        public GenThkKesinlesmemisParaCezalariType GenThkTahakkukIptal(GenThkKesinlesmemisParaCezalariType pType)
        {
            GenThkKesinlesmemisParaCezalariType svRet = new GenThkKesinlesmemisParaCezalariType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Cancels one tahakkuk detail row. The beyan and the detail must exist, the detail's
            // header must carry today's date and no cancel or collection amount may exist; only
            // then is the row stamped and deleted.
            string LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            // BeyanId is checked here only for existence, and it is reused at the end to reload
            // the remaining detail.
            BireyKurum.Lib.CLib.BvkBeyanCL sbtBeyan = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuId(pType.GenThkKesinlesmemisParaCezalari.BeyanId);
            if (!sbtBeyan.KayitVarmi)
            {
                svRet.IslemSonuc = true;
                svRet.IslemSonucAciklama = "Beyan tanımlı değil(GenelTahakkuk.Svc_GenThkTahakkukIptal)";
                return svRet;
            }

            BireyKurum.Lib.CLib.BvkTahakkukDetayCL tAnaDetay = new BireyKurum.WS.CIslem.BvkTahakkukCI().TahakkukDetayOkuId(pType.GenThkKesinlesmemisParaCezalariDetay.BvkTahakkukDetayId);
            if (!tAnaDetay.KayitVarmi)
            {
                svRet.IslemSonuc = true;
                svRet.IslemSonucAciklama = "Tahakkuk detay Id tanımlı değil(GenelTahakkuk.Svc_GenThkTahakkukIptal)";
                return svRet;
            }

            // The date check uses the header of the detail, reached through TahakkukBaslikId.
            BireyKurum.Lib.CLib.BvkTahakkukBaslikCL tAna = new BireyKurum.WS.CIslem.BvkTahakkukCI().TahakkukBaslikOkuId(tAnaDetay.TahakkukBaslikId);

            DateTime? tTahTarihi = ObjeDonustur.KentDate(tAna.TahakkukTarihi);
            // The comparison is against DateTime.Now.Date, midnight of the server's current day,
            // not against ServisKontrol.SistemTarih. A header date stored with a time part never
            // equals it.
            if (tTahTarihi != DateTime.Now.Date)
            {
                svRet.IslemSonuc = true;
                svRet.IslemSonucAciklama = "Bu Tahakkuk İptal Edemezsiz  Gün İçinde Değil";
                return svRet;
            }
            string sql = "";
            // The view is summed for the one detail id. An aggregate without GROUP BY returns
            // exactly one row, so Rows[0] can be read directly.
            sql = "SELECT SUM(IPTALTOPLAM) AS IPTALTOPLAM, \r\n                            SUM(TAHSILATTOPLAM) AS TAHSILATTOPLAM,\r\n                            SUM(IPTALONAYLIVEONAYSIZTOPLAM) AS IPTALONAYLIVEONAYSIZTOPLAM,\r\n                            SUM(TAHSILATGERCEKVEIPTALTOPLAM) AS TAHSILATGERCEKVEIPTALTOPLAM\r\n                     From V_BVKTAHAKKUKTAHSILATDETAY \r\n                     Where BVKTAHAKKUKDETAYID = " + SqlVtIslem.SqlKolonEkle(tAnaDetay.Id);
            System.Data.DataTable dt = VtIslem.ExecuteReader(sql);
            System.Data.DataRow dr = dt.Rows[0];

            decimal IptalTutar = ObjeDonustur.KentDecimal(dr["IPTALTOPLAM"]);
            decimal TahsilatTutar = ObjeDonustur.KentDecimal(dr["TAHSILATTOPLAM"]);
            decimal IptalOnayliOnaysizTutar = ObjeDonustur.KentDecimal(dr["IPTALONAYLIVEONAYSIZTOPLAM"]);
            decimal TahsilatGercekIptalTutar = ObjeDonustur.KentDecimal(dr["TAHSILATGERCEKVEIPTALTOPLAM"]);

            // The four totals are checked in a fixed order, and the first one above 0 decides the
            // message. For example, IPTALTOPLAM 0 and TAHSILATTOPLAM 50 fails with the tahsilat
            // message.
            if (IptalTutar > 0)
            {
                svRet.IslemSonuc = true;
                svRet.IslemSonucAciklama = "Tahakkukta iptal işlemi uygulanmış(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return svRet;
            }

            if (IptalOnayliOnaysizTutar > 0)
            {
                svRet.IslemSonuc = true;
                svRet.IslemSonucAciklama = "Tahakkukta iptal işlemi uygulanmış(Onaylı/Onaysız)(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return svRet;
            }

            if (TahsilatTutar > 0)
            {
                svRet.IslemSonuc = true;
                svRet.IslemSonucAciklama = "Tahakkukta tahsilat yapılmış(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return svRet;
            }

            if (TahsilatGercekIptalTutar > 0)
            {
                svRet.IslemSonuc = true;
                svRet.IslemSonucAciklama = "Tahakkukta tahsilat yapılmış(Gerçek/İptal)(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return svRet;
            }                       
            // The stamp and the delete share one scope. An OracleException in either one disposes
            // the scope without Complete and returns ex.Message, so a failed delete also undoes
            // the stamp; other exception types are not caught here.
            using (TransactionScope scope = new TransactionScope())
            {

                //Tahakkuk Ana Detay
                try
                {
                    // The update writes LOGISLEMNO, the calling user and SistemTarih to the row
                    // before it is deleted. The id is concatenated into the format string, while
                    // the three stamp values fill {0} to {2}.
                    sql = string.Format(@"UPDATE BvkTahakkukDetay
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(pType.GenThkKesinlesmemisParaCezalariDetay.BvkTahakkukDetayId), SqlVtIslem.SqlKolonEkle(LogIslemNo), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                    VtIslem.ExecuteNonQuery(sql);
                }
                catch (OracleException ex)
                {
                    scope.Dispose();
                    svRet.IslemSonuc = true;
                    svRet.IslemSonucAciklama = ex.Message;
                    return svRet;
                }

                

                //Tahakkuk Ana Detay Delete
                try
                {
                    // The delete targets the same BvkTahakkukDetayId that the update stamped.
                    sql = "Delete From BvkTahakkukDetay Where ID = " + SqlVtIslem.SqlKolonEkle(pType.GenThkKesinlesmemisParaCezalariDetay.BvkTahakkukDetayId);
                    VtIslem.ExecuteNonQuery(sql);
                }
                catch (OracleException ex)
                {
                    scope.Dispose();
                    svRet.IslemSonuc = true;
                    svRet.IslemSonucAciklama = ex.Message;
                    return svRet;
                }

                scope.Complete();
            }

            // After the scope closes, the beyan's tahakkuk detail is read again, so the client
            // receives the list as it stands after the delete.
            DataTable dtData = new GenThkBeyanTahakkukCI().TahakkukDetayBeyandanOku(pType.GenThkKesinlesmemisParaCezalari.BeyanId);
            svRet.Data.Tables.Add(dtData);

            return svRet;
        }
        #endregion TahakkukIptal

        #region TahakkukIptal
        /// <summary>
        /// EmlakBeyanTahakkuk.Svc-Tahakkuk İptal-TahakkukId
        /// </summary>
        /// <param name="pType">GenThkKesinlesmemisParaCezalariType</param>
        /// <returns>GenThkKesinlesmemisParaCezalariType</returns>
        public GenThkKesinlesmemisParaCezalariType GenThkKesinlesmemisParaCezalariTahakkukIptal(GenThkKesinlesmemisParaCezalariType pType)
        {
            GenThkKesinlesmemisParaCezalariType svRet = new GenThkKesinlesmemisParaCezalariType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Unlike GenThkTahakkukIptal, this runs no existence, date or payment checks. The
            // GENTHKKESPARACEZALARIDETAY row with the given detail Id is stamped and then deleted
            // in one scope.
            string LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            string sql = "";

            //Tahakkuk Detay
            using (TransactionScope scope = new TransactionScope())
            {
                //Tahakkuk Detay
                try
                {
                    sql = string.Format(@"UPDATE GENTHKKESPARACEZALARIDETAY
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(pType.GenThkKesinlesmemisParaCezalariDetay.Id), SqlVtIslem.SqlKolonEkle(LogIslemNo), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                    VtIslem.ExecuteNonQuery(sql);
                }
                catch (OracleException ex)
                {
                    // Any OracleException disposes the scope and returns its message; on success
                    // the response carries no data.
                    scope.Dispose();
                    svRet.IslemSonuc = true;
                    svRet.IslemSonucAciklama = ex.Message;
                    return svRet;
                }

                //Tahakkuk Detay Delete
                try
                {
                    sql = "Delete From GENTHKKESPARACEZALARIDETAY Where ID = " + SqlVtIslem.SqlKolonEkle(pType.GenThkKesinlesmemisParaCezalariDetay.Id);
                    VtIslem.ExecuteNonQuery(sql);
                }
                catch (OracleException ex)
                {
                    scope.Dispose();
                    svRet.IslemSonuc = true;
                    svRet.IslemSonucAciklama = ex.Message;
                    return svRet;
                }

                scope.Complete();
            }
            return svRet;
        }
        #endregion TahakkukIptal
        /// <summary>
        /// GenThk.GenThkKesinlesmemisParaCezalariParametre.Svc-Parametre Okuma
        /// </summary>
        /// <param name="pType">GenThkKesinlesmemisParaCezalariParametreType</param>
        /// <returns>GenThkKesinlesmemisParaCezalariParametreType</returns>
        public GenThkKesinlesmemisParaCezalariParametreType GenThkKesinlesmemisParaCezalariParametreOku(GenThkKesinlesmemisParaCezalariParametreType pType)
        {
            GenThkKesinlesmemisParaCezalariParametreType svRet = new GenThkKesinlesmemisParaCezalariParametreType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Reads the parameter record through Oku() with no key; the request supplies only
            // ServisKontrol.
            svRet.GenThkKesinlesmemisParaCezalariParametre = new GenThkKesinlesmemisParaCezalariParametreCI().Oku();
            return svRet;
        }
        #region Kesinlesmemis Beyan Oku
        /// <summary>
        /// GenThk.GenThkKesinlesmemisParaCezalari.Svc-Beyan Okuma-Key
        /// </summary>
        /// <param name="pType">GenThkKesinlesmemisParaCezalariType</param>
        /// <returns>GenThkKesinlesmemisParaCezalariType</returns>
        public GenThkKesinlesmemisParaCezalariType KesinlesmisBeyanOku(GenThkKesinlesmemisParaCezalariType pType)
        {
            GenThkKesinlesmemisParaCezalariType svRet = new GenThkKesinlesmemisParaCezalariType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Starts from pType.BvkBeyan.Id and finds the record linked to that beyan; an ID of 0
            // or below returns the empty response with no tables.
            string sql = "";
            sql = "Select id FROM GENTHKKESPARACEZALARI WHERE ID > 0 and bvkbeyanid = " + SqlVtIslem.SqlKolonEkle(pType.BvkBeyan.Id);
            long ID = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sql));
            if (ID <= 0)
            {
                return svRet;
            }
            svRet.GenThkKesinlesmemisParaCezalari = new GenThkKesinlesmemisParaCezalariCI().OkuId(ID);
            // SonSicilBeyanSira is the highest SICILBEYANSIRA for the record's region and Sicil.
            // SonBeyanSira copies it but is overwritten a few lines below by the beyan-side
            // sequence for the ParaCezalari type.
            sql = "Select NVL(MAX(SICILBEYANSIRA),0) AS SONSIRA FROM GENTHKKESPARACEZALARI WHERE ID > 0 and SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(svRet.GenThkKesinlesmemisParaCezalari.BolgeId) + " AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(svRet.GenThkKesinlesmemisParaCezalari.SicilId);
            svRet.SonSicilBeyanSira = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sql));
            svRet.SonBeyanSira = svRet.SonSicilBeyanSira;

            DataTable dt = new DataTable();
            svRet.BvkBeyan = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuId(svRet.GenThkKesinlesmemisParaCezalari.BeyanId);
            svRet.SonBeyanSira = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuSonSicilBeyanSira(svRet.BvkBeyan.BolgeId, svRet.BvkBeyan.SicilId, new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri().BeyanTipi_ParaCezalari);
             
            // The rest follows the linked-beyan branch of BeyanOku: the detail table gets
            // TAHAKKUKBUGUNMU and GENTHKKESPARACEZALARIID, then the FiyatGrubuTableListe table
            // follows, giving two tables in Data.
            dt = new GenThkBeyanTahakkukCI().TahakkukDetayBeyandanOku(svRet.BvkBeyan.Id);
            dt.Columns.Add("TAHAKKUKBUGUNMU", typeof(int));
            dt.Columns.Add("GENTHKKESPARACEZALARIID", typeof(long));
            foreach (DataRow dr in dt.Rows)
            {
                dr["GENTHKKESPARACEZALARIID"] = svRet.GenThkKesinlesmemisParaCezalari.Id;
                dr["TAHAKKUKBUGUNMU"] = 0;
                DateTime? TahTarihi = ObjeDonustur.KentDate(dr["TAHAKKUKTARIHI"]);
                if (pType.ServisKontrol.SistemTarih == TahTarihi)
                {
                    dr["TAHAKKUKBUGUNMU"] = 1;
                }
            }
            svRet.Data.Tables.Add(dt);
            // If the beyan read by BeyanId is missing, the FiyatGrubuTableListe table uses the
            // request's BolgeId, and the Sicil, BagimsizBolum and detail list stay unset.
            if (!svRet.BvkBeyan.KayitVarmi)
            {
                dt = new SabitTanitimlar.WS.CIslem.SbtFiyatGrubuCI().FiyatGrubuTableListe(pType.BolgeId, 1, 0, "");
                svRet.Data.Tables.Add(dt);
                return svRet;
            }
            
            if (svRet.BvkBeyan.KayitVarmi)
            {
                svRet.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(svRet.BvkBeyan.SicilId);
               
                string sql1 = "select fn_bvksiciladres(" + SqlVtIslem.SqlKolonEkle(svRet.Sicil.Id) + ") from bvksicil";
                svRet.Sicil.DuzAdres = ObjeDonustur.KentString(VtIslem.ExecuteScalar(sql1));

                dt = new SabitTanitimlar.WS.CIslem.SbtFiyatGrubuCI().FiyatGrubuTableListe(svRet.BvkBeyan.BolgeId, 1, 0, "");
                svRet.Data.Tables.Add(dt);
                svRet.BagimsizBolum = new Numarataj.WS.CIslem.NumBagimsizBolumCI().OkuId(svRet.BvkBeyan.BagimsizBolumId);
                
                // The parent id is found again by BVKBEYANID, and the detail list is loaded under
                // it.
                string sql2 = " SELECT ID FROM GENTHKKESPARACEZALARI WHERE BVKBEYANID=" + SqlVtIslem.SqlKolonEkle(svRet.BvkBeyan.Id);
                long ID1 = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sql2));
                svRet.GenThkKesinlesmemisParaCezalariDetay = new GenThkKesinlesmemisParaCezalariDetayCI().OkuParentId(ID1);
            }
            return svRet;
        }
        #endregion Kesinlesmemis Beyan Oku
        /// <summary>
        /// GenThk.GenThkKesinlesmemisParaCezalari.Svc-Adres No
        /// </summary>
        /// <param name="pType">GenThkKesinlesmemisParaCezalariType</param>
        /// <returns>GenThkKesinlesmemisParaCezalariType</returns>
        public GenThkKesinlesmemisParaCezalariType AdresNoOku(GenThkKesinlesmemisParaCezalariType pType)
        {

            GenThkKesinlesmemisParaCezalariType svRet = new GenThkKesinlesmemisParaCezalariType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The BagimsizBolum is found by AdresNo, and only then is SonBeyanSira read. The bolum
            // Id is the target, with 0 in the position where Kayit passes DetayKod, which matches
            // Kayit when BeyanSekli 1 makes HedefId the BagimsizBolumId.
            svRet.BagimsizBolum = new Numarataj.WS.CIslem.NumBagimsizBolumCI().AdresNoOku(pType.AdresNo);
            if (svRet.BagimsizBolum.KayitVarmi)
            {
                svRet.SonBeyanSira = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuSonBeyanSira(pType.BolgeId, pType.BeyanSekli, svRet.BagimsizBolum.Id, 0, pType.BeyanTipi);
            }
            return svRet;
        }
        #region KurumRaporOku
        /// <summary>
        /// GenThk.GenThkKesinlesmemisParaCezalari.Svc-Rapor Okuma
        /// </summary>
        /// <param name="pType">GenThkKesinlesmemisParaCezalariType</param>
        /// <returns>GenThkKesinlesmemisParaCezalariType</returns>
        public GenThkKesinlesmemisParaCezalariType KurumRaporOku(GenThkKesinlesmemisParaCezalariType pType)
        {
            GenThkKesinlesmemisParaCezalariType svRet = new GenThkKesinlesmemisParaCezalariType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Reads the report definition by the ButtonId in pType.RaporFormatType.Rapor, with 0
            // as the second argument.
            svRet.RaporFormatType.Rapor = new BelmeRo.WS.CIslem.RaporFormatCI().RaporOkuKey(pType.RaporFormatType.Rapor.ButtonId, 0);
            return svRet;
        }
        #endregion KurumRaporOku
        #region KurumRaporYaz
        /// <summary>
        /// GenThk.GenThkKesinlesmemisParaCezalari.Svc-Rapor Kayıt
        /// </summary>
        /// <param name="pType">GenThkKesinlesmemisParaCezalariType</param>
        /// <returns>GenThkKesinlesmemisParaCezalariType</returns>
        public GenThkKesinlesmemisParaCezalariType KurumRaporYaz(GenThkKesinlesmemisParaCezalariType pType)
        {
            GenThkKesinlesmemisParaCezalariType svRet = new GenThkKesinlesmemisParaCezalariType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Saves the whole Rapor object together with ServisKontrol. Only the Rapor that
            // RaporKayit returns is placed in the response.
            svRet.RaporFormatType.Rapor = new BelmeRo.WS.CIslem.RaporFormatCI().RaporKayit(pType.RaporFormatType.Rapor, pType.ServisKontrol);
            return svRet;
        }
        #endregion KurumRaporYaz



    }
}
