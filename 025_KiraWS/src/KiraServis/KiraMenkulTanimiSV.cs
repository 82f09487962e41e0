/*
 * Serves requests about one kind of rental record. Every method first passes the caller's
 * ServisKontrol to ServisIstekIslemCI.IstekKontrol. It then calls KiraMenkulTanimiCI,
 * NumBagimsizBolumCI, BvkSicilCI or BvkBeyanCI and packs the records, tables or messages into a
 * new KiraMenkulTanimiType. Reads pair the record with the unit its BagimsizbolumId points to, and
 * writes stamp a LogIslemNo taken from the current tick count. AdresTasima moves every declaration
 * tied to a record code onto a new unit inside one TransactionScope, logs each move to
 * BVKBEYANTASIMA, and finally saves the record with the new unit id.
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
    /// <summary>
    /// The class has no fields and every call creates new helper objects, so no state carries over
    /// from one request to the next.
    /// </summary>
    public class KiraMenkulTanimiSV : Kira.Lib.CInterface.IKiraMenkulTanimiSV
    {
        /// <summary>
        /// Returns two fixed pieces of data in one response: the group list table from
        /// KiraGrupTanimiCI, and the Kodu of the registry whose id is stored as Belediyebvksicilid
        /// in the general parameters.
        /// </summary>
        public Kira.Lib.CInterface.KiraMenkulTanimiType SabitYukleme(Kira.Lib.CInterface.KiraMenkulTanimiType pType)
        {
            Kira.Lib.CInterface.KiraMenkulTanimiType vRetType = new Kira.Lib.CInterface.KiraMenkulTanimiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Menkul Grupları ListeTable taşınıyor
            DataTable dt = new KiraGrupTanimiCI().ListeTable(3, 0, "");
            // Tables are added straight to the response's Data, so a new KiraMenkulTanimiType must
            // already hold a DataSet there; ListeTable and ListeArama rely on the same thing.
            vRetType.Data.Tables.Add(dt);
            KiraGenelParametreCL vGenelParametre = new KiraGenelParametreCI().Oku();

            // The reads run in sequence: the general parameters supply the registry id, and
            // BvkSicilCI turns that id into its code.
            vRetType.BelediyeSicilKodu = new BvkSicilCI().OkuId(vGenelParametre.Belediyebvksicilid).Kodu;


            return vRetType;
        }

        /// <summary>
        /// Looks up the unit by its address number only; no record is read here, so
        /// KiraMenkulTanimi stays as the new response left it.
        /// </summary>
        public Kira.Lib.CInterface.KiraMenkulTanimiType AdresNoOku(Kira.Lib.CInterface.KiraMenkulTanimiType pType)
        {
            Kira.Lib.CInterface.KiraMenkulTanimiType vRetType = new Kira.Lib.CInterface.KiraMenkulTanimiType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            vRetType.BagimsizBolum = new NumBagimsizBolumCI().AdresNoOku(pType.AdresNo);

            return vRetType;
        }

        public Kira.Lib.CInterface.KiraMenkulTanimiType OkuId(Kira.Lib.CInterface.KiraMenkulTanimiType pType)
        {
            Kira.Lib.CInterface.KiraMenkulTanimiType vRetType = new Kira.Lib.CInterface.KiraMenkulTanimiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The record must be read first, because its BagimsizbolumId selects the unit read on
            // the next line.
            vRetType.KiraMenkulTanimi = new KiraMenkulTanimiCI().OkuId(pType.KiraMenkulTanimi.Id);
            vRetType.BagimsizBolum = new NumBagimsizBolumCI().OkuId(vRetType.KiraMenkulTanimi.BagimsizbolumId);
            return vRetType;
        }
        /// <summary>
        /// Works like OkuId, but finds the record by its Kodu instead of its Id.
        /// </summary>
        public Kira.Lib.CInterface.KiraMenkulTanimiType OkuKey(Kira.Lib.CInterface.KiraMenkulTanimiType pType)
        {
            Kira.Lib.CInterface.KiraMenkulTanimiType vRetType = new Kira.Lib.CInterface.KiraMenkulTanimiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            vRetType.KiraMenkulTanimi = new KiraMenkulTanimiCI().OkuKey(pType.KiraMenkulTanimi.Kodu);
            vRetType.BagimsizBolum = new NumBagimsizBolumCI().OkuId(vRetType.KiraMenkulTanimi.BagimsizbolumId);
            return vRetType;
        }

        public Kira.Lib.CInterface.KiraMenkulTanimiType Kayit(Kira.Lib.CInterface.KiraMenkulTanimiType pType)
        {
            Kira.Lib.CInterface.KiraMenkulTanimiType vRetType = new Kira.Lib.CInterface.KiraMenkulTanimiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The current tick count, as a string, becomes the LogIslemNo of the record saved on
            // the next lines.
            string vTxId = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.KiraMenkulTanimi.LogIslemNo = (vTxId);
            // The caller's record is saved as it was sent, and the response carries whatever
            // KiraMenkulTanimiCI returns for it.
            vRetType.KiraMenkulTanimi = new KiraMenkulTanimiCI().Kayit(pType.KiraMenkulTanimi, pType.ServisKontrol);
            return vRetType;
        }
        public Kira.Lib.CInterface.KiraMenkulTanimiType Iptal(Kira.Lib.CInterface.KiraMenkulTanimiType pType)
        {
            Kira.Lib.CInterface.KiraMenkulTanimiType vRetType = new Kira.Lib.CInterface.KiraMenkulTanimiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string vTxId = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.KiraMenkulTanimi.LogIslemNo = (vTxId);
            vRetType.KiraMenkulTanimi = new KiraMenkulTanimiCI().Iptal(pType.KiraMenkulTanimi, pType.ServisKontrol);
            // A non-empty SonucAciklama from the cancel call counts as a reported result: the flag
            // is set and the text is copied to IslemSonucAciklama. Otherwise the response holds
            // only the returned record.
            if (vRetType.KiraMenkulTanimi.SonucAciklama.Length > 0)
            {
                vRetType.IslemSonuc = true;
                vRetType.IslemSonucAciklama = vRetType.KiraMenkulTanimi.SonucAciklama;
                return vRetType;
            }

            return vRetType;
        }
        /// <summary>
        /// Steps through records by code: the four listed commands go to KayitKonumlan with the
        /// current Kodu as the starting point. Any other command returns null rather than a
        /// response, so callers must check for it.
        /// </summary>
        public Kira.Lib.CInterface.KiraMenkulTanimiType Islem(string komut, Kira.Lib.CInterface.KiraMenkulTanimiType pType)
        {
            Kira.Lib.CInterface.KiraMenkulTanimiType vRetType = new Kira.Lib.CInterface.KiraMenkulTanimiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                vRetType.KiraMenkulTanimi = new KiraMenkulTanimiCI().KayitKonumlan(komut, pType.KiraMenkulTanimi.Kodu);
                return vRetType;
            }

            else return null;
        }
        /// <summary>
        /// Passes the three search fields on to KiraMenkulTanimiCI and returns the table it builds.
        /// </summary>
        public Kira.Lib.CInterface.KiraMenkulTanimiType ListeTable(Kira.Lib.CInterface.KiraMenkulTanimiType pType)
        {
            Kira.Lib.CInterface.KiraMenkulTanimiType vRetType = new Kira.Lib.CInterface.KiraMenkulTanimiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            DataTable dt = new KiraMenkulTanimiCI().ListeTable(pType.aramaTuru, pType.aramaKodu, pType.aramaAdi);
            vRetType.Data.Tables.Add(dt);
            return vRetType;
        }
        /// <summary>
        /// Like ListeTable, but the search also filters by the group ids listed in
        /// aramaMenkulGrupIdleri.
        /// </summary>
        public Kira.Lib.CInterface.KiraMenkulTanimiType ListeArama(Kira.Lib.CInterface.KiraMenkulTanimiType pType)
        {
            Kira.Lib.CInterface.KiraMenkulTanimiType vRetType = new Kira.Lib.CInterface.KiraMenkulTanimiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            DataTable dt = new KiraMenkulTanimiCI().ListeArama(pType.aramaKodu, pType.aramaAdi, pType.aramaMenkulGrupIdleri);
            vRetType.Data.Tables.Add(dt);
            return vRetType;
        }
        /// <summary>
        /// Moves every declaration that V_KIRABEYAN links to the record code menkulkodu onto the
        /// unit BagimsizBolumId, then points the record itself at that unit. Either all rows and
        /// the record change together or none do: any early return leaves the scope without
        /// Complete, so its work is rolled back.
        /// </summary>
        public Kira.Lib.CInterface.KiraMenkulTanimiType AdresTasima(Kira.Lib.CInterface.KiraMenkulTanimiType pType)
        {
            Kira.Lib.CInterface.KiraMenkulTanimiType vRetType = new Kira.Lib.CInterface.KiraMenkulTanimiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string vTxId = ObjeDonustur.KentString(System.DateTime.Now.Ticks);

            // beyanın yapıldığı numarataj
            NumBagimsizBolumCL vBagimsizBolum = new NumBagimsizBolumCL();
            // The target unit is read once, outside the loop. Its Id and AdresNo feed every
            // declaration update and every history row.
            vBagimsizBolum = (new NumBagimsizBolumCI().OkuId(pType.BagimsizBolumId));
            // The view rows are read before the transaction opens, with the code converted by
            // KentLong before it goes into the SQL.
            string vSql = "SELECT * FROM V_KIRABEYAN WHERE KIRAMENKULTANIMIKODU=" + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(pType.menkulkodu)); ;
            var dt = VtIslem.ExecuteReader(vSql);
            using (System.Transactions.TransactionScope vTransaction = new System.Transactions.TransactionScope())
            {

                // If the view returns no rows, the loop is skipped and only the record's unit is
                // changed below.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    BvkBeyanCL vBvkBeyan = new BvkBeyanCI().OkuId(ObjeDonustur.KentLong(dt.Rows[i]["BVKBEYANID"]));
                    // A missing declaration or registry stops the whole move with a message.
                    // Complete has not been called yet, so updates already made for earlier rows
                    // are discarded as well.
                    if (!vBvkBeyan.KayitVarmi)
                    {
                        vRetType.IslemSonuc = true;
                        vRetType.IslemSonucAciklama = "Beyan tanımlı değil";
                        return vRetType;
                    }
                    BvkSicilCL vBvkSicil = new BvkSicilCI().OkuId(vBvkBeyan.SicilId);
                    if (!vBvkSicil.KayitVarmi)
                    {
                        vRetType.IslemSonuc = true;
                        vRetType.IslemSonucAciklama = "Sicil tanımlı değil";
                        return vRetType;
                    }





                    // The declaration's current unit is read before it is overwritten, and it
                    // supplies the old unit id and address number for the history row.
                    NumBagimsizBolumCL vBagimsizBolumOld = new NumBagimsizBolumCI().OkuId(vBvkBeyan.BagimsizBolumId);


                    long vHedefKod = vBagimsizBolum.Id;

                    long vDetayKod = vBagimsizBolumOld.Id;

                    // The new sequence is one past the highest one used for this region, form,
                    // target unit and type, with detail 0 to match DETAYKOD being set to 0 below.
                    // For example, a last sequence of 4 gives 5.
                    long vSira = new BvkBeyanCI().OkuSonBeyanSira(vBvkBeyan.BolgeId, vBvkBeyan.BeyanSekli, vHedefKod, 0, vBvkBeyan.BeyanTipi);
                    vSira++;
                    // Moves the declaration: HEDEFID and NUMBAGIMSIZBOLUMID both take the target
                    // unit id, while SICILBEYANSIRA and BVKSICILID are written back with their
                    // current values.
                    vSql = "UPDATE BVKBEYAN SET " +
                        "HEDEFID = " + SqlVtIslem.SqlKolonEkle(vHedefKod) + "," +
                        "DETAYKOD = 0," +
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
                        // A failed update returns with the database message, and leaving the using
                        // block without Complete rolls the transaction back.
                        vRetType.IslemSonuc = true;
                        vRetType.IslemSonucAciklama = EX.Message;
                        return vRetType;
                    }

                    // Hour and minute come from the server clock, while ISLEMTARIHI below uses the
                    // caller's SistemTarih.
                    int vSaat = ObjeDonustur.KentInt(System.DateTime.Now.Hour);
                    int vDakika = ObjeDonustur.KentInt(System.DateTime.Now.Minute);

                    KentIdReturn vRetDet = new KentIdReturn();
                    // Obtains a new id (MAX+1) for the history table; the following
                    // UPDATE fills that row by this id.
                    vRetDet = VtIslem.VtDorlezaId("BVKBEYANTASIMA", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null, null);
                    long vPkCode = vRetDet.PkValue;
                    // Old and new registry fields hold the same values, since the registry does
                    // not change; old and new unit and address come from the declaration's
                    // previous unit and the target unit; the old sequence field stores the
                    // declaration's original sequence and the new one the sequence given above.
                    vSql = "UPDATE BVKBEYANTASIMA SET " +
                        "BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(vBvkBeyan.Id) + "," +
                        "BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(vBvkBeyan.BeyanTipi) + "," +
                        "ISLEMTARIHI = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + ",  " +
                        "SAAT = " + SqlVtIslem.SqlKolonEkle(vSaat) + ",  " +
                        "DAKIKA = " + SqlVtIslem.SqlKolonEkle(vDakika) + ",  " +
                        "SICILIDESKI = " + SqlVtIslem.SqlKolonEkle(vBvkSicil.Id) + "," +
                        "SICILKODUESKI = " + SqlVtIslem.SqlKolonEkle(vBvkSicil.Kodu) + "," +
                        "NUMBAGIMSIZBOLUMIDESKI = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(vBagimsizBolumOld.Id)) + "," +
                        "ADRESNOESKI = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(vBagimsizBolumOld.AdresNo)) + "," +
                        "BEYANSIRAESKI = " + SqlVtIslem.SqlKolonEkle(vBvkBeyan.BeyanSira) + ",     " +
                        "SICILIDYENI = " + SqlVtIslem.SqlKolonEkle(vBvkSicil.Id) + ",      " +
                        "SICILKODUYENI = " + SqlVtIslem.SqlKolonEkle(vBvkSicil.Kodu) + ",       " +
                        "NUMBAGIMSIZBOLUMIDYENI = " + SqlVtIslem.SqlKolonEkle(vBagimsizBolum.Id) + ",       " +
                        "ADRESNOYENI = " + SqlVtIslem.SqlKolonEkle(vBagimsizBolum.AdresNo) + ",       " +
                        "BEYANSIRAYENI = " + SqlVtIslem.SqlKolonEkle(vSira) + ",         " +
                        "ILKKAYITKULLANICIID = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + ",       " +
                        "ILKKAYITTARIHI = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + ",       " +
                        "SONKAYITKULLANICIID = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + ",       " +
                        "SONKAYITTARIHI = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + ",  " +
                        "LINKID = 0 ,       " +
                        "LOGISLEMNO = " + SqlVtIslem.SqlKolonEkle(vTxId) + "" +
                        " WHERE ID = " + SqlVtIslem.SqlKolonEkle(vPkCode);
                    try
                    {
                        VtIslem.ExecuteNonQuery(vSql);
                    }
                    catch (Exception EX)
                    {
                        // A failure while writing the history row aborts the whole move in the
                        // same way.
                        vRetType.IslemSonuc = true;
                        vRetType.IslemSonucAciklama = EX.Message;
                        return vRetType;
                    }

                
                }
                // Once every declaration has moved, the record is read again by code, given the
                // target unit id, marked as changed through SetDegisenler, and saved with the same
                // LogIslemNo. All of this happens before Complete, so it commits together with the
                // declaration updates.
                KiraMenkulTanimiCL kk = new KiraMenkulTanimiCI().OkuKey(pType.menkulkodu);
                kk.BagimsizbolumId = vBagimsizBolum.Id;
                kk.SetDegisenler(kk.BagimsizbolumId);
                kk.LogIslemNo = (vTxId);
                kk = new KiraMenkulTanimiCI().Kayit(kk, pType.ServisKontrol);
                // Marks the scope complete, so disposing it at the end of the using block commits
                // every update made inside it.
                vTransaction.Complete();
            }

            return vRetType;
        }


    }
}
