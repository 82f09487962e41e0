/*
 * Reads, numbers, saves and cancels header rows of the BVKTEBODEMEYECAGRIBASLIK table. Each row is
 * identified by an ID and, within a year (YILI), by a TEBLIGATNO. OkuId builds a full
 * BvkTebligatOdemeyeCagriBaslikCL from one row and loads the linked sicil, address, ihbarname and
 * tebliğ şekli objects through their own CI classes; OkuKey and KayitKonumlan turn a year and
 * number into that record or a neighbouring number. Kayit inserts a row through VtDorlezaId when
 * the object is new and then writes the object with its GetUpdate SQL, while Iptal marks a row
 * cancelled in place. The class holds no fields, so no state is kept between calls.
 */
using BelmeRo.WS.Vt;
using Kent.Common;
using System.Collections.Generic;
using Tebligat.Lib.CLib;

namespace Tebligat.WS.CIslem
{
    public class BvkTebligatOdemeyeCagriBaslikCI
    {
        /// <summary>
        /// Returns the header row for paramRaporID as the only table of a new DataSet. The table is
        /// named after the database table so a consumer can look it up by that name; when no row
        /// matches, the table is still added, empty.
        /// </summary>
        public System.Data.DataSet RuhsatYazdir(long paramRaporID)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            string strSQL;
            strSQL = "SELECT A.* FROM BVKTEBODEMEYECAGRIBASLIK A";
            strSQL = strSQL + "  WHERE A.ID=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramRaporID);
            System.Data.DataTable dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(strSQL);
            dt.TableName = "BVKTEBODEMEYECAGRIBASLIK";
            ds.Tables.Add(dt);
            return ds;
        }

