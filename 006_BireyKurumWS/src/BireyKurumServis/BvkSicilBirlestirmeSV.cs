/*
 * Implements a web service over BVKSICIL and BVKBEYAN rows with four operations. It reads one
 * sicil record, lists the beyan rows attached to a sicil, moves a single beyan row to another
 * sicil (and, for form 1, to another address), and merges one sicil into another before deleting
 * the source. Every method first passes pType.ServisKontrol to ServisIstekIslemCI.IstekKontrol. A
 * failed check returns a fresh BvkSicilBirlestirmeType with IslemSonuc set to true and a message
 * in IslemSonucAciklama. The two writing methods run their statements inside one TransactionScope,
 * stamp the touched rows with a LogIslemNo built from DateTime.Now.Ticks, and call Complete only
 * after the last statement succeeds.
 */
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using BireyKurum.Lib.CInterface;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.CIslem;
using Kent.Common;
using Numarataj.Lib.CIslem;
using Numarataj.Lib.CLib;
using Numarataj.WS.CIslem;
using System;
using System.Data;
using System.Web;

namespace BireyKurum.WS.BireyKurumServis
{
    /// <summary>
    /// Each method builds its own result object (dal) and fills it. The class holds no fields, so
    /// calls share no state through the instance.
    /// </summary>
    public class BvkSicilBirlestirmeSV : IBvkSicilBirlestirmeSV
    {
        /// <summary>
        /// Looks up the sicil by pType.SicilKodu and returns it in dal.sicil. A missing record is
        /// not an error path: dal.sicil still holds whatever OkuKey returned, and only the message
        /// and IslemSonuc are added before the same object is returned.
        /// </summary>
        public BvkSicilBirlestirmeType SicilOku(BvkSicilBirlestirmeType pType)
        {
            BvkSicilBirlestirmeType dal = new BvkSicilBirlestirmeType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            dal.sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            if (!dal.sicil.KayitVarmi)
            {
                dal.IslemSonuc = true;
                dal.IslemSonucAciklama = "Sicil tanımlı değil";
                return dal;
            }
            return dal;
        }
        /// <summary>
        /// Returns every BVKBEYAN row whose BVKSICILID equals pType.SicilId, joined with address,
        /// sicil and region data. The rows go back as one DataTable named BEYANLISTE inside
        /// dal.Data. The database is queried twice: once for the function check and once for the
        /// list itself.
        /// </summary>
        public  BvkSicilBirlestirmeType BeyanListesi(BvkSicilBirlestirmeType pType)
        {
            VtIslem vt = new VtIslem();
            bool Abone = false;
            // The query calls FN_SUBEYANABONENO only when that object exists in the database.
            // Without it, a literal 0 is selected instead, so the result always has an ABONENO
            // column and callers see the same shape either way.
            if (vt.VtObjeVarmi("FN_SUBEYANABONENO"))
            {
                Abone = true;
            }
    
            BvkSicilBirlestirmeType dal = new BvkSicilBirlestirmeType();            
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
       
                // SIRA is ROWNUM, so it numbers rows in fetch order and has no fixed sort. SEC is
                // a constant 0. AKTIF maps FN_BVKBEYANKAPANMISMI 1 to 'Pasif' and 0 to 'Aktif',
                // and DECODE gives NULL for any other value. The string ends with a comma because
                // the ABONENO expression is appended next.
                string sqlCumle = @"SELECT ROWNUM AS SIRA,B.BEYANTIPI, B.ID,FN_BVKBEYANTIPIADI(B.BEYANTIPI) AS BEYANTIPIADI, V.BINANO, V.ADRESNO, B.SICILBEYANSIRA,
                            V.ILCEADI, V.MAHALLEADI,V.CSBMADI, V.DISKAPINO , V.ICKAPINO,
                            V.SITEADI, V.BLOKADI, V.ADA, V.PARSEL, V.PAFTA,
                            S.KODU, S.ADI||' '||S.SOYADI AS ADISOYADI, S.TCKIMLIKNO, S.VERGIDAIRESI, S.VERGINO,
                            S.DOGUMYERI, S.DOGUMTARIHI, S.BABAADI, S.ANAADI,DECODE(FN_BVKBEYANKAPANMISMI(B.ID),1,'Pasif',0,'Aktif')AS AKTIF,
                            SB.ID BOLGEKODU,SB.ADI BOLGEADI ,0 SEC,";
                // NVL turns a NULL subscriber number into 0, so a beyan with no subscriber shows 0
                // in both branches.
                if (Abone) sqlCumle += " NVL(FN_SUBEYANABONENO(B.DETAYKOD),0) ABONENO ";
                else sqlCumle += "  0 ABONENO ";
                    // The (+) outer join on V_NUMADRES keeps beyan rows that have no address,
                    // leaving their address columns NULL. The plain joins to BVKSICIL and SBTBOLGE
                    // drop any beyan row without a matching sicil or region.
                    sqlCumle += @"  FROM BVKBEYAN B, BVKSICIL S, V_NUMADRES V,SBTBOLGE SB 
                    WHERE B.NUMBAGIMSIZBOLUMID = V.NUMBAGIMSIZBOLUMID(+)
                    AND B.BVKSICILID = S.ID
                    AND SB.ID=B.SBTBOLGEID
                     AND B.BVKSICILID =" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.SicilId);

                DataTable dt = VtIslem.ExecuteReader(sqlCumle);
                // The table is named before it is added, so callers can find it as BEYANLISTE. dal
                // is new, so no other table with that name is present.
                dt.TableName = "BEYANLISTE";
                dal.Data.Tables.Add(dt);
            
            return dal;

        }
        /// <summary>
        /// Moves one beyan row to another sicil. The checks run in this order: date, beyan, source
        /// sicil, target sicil, the form rules, then both addresses for form 1. Next it computes
        /// the target ids and the next sequence number. Inside one transaction it then repoints the
        /// beyan, the subscriber history, the receipt and cancellation headers of its detail rows,
        /// and writes a BVKBEYANTASIMA audit row. Any check failure returns before the transaction
        /// opens, so nothing is written.
        /// </summary>
        public BvkSicilBirlestirmeType SicilBeyanTasima(BvkSicilBirlestirmeType pType)
        {
            // One tick value is reused for every statement in this call, so all rows changed by
            // one move carry the same LOGISLEMNO.
            string LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            BvkSicilBirlestirmeType dal = new BvkSicilBirlestirmeType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            if (!ObjeDonustur.KentIsDate(pType.IslemTarihi))
            {
                dal.IslemSonuc = true;
                dal.IslemSonucAciklama = "Tarih tanımlı değil";
                return dal;
            }
            BvkBeyanCL bvkBeyan = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (!bvkBeyan.KayitVarmi)
            {
                dal.IslemSonuc = true;
                dal.IslemSonucAciklama = "Taşınacak beyan tanımlı değil";
                return dal;
            }
            // The source sicil is looked up by pType.SicilKodu, not by the beyan's own BVKSICILID.
            // The audit row records this record as the old owner.
            BvkSicilCL bvkSicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            if (!bvkSicil.KayitVarmi)
            {
                dal.IslemSonuc = true;
                dal.IslemSonucAciklama = "Sicil tanımlı değil";
                return dal;
            }


            BvkSicilCL bvkHedef = new BvkSicilCI().OkuKey(pType.YeniSicilKodu);
            if (!bvkHedef.KayitVarmi)
            {
                dal.IslemSonuc = true;
                dal.IslemSonucAciklama = "Taşınacak Sicil tanımlı değil";
                return dal;
            }
            // For form 2 only a change of sicil code is a move, so equal codes are rejected. For
            // form 1, a move is rejected only when both the code and the address are unchanged.
            // For example, the same code with AdresNo 100 moving to YeniAdresNo 200 passes. Forms
            // other than 1 and 2 pass both checks.
            if (bvkBeyan.BeyanSekli == 2)
            {
                if (pType.SicilKodu == pType.YeniSicilKodu)
                {
                    dal.IslemSonuc = true;
                    dal.IslemSonucAciklama = "Sicil kodları eşit, taşıma yapılamaz";
                    return dal;
                }
            }

                if (bvkBeyan.BeyanSekli == 1)
                {
                    if (pType.SicilKodu == pType.YeniSicilKodu && pType.AdresNo == pType.YeniAdresNo)
                    {
                        dal.IslemSonuc = true;
                        dal.IslemSonucAciklama = "Sicil ve Adresler birbirine eşit islem yapılamaz";
                        return dal;
                    }

                }

            // Both objects start empty, so the audit UPDATE below can still read Id and AdresNo
            // when the beyan is not form 1. In that case it stores whatever a new
            // NumBagimsizBolumCL holds.
            NumBagimsizBolumCL adresNoBeyan = new NumBagimsizBolumCL();
            NumBagimsizBolumCL adresNoHedef = new NumBagimsizBolumCL();


            if (bvkBeyan.BeyanSekli == 1)
            {
                // KayitVarmi is tested on the object returned by BagimsizBolumClassDuzenleme, so
                // the existence check sees the adjusted object, not the raw AdresNoOku result.
                adresNoBeyan = new NumBagimsizBolumCI().AdresNoOku(pType.AdresNo);
                adresNoBeyan = new NumaratajCI().BagimsizBolumClassDuzenleme(adresNoBeyan);
                if (!adresNoBeyan.KayitVarmi)
                {
                    dal.IslemSonuc = true;
                    dal.IslemSonucAciklama = "Adres No tanımlı değil";
                    return dal;
                }

                adresNoHedef = new NumBagimsizBolumCI().AdresNoOku(pType.YeniAdresNo);
                adresNoHedef = new NumaratajCI().BagimsizBolumClassDuzenleme(adresNoHedef);
                if (!adresNoHedef.KayitVarmi)
                {
                    dal.IslemSonuc = true;
                    dal.IslemSonucAciklama = "Taşınacak Adres No tanımlı değil";
                    return dal;
                }
            }

            // The targets stay 0 unless the form is 1 or 2. For form 1, HEDEFID becomes the target
            // address's bağımsız bölüm Id. For form 2, HEDEFID becomes the target sicil Id.
            // BVKSICILID is the target sicil in both cases.
            long BvkSicilId = 0;
            long HedefId = 0;
            long DetayKodu = bvkBeyan.DetayKod;
            if (bvkBeyan.BeyanSekli == 1)
            {
                HedefId = adresNoHedef.Id;
                BvkSicilId = bvkHedef.Id;
            }
            if (bvkBeyan.BeyanSekli == 2)
            {
                HedefId = bvkHedef.Id;
                BvkSicilId = bvkHedef.Id;
            }
            // Reads the highest SICILBEYANSIRA for this region, target sicil and beyan type, then
            // adds one. For example, if the last number is 4, the moved beyan gets 5. This value
            // is read before the transaction opens.
            long SicilBeyanSirasi = new BvkBeyanCI().OkuSonSicilBeyanSira(pType.BolgeId, BvkSicilId, pType.BeyanTipi);
            SicilBeyanSirasi = SicilBeyanSirasi + 1;

            string SqlCumle = "";
            // kapsam.Complete() runs only after every statement below has succeeded. Each catch
            // disposes the scope and returns, so the ambient transaction is never completed on an
            // error path.
            using (System.Transactions.TransactionScope kapsam = new System.Transactions.TransactionScope())
            {
                // Every write sits under this condition. A form-1 move between two addresses of
                // the same record passes the checks above and is written as well.
                if (pType.SicilKodu != pType.YeniSicilKodu || bvkBeyan.BeyanSekli == 1)
                {
              
                        // Each fragment ends with ", " so the optional BEYANSIRA part and the
                        // audit columns can be appended to the same SET list.
                        SqlCumle = @"UPDATE BVKBEYAN SET 
                           HEDEFID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(HedefId) + @",
                           BVKSICILID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(BvkSicilId) + @",
                           SICILBEYANSIRA = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(SicilBeyanSirasi) + @",  ";

                        // Only form 2 also renumbers BEYANSIRA, and it gets the same value as
                        // SICILBEYANSIRA. Form 1 keeps its BEYANSIRA.
                        if (bvkBeyan.BeyanSekli == 2)
                        {
                            SqlCumle += " BEYANSIRA = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(SicilBeyanSirasi) + @",  ";
                        }

                        // Here SONKAYITTARIHI comes from ServisKontrol.SistemTarih. The receipt
                        // and cancellation header updates further down use pType.IslemTarihi
                        // instead.
                        SqlCumle += @"   SONKAYITKULLANICIID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + @",       
                           SONKAYITTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + @",  
                           LOGISLEMNO = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(LogIslemNo) + @"
                           WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(bvkBeyan.Id) + @"";

                    // The database error text is returned as the message, and none of the later
                    // statements run.
                    try
                    {
                        VtIslem.ExecuteNonQuery(SqlCumle);
                    }
                    catch (Exception e)
                    {
                        dal.IslemSonuc = true;
                        dal.IslemSonucAciklama = e.Message;
                        kapsam.Dispose();
                        return dal;
                    }

                    VtIslem vt = new VtIslem();
                    // The subscriber step is skipped on databases without the SUABONESICILHAREKET
                    // table.
                    if (vt.VtTabloVarmi("", "SUABONESICILHAREKET"))
                    {
                        // When pType.AboneNo matches a subscriber, the subscriber's history rows
                        // are repointed to the target record.
                        SqlCumle = @" SELECT ID FROM SUABONETANITIMI A WHERE A.ABONEKODU=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.AboneNo);
                        DataTable dtAbone = VtIslem.ExecuteReader(SqlCumle);
                        long iAbone=0;
                        // Only the first matching subscriber is used. With no match, iAbone stays
                        // 0 and the UPDATE below targets SUABONETANITIMIID = 0.
                        if (dtAbone.Rows.Count > 0) iAbone = ObjeDonustur.KentLong(dtAbone.Rows[0]["ID"]);
                        SqlCumle = @"UPDATE SUABONESICILHAREKET SET 
                     
                           BVKSICILID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(BvkSicilId) + @",
                           SONKAYITKULLANICIID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + @",       
                           SONKAYITTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + @",  
                           LOGISLEMNO = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(LogIslemNo) + @"
                           WHERE SUABONETANITIMIID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(iAbone);
                        try
                        {
                            VtIslem.ExecuteNonQuery(SqlCumle);
                        }
                        catch (Exception e)
                        {
                            dal.IslemSonuc = true;
                            dal.IslemSonucAciklama = e.Message;
                            kapsam.Dispose();
                            return dal;
                        }
                    }
                    // The detail ids are read once. Both loops below, for receipts and then for
                    // cancellations, walk this same table.
                    SqlCumle = @"SELECT BVKTAHAKKUKDETAYID FROM V_BVKTAHAKKUKDETAY WHERE BVKBEYANID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(bvkBeyan.Id);
                    DataTable dtV_BVKTAHAKKUKDETAY = VtIslem.ExecuteReader(SqlCumle);
                    foreach (DataRow dr in dtV_BVKTAHAKKUKDETAY.Rows)
                    {
                        SqlCumle = @"SELECT BVKTAHSILATMAKBUZBASLIKID FROM BVKTAHSILATMAKBUZDETAY WHERE BVKTAHAKKUKDETAYID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(dr["BVKTAHAKKUKDETAYID"]));
                        DataTable dtBVKTAHSILATMAKBUZDETAY = VtIslem.ExecuteReader(SqlCumle);
                        // Every receipt header found for each detail is repointed. A
                        // detail with no receipt is skipped.
                        foreach (DataRow drMakbuz in dtBVKTAHSILATMAKBUZDETAY.Rows)
                        {
                            // Receipt headers take SONKAYITTARIHI from pType.IslemTarihi, not from
                            // the system date used for BVKBEYAN.
                            SqlCumle = @"UPDATE BVKTAHSILATMAKBUZBASLIK
                              SET BVKSICILID= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(BvkSicilId) + @",       
                              SONKAYITKULLANICIID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + @",       
                              SONKAYITTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.IslemTarihi) + @",  
                              LOGISLEMNO = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(LogIslemNo) + @"
                              WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(drMakbuz[0]));

                            try
                            {
                                VtIslem.ExecuteNonQuery(SqlCumle);
                            }
                            catch (Exception e)
                            {
                                dal.IslemSonuc = true;
                                dal.IslemSonucAciklama = e.Message;
                                kapsam.Dispose();
                                return dal;
                            }
                        }

                    }

                    // This is the same pass for cancellation headers, again taking every header
                    // per detail.
                    foreach (DataRow dr in dtV_BVKTAHAKKUKDETAY.Rows)
                    {

                        SqlCumle = @"SELECT BVKTAHAKKUKIPTALBASLIKID FROM BVKTAHAKKUKIPTALDETAY WHERE BVKTAHAKKUKDETAYID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(dr["BVKTAHAKKUKDETAYID"]));
                        DataTable dtBVKTAHAKKUKIPTALBASLIK = VtIslem.ExecuteReader(SqlCumle);
                        foreach (DataRow drIptal in dtBVKTAHAKKUKIPTALBASLIK.Rows)
                        {
                            // drIptal[0] is the only selected column, BVKTAHAKKUKIPTALBASLIKID, so
                            // each header is updated by its own id.
                            SqlCumle = @"UPDATE BVKTAHAKKUKIPTALBASLIK
                               SET BVKSICILID= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(BvkSicilId) + @",       
                               SONKAYITKULLANICIID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + @",       
                               SONKAYITTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.IslemTarihi) + @",  
                               LOGISLEMNO = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(LogIslemNo) + @"
                               WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(drIptal[0]));
                            try
                            {
                                VtIslem.ExecuteNonQuery(SqlCumle);
                            }
                            catch (Exception e)
                            {
                                dal.IslemSonuc = true;
                                dal.IslemSonucAciklama = e.Message;
                                kapsam.Dispose();
                                return dal;
                            }
                        }
                    }

