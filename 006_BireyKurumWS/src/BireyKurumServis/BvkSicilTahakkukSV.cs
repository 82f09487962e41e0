/*
 * Serves BvkSicilTahakkukType requests. It offers lookups for a business-hours date, a sicil with
 * the bolge list, and tax items with their yearly price and installment count. Kayit checks a
 * Beyan and then, inside one TransactionScope, saves it through BvkBeyanCI. For BeyanTipi 51 it
 * also inserts or updates a BVKBEYANDETAYGENTHKCESITLI row, and it can save tahakkuk detail rows
 * through BvkTahakkukCI. Rejections come back as IslemSonuc = true with a message in
 * IslemSonucAciklama. Two further reads return detail rows or a single detail id for SonBeyanId
 * from V_BVKTAHAKKUKDETAY.
 */
using System;
using System.Data;
using System.ServiceModel;
using BelmeRo.WS.Vt;
using BelmeRo.WS.CIslem;
using BelmeRo.Lib.Vt;
using Kent.Common;
using System.Transactions;



namespace BireyKurum.WS.BireyKurumServis
{
    public class BvkSicilTahakkukSV : BireyKurum.Lib.CInterface.IBvkSicilTahakkukSV
    {
        /// <summary>
        /// Unlike every other method in this class, this one runs no IstekKontrol and only passes
        /// the date to VtIslem.KentDateMesai.
        /// </summary>
        public DateTime MesaiTarihi(DateTime pTarih)
        {
            DateTime pReturn = new DateTime();
            pReturn = VtIslem.KentDateMesai(pTarih);
            //---
            return pReturn;
        }
        public BireyKurum.Lib.CInterface.BvkSicilTahakkukType SabitYukleme(BireyKurum.Lib.CInterface.BvkSicilTahakkukType pType)
        {
            BireyKurum.Lib.CInterface.BvkSicilTahakkukType pReturn = new BireyKurum.Lib.CInterface.BvkSicilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //---
            pReturn.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey((pType.SicilKodu));
            // The bolge list is loaded with the same fixed arguments on every call, whatever the
            // request contains.
            pReturn.BolgeListe = new SabitTanitimlar.WS.CIslem.SbtBolgeCI().Liste(1, 0, "");
            //---
            return pReturn;
        }
        public BireyKurum.Lib.CInterface.BvkSicilTahakkukType VergiOkuId(BireyKurum.Lib.CInterface.BvkSicilTahakkukType pType)
        {
            BireyKurum.Lib.CInterface.BvkSicilTahakkukType pReturn = new BireyKurum.Lib.CInterface.BvkSicilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //---
            pReturn.VergiKalemi = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI().OkuId(pType.VergiKalemiId);
            //---
            return pReturn;
        }
        public BireyKurum.Lib.CInterface.BvkSicilTahakkukType VergiOkuKey(BireyKurum.Lib.CInterface.BvkSicilTahakkukType pType)
        {
            BireyKurum.Lib.CInterface.BvkSicilTahakkukType pReturn = new BireyKurum.Lib.CInterface.BvkSicilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //---
            pReturn.VergiKalemi = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI().OkuKey(pType.VergiKalemiKodu);
            // The SQL turns a missing price into 0 and a null or non-positive TAKSITSAYISI into 1,
            // so a stored value of -2 reads back as 1. The filter uses pReturn.VergiKalemi.Id, so
            // the OkuKey lookup just above has to run first.
            string strSql = " SELECT NVL(F.VERGIFIYATI,0) VERGIFIYATI,"
                         + @"  CASE 
                                WHEN V.TAKSITSAYISI IS NULL THEN 1
                                WHEN V.TAKSITSAYISI <= 0 THEN 1
                                ELSE V.TAKSITSAYISI 
                                END TAKSITSAYISI

                            FROM SBTVERGIKALEMI V
                            LEFT JOIN SBTVERGIKALEMIFIYATLARI F ON F.SBTVERGIKALEMIID=V.ID

                            WHERE SBTVERGIKALEMIID=" + SqlVtIslem.SqlKolonEkle(pReturn.VergiKalemi.Id) + " AND YILI=" + SqlVtIslem.SqlKolonEkle(pType.BeyanYili);
            System.Data.DataTable dt = VtIslem.ExecuteReader(strSql);
            // When no row matches the item and BeyanYili, the same defaults as the SQL fallbacks
            // are used: price 0 and one installment. When several rows match, only the first is
            // read.
            if (dt.Rows.Count == 0)
            {
                pReturn.VergiFiyati = 0;
                pReturn.TaksitSayisi = 1;
            }
            else
            {
                pReturn.VergiFiyati = ObjeDonustur.KentDecimal(dt.Rows[0]["VERGIFIYATI"]);
                pReturn.TaksitSayisi = ObjeDonustur.KentInt(dt.Rows[0]["TAKSITSAYISI"]);
            }
            //---
            return pReturn;
        }
        /// <summary>
        /// The steps run in a fixed order: stamp the log number, run IstekKontrol, then perform
        /// every validation and return early on the first failure. Only after all checks pass does
        /// it open the transaction for the beyan, the optional CESITLI row and the optional
        /// tahakkuk details.
        /// </summary>
        public BireyKurum.Lib.CInterface.BvkSicilTahakkukType Kayit(BireyKurum.Lib.CInterface.BvkSicilTahakkukType pType)
        {
            // The single log number made here goes on the Beyan, on the CESITLI row's LOGISLEMNO
            // and on every TahakkukDetay, so all writes from one call share it.
            string pLogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.Beyan.LogIslemNo = pLogIslemNo; pType.Beyan.SetDegisenler(pLogIslemNo);
            BireyKurum.Lib.CInterface.BvkSicilTahakkukType pReturn = new BireyKurum.Lib.CInterface.BvkSicilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
                        
            //---
            SabitTanitimlar.Lib.CLib.SbtBolgeCL bolge = new SabitTanitimlar.WS.CIslem.SbtBolgeCI().OkuId(pType.Beyan.BolgeId);
            // Each rejection below returns before any database write, with IslemSonuc set to true
            // and a message naming the failed check.
            if (!bolge.KayitVarmi)
            {
                pReturn.IslemSonuc = true;
                pReturn.IslemSonucAciklama = "Bölge tanımlı değil(BvkSicilTahakkukSV.Svc_Kayit)";
                return pReturn;
            }
            //---
            if (!new BireyKurum.WS.CIslem.BvkSicilCI().OkuIdVarmi(pType.Beyan.SicilId))
            {
                pReturn.IslemSonuc = true;
                pReturn.IslemSonucAciklama = "Sicil tanımlı değil(BvkSicilTahakkukSV.Svc_Kayit)";
                return pReturn;
            }
            //---
            if (pType.Beyan.Id > 0)
            {
                BireyKurum.Lib.CLib.BvkBeyanCL tmpBvkBeyan = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuId(pType.Beyan.Id);
                if(tmpBvkBeyan.SicilId!=pType.Beyan.SicilId)
                {
                    pReturn.IslemSonuc = true;
                    pReturn.IslemSonucAciklama = "Sicil uyuşmazlığı(BvkSicilTahakkukSV.Svc_Kayit)";
                    return pReturn;
                }
                if (tmpBvkBeyan.BeyanTipi != pType.Beyan.BeyanTipi)
                {
                    pReturn.IslemSonuc = true;
                    pReturn.IslemSonucAciklama = "Beyan Tipi uyuşmazlığı(BvkSicilTahakkukSV.Svc_Kayit)";
                    return pReturn;
                }
            }
            //---
            if (ObjeDonustur.KentInt(pType.Beyan.BeyanSekli) != 1 && ObjeDonustur.KentInt(pType.Beyan.BeyanSekli) != 2)
            {
                pReturn.IslemSonuc = true;
                pReturn.IslemSonucAciklama = "Beyan alma şekli hatalı (GayriMenkülden veya Sicilden) (1 veya 2)-(BvkSicilTahakkukSV.Svc_Kayit)";
                return pReturn;
            }
            //---
            if (!ObjeDonustur.KentIsDate(pType.Beyan.BeyanTarihi))
            {
                pReturn.IslemSonuc = true;
                pReturn.IslemSonucAciklama = "Beyan tarihi boş geçilemez(BvkSicilTahakkukSV.Svc_Kayit)";
                return pReturn;
            }
            if (!ObjeDonustur.KentIsDate(pType.Beyan.KabulTarihi))
            {
                pReturn.IslemSonuc = true;
                pReturn.IslemSonucAciklama = "Beyan kabul tarihi boş geçilemez(BvkSicilTahakkukSV.Svc_Kayit)";
                return pReturn;
            }
            // A tahakkuk date is required only when detail rows are to be saved; otherwise an
            // empty TahakkukTarihi passes.
            if (!ObjeDonustur.KentIsDate(pType.TahakkukTarihi) && pType.TahakkukDetayKayitEdilsinmi)
            {
                pReturn.IslemSonuc = true;
                pReturn.IslemSonucAciklama = "Tahakkuk tarihi oluşturulmamış(BvkSicilTahakkukSV.Svc_Kayit)";
                return pReturn;
            }
            //---
          
            using (TransactionScope oTrans = new TransactionScope())
            {
                //---
                #region BEYAN
                pType.Beyan.HedefId = pType.Beyan.SicilId;
                // HedefId is overwritten with SicilId and DetayKod with 0 before saving, so any
                // values the caller sent for these two fields are ignored.
                pType.Beyan.DetayKod = 0;
                // When BvkBeyanCI reports KayitEdildimi false, its SonucAciklama is passed on and
                // the scope is disposed without Complete, so nothing in this transaction is
                // committed.
                pReturn.Beyan = new BireyKurum.WS.CIslem.BvkBeyanCI().Kayit(pType.Beyan, pType.ServisKontrol);
                if (!pReturn.Beyan.KayitEdildimi)
                {
                    pReturn.IslemSonuc = true;
                    pReturn.IslemSonucAciklama = pReturn.Beyan.SonucAciklama;
                    oTrans.Dispose();
                    return pReturn;
                }
                #endregion
                //---
                #region GAYRİ MENKUL ÇEŞİTLİ
                if (pType.Beyan.BeyanTipi == 51)
                {
                    //---
                    string strSql = "";
                    // BVKBEYANDETAYGENTHKCESITLI holds at most one row per beyan here. The lookup
                    // returns the beyan id itself when a row exists, and that value becomes the
                    // WHERE value of the UPDATE.
                    strSql = "SELECT BVKBEYANID FROM BVKBEYANDETAYGENTHKCESITLI WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(pReturn.Beyan.Id);
                    Int64 pBvkBeyanDetayGenThkIsl_Id = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(strSql));
                    // An existing row has ENCUMENNO, CILTNO, SAHIFENO, MATRAH and TAKSITSAYISI
                    // reset to 0, and ENCUMENTARIH set to BeyanTarihi. It also gets the caller's
                    // user, system date and this call's log number.
                    if (pBvkBeyanDetayGenThkIsl_Id > 0)
                    {
                        strSql = @"UPDATE BVKBEYANDETAYGENTHKCESITLI SET 
                             ENCUMENNO = 0, CILTNO = 0, SAHIFENO = 0, MATRAH = 0, TAKSITSAYISI = 0,
                             ENCUMENTARIH = " + SqlVtIslem.SqlKolonEkle(pType.Beyan.BeyanTarihi)
                       + @",       
                      SONKAYITKULLANICIID = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + @",       
                      SONKAYITTARIHI = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + @",  
                      LOGISLEMNO = " + SqlVtIslem.SqlKolonEkle(pLogIslemNo) + @"
                         WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(pBvkBeyanDetayGenThkIsl_Id);
                        VtIslem.ExecuteNonQuery(strSql);
                    }
                    // A converted lookup result of 0 means no row yet, so one is inserted with the
                    // same zeroed numbers and date that the UPDATE would write.
                    if (pBvkBeyanDetayGenThkIsl_Id == 0)
                    {
                        strSql = @"INSERT INTO BVKBEYANDETAYGENTHKCESITLI 
                            (BVKBEYANID,ENCUMENNO,CILTNO,SAHIFENO,MATRAH,TAKSITSAYISI,ENCUMENTARIH,SONKAYITKULLANICIID,SONKAYITTARIHI,LOGISLEMNO) 
                            VALUES
                            ( " + SqlVtIslem.SqlKolonEkle(pReturn.Beyan.Id) + @",
                            0,0,0,0,0," + SqlVtIslem.SqlKolonEkle(pType.Beyan.BeyanTarihi)
                        + @",       
                      " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + @",       
                      " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + @",  
                      " + SqlVtIslem.SqlKolonEkle(pLogIslemNo)
                        + @")";
                        VtIslem.ExecuteNonQuery(strSql);
                    }
                }
                #endregion
                //---
                #region TAHAKKUKDETAY
                if (pType.TahakkukDetayKayitEdilsinmi && pReturn.Beyan.Id > 0 && pType.TahakkukDetayList.Count > 0)
                {
                    // Each detail gets the shared log number and its changed-field marking before
                    // being handed on.
                    foreach (BireyKurum.Lib.CLib.BvkTahakkukDetayCL tmpCL in pType.TahakkukDetayList)
                    {
                        tmpCL.LogIslemNo = pLogIslemNo; tmpCL.SetDegisenler(pLogIslemNo);
                    }
                    //---
                    string pMessage = "";
                    // TahakkukKayit receives the new beyan Id and the tahakkuk date, and it
                    // reports failure through a non-empty returned message instead of a flag.
                    pMessage=new BireyKurum.WS.CIslem.BvkTahakkukCI().TahakkukKayit(
                        pType.ModulKodu,
                        pReturn.Beyan.Id, 
                        pType.TahakkukTarihi,
                        pType.TahakkukDetayList,
                        pType.ServisKontrol);
                    // A non-empty message disposes the scope without Complete, so Complete is
                    // reached only when every step inside the scope has succeeded.
                    if (pMessage.Length > 0)
                    {
                        pReturn.IslemSonuc = true;
                        pReturn.IslemSonucAciklama = pMessage; 
                        oTrans.Dispose();
                        return pReturn;
                    }
                    //---
                }
                #endregion
                //---
                oTrans.Complete();
            }//using işlemi bitiş
            //---

            //---
            return pReturn;
        }
        /// <summary>
        /// All view rows for SonBeyanId are returned in a table named SONTAHAKKUK, and an empty
        /// table is still added when nothing matches.
        /// </summary>
        public BireyKurum.Lib.CInterface.BvkSicilTahakkukType SonTahakkukGetir(BireyKurum.Lib.CInterface.BvkSicilTahakkukType pType)
        {
            BireyKurum.Lib.CInterface.BvkSicilTahakkukType pReturn= new BireyKurum.Lib.CInterface.BvkSicilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //---
            string strSql = "";
            strSql = "SELECT * FROM V_BVKTAHAKKUKDETAY T WHERE T.BVKBEYANID=" + SqlVtIslem.SqlKolonEkle(pType.SonBeyanId);
            System.Data.DataTable dt = VtIslem.ExecuteReader(strSql);
            dt.TableName = "SONTAHAKKUK";
            pReturn.Data.Tables.Add(dt);
            //---
            return pReturn;            
        }
        /// <summary>
        /// The beyan and tax item pair is looked up, and the first BVKTAHAKKUKDETAYID returned is
        /// converted with KentLong into BvkTahakkukDetayId.
        /// </summary>
        public BireyKurum.Lib.CInterface.BvkSicilTahakkukType TahakkukDetayIdGetir(BireyKurum.Lib.CInterface.BvkSicilTahakkukType pType)
        {
            BireyKurum.Lib.CInterface.BvkSicilTahakkukType pReturn = new BireyKurum.Lib.CInterface.BvkSicilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //---
            string strSql = "";
            strSql = string.Format("SELECT BVKTAHAKKUKDETAYID FROM V_BVKTAHAKKUKDETAY T WHERE T.BVKBEYANID={0} AND T.SBTVERGIKALEMIID={1}",
                SqlVtIslem.SqlKolonEkle(pType.SonBeyanId), SqlVtIslem.SqlKolonEkle(pType.VergiKalemiId));
            pReturn.BvkTahakkukDetayId = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(strSql));
            //---
            return pReturn;
        }
    }
}
