/*
 * Reads, saves and lists title-deed purchase and sale rows in BVKEMLAKTAPUALISSATIS, using SQL
 * text built by string concatenation and run through VtIslem. OkuId loads one row by ID into an
 * EmlakTapuAlisSatisCL. OkuKey finds a row's ID by TAPUID and then hands off to OkuId.
 * TapuSatisAlisKayit uses OkuKey to decide, item by item, whether a row already exists. It fills
 * the registry code from BVKSICIL, creates the row when it is missing, and then writes the item
 * with the SQL from its GetUpdate. DataListe seeds the EMLAKTAPUTARIFTIPI party-type table if it
 * is empty, backfills registry codes, and returns the rows for one party side within a
 * journal-date range.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Kent.Common;
using BelmeRo.WS.Vt;


using Emlak.Lib.CLib;
using BelmeRo.Lib.Vt;

namespace Emlak.WS.CIslem
{
    /// <summary>
    /// The class has no fields, so nothing carries over between calls; each method queries or
    /// writes the database directly.
    /// </summary>
    public class EmlakTapuAlisSatisCI
    {

        /// <summary>
        /// Returns a new EmlakTapuAlisSatisCL in every case; only when a matching row is found is
        /// KayitVarmi set to true and the columns copied in.
        /// </summary>
        public EmlakTapuAlisSatisCL OkuId(long id)
        {
            EmlakTapuAlisSatisCL emlakTapuAlisSatisCL = new EmlakTapuAlisSatisCL();

            // The ID > 0 condition means a request for ID 0 or a negative ID never finds a row,
            // even if one is stored with that value.
            string sqlText = "Select * FROM BVKEMLAKTAPUALISSATIS WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(sqlText);
            if (dt.Rows.Count > 0)
            {
                // ID should be unique, so this loop normally runs once; if several rows did come
                // back, each pass overwrites the same object and the last row's values win.
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    emlakTapuAlisSatisCL.KayitVarmi = true;
                    // Each line assigns the property and passes the assigned value to
                    // SetDegisenler in one expression; the save method below uses the same
                    // pattern.
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.MahalleId = ObjeDonustur.KentDbLong(dt.Rows[i]["MAHALLEID"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.MahalleAdi = ObjeDonustur.KentDbString(dt.Rows[i]["MAHALLEADI"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.TasinmazId = ObjeDonustur.KentDbLong(dt.Rows[i]["TASINMAZID"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.TasinmazBilgisi = ObjeDonustur.KentDbString(dt.Rows[i]["TASINMAZBILGISI"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.TasinmazYuzOlcumu = ObjeDonustur.KentDbDecimal(dt.Rows[i]["TASINMAZYUZOLCUMU"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.TasinmazCins = ObjeDonustur.KentDbString(dt.Rows[i]["TASINMAZCINS"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.TasinmazcinssablonId = ObjeDonustur.KentDbLong(dt.Rows[i]["TASINMAZCINSSABLONID"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.TasinmazCinssablonAdi = ObjeDonustur.KentDbString(dt.Rows[i]["TASINMAZCINSSABLONADI"]));
                    
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.IslemId = ObjeDonustur.KentDbLong(dt.Rows[i]["ISLEMID"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.IslemTanimId = ObjeDonustur.KentDbLong(dt.Rows[i]["ISLEMTANIMID"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.IslemAdi = ObjeDonustur.KentDbString(dt.Rows[i]["ISLEMADI"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.YevmiyeNo = ObjeDonustur.KentDbString(dt.Rows[i]["YEVMIYENO"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.YevmiyeTarih = ObjeDonustur.KentDateTime(dt.Rows[i]["YEVMIYETARIH"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.YevmiyeSaat = ObjeDonustur.KentDbString(dt.Rows[i]["YEVMIYESAAT"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.HisseId = ObjeDonustur.KentDbLong(dt.Rows[i]["HISSEID"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.HissePay = ObjeDonustur.KentDbDecimal(dt.Rows[i]["HISSEPAY"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.HissePayda = ObjeDonustur.KentDbDecimal(dt.Rows[i]["HISSEPAYDA"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.DevirHisse = ObjeDonustur.KentDbString(dt.Rows[i]["DEVIRHISSE"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.IslemPay = ObjeDonustur.KentDbDecimal(dt.Rows[i]["ISLEMPAY"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.IslemPayda = ObjeDonustur.KentDbDecimal(dt.Rows[i]["ISLEMPAYDA"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.TarafTipi = ObjeDonustur.KentDbString(dt.Rows[i]["TARAFTIPI"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.IslemTarafBilgisi = ObjeDonustur.KentDbString(dt.Rows[i]["ISLEMTARAFBILGISI"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.MalikTip = ObjeDonustur.KentDbInt(dt.Rows[i]["MALIKTIP"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.MalikID = ObjeDonustur.KentDbLong(dt.Rows[i]["MALIKID"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.SicilKodu = ObjeDonustur.KentDbLong(dt.Rows[i]["SICILKODU"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.TcKimlikNo = ObjeDonustur.KentDbLong(dt.Rows[i]["TCKIMLIKNO"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.VergiNo = ObjeDonustur.KentDbLong(dt.Rows[i]["VERGINO"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.Adi = ObjeDonustur.KentDbString(dt.Rows[i]["ADI"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.Soyadi = ObjeDonustur.KentDbString(dt.Rows[i]["SOYADI"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.Babaadi = ObjeDonustur.KentDbString(dt.Rows[i]["BABAADI"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.Anaadi = ObjeDonustur.KentDbString(dt.Rows[i]["ANAADI"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.Vkn = ObjeDonustur.KentDbLong(dt.Rows[i]["VKN"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.AdresBilgisi = ObjeDonustur.KentDbString(dt.Rows[i]["ADRESBILGISI"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.IslemHarcID = ObjeDonustur.KentDbLong(dt.Rows[i]["ISLEMHARCID"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.MatrahDeger = ObjeDonustur.KentDbDecimal(dt.Rows[i]["MATRAHDEGER"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.TahsilEdilenTutar = ObjeDonustur.KentDbDecimal(dt.Rows[i]["TAHSILEDILENTUTAR"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.IslemZeminHisseID = ObjeDonustur.KentDbLong(dt.Rows[i]["ISLEMZEMINHISSEID"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.KaynakIslemZeminHisseID = ObjeDonustur.KentDbLong(dt.Rows[i]["KAYNAKISLEMZEMINHISSEID"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.TapuId = ObjeDonustur.KentDbLong(dt.Rows[i]["TAPUID"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    emlakTapuAlisSatisCL.SetDegisenler(emlakTapuAlisSatisCL.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }
            return emlakTapuAlisSatisCL;
        }


        /// <summary>
        /// Reads only the ID for the given TAPUID and then calls OkuId for the full row, so a hit
        /// costs two queries. With no match, the caller gets an empty object whose KayitVarmi was
        /// never set to true.
        /// </summary>
        public EmlakTapuAlisSatisCL OkuKey(long TapuId)
        {

            EmlakTapuAlisSatisCL emlakTapuAlisSatisCL = new EmlakTapuAlisSatisCL();

            string sqlText = "Select ID FROM BVKEMLAKTAPUALISSATIS WHERE ID > 0 AND TAPUID = " + SqlVtIslem.SqlKolonEkle(TapuId);
            DataTable dt = VtIslem.ExecuteReader(sqlText);
            if (dt.Rows.Count > 0)
            {
                // The query has no ORDER BY, so if several rows share a TAPUID, which one ends up
                // returned depends on the row order the database gives.
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    emlakTapuAlisSatisCL = OkuId(ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                }
            }
            return emlakTapuAlisSatisCL;

        }


        /// <summary>
        /// Saves each item as an insert-then-update pair. The item objects themselves are changed:
        /// Id, SicilKodu, log, link and last-record fields are set on them, and KayitEdildimi is
        /// flipped. pIstek supplies the user, link number and system date.
        /// </summary>
        public void TapuSatisAlisKayit(List<EmlakTapuAlisSatisCL> EmlakTapuSatisListe, BelmeRo.Lib.CIstek.ServisIstek pIstek)
        {
            // The tick count is read once, before the loop, so every row written in one call gets
            // the same LOGISLEMNO string, which marks them as one batch.
            string paramlogNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            string sqlText = "";
            foreach (EmlakTapuAlisSatisCL item in EmlakTapuSatisListe)
            {
                // Cleared on each pass so that a registry query built for the previous item is not
                // run again when this item's number fails the digit-count check.
                sqlText = "";
                EmlakTapuAlisSatisCL paramMEmlakTapuAlisSatis = new EmlakTapuAlisSatisCL();
                bool paramkayitvarmi = false;
                long paramTapuId = item.TapuId;
                // A TapuId of zero or less skips the lookup, so paramkayitvarmi stays false and
                // the item is inserted as a new row.
                if (paramTapuId > 0)
                {
                    paramMEmlakTapuAlisSatis = OkuKey(paramTapuId);
                    paramkayitvarmi = paramMEmlakTapuAlisSatis.KayitVarmi;
                    // When no row is found, this copies the Id of an empty object; for a new row
                    // that value is replaced by the generated key after the insert below.
                    item.Id = paramMEmlakTapuAlisSatis.Id;
                }

                //SİCİL KODU ALINIYOR
                paramMEmlakTapuAlisSatis = new EmlakTapuAlisSatisCL();
                // From here paramMEmlakTapuAlisSatis is the item itself, so every assignment made
                // through it, including those inside the SetDegisenler calls below, changes the
                // item.
                paramMEmlakTapuAlisSatis = item;
                long sicilkodu = 0;
                long paramtcvkn;
                // MalikTip 1 takes the registry code by TC identity number. Any other value,
                // including 0, takes it by tax number.
                if (paramMEmlakTapuAlisSatis.MalikTip == 1)
                {
                    paramtcvkn = paramMEmlakTapuAlisSatis.TcKimlikNo;
                    // The check only counts characters. For example, 12345678901 has 11 digits and
                    // is looked up, while an unset value of 0 becomes "0", fails the check, and
                    // leaves sicilkodu at 0.
                    if (paramtcvkn.ToString().Length == 11)
                    {
                        // ROWNUM=1 keeps only the first Oracle row. This branch also requires
                        // MUKELLEFTIPI=1, while the tax-number branch below has no such condition.
                        sqlText = " SELECT KODU FROM BVKSICIL  WHERE MUKELLEFTIPI=1 AND ROWNUM=1 AND TCKIMLIKNO=" + paramMEmlakTapuAlisSatis.TcKimlikNo.ToString();
                    }
                }
                else
                {
                    paramtcvkn = paramMEmlakTapuAlisSatis.VergiNo;
                    if (paramtcvkn.ToString().Length == 10)
                    {
                        sqlText = " SELECT KODU FROM BVKSICIL  WHERE ROWNUM=1 AND VERGINO=" + paramMEmlakTapuAlisSatis.VergiNo.ToString();
                    }
                }

                // An empty sqlText means no number passed the check, so no query runs and the code
                // written is 0.
                if (sqlText.Length > 0)
                {

                    DataTable dt = VtIslem.ExecuteReader(sqlText);
                    if (dt.Rows.Count > 0)
                        sicilkodu = ObjeDonustur.KentDbLong(dt.Rows[0]["KODU"]);
                }
                // Written whether the lookup found a code or not, so a missing registry entry
                // stores 0 instead of keeping an earlier value.
                item.SetDegisenler(paramMEmlakTapuAlisSatis.SicilKodu = sicilkodu);
                item.SetDegisenler(paramMEmlakTapuAlisSatis.LogIslemNo = paramlogNo);
                item.SetDegisenler(paramMEmlakTapuAlisSatis.LinkId = pIstek.LinkNo);
                item.SetDegisenler(paramMEmlakTapuAlisSatis.SonKayitKullaniciId = pIstek.KullaniciId);
                item.SetDegisenler(paramMEmlakTapuAlisSatis.SonKayitTarihi = pIstek.SistemTarih);
                // Stays false if the insert or the update throws, which lets the caller tell which
                // items in the list were not written.
                item.KayitEdildimi = false;
                // Removing the first-record columns from the changed set keeps the update from
                // overwriting the original creator and creation date. For new rows, the insert
                // below has already filled those columns.
                item.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
                item.SetDegisenlerBosalt("ILKKAYITTARIHI");
                if (!paramkayitvarmi)
                {
                    // The new TAPUID is the current maximum plus one; for example, if the highest
                    // stored TAPUID is 41, the new row gets 42.
                    DataTable sonkayıtno = VtIslem.ExecuteReader("Select MAX(TAPUID) AS TAPUID FROM BVKEMLAKTAPUALISSATIS WHERE ID > 0");
                    Int64 sonkayitnovthaline = ObjeDonustur.KentLong(sonkayıtno.Rows[0]["TAPUID"]) + 1;

                    BelmeRo.WS.Vt.KentIdReturn kentIdReturn = new BelmeRo.WS.Vt.KentIdReturn();
                    // Creates the row with the next ID (highest plus one) and fills in the key
                    // and first-record columns. The remaining fields are written by the GetUpdate
                    // that follows.
                    kentIdReturn = BelmeRo.WS.Vt.VtIslem.VtDorlezaId("BVKEMLAKTAPUALISSATIS", new BelmeRo.WS.Vt.KentColumn() { ColAd = "ID", ColValue = 0 },
                       BelmeRo.WS.Vt.KentIdIslemTuru.IdArttirKeyYok,
                       new List<BelmeRo.WS.Vt.KentColumn>()
                       {
                           new BelmeRo.WS.Vt.KentColumn() { ColAd = "YEVMIYENO", ColValue = paramMEmlakTapuAlisSatis.YevmiyeNo}
                           ,new BelmeRo.WS.Vt.KentColumn() { ColAd = "MALIKID", ColValue = paramMEmlakTapuAlisSatis.MalikID}
                       },
                       new List<BelmeRo.WS.Vt.KentColumn>()
                       {
                       new BelmeRo.WS.Vt.KentColumn() { ColAd = "TASINMAZID", ColValue = paramMEmlakTapuAlisSatis.TasinmazId}
                       ,new BelmeRo.WS.Vt.KentColumn() { ColAd = "HISSEID", ColValue = paramMEmlakTapuAlisSatis.HisseId}
                       , new BelmeRo.WS.Vt.KentColumn() { ColAd = "MAHALLEID", ColValue = paramMEmlakTapuAlisSatis.MahalleId}
                       , new BelmeRo.WS.Vt.KentColumn() { ColAd = "MAHALLEADI", ColValue = paramMEmlakTapuAlisSatis.MahalleAdi}
                       ,new BelmeRo.WS.Vt.KentColumn() { ColAd = "TASINMAZBILGISI", ColValue = paramMEmlakTapuAlisSatis.TasinmazBilgisi}
                       ,new BelmeRo.WS.Vt.KentColumn() { ColAd = "TASINMAZYUZOLCUMU", ColValue = paramMEmlakTapuAlisSatis.TasinmazYuzOlcumu}

                       ,new BelmeRo.WS.Vt.KentColumn() { ColAd = "TAPUID", ColValue = sonkayitnovthaline}
                       ,new BelmeRo.WS.Vt.KentColumn() { ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId}
                       ,new BelmeRo.WS.Vt.KentColumn() { ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih}
                       ,new BelmeRo.WS.Vt.KentColumn() { ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId}
                       ,new BelmeRo.WS.Vt.KentColumn() { ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih}
                       ,new BelmeRo.WS.Vt.KentColumn() { ColAd = "LOGISLEMNO", ColValue = paramlogNo}
                       });
                    // Uses the generated key as the item's Id and records it through
                    // SetDegisenler, so the following update targets the row just created.
                    item.SetDegisenler(item.Id = kentIdReturn.PkValue);
                }
                // Runs for both existing and newly inserted rows, writing the item's remaining
                // fields to the row its Id points to.
                sqlText = item.GetUpdate();
                VtIslem.ExecuteNonQuery(sqlText);
                item.KayitEdildimi = true;
            }
        }

        /// <summary>
        /// Returns the unassigned rows (BVKBEYANID is null) whose party type belongs to the side
        /// chosen by paramtur, with journal dates between the two bounds inclusive. Before that
        /// query it may seed the party-type table and it updates SICILKODU in the main table, so
        /// the method writes as well as reads.
        /// </summary>
        public DataTable DataListe(int paramtur, DateTime? paramBlsYevmiyeTarih, DateTime? paramBtsYevmiyeTarih)
        {

            //İLK BAŞTA TUR TABLLOSU BOŞ İSE DOLDURULUYOR
            string sqltext = "SELECT ID FROM EMLAKTAPUTARIFTIPI";
            DataTable dtRifTipi = VtIslem.ExecuteReader(sqltext);
            // Seeding happens only when the table has no rows at all; a table that already holds
            // some types gets none of the ones below.
            if (dtRifTipi.Rows.Count == 0)
            {
                // Each seeded row uses the same number for ID and KODU. TURU puts the name on one
                // side: for example 'Alıcı' is 2, 'Satıcı' is 1 and 'Üye' is 0.
                sqltext = @"Insert into EMLAKTAPUTARIFTIPI
                   (ID, KODU, ADI, TURU)
                 Values(1, 1, 'Alıcı', 2)";
                VtIslem.ExecuteNonQuery(sqltext);

                sqltext = @" Insert into EMLAKTAPUTARIFTIPI
                   (ID, KODU, ADI, TURU)
                 Values(2, 2, 'Bakım Borçlusu', 0)";
                VtIslem.ExecuteNonQuery(sqltext);

                sqltext = @"Insert into EMLAKTAPUTARIFTIPI
                   (ID, KODU, ADI, TURU)
                 Values(3, 3, 'Bağışlayan', 1)";
                VtIslem.ExecuteNonQuery(sqltext);

                sqltext = @"Insert into EMLAKTAPUTARIFTIPI
                   (ID, KODU, ADI, TURU)
                 Values(4, 4, 'Bağışı Kabul Eden', 2)";
                VtIslem.ExecuteNonQuery(sqltext);

                sqltext = @"Insert into EMLAKTAPUTARIFTIPI
                   (ID, KODU, ADI, TURU)
                 Values(5, 5, 'Devralan şirket', 2)";
                VtIslem.ExecuteNonQuery(sqltext);

                sqltext = @"Insert into EMLAKTAPUTARIFTIPI
                   (ID, KODU, ADI, TURU)
                 Values(6, 6, 'Kamulaştıran ıdare', 2)";
                VtIslem.ExecuteNonQuery(sqltext);

                sqltext = @"Insert into EMLAKTAPUTARIFTIPI
                   (ID, KODU, ADI, TURU)
                 Values(7, 7, 'Kayıtlı (Hatalı) Malik', 0)";
                VtIslem.ExecuteNonQuery(sqltext);

                sqltext = @"Insert into EMLAKTAPUTARIFTIPI
                   (ID, KODU, ADI, TURU)
                 Values(8, 8, 'Malik', 2)";
                VtIslem.ExecuteNonQuery(sqltext);

                sqltext = @"Insert into EMLAKTAPUTARIFTIPI
                   (ID, KODU, ADI, TURU)
                 Values(9, 9, 'Malik (Düzeltilmiş)', 2)";
                VtIslem.ExecuteNonQuery(sqltext);

                sqltext = @"Insert into EMLAKTAPUTARIFTIPI
                   (ID, KODU, ADI, TURU)
                 Values(10, 10, 'Malikler', 2)";
                VtIslem.ExecuteNonQuery(sqltext);

                sqltext = @"Insert into EMLAKTAPUTARIFTIPI
                   (ID, KODU, ADI, TURU)
                 Values(11, 11, 'Mirasçı', 2)";
                VtIslem.ExecuteNonQuery(sqltext);

                sqltext = @"Insert into EMLAKTAPUTARIFTIPI
                   (ID, KODU, ADI, TURU)
                 Values(12, 12, 'Muris', 1)";
                VtIslem.ExecuteNonQuery(sqltext);

                sqltext = @"Insert into EMLAKTAPUTARIFTIPI
                   (ID, KODU, ADI, TURU)
                 Values(13, 13, 'Satıcı', 1)";
                VtIslem.ExecuteNonQuery(sqltext);

                sqltext = @"Insert into EMLAKTAPUTARIFTIPI
                   (ID, KODU, ADI, TURU)
                 Values(14, 14, 'Seçilen Taşınmazda ışlem Sonrası Malik Kalacaklar', 2)";
                VtIslem.ExecuteNonQuery(sqltext);

                sqltext = @"Insert into EMLAKTAPUTARIFTIPI
                   (ID, KODU, ADI, TURU)
                 Values(15, 15, 'Seçilen Taşınmazda ışlem Sonrası Malik Olacaklar', 2)";
                VtIslem.ExecuteNonQuery(sqltext);

                sqltext = @"Insert into EMLAKTAPUTARIFTIPI
                   (ID, KODU, ADI, TURU)
                 Values(16, 16, 'Tüzel Kişi (Eski)', 1)";
                VtIslem.ExecuteNonQuery(sqltext);

                sqltext = @"Insert into EMLAKTAPUTARIFTIPI
                   (ID, KODU, ADI, TURU)
                 Values(17, 17, 'Tüzel Kişi (Yeni)', 2)";
                VtIslem.ExecuteNonQuery(sqltext);

                sqltext = @"Insert into EMLAKTAPUTARIFTIPI
                   (ID, KODU, ADI, TURU)
                 Values(18, 18, 'Yeni Malik', 2)";
                VtIslem.ExecuteNonQuery(sqltext);

                sqltext = @"Insert into EMLAKTAPUTARIFTIPI
                   (ID, KODU, ADI, TURU)
                 Values(19, 19, 'Yeni Malikler', 2)";
                VtIslem.ExecuteNonQuery(sqltext);

                sqltext = @"Insert into EMLAKTAPUTARIFTIPI
                   (ID, KODU, ADI, TURU)
                 Values(20, 20, 'Üye', 0)";
                VtIslem.ExecuteNonQuery(sqltext);

                sqltext = @"Insert into EMLAKTAPUTARIFTIPI
                   (ID, KODU, ADI, TURU)
                 Values(21, 21, 'Zemin Maliki', 1)";
                VtIslem.ExecuteNonQuery(sqltext);
            }

            //TAPU TARİFİ TCVKN LERDEN Mükellef SICILKODU Kolonu güncelleme yapılıyor.
            sqltext = @"SELECT ID, TCKIMLIKNO,VERGINO FROM BVKEMLAKTAPUALISSATIS T 
            WHERE T.ID > 0 AND T.BVKBEYANID IS NULL AND T.MALIKTIP=1 AND  T.SICILKODU = 0";
            // Both bounds are inclusive, so a row dated exactly on either boundary is included.
            sqltext += " AND YEVMIYETARIH >=" + SqlVtIslem.SqlKolonEkle(paramBlsYevmiyeTarih);
            sqltext += " AND YEVMIYETARIH <=" + SqlVtIslem.SqlKolonEkle(paramBtsYevmiyeTarih);
            DataTable dtga = VtIslem.ExecuteReader(sqltext);
            foreach (DataRow dr in dtga.Rows)
            {
                // Only rows with a positive TC number are looked up; VERGINO is selected, but no
                // code is looked up by it here.
                if (ObjeDonustur.KentDbLong(dr["TCKIMLIKNO"]) > 0)
                {
                    // Unlike the lookup in TapuSatisAlisKayit, this query has no MUKELLEFTIPI
                    // condition and takes whichever single row Oracle returns first.
                    sqltext = "SELECT KODU FROM BVKSICIL  WHERE ROWNUM = 1 AND TCKIMLIKNO =" + ObjeDonustur.KentDbLong(dr["TCKIMLIKNO"]);
                    DataTable dts = VtIslem.ExecuteReader(sqltext);
                    if (dts.Rows.Count > 0)
                    {
                        Int64 paramSicilKodu = ObjeDonustur.KentDbLong(dts.Rows[0]["KODU"]);
                        // The update matches on TCKIMLIKNO alone, so every row with that number
                        // gets the code, whatever its date, BVKBEYANID or SICILKODU. A number that
                        // appears in several selected rows is looked up and updated once per row.
                        sqltext = @"UPDATE BVKEMLAKTAPUALISSATIS
                    set SICILKODU=" + paramSicilKodu + @"
                    WHERE TCKIMLIKNO=" + ObjeDonustur.KentDbLong(dr["TCKIMLIKNO"]);

                       VtIslem.ExecuteNonQuery(sqltext);
                    }
                }
            }

            //VERİLEN TARİH ARALIĞINDAKİ TAPU ALİŞ VE SATIŞ RECOURDS
            sqltext = "SELECT ADI FROM EMLAKTAPUTARIFTIPI WHERE TURU=" + ObjeDonustur.KentInt(paramtur);
            string taraflaricinallistesi = "";
                    
            dtga = VtIslem.ExecuteReader(sqltext);
            foreach (DataRow dr in dtga.Rows)
            {
                // The first name is added without a leading comma and each later one after a
                // comma, giving the list used inside IN (...) below.
                if (taraflaricinallistesi.Length == 0)
                    taraflaricinallistesi = SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDbString(dr["ADI"]));
                else
                    taraflaricinallistesi = taraflaricinallistesi + ',' + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDbString(dr["ADI"]));
            }

            int paramturx = 2;
            if (ObjeDonustur.KentInt(paramtur) == 2)
                paramturx = 1;

            sqltext = "SELECT ADI FROM EMLAKTAPUTARIFTIPI WHERE TURU=" + paramturx;
            string karsitaraflaricinallistesi = "";
            dtga = VtIslem.ExecuteReader(sqltext);
            foreach (DataRow dr in dtga.Rows)
            {
                if (karsitaraflaricinallistesi.Length == 0)
                    karsitaraflaricinallistesi = SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDbString(dr["ADI"]));
                else
                    karsitaraflaricinallistesi = karsitaraflaricinallistesi + ',' + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDbString(dr["ADI"]));
            }

            // TARAFTIPI is compared with the type names as text, so a row whose stored party type
            // is spelled differently from the seeded name is not returned.
            sqltext = @"SELECT T.SICILKODU,T.ID, T.TASINMAZID, T.HISSEID, T.YEVMIYETARIH,   T.MAHALLEID, T.MAHALLEADI, T.TASINMAZBILGISI, 
                        T.TASINMAZYUZOLCUMU, T.TASINMAZCINS, T.TASINMAZCINSSABLONID,    T.TASINMAZCINSSABLONADI, T.ISLEMID, T.ISLEMTANIMID, 
                        T.ISLEMADI, T.YEVMIYENO,   T.HISSEPAY, T.HISSEPAYDA, T.DEVIRHISSE,  T.ISLEMPAY, T.ISLEMPAYDA, T.TARAFTIPI,    T.ISLEMTARAFBILGISI, T.MALIKTIP, T.MALIKID, 
                        T.TCKIMLIKNO, T.VERGINO, T.ADI, T.SOYADI, T.BABAADI, T.ANAADI,   T.ADRESBILGISI, T.ISLEMHARCID,  T.MATRAHDEGER, T.TAHSILEDILENTUTAR, T.ISLEMZEMINHISSEID, 
                        T.KAYNAKISLEMZEMINHISSEID, T.TAPUID, T.BVKBEYANID
                        FROM BVKEMLAKTAPUALISSATIS T 
                         WHERE T.ID>0 AND T.BVKBEYANID IS NULL  AND T.TARAFTIPI IN (" + taraflaricinallistesi + ")";
            sqltext = sqltext + " AND t.YEVMIYETARIH >=" + SqlVtIslem.SqlKolonEkle(paramBlsYevmiyeTarih);
            sqltext = sqltext + " AND T.YEVMIYETARIH <=" + SqlVtIslem.SqlKolonEkle(paramBtsYevmiyeTarih);
            // Rows come back sorted by journal date, then TC number, then tax number, so rows for
            // the same person on the same date are next to each other.
            sqltext += " ORDER BY T.YEVMIYETARIH, T.TCKIMLIKNO, T.VERGINO ";
            dtga = VtIslem.ExecuteReader(sqltext);
            // The table takes the source table's name, which it keeps when handed back to the
            // caller.
            dtga.TableName = "BVKEMLAKTAPUALISSATIS";
            return dtga;
        }
    }
}