                    // Hour and minute come from the server clock at this point, not from
                    // pType.IslemTarihi, which fills ISLEMTARIHI.
                    int SaatInt = ObjeDonustur.KentInt(DateTime.Now.Hour);
                    int DakikaInt = ObjeDonustur.KentInt(DateTime.Now.Minute);

                    // VtDorlezaId reserves a new ID in BVKBEYANTASIMA. The UPDATE below then fills
                    // that row, so the audit row is created and completed inside the same
                    // transaction.
                    var crB = VtIslem.VtDorlezaId("BVKBEYANTASIMA", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null, null);
                    long pkIdBVKBEYANTASIMA = crB.PkValue;

                    // The ESKI columns hold the source sicil and source address, and the YENI
                    // columns hold the target sicil and target address. Both BEYANSIRAESKI and
                    // BEYANSIRAYENI get bvkBeyan.BeyanSira as read before the update, so the new
                    // SICILBEYANSIRA is not recorded here. BEYANTIPI comes from the request, not
                    // from the beyan row.
                    SqlCumle = @"UPDATE BVKBEYANTASIMA Set 
                      BVKBEYANID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BeyanId) + @",
                      BEYANTIPI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BeyanTipi) + @",
                      ISLEMTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.IslemTarihi) + @",  
                      SAAT = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(SaatInt) + @",  
                      DAKIKA = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(DakikaInt) + @",  
                      SICILIDESKI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(bvkSicil.Id) + @",
                      SICILKODUESKI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(bvkSicil.Kodu) + @",
                      NUMBAGIMSIZBOLUMIDESKI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(adresNoBeyan.Id) + @",
                      ADRESNOESKI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(adresNoBeyan.AdresNo) + @",   
                      BEYANSIRAESKI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(bvkBeyan.BeyanSira) + @",     
                      SICILIDYENI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(bvkHedef.Id) + @",      
                      SICILKODUYENI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(bvkHedef.Kodu) + @",       
                      NUMBAGIMSIZBOLUMIDYENI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(adresNoHedef.Id) + @",       
                      ADRESNOYENI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(adresNoHedef.AdresNo) + @",       
                      BEYANSIRAYENI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(bvkBeyan.BeyanSira) + @",         
                      ILKKAYITKULLANICIID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + @",       
                      ILKKAYITTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.IslemTarihi) + @",       
                      SONKAYITKULLANICIID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + @",       
                      SONKAYITTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.IslemTarihi) + @",  
                      LINKID = 0 ,  
                      LOGISLEMNO = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(LogIslemNo) + @"
                      WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pkIdBVKBEYANTASIMA);

                    try
                    {
                        VtIslem.ExecuteNonQuery(SqlCumle);
                    }
                    catch (Exception e)
                    {
                        dal.IslemSonuc = true;
                        dal.IslemSonucAciklama = e.Message;
                        kapsam.Dispose();
                        return dal;
                    }

                }
                // Also reached when the guarded block is skipped. In that case the scope completes
                // with no statements.
                kapsam.Complete();
            }
            return dal;
        }
        /// <summary>
        /// Merges the source sicil (SicilKodu) into the target (YeniSicilKodu) and deletes the
        /// source. First it checks the date, both records, that they differ, and that no PER_SICIL
        /// row uses the source. Then, in one transaction, it moves each beyan with new sequence
        /// numbers and an audit row. It next moves the tecil headers, dosya no rows, bağlı işyeri
        /// rows and EMOBEMLAKRAYIC rows. After that it repoints every foreign key column that
        /// refers to BVKSICIL.ID, then stamps and deletes the source row.
        /// </summary>
        public BvkSicilBirlestirmeType SicilBirlestirme(BvkSicilBirlestirmeType pType)
        {
            string LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            BvkSicilBirlestirmeType dal = new BvkSicilBirlestirmeType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            if (!ObjeDonustur.KentIsDate(pType.IslemTarihi))
            {
                dal.IslemSonuc = true;
                dal.IslemSonucAciklama = "Tarih tanımlı değil";
                return dal;
            }
            BvkSicilCL bvkSicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            if (!bvkSicil.KayitVarmi)
            {
                dal.IslemSonuc = true;
                dal.IslemSonucAciklama = "Sicil tanımlı değil";
                return dal;
            }
            long BvkSicilId = 0;
            long HedefId = 0;
            // BvkSicilId2 keeps the source id for the queries after the beyan loop. BvkSicilId
            // holds the target id from this point on.
            long BvkSicilId2 = bvkSicil.Id;
            BvkSicilCL bvkSicilTasi = new BvkSicilCI().OkuKey(pType.YeniSicilKodu);
            if (!bvkSicilTasi.KayitVarmi)
            {
                dal.IslemSonuc = true;
                dal.IslemSonucAciklama = "Taşınacak sicil tanımlı değil";
                return dal;
            }
            // Ids are compared, not codes, so two codes that resolve to the same row are also
            // rejected.
            if (bvkSicilTasi.Id == bvkSicil.Id)
            {
                dal.IslemSonuc = true;
                dal.IslemSonucAciklama = "Sicil kodları eşit, birleştirme yapılamaz";
                return dal;
            }

            BvkSicilId = bvkSicilTasi.Id;
            // Any PER_SICIL row that points at the source blocks the merge before anything is
            // written.
            string SqlCumle = @"SELECT ID FROM PER_SICIL WHERE  BVKSICILID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(bvkSicil.Id);
            DataTable dt = VtIslem.ExecuteReader(SqlCumle);
            if (dt.Rows.Count > 0)
            {
                dal.IslemSonuc = true;
                dal.IslemSonucAciklama = "Bu sicil personel sicili birleştiremezsiniz.!";
                return dal;
            }


            // The beyan rows are read before the scope opens. Each row is then reread by id inside
            // the loop.
            SqlCumle = @"SELECT B.* FROM BVKBEYAN B WHERE  BVKSICILID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(bvkSicil.Id);
            DataTable dtVeri = VtIslem.ExecuteReader(SqlCumle);
            using (System.Transactions.TransactionScope kapsam = new System.Transactions.TransactionScope())
            {
                foreach (DataRow dr in dtVeri.Rows)
                {
                    BvkBeyanCL bvkBeyan = new BvkBeyanCI().OkuId(ObjeDonustur.KentLong(dr["ID"]));
                    // A row that can no longer be read stops the merge. Leaving the using block
                    // disposes the scope without Complete, so earlier statements in this loop are
                    // not completed.
                    if (!bvkBeyan.KayitVarmi)
                    {
                        dal.IslemSonuc = true;
                        dal.IslemSonucAciklama = "Taşınacak beyan tanımlı değil";
                        return dal;
                    }



                    // The address is read by the row's own NUMBAGIMSIZBOLUMID. A merge does not
                    // change addresses, so the audit row stores this address as both old and new.
                    NumBagimsizBolumCL adresNoBeyan = new NumBagimsizBolumCI().OkuId(ObjeDonustur.KentLong(dr["NUMBAGIMSIZBOLUMID"]));
                    // The next SICILBEYANSIRA is looked up for the target sicil, keyed by the
                    // row's region and beyan type. If the target's last number is 7, this row gets
                    // 8.
                    long SicilBeyanSirasi = new BvkBeyanCI().OkuSonSicilBeyanSira(ObjeDonustur.KentLong(dr["SBTBOLGEID"]), BvkSicilId, ObjeDonustur.KentInt(dr["BEYANTIPI"]));
                    // Btipi starts as the row's HEDEFID. For BEYANTIPI 21 through 29 it becomes
                    // the target sicil Id, so those rows point HEDEFID at the target. BEYANTIPI 20
                    // or 30 keep their HEDEFID. Btipi is also the key for the BEYANSIRA lookup.
                    long Btipi = ObjeDonustur.KentInt(dr["HEDEFID"]);
                    if ( (ObjeDonustur.KentInt(dr["BEYANTIPI"]) > 20 && ObjeDonustur.KentInt(dr["BEYANTIPI"]) < 30)) Btipi = BvkSicilId; 
                    // The next BEYANSIRA is keyed by region, BEYANSEKLI, the chosen HEDEFID,
                    // DETAYKOD and BEYANTIPI, and then gets one added.
                    long BeyanSirasi = new BvkBeyanCI().OkuSonBeyanSira(ObjeDonustur.KentLong(dr["SBTBOLGEID"]), ObjeDonustur.KentInt(dr["BEYANSEKLI"]), Btipi, ObjeDonustur.KentInt(dr["DETAYKOD"]), ObjeDonustur.KentInt(dr["BEYANTIPI"]));

                    SicilBeyanSirasi = SicilBeyanSirasi + 1;
                    BeyanSirasi = BeyanSirasi + 1;

                    // The UPDATE text is built only when the two codes differ.
                    if (pType.SicilKodu != pType.YeniSicilKodu)
                    {
                       
                            // Unlike the single move, this sets BEYANSIRA for every form, and
                            // SONKAYITTARIHI takes pType.IslemTarihi.
                            SqlCumle = @"UPDATE BVKBEYAN SET  
                            HEDEFID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Btipi) + @",
                            BVKSICILID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(BvkSicilId) + @",
                            SICILBEYANSIRA = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(SicilBeyanSirasi) + @",       
                            BEYANSIRA = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(BeyanSirasi) + @",       
                            SONKAYITKULLANICIID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + @",       
                            SONKAYITTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.IslemTarihi) + @",  
                            LOGISLEMNO = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(LogIslemNo) + @"
                            WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(bvkBeyan.Id) + @"";

                    }
                    try
                    {
                        VtIslem.ExecuteNonQuery(SqlCumle);
                    }
                    catch (Exception e)
                    {
                        dal.IslemSonuc = true;
                        dal.IslemSonucAciklama = e.Message;
                        kapsam.Dispose();
                        return dal;
                    }
                     VtIslem vt = new VtIslem();
                    // History rows are selected by the source BVKSICILID rather than by
                    // subscriber. The statement runs once per beyan row, and after the first run
                    // no rows with the source id remain for it to change.
                    if (vt.VtTabloVarmi("", "SUABONESICILHAREKET"))
                    {

                        SqlCumle = @"UPDATE SUABONESICILHAREKET SET 
                           BVKSICILID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(BvkSicilId) + @",
                           SONKAYITKULLANICIID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + @",       
                           SONKAYITTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + @",  
                           LOGISLEMNO = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(LogIslemNo) + @"
                           WHERE BVKSICILID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(bvkSicil.Id);
                        try
                        {
                            VtIslem.ExecuteNonQuery(SqlCumle);
                        }
                        catch (Exception e)
                        {
                            dal.IslemSonuc = true;
                            dal.IslemSonucAciklama = e.Message;
                            kapsam.Dispose();
                            return dal;
                        }
                    }

                    int SaatInt = ObjeDonustur.KentInt(DateTime.Now.Hour);
                    int DakikaInt = ObjeDonustur.KentInt(DateTime.Now.Minute);

                     // One BVKBEYANTASIMA row is reserved and filled for each beyan row moved.
                     var crB = VtIslem.VtDorlezaId("BVKBEYANTASIMA", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null, null);
                    long pkIdBVKBEYANTASIMA = crB.PkValue;

                    // The old and new address columns get the same values. BEYANTIPI is taken from
                    // the request rather than from the row. Both BEYANSIRA columns hold the value
                    // read before the update.
                    SqlCumle = @"Update BVKBEYANTASIMA Set 
                      BVKBEYANID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(bvkBeyan.Id) + @",
                      BEYANTIPI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.BeyanTipi) + @",
                      ISLEMTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.IslemTarihi) + @",  
                      SAAT = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(SaatInt) + @",  
                      DAKIKA = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(DakikaInt) + @",  
                      SICILIDESKI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(bvkSicil.Id) + @",
                      SICILKODUESKI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(bvkSicil.Kodu) + @",
                      NUMBAGIMSIZBOLUMIDESKI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(adresNoBeyan.Id) + @",
                      ADRESNOESKI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(adresNoBeyan.AdresNo) + @",   
                      BEYANSIRAESKI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(bvkBeyan.BeyanSira) + @",     
                      SICILIDYENI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(bvkSicilTasi.Id) + @",      
                      SICILKODUYENI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(bvkSicilTasi.Kodu) + @",       
                      NUMBAGIMSIZBOLUMIDYENI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(adresNoBeyan.Id) + @",       
                      ADRESNOYENI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(adresNoBeyan.AdresNo) + @",       
                      BEYANSIRAYENI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(bvkBeyan.BeyanSira) + @",         
                      ILKKAYITKULLANICIID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + @",       
                      ILKKAYITTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.IslemTarihi) + @",       
                      SONKAYITKULLANICIID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + @",       
                      SONKAYITTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.IslemTarihi) + @",  
                      LINKID = 0 ,  
                      LOGISLEMNO = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(LogIslemNo) + @"
                     WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pkIdBVKBEYANTASIMA) + @"";
                    try
                    {
                        VtIslem.ExecuteNonQuery(SqlCumle);
                    }
                    catch (Exception e)
                    {
                        dal.IslemSonuc = true;
                        dal.IslemSonucAciklama = e.Message;
                        kapsam.Dispose();
                        return dal;
                    }
                }





                // Each tecil header of the source moves to the target. It gets ISLEMNO set to the
                // target's highest ISLEMNO for the same TECILTIPI plus one, so if the target's
                // maximum for that type is 3, the moved header becomes 4.
                SqlCumle = @"SELECT * FROM BVKTAHAKKUKTECILBASLIK B WHERE  BVKSICILID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(BvkSicilId2);
                DataTable dtBVKTAHAKKUKTECILBASLIK = VtIslem.ExecuteReader(SqlCumle);
                foreach (DataRow dr in dtBVKTAHAKKUKTECILBASLIK.Rows)
                {

                    SqlCumle = @"SELECT MAX(ISLEMNO) ISLEMNO FROM BVKTAHAKKUKTECILBASLIK B WHERE  BVKSICILID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(BvkSicilId) + " AND TECILTIPI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(dr["TECILTIPI"]));

                    DataTable dtC = VtIslem.ExecuteReader(SqlCumle);

                    // MAX with no GROUP BY always returns exactly one row, so Rows[0] exists even
                    // when the target has no headers of that type. The value is then NULL and goes
                    // through KentDbLong.
                    long LogIslemSira = ObjeDonustur.KentDbLong(dtC.Rows[0]["ISLEMNO"]) + 1;
                    SqlCumle = @"UPDATE BVKTAHAKKUKTECILBASLIK
                              SET BVKSICILID= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(BvkSicilId) + @"
                              ,ISLEMNO=" + LogIslemSira.ToString() + @",       
                            SONKAYITKULLANICIID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + @",       
                            SONKAYITTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.IslemTarihi) + @",  
                            LOGISLEMNO = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(LogIslemNo) + @"
                           WHERE  ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(dr["ID"])) + @"";
                    try
                    {
                        VtIslem.ExecuteNonQuery(SqlCumle);
                    }
                    catch (Exception e)
                    {
                        dal.IslemSonuc = true;
                        dal.IslemSonucAciklama = e.Message;
                        kapsam.Dispose();
                        return dal;
                    }
                }

                // For each source dosya no row, a target row with the same SBTBOLGEID, BOLUMTIPI
                // and BEYANTIPI is looked for. If one exists, the target's row is kept and the
                // source row is stamped and then deleted. Otherwise the source row is moved to the
                // target.
                SqlCumle = @"SELECT * FROM BVKSICILDOSYANO B WHERE  BVKSICILID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(BvkSicilId2);
                DataTable dtBVKSICILDOSYANO = VtIslem.ExecuteReader(SqlCumle);
                foreach (DataRow dr in dtBVKSICILDOSYANO.Rows)
                {
                    // LogIslemNo is regenerated for each row here. From this loop on, the value
                    // differs from the one used for the beyan rows, and the later updates and the
                    // BVKSICIL stamp use the last value generated.
                    LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
                    SqlCumle = @"SELECT * FROM BVKSICILDOSYANO B WHERE BVKSICILID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(BvkSicilId) + " AND SBTBOLGEID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(dr["SBTBOLGEID"])) + " AND BOLUMTIPI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(dr["BOLUMTIPI"])) + " AND BEYANTIPI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(dr["BEYANTIPI"]));
                    DataTable dtD = VtIslem.ExecuteReader(SqlCumle);
                    if (dtD.Rows.Count > 0)
                    {
                        try
                        {
                            // The row is stamped with the log number, user and date first, and
                            // then removed by the DELETE that follows.
                            SqlCumle = string.Format(@"UPDATE BVKSICILDOSYANO
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(dr["ID"])) + @"",
                                                         BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(LogIslemNo),
                                                         BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                                         BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                            VtIslem.ExecuteNonQuery(SqlCumle);
                        }
                        catch (Exception e)
                        {
                            dal.IslemSonuc = true;
                            dal.IslemSonucAciklama = e.Message;
                            kapsam.Dispose();
                            return dal;
                        }
                        try
                        {
                            // The ID > 0 condition means a row with an id of zero or below is not
                            // deleted.
                            SqlCumle = @"Delete FROM BVKSICILDOSYANO WHERE ID > 0 AND ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(dr["ID"]));
                            VtIslem.ExecuteNonQuery(SqlCumle);
                        }
                        catch (Exception e)
                        {
                            dal.IslemSonuc = true;
                            dal.IslemSonucAciklama = e.Message;
                            kapsam.Dispose();
                            return dal;
                        }
                    }
                    else
                    {
                        SqlCumle = @"UPDATE BVKSICILDOSYANO
                               SET BVKSICILID= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(BvkSicilId) + @",
                               SONKAYITKULLANICIID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + @",       
                               SONKAYITTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.IslemTarihi) + @",  
                               LOGISLEMNO = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(LogIslemNo) + @"
                              WHERE  ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(dr["ID"])) + @"";
                        try
                        {
                            VtIslem.ExecuteNonQuery(SqlCumle);
                        }
                        catch (Exception e)
                        {
                            dal.IslemSonuc = true;
                            dal.IslemSonucAciklama = e.Message;
                            kapsam.Dispose();
                            return dal;
                        }
                    }
                }
                // A failing read is ignored. The table stays empty and the loop does nothing, so
                // the merge carries on.
                SqlCumle = @"SELECT * FROM BVKSICILBAGLIISYERI B WHERE  BVKSICILID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(BvkSicilId2);
                DataTable dtBVKSICILBAGLIISYERI = new DataTable();
                try
                {
                    dtBVKSICILBAGLIISYERI = VtIslem.ExecuteReader(SqlCumle);
                }
                catch (Exception) { }
                foreach (DataRow dr in dtBVKSICILBAGLIISYERI.Rows)
                {
                    // Each moved row gets SIRA set to the target's current maximum plus one. The
                    // single-row MAX result holds NULL when the target has no rows yet.
                    SqlCumle = @"SELECT MAX(SIRA) SIRA FROM BVKSICILBAGLIISYERI B WHERE  BVKSICILID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(BvkSicilId);

                    DataTable dtSira = VtIslem.ExecuteReader(SqlCumle);

                    long Sira = ObjeDonustur.KentDbLong(dtSira.Rows[0]["SIRA"]) + 1;
                    // This update sets no LOGISLEMNO, unlike the other tables.
                    SqlCumle = @"UPDATE BVKSICILBAGLIISYERI
                              SET BVKSICILID= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(BvkSicilId) + @"
                              ,SIRA=" + Sira.ToString() + @",       
                            SONKAYITKULLANICIID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + @",       
                            SONKAYITTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.IslemTarihi) + @"  
                           WHERE  ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(dr["ID"])) + @"";
                    try
                    {
                        VtIslem.ExecuteNonQuery(SqlCumle);
                    }
                    catch (Exception e)
                    {
                        dal.IslemSonuc = true;
                        dal.IslemSonucAciklama = e.Message;
                        kapsam.Dispose();
                        return dal;
                    }
                }

                // As with BVKSICILBAGLIISYERI, a failed read leaves the table empty and the step
                // is skipped.
                SqlCumle = @"SELECT ID FROM EMOBEMLAKRAYIC B WHERE  BVKSICILID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(BvkSicilId2);
                DataTable dtEMOBEMLAKRAYIC = new DataTable();
                try
                {
                    dtEMOBEMLAKRAYIC = VtIslem.ExecuteReader(SqlCumle);
                }
                catch (Exception) { }


                foreach (DataRow dr in dtEMOBEMLAKRAYIC.Rows)
                {
                    SqlCumle = @"UPDATE EMOBEMLAKRAYIC
                              SET BVKSICILID= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(BvkSicilId) + @",
                            SONKAYITKULLANICIID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + @",       
                            SONKAYITTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.IslemTarihi) + @"  
                           WHERE  ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(dr["ID"])) + @"";
                    try
                    {
                        VtIslem.ExecuteNonQuery(SqlCumle);
                    }
                    catch (Exception e)
                    {
                        dal.IslemSonuc = true;
                        dal.IslemSonucAciklama = e.Message;
                        kapsam.Dispose();
                        return dal;
                    }
                }

                // Reads the Oracle data dictionary for every column that has a foreign key
                // (constraint type R) to BVKSICIL.ID. Matching on POSITION pairs the columns of
                // multi-column keys. The LEFT JOIN fills COLUMN_NAME only when that table also has
                // a LOGISLEMNO column.
                SqlCumle = @"SELECT A.TABLOADI,A. KOLONADI,B.COLUMN_NAME FROM ( SELECT COL.TABLE_NAME AS TABLOADI, COL.COLUMN_NAME AS KOLONADI ,COL.NUM_DISTINCT
		                       FROM USER_TAB_COLUMNS COL, USER_CONS_COLUMNS CON, 
		                                  USER_CONSTRAINTS CC, USER_CONS_COLUMNS REL
		                    WHERE COL.TABLE_NAME = CON.TABLE_NAME
		                          AND COL.COLUMN_NAME = CON.COLUMN_NAME
		                          AND CON.CONSTRAINT_NAME = CC.CONSTRAINT_NAME
		                          AND CC.R_CONSTRAINT_NAME = REL.CONSTRAINT_NAME
		                          AND CON.POSITION = REL.POSITION
		                          AND CC.CONSTRAINT_TYPE = 'R' 
			                      AND REL.TABLE_NAME = 'BVKSICIL' AND REL.COLUMN_NAME = 'ID') A
			                      LEFT JOIN  USER_TAB_COLUMNS B ON A.TABLOADI=B.TABLE_NAME AND B.COLUMN_NAME='LOGISLEMNO'
			                      ORDER BY TABLOADI";
                DataTable dtTables = VtIslem.ExecuteReader(SqlCumle);

                foreach (DataRow dr in dtTables.Rows)
                {
                    // The table and column names come from the dictionary rows. The statement also
                    // sets SONKAYITKULLANICIID and SONKAYITTARIHI, so if a referencing table lacks
                    // either column the UPDATE fails and the merge returns that error. Rows
                    // already repointed above no longer carry the source id and are not matched
                    // again.
                    SqlCumle = @"UPDATE " + dr["TABLOADI"].ToString() + @"
                              SET " + dr["KOLONADI"].ToString() + "= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(BvkSicilId) + @",       
                            SONKAYITKULLANICIID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + @",       
                            SONKAYITTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.IslemTarihi);
                    // LOGISLEMNO is added only when the dictionary reported that column for this
                    // table.
                    if (ObjeDonustur.KentDbString(dr["COLUMN_NAME"]).Length > 0) SqlCumle += ", LOGISLEMNO = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(LogIslemNo);
                    SqlCumle += @"  WHERE " + dr["KOLONADI"].ToString() + " = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(BvkSicilId2) + @"";
                    try
                    {
                        VtIslem.ExecuteNonQuery(SqlCumle);
                    }
                    catch (Exception e)
                    {
                        dal.IslemSonuc = true;
                        dal.IslemSonucAciklama = e.Message;
                        kapsam.Dispose();
                        return dal;
                    }
                }

                // The source row is stamped after every reference to it has been repointed, and
                // then deleted. Because all foreign key columns found above now hold the target
                // id, the delete meets no child rows through those constraints.
                try
                {
                    SqlCumle = string.Format(@"UPDATE BVKSICIL
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(bvkSicil.Id) + @"",
                                                     BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(LogIslemNo),
                                                     BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                                     BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                    VtIslem.ExecuteNonQuery(SqlCumle);
                }
                catch (Exception e)
                {
                    dal.IslemSonuc = true;
                    dal.IslemSonucAciklama = e.Message;
                    kapsam.Dispose();
                    return dal;
                }
                try
                {
                    // The ID > 0 condition stops the delete for a source id of zero or below.
                    SqlCumle = @"Delete FROM BVKSICIL WHERE ID > 0 AND ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(bvkSicil.Id);
                    VtIslem.ExecuteNonQuery(SqlCumle);
                }
                catch (Exception e)
                {
                    dal.IslemSonuc = true;
                    dal.IslemSonucAciklama = e.Message;
                    kapsam.Dispose();
                    return dal;
                }
                // Complete is reached only after the source row's delete has succeeded, so the
                // moves, renumbering and deletion are completed together.
                kapsam.Complete();
            }
            return dal;
        }
    }
}