        public BvkTebligatOdemeyeCagriBaslikCL OkuId(long id)
        {
            BvkTebligatOdemeyeCagriBaslikCL paramSicil = new BvkTebligatOdemeyeCagriBaslikCL();
            
            string strSQL;
            
            // DUZENLEYENBILGISI is the stored DUZENLEYEN when present. When that column is NULL,
            // it is the ADI of the SERVISKULLANICI whose ID is the row's ILKKAYITKULLANICIID, so a
            // header with no editor name shows its first recorder instead.
            strSQL = "Select A.*,CASE WHEN A.DUZENLEYEN IS NULL THEN (SELECT ADI FROM SERVISKULLANICI WHERE ID=A.ILKKAYITKULLANICIID) ELSE A.DUZENLEYEN END DUZENLEYENBILGISI, ";                       
            // HACIZKONTROL is the largest BVKTEBHACIZBASLIK ID that points at this header through
            // BVKTEBODEMEBASLIKID. With linked rows 7 and 12 it is 12, and with none it is NULL.
            strSQL = strSQL + "                         (SELECT MAX(ID) FROM BVKTEBHACIZBASLIK WHERE BVKTEBODEMEBASLIKID=A.ID) AS HACIZKONTROL,";
            // IHBARNAMEKONTROL is the largest ihbarname header ID found among this header's
            // BVKTEBODEME rows. It is a separate value from the header's own
            // BVKTEBIHBARNAMEBASLIKID column, which is read into BvkTebIhtarnameId below.
            strSQL = strSQL + "                         (SELECT MAX(BVKTEBIHBARNAMEBASLIKID) FROM BVKTEBODEME WHERE BVKTEBODEMEBASLIKID=A.ID) AS IHBARNAMEKONTROL  ";
            strSQL = strSQL + "                         FROM BVKTEBODEMEYECAGRIBASLIK A WHERE A.ID > 0 ";            
            strSQL = strSQL + " AND A.ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(id);

            System.Data.DataTable dt = null;

            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(strSQL);

            // With no matching row nothing is assigned and KayitVarmi keeps the value the new
            // object starts with, so callers tell found from not found by that flag rather than by
            // a null result. If several rows came back, each would overwrite the same object and
            // the last row's values would be returned.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    paramSicil.KayitVarmi = true;
                    long paramBirim = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]);

                    paramSicil.SetDegisenler(paramSicil.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    paramSicil.SetDegisenler(paramSicil.Yil = ObjeDonustur.KentDbLong(dt.Rows[i]["YILI"]));
                    paramSicil.SetDegisenler(paramSicil.BvkSicilId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILID"]));
                    // The sicil object is read through BvkSicilCI.OkuId for whatever BVKSICILID
                    // holds, even zero, unlike the address lookup below.
                    paramSicil.SetDegisenler(paramSicil.SicilBilgi = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["BVKSICILID"])));                    

                    paramSicil.SetDegisenler(paramSicil.TebligatNo = ObjeDonustur.KentDbLong(dt.Rows[i]["TEBLIGATNO"]));
                    paramSicil.SetDegisenler(paramSicil.BvkTebIhtarnameId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTEBIHBARNAMEBASLIKID"]));
                    paramSicil.SetDegisenler(paramSicil.BelgeTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["BELGETARIHI"]));
                    paramSicil.SetDegisenler(paramSicil.DuzenlemeTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["DUZENLEMETARIHI"]));
                    paramSicil.SetDegisenler(paramSicil.TebligatTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["TEBLIGTARIHI"]));
                    paramSicil.SetDegisenler(paramSicil.IslemTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ISLEMTARIHI"]));
                    paramSicil.SetDegisenler(paramSicil.VeritabaniTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["VTTARIHI"]));
                    

                    paramSicil.SetDegisenler(paramSicil.BolumTipi = ObjeDonustur.KentDbLong(dt.Rows[i]["BOLUMTIPI"]));
                    paramSicil.SetDegisenler(paramSicil.PostaUcretiBeyanId = ObjeDonustur.KentDbLong(dt.Rows[i]["POSTAUCRETIBEYANID"]));                    
                    paramSicil.SetDegisenler(paramSicil.SicilKodu = ObjeDonustur.KentDbLong(dt.Rows[i]["SICILKODU"]));
                    paramSicil.SetDegisenler(paramSicil.TcKimlikNo = ObjeDonustur.KentDbLong(dt.Rows[i]["TCKIMLIKNO"]));
                    paramSicil.SetDegisenler(paramSicil.VergiDairesi = ObjeDonustur.KentDbString(dt.Rows[i]["VERGIDAIRESI"]));
                    paramSicil.SetDegisenler(paramSicil.VergiNo = ObjeDonustur.KentDbString(dt.Rows[i]["VERGINO"]));
                    paramSicil.SetDegisenler(paramSicil.Adi = ObjeDonustur.KentDbString(dt.Rows[i]["ADI"]));
                    paramSicil.SetDegisenler(paramSicil.Soyadi = ObjeDonustur.KentDbString(dt.Rows[i]["SOYADI"]));
                    paramSicil.SetDegisenler(paramSicil.FirmaYekilisi = ObjeDonustur.KentDbString(dt.Rows[i]["FIRMAYETKILISI"]));
                    paramSicil.SetDegisenler(paramSicil.FirmaYekilisiSoyadi = ObjeDonustur.KentDbString(dt.Rows[i]["FIRMAYETSOYADI"]));
                    paramSicil.SetDegisenler(paramSicil.BabaAdi = ObjeDonustur.KentDbString(dt.Rows[i]["BABAADI"]));
                    paramSicil.SetDegisenler(paramSicil.AnaAdi = ObjeDonustur.KentDbString(dt.Rows[i]["ANAADI"]));
                    paramSicil.SetDegisenler(paramSicil.DogumYeri = ObjeDonustur.KentDbString(dt.Rows[i]["DOGUMYERI"]));
                    paramSicil.SetDegisenler(paramSicil.DogumTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["DOGUMTARIHI"]));                                        
                    paramSicil.SetDegisenler(paramSicil.GonderildigiAdres = ObjeDonustur.KentDbString(dt.Rows[i]["GONDERILDIGIADRES"]));
                    paramSicil.SetDegisenler(paramSicil.NumBagimsizBolumId = ObjeDonustur.KentDbLong(dt.Rows[i]["NUMBAGIMSIZBOLUMID"]));                    

                    // The address is read only for a positive NUMBAGIMSIZBOLUMID; otherwise
                    // TebligatAdresi keeps the value the new object starts with.
                    if (ObjeDonustur.KentDbLong(dt.Rows[i]["NUMBAGIMSIZBOLUMID"]) > 0)
                    {                        
                        paramSicil.SetDegisenler(paramSicil.TebligatAdresi = new Numarataj.WS.CIslem.NumBagimsizBolumCI().OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["NUMBAGIMSIZBOLUMID"])));
                    }
                    // IhbarnameBilgi is loaded from the IHBARNAMEKONTROL subquery value, not from
                    // the BVKTEBIHBARNAMEBASLIKID column stored on this header.
                    paramSicil.SetDegisenler(paramSicil.IhbarnameBilgi = new BvkTebligatIhtarnameBaslikCI().OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["IHBARNAMEKONTROL"])));
                    

                    // Duzenleyen takes the derived DUZENLEYENBILGISI, so it holds the first-record
                    // user's name whenever the DUZENLEYEN column itself is NULL.
                    paramSicil.SetDegisenler(paramSicil.Duzenleyen = ObjeDonustur.KentDbString(dt.Rows[i]["DUZENLEYENBILGISI"]));
                    paramSicil.SetDegisenler(paramSicil.Onaylayan = ObjeDonustur.KentDbString(dt.Rows[i]["ONAYLAYAN"]));
                    paramSicil.SetDegisenler(paramSicil.TebligAlan = ObjeDonustur.KentDbString(dt.Rows[i]["TEBLIGALAN"]));
                    paramSicil.SetDegisenler(paramSicil.TebligEden = ObjeDonustur.KentDbString(dt.Rows[i]["TEBLIGEDEN"]));
                    paramSicil.SetDegisenler(paramSicil.TebligAciklama = ObjeDonustur.KentDbString(dt.Rows[i]["TEBLIGACIKLAMA"]));

                    paramSicil.SetDegisenler(paramSicil.TebligSekliBilgi = new BvkTebligSekliCI().OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTEBLIGSEKLIID"])));
                    paramSicil.SetDegisenler(paramSicil.TebligSekli = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTEBLIGSEKLIID"]));
                    // KontrolHacizId carries the largest linked haciz header ID from the
                    // HACIZKONTROL subquery rather than a column of this table.
                    paramSicil.SetDegisenler(paramSicil.KontrolHacizId = ObjeDonustur.KentDbLong(dt.Rows[i]["HACIZKONTROL"]));                    
                    paramSicil.SetDegisenler(paramSicil.IptalDurumu = ObjeDonustur.KentDbInt(dt.Rows[i]["IPTALDURUMU"]));
                    paramSicil.SetDegisenler(paramSicil.IptalAciklama = ObjeDonustur.KentDbString(dt.Rows[i]["IPTALACIKLAMA"]));
                    paramSicil.SetDegisenler(paramSicil.FirYetkiliYollandiiMi = ObjeDonustur.KentDbInt(dt.Rows[i]["FIRMAYETYOLLANDIMI"]));
                    paramSicil.SetDegisenler(paramSicil.FirmaYetTarih = ObjeDonustur.KentDbDate(dt.Rows[i]["FIRMAYETTARIHI"]));


                    paramSicil.SetDegisenler(paramSicil.TebligDurumu = ObjeDonustur.KentDbInt(dt.Rows[i]["TEBLIGDURUMU"]));
                    paramSicil.SetDegisenler(paramSicil.TebligSekli = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTEBLIGSEKLIID"]));
                    paramSicil.SetDegisenler(paramSicil.IadeTebligatGonderilmeyecek = ObjeDonustur.KentDbInt(dt.Rows[i]["IADETEBLIGATGONDERILMEYECEK"]));
                    paramSicil.SetDegisenler(paramSicil.IadeEden = ObjeDonustur.KentDbString(dt.Rows[i]["IADEEDEN"]));
                    paramSicil.SetDegisenler(paramSicil.IadeTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["IADETARIHI"]));
                    paramSicil.SetDegisenler(paramSicil.Dayanaklar = ObjeDonustur.KentDbString(dt.Rows[i]["DAYANAKLAR"]));                    

                    paramSicil.SetDegisenler(paramSicil.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]));
                    paramSicil.SetDegisenler(paramSicil.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    paramSicil.SetDegisenler(paramSicil.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    paramSicil.SetDegisenler(paramSicil.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    paramSicil.SetDegisenler(paramSicil.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    paramSicil.SetDegisenler(paramSicil.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }


            }


            return paramSicil;
        }

        /// <summary>
        /// Looks up the header by its year and notice number and, when found, reads it fully
        /// through OkuId. Otherwise it returns a new object whose KayitVarmi was never set.
        /// </summary>
        public BvkTebligatOdemeyeCagriBaslikCL OkuKey(long yili,long kodu)
        {
            BvkTebligatOdemeyeCagriBaslikCL paramSicil = new BvkTebligatOdemeyeCagriBaslikCL();
            
            string strSQL;

            strSQL = "Select ID FROM BVKTEBODEMEYECAGRIBASLIK WHERE ID > 0 AND  YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(yili);
            strSQL = strSQL + " AND TEBLIGATNO= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kodu);

            System.Data.DataTable dt = null;

            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(strSQL);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    // Only the ID is selected here; OkuId then re-reads the row with its derived
                    // columns. With several matches, the object for the last one read replaces the
                    // earlier ones.
                    paramSicil = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));

                }


            }


            return paramSicil;
        }

        /// <summary>
        /// Proposes the next notice number for a year as one more than the highest positive
        /// TEBLIGATNO. Example: with numbers 1 to 41 in use it returns 42, and for a year with no
        /// numbered rows NVL(NULL,0)+1 gives 1.
        /// </summary>
        public long OkuSonKod(long yil)
        {
            long iKod = 0;
            string strSQL;
            
            strSQL = "Select NVL(MAX(TEBLIGATNO),0)+1 AS SONKODU FROM BVKTEBODEMEYECAGRIBASLIK WHERE ID > 0 AND TEBLIGATNO > 0 AND YILI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(yil);
            iKod = ObjeDonustur.KentLong( BelmeRo.WS.Vt.VtIslem.ExecuteScalar(strSQL));
            
            return iKod;
        }

        /// <summary>
        /// Saves paramSicil and returns it. A new record is first inserted with a generated ID and
        /// notice number; after that, new and existing records alike are written with the same
        /// UPDATE.
        /// </summary>
        public BvkTebligatOdemeyeCagriBaslikCL Kayit(BvkTebligatOdemeyeCagriBaslikCL paramSicil, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string strSQL = "";

            BvkTebligatOdemeyeCagriBaslikCL paramBirim = new BvkTebligatOdemeyeCagriBaslikCL();

            //Tüm İşlemler için gerekli olan bilgileri görevlendirmek için

            paramBirim = paramSicil;

            // paramBirim refers to the same object as paramSicil, so the audit fields assigned
            // here, and the ID and number set later, change the caller's object too.
            paramBirim.SetDegisenler(paramBirim.LogIslemNo = paramSicil.LogIslemNo);
            // LinkId, last-record user and last-record time always come from the request, so each
            // save stamps who saved and when, whatever the object carried before.
            paramBirim.SetDegisenler(paramBirim.LinkId = paramIstek.LinkNo);            
            paramBirim.SetDegisenler(paramBirim.SonKayitKullaniciId = paramIstek.KullaniciId);
            paramBirim.SetDegisenler(paramBirim.SonKayitTarihi = paramIstek.SistemTarih);

            // The first-record columns are handed to SetDegisenlerBosalt by name; they receive
            // values only in the column list that VtDorlezaId writes for a new row.
            paramBirim.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            paramBirim.SetDegisenlerBosalt("ILKKAYITTARIHI");

            // A zero NUMBAGIMSIZBOLUMID or BVKSICILID is passed to SetDegisenlerBosalt by name in
            // the same way, while a positive one is left as set.
            if (paramBirim.NumBagimsizBolumId == 0)paramBirim.SetDegisenlerBosalt("NUMBAGIMSIZBOLUMID");
            if (paramBirim.BvkSicilId == 0) paramBirim.SetDegisenlerBosalt("BVKSICILID");

            // KayitEdildimi becomes true only after ExecuteNonQuery returns. An exception from
            // either database call therefore leaves it false on the caller's object.
            paramBirim.KayitEdildimi = false;

            // The insert path is taken only when KayitVarmi is false and Id is 0. Example: an
            // object returned by OkuId has KayitVarmi true and goes straight to the UPDATE, while
            // one created with Id 0 and never loaded is inserted first.
            if (!paramBirim.KayitVarmi && ObjeDonustur.KentLong(paramBirim.Id) == 0)
            {
                BelmeRo.WS.Vt.KentIdReturn _VtDorlezaId = new BelmeRo.WS.Vt.KentIdReturn();                

                // VtDorlezaId receives the table, the ID column, the IdArttirKeyArttir mode, YILI
                // and TEBLIGATNO as key columns, and the sicil link plus audit columns as values.
                // Its PkValue and UiValue give the new row's ID and notice number.
                _VtDorlezaId = BelmeRo.WS.Vt.VtIslem.VtDorlezaId(
                    "BVKTEBODEMEYECAGRIBASLIK",                    
                    new BelmeRo.WS.Vt.KentColumn { ColAd = "ID", ColValue = 0 },
                    KentIdIslemTuru.IdArttirKeyArttir,
                    new List<BelmeRo.WS.Vt.KentColumn>
                       {
                           new BelmeRo.WS.Vt.KentColumn { ColAd = "YILI", ColValue = paramBirim.Yil },
                           new BelmeRo.WS.Vt.KentColumn { ColAd = "TEBLIGATNO", ColValue = paramBirim.TebligatNo }
                       },
                    new List<BelmeRo.WS.Vt.KentColumn>
                   {
                       new BelmeRo.WS.Vt.KentColumn { ColAd = "BVKSICILID",ColValue = paramBirim.BvkSicilId },
                       new BelmeRo.WS.Vt.KentColumn { ColAd = "ILKKAYITKULLANICIID",ColValue = paramIstek.KullaniciId },
                       new BelmeRo.WS.Vt.KentColumn { ColAd = "ILKKAYITTARIHI",ColValue = paramIstek.SistemTarih },
                       new BelmeRo.WS.Vt.KentColumn { ColAd = "SONKAYITKULLANICIID",ColValue = paramIstek.KullaniciId },
                       new BelmeRo.WS.Vt.KentColumn { ColAd = "SONKAYITTARIHI",ColValue = paramIstek.SistemTarih },
                       new BelmeRo.WS.Vt.KentColumn { ColAd = "LOGISLEMNO",ColValue = paramSicil.LogIslemNo }
                   }
               );

                paramBirim.SetDegisenler(paramBirim.Id = _VtDorlezaId.PkValue);
                // The TebligatNo sent in is replaced by the UiValue returned from VtDorlezaId.
                // Callers must read the stored number back from the returned object rather than
                // rely on the one they sent, such as one from OkuSonKod.
                paramBirim.SetDegisenler(paramBirim.TebligatNo = ObjeDonustur.KentLong(_VtDorlezaId.UiValue));
                
            }
            // GetUpdate runs for new and existing notices alike. For a new one it fills the row
            // that VtDorlezaId has just inserted, so Id must already hold PkValue when this line
            // runs.
            strSQL = paramBirim.GetUpdate();            
            BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(strSQL);            
            paramBirim.KayitEdildimi = true;

            return paramBirim;
        }

        /// <summary>
        /// Cancels a header by setting IPTALDURUMU to 1 with the given explanation and fresh audit
        /// values; the row itself stays in the table. On success the caller gets a new object with
        /// IptalEdildimi true; for an Id of zero or below, or on an Oracle error, it gets a new
        /// object on which IptalEdildimi was never set.
        /// </summary>
        public BvkTebligatOdemeyeCagriBaslikCL Iptal(BvkTebligatOdemeyeCagriBaslikCL paramSicil, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string strSQL = "";
            BvkTebligatOdemeyeCagriBaslikCL paramBirim = new BvkTebligatOdemeyeCagriBaslikCL();

            if (ObjeDonustur.KentLong(paramSicil.Id) > 0)
            {
                try
                {
                    // The ID is joined into the text before formatting, while the log number,
                    // user, time and explanation fill {0} to {3}, each passed through
                    // SqlKolonEkle.
                    strSQL = string.Format(
                                                    "UPDATE BVKTEBODEMEYECAGRIBASLIK\r\n" +
                                                    "                                    SET \r\n" +
                                                    "                                    LOGISLEMNO = {0},\r\n" +
                                                    "                                    SONKAYITKULLANICIID = {1},\r\n" +
                                                    "                                    SONKAYITTARIHI = {2},\r\n" +
                                                    "                                    IPTALDURUMU = 1,\r\n" +
                                                    "                                    IPTALACIKLAMA = {3}\r\n" +
                                                    "                                    WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramSicil.Id),
                                                    BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramSicil.LogIslemNo),
                                                    BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                                    BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih),
                                                    BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramSicil.IptalAciklama)
                                                    );
                    BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(strSQL);
                }
                catch (Oracle.DataAccess.Client.OracleException)
                {
                    // Only OracleException is caught here; any other exception from the update
                    // reaches the caller.
                    return paramBirim;
                }
                paramBirim = new BvkTebligatOdemeyeCagriBaslikCL();
                paramBirim.IptalEdildimi = true;

            }

            return paramBirim;
        }

        /// <summary>
        /// Steps through one year's notice numbers. KAYITILK gives the lowest positive number,
        /// KAYITSON the highest, KAYITONCEKI the nearest one below paramTebligatNo, and
        /// KAYITSONRAKI the nearest one above. Example: with numbers 3, 5 and 9 and paramTebligatNo
        /// 5, KAYITONCEKI gives 3 and KAYITSONRAKI gives 9.
        /// </summary>
        public BvkTebligatOdemeyeCagriBaslikCL KayitKonumlan(string paramIslemTuru, long paramYil, long paramTebligatNo)
        {
            BvkTebligatOdemeyeCagriBaslikCL paramBirim = new BvkTebligatOdemeyeCagriBaslikCL();
            string strSQL = "";
            if (paramIslemTuru == "KAYITILK") strSQL = "Select MIN(TEBLIGATNO) AS KODU FROM BVKTEBODEMEYECAGRIBASLIK WHERE ID > 0 AND YILI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramYil) + " AND TEBLIGATNO > 0 ";
            if (paramIslemTuru == "KAYITONCEKI") strSQL = "Select MAX(TEBLIGATNO) AS KODU FROM BVKTEBODEMEYECAGRIBASLIK WHERE ID > 0 AND YILI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramYil) + " AND TEBLIGATNO < " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramTebligatNo);
            if (paramIslemTuru == "KAYITSONRAKI") strSQL = "Select MIN(TEBLIGATNO) AS KODU FROM BVKTEBODEMEYECAGRIBASLIK WHERE ID > 0 AND YILI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramYil) + " AND TEBLIGATNO > " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramTebligatNo);
            if (paramIslemTuru == "KAYITSON") strSQL = "Select MAX(TEBLIGATNO) AS KODU FROM BVKTEBODEMEYECAGRIBASLIK WHERE ID > 0 AND YILI=" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramYil) + " AND TEBLIGATNO > 0 ";
            paramBirim.TebligatNo = ObjeDonustur.KentLong(BelmeRo.WS.Vt.VtIslem.ExecuteScalar(strSQL));
            // Only the notice number is filled in, not the record, so a full record needs a
            // separate read such as OkuKey. KayitVarmi is set only for a positive result, so it
            // tells whether a number was found in the requested direction.
            if (paramBirim.TebligatNo > 0) paramBirim.KayitVarmi = true;
            return paramBirim;
        }
    }
}
