/*
 * Serves a flow that reassigns one declaration to a rental record's unit. The lookups return the
 * record with its unit, or a registry by id or code; BeyanOku lists a registry's declarations from
 * V_KIRABEYAN; and Kayit performs the move. Every method first checks ServisKontrol through
 * ServisIstekIslemCI.IstekKontrol and fills a new KiraMenkulTasimaType. Kayit updates the
 * declaration row and its BVKBEYANDETAYKIRA rows inside one TransactionScope, stamped with a
 * tick-based LogIslemNo.
 */
using System;
using Kira.Lib.CLib;
using Numarataj.WS.CIslem;
using Numarataj.Lib.CLib;
using BireyKurum.WS.CIslem;
using BireyKurum.Lib.CLib;
using Kira.WS.CIslem;
using System.Data;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;
using Kent.Common;
using BelmeRo.Lib.CLib;
using System.Transactions;

namespace Kira.WS.KiraServis
{
    public class KiraMenkulTasimaSV : Kira.Lib.CInterface.IKiraMenkulTasimaSV
    {
        /// <summary>
        /// The record is found by MenkulKodu, and its BagimsizbolumId then selects the unit, so the
        /// two reads must run in this order.
        /// </summary>
        public Kira.Lib.CInterface.KiraMenkulTasimaType MenkulKoduOku(Kira.Lib.CInterface.KiraMenkulTasimaType pType)
        {
            Kira.Lib.CInterface.KiraMenkulTasimaType vRetType = new Kira.Lib.CInterface.KiraMenkulTasimaType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            vRetType.KiraMenkulTanimi = new KiraMenkulTanimiCI().OkuKey(pType.MenkulKodu);
            vRetType.BagimsizBolum = new NumBagimsizBolumCI().OkuId(vRetType.KiraMenkulTanimi.BagimsizbolumId);
            return vRetType;
        }
        /// <summary>
        /// Registry lookups, by id here and by code in SicilOkuKey; nothing else in the response is
        /// filled in.
        /// </summary>
        public Kira.Lib.CInterface.KiraMenkulTasimaType SicilOkuId(Kira.Lib.CInterface.KiraMenkulTasimaType pType)
        {
            Kira.Lib.CInterface.KiraMenkulTasimaType vRetType = new Kira.Lib.CInterface.KiraMenkulTasimaType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            vRetType.Sicil = new BvkSicilCI().OkuId(pType.SicilId);
            return vRetType;
        }
        public Kira.Lib.CInterface.KiraMenkulTasimaType SicilOkuKey(Kira.Lib.CInterface.KiraMenkulTasimaType pType)
        {
            Kira.Lib.CInterface.KiraMenkulTasimaType vRetType = new Kira.Lib.CInterface.KiraMenkulTasimaType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            vRetType.Sicil = new BvkSicilCI().OkuKey(pType.SicilKodu);
            return vRetType;
        }
        public Kira.Lib.CInterface.KiraMenkulTasimaType BeyanOku(Kira.Lib.CInterface.KiraMenkulTasimaType pType)
        {
            Kira.Lib.CInterface.KiraMenkulTasimaType vRetType = new Kira.Lib.CInterface.KiraMenkulTasimaType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Each row gets a constant 0 column named SEC and a name column that joins SICILADI
            // and SICILSOYADI with a space.
            string vSql = "SELECT 0 SEC, B.* ,B.SICILADI||' '||B.SICILSOYADI ADISOYADI "
            +" FROM V_KIRABEYAN B WHERE B.SICILKODU="+ SqlVtIslem.SqlKolonEkle(pType.SicilKodu);
            
           
            // The record code filter is added only for a positive MenkulKodu; a value of 0 or less
            // lists every declaration of the registry.
            if (pType.MenkulKodu > 0)
                vSql = vSql + " AND KIRAMENKULTANIMIKODU=" + SqlVtIslem.SqlKolonEkle(pType.MenkulKodu);
            DataTable dt = VtIslem.ExecuteReader(vSql);
            // The table is named so the caller can find it as KIRABEYAN in the returned set.
            dt.TableName = "KIRABEYAN";
            vRetType.Data.Tables.Add(dt);

            return vRetType;
        }
        /// <summary>
        /// Moves the declaration BeyanId onto the unit of the record MenkulKodu and points its
        /// BVKBEYANDETAYKIRA rows at that record. Unlike AdresTasima in KiraMenkulTanimiSV, no
        /// BVKBEYANTASIMA history row is written and the record itself is not changed.
        /// </summary>
        public Kira.Lib.CInterface.KiraMenkulTasimaType Kayit(Kira.Lib.CInterface.KiraMenkulTasimaType pType)
        {

            Kira.Lib.CInterface.KiraMenkulTasimaType vRetType = new Kira.Lib.CInterface.KiraMenkulTasimaType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string vTxId = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            // menkul
            KiraMenkulTanimiCL vMenkulTanimi = new KiraMenkulTanimiCI().OkuKey(pType.MenkulKodu);
            if (!vMenkulTanimi.KayitVarmi)
            {
                vRetType.IslemSonuc = true;
                vRetType.IslemSonucAciklama = "Menkul tanımlı değil";
                return vRetType;
            }
            // The target is the record's unit id, which is used for both HEDEFID and
            // NUMBAGIMSIZBOLUMID.
            long vHedefKod = vMenkulTanimi.BagimsizbolumId;
            //Taşınacak beyan
            BvkBeyanCL vBvkBeyan = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (!vBvkBeyan.KayitVarmi)
            {
                vRetType.IslemSonuc = true;
                vRetType.IslemSonucAciklama = "Taşınacak beyan tanımlı değil";
                return vRetType;
            }
            // The sequence is read before the transaction opens and is one past the highest one
            // for this region, form, target unit, the declaration's own DetayKod and type. For
            // example, a last value of 7 gives 8.
            long vSira = new BvkBeyanCI().OkuSonBeyanSira(vBvkBeyan.BolgeId, vBvkBeyan.BeyanSekli, vHedefKod, vBvkBeyan.DetayKod, vBvkBeyan.BeyanTipi);
            vSira++;
            using (System.Transactions.TransactionScope vTransaction = new System.Transactions.TransactionScope())
            {
                // DETAYKOD keeps its current value, which matches the detail used for the sequence
                // above.
                string vSql = "Update BvkBeyan Set " +
                "HEDEFID = " + SqlVtIslem.SqlKolonEkle(vHedefKod) + "," +
                "DETAYKOD = " + SqlVtIslem.SqlKolonEkle(vBvkBeyan.DetayKod) + "," +
                "BEYANSIRA = " + SqlVtIslem.SqlKolonEkle(vSira) + "," +
                "SICILBEYANSIRA = " + SqlVtIslem.SqlKolonEkle(vBvkBeyan.SicilBeyanSira) + "," +
                "BVKSICILID = " + SqlVtIslem.SqlKolonEkle(vBvkBeyan.SicilId) + "," +
                "NUMBAGIMSIZBOLUMID = " + SqlVtIslem.SqlKolonEkle(vHedefKod) + "," +
                "SONKAYITTARIHI = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + "," +
                "SONKAYITKULLANICIID = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + "," +
                "LOGISLEMNO = " + SqlVtIslem.SqlKolonEkle(vTxId) + "" +
                " WHERE ID = " + SqlVtIslem.SqlKolonEkle(vBvkBeyan.Id);

                try
                {
                    VtIslem.ExecuteNonQuery(vSql);
                }
                catch (Exception EX)
                {
                    // On a failed update the scope is disposed and the response returned with the
                    // result flag and the error message.
                    vTransaction.Dispose();
                    vRetType.IslemSonuc = true;
                    vRetType.IslemSonucAciklama = EX.Message;
                    return vRetType;
                }



                // detay kira

                vSql = "Update BVKBEYANDETAYKIRA Set " +
               "KIRAMENKULTANIMIID = " + SqlVtIslem.SqlKolonEkle(vMenkulTanimi.Id) + "," +
               "SONKAYITTARIHI = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + "," +
               "SONKAYITKULLANICIID = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + "," +
               "LOGISLEMNO = " + SqlVtIslem.SqlKolonEkle(vTxId) + "" +
                " WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(vBvkBeyan.Id);

                // Every detail row of the declaration is relinked to the record's Id, and a
                // failure here takes the same dispose-and-return path as the first update.
                try
                {
                    VtIslem.ExecuteNonQuery(vSql);
                }
                catch (Exception EX)
                {
                    vTransaction.Dispose();
                    vRetType.IslemSonuc = true;
                    vRetType.IslemSonucAciklama = EX.Message;
                    return vRetType;
                }



                // Commits both updates together; any return before this line leaves them
                // uncommitted.
                vTransaction.Complete();



            }




            return vRetType;
        }

    }
}
