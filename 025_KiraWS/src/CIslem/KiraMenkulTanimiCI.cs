/*
 * Reads, saves, deletes and lists rows of KIRAMENKULTANIMI, each identified by an id and a code
 * (KODU), with both above zero for every read. OkuKey turns a code into an id and loads the row
 * through OkuId, which also loads the linked group through KiraGrupTanimiCI. Kayit inserts a
 * starting row through VtDorlezaId for a new object and then writes the changes with GetUpdate.
 * Iptal stamps the log and user columns and deletes the row inside one transaction. KayitKonumlan
 * gives first, previous, next and last codes for navigation. ListeTable and ListeArama return
 * filtered lists as DataTables named KIRAMENKULTANIMI.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using Kira.Lib.CLib;
using Kent.Common;
using aktarWS = BelmeRo.WS.Vt;
using System.Transactions;


namespace Kira.WS.CIslem
{
    public class KiraMenkulTanimiCI
    {

        /// <summary>
        /// A row is read only when both its ID and KODU are positive. Otherwise KayitVarmi stays
        /// false and the fields keep their default values.
        /// </summary>
        public KiraMenkulTanimiCL OkuId(long id)
        {
            KiraMenkulTanimiCL nesne = new KiraMenkulTanimiCL();
            string Select = "Select * FROM KIRAMENKULTANIMI WHERE ID > 0 AND KODU > 0 " +
                            "AND ID = " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dt = null;
            dt = aktarWS.VtIslem.ExecuteReader(Select);
            if (dt.Rows.Count > 0)
            {
                nesne.KayitVarmi = true;

                nesne.SetDegisenler(nesne.Id = ObjeDonustur.KentDbLong(dt.Rows[0]["ID"]));
                nesne.SetDegisenler(nesne.Kodu = ObjeDonustur.KentDbLong(dt.Rows[0]["KODU"]));
                nesne.SetDegisenler(nesne.Adi = ObjeDonustur.KentDbString(dt.Rows[0]["ADI"]));
                nesne.SetDegisenler(nesne.BagimsizbolumId = ObjeDonustur.KentDbLong(dt.Rows[0]["NUMBAGIMSIZBOLUMID"]));
                nesne.SetDegisenler(nesne.GruptanimiId = ObjeDonustur.KentDbLong(dt.Rows[0]["KIRAGRUPTANIMIID"]));
                nesne.SetDegisenler(nesne.Pasifmi = ObjeDonustur.KentDbInt(dt.Rows[0]["PASIFMI"]));
                //Grup tanimi
                nesne.SetDegisenler(nesne.GrupTanimi = new KiraGrupTanimiCI().OkuId(ObjeDonustur.KentDbLong(dt.Rows[0]["KIRAGRUPTANIMIID"])));
                // When a row is found, this ensures GrupTanimi is never null, so callers can read
                // its members without checking.
                if (nesne.GrupTanimi == null) { nesne.GrupTanimi = new KiraGrupTanimiCL(); }

                nesne.SetDegisenler(nesne.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[0]["LOGISLEMNO"]));
                nesne.SetDegisenler(nesne.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[0]["ILKKAYITKULLANICIID"]));
                nesne.SetDegisenler(nesne.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[0]["SONKAYITKULLANICIID"]));
                nesne.SetDegisenler(nesne.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[0]["ILKKAYITTARIHI"]));
                nesne.SetDegisenler(nesne.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[0]["SONKAYITTARIHI"]));
                nesne.SetDegisenler(nesne.LinkId = ObjeDonustur.KentDbLong(dt.Rows[0]["LINKID"]));
            }
            return nesne;
        } //OkuId

        /// <summary>
        /// Resolves a code to its id and then delegates to OkuId. When there is no match, it
        /// returns an empty object with KayitVarmi false.
        /// </summary>
        public KiraMenkulTanimiCL OkuKey(long kodu)
        {
            KiraMenkulTanimiCL nesne = new KiraMenkulTanimiCL();
            string Select = "Select ID FROM KIRAMENKULTANIMI WHERE ID > 0 AND KODU > 0 " +
                            "AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = null;
            dt = aktarWS.VtIslem.ExecuteReader(Select);

            if (dt.Rows.Count > 0)
            {
                nesne = OkuId(ObjeDonustur.KentLong(dt.Rows[0]["ID"]));
            }

            return nesne;
        } //OkuKey


        /// <summary>
        /// Returns the largest KODU among rows with a positive id and code, converted through
        /// KentLong.
        /// </summary>
        public long OkuSonKod()
        {
            long nesne = 0;
            string sql = "Select MAX(KODU) AS SONKODU FROM KIRAMENKULTANIMI WHERE ID > 0 AND KODU > 0";

            var val = aktarWS.VtIslem.ExecuteScalar(sql);

            nesne = ObjeDonustur.KentLong(val);

            return nesne;
        }

        /// <summary>
        /// This method does no validation and writes no log entry; LogIslemNo is instead stored on
        /// the row itself. It returns the caller's object, updated and marked KayitEdildimi true.
        /// </summary>
        public KiraMenkulTanimiCL Kayit(KiraMenkulTanimiCL paramIslem, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {

            KiraMenkulTanimiCL nesne = new KiraMenkulTanimiCL();


            string Update = "";

            nesne = new KiraMenkulTanimiCL();
            // nesne is the caller's object from here on, so the audit fields set below also change
            // paramIslem.
            nesne = paramIslem;
            nesne.SetDegisenler(nesne.LogIslemNo = paramIslem.LogIslemNo);
            nesne.SetDegisenler(nesne.LinkId = paramIstek.LinkNo);
            nesne.SetDegisenler(nesne.SonKayitKullaniciId = paramIstek.KullaniciId);
            nesne.SetDegisenler(nesne.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));
            nesne.SetDegisenler(nesne.LinkId = paramIstek.LinkNo);
            nesne.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            nesne.SetDegisenlerBosalt("ILKKAYITTARIHI");
            nesne.KayitEdildimi = false;

            // An object read through OkuId has KayitVarmi true, so it is only updated. The insert
            // happens only when KayitVarmi is false and the id is 0.
            if (!nesne.KayitVarmi && ObjeDonustur.KentLong(nesne.Id) == 0)
            {
                KentIdReturn kenId = new KentIdReturn();
                // KODU is the key column passed with IdArttirKeyArttir. The returned PkValue and
                // UiValue then replace Id and Kodu, so a code supplied by the caller can end up
                // changed.
                kenId = VtIslem.VtDorlezaId("KIRAMENKULTANIMI",
                    new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir,
                    new List<KentColumn>
                    {
                            new KentColumn() {ColAd = "KODU", ColValue = nesne.Kodu },
                    },
                    new List<KentColumn>
                    {
                        new KentColumn() {ColAd = "ADI", ColValue = nesne.Adi},
                        new KentColumn() {ColAd = "NUMBAGIMSIZBOLUMID", ColValue = nesne.BagimsizbolumId},
                        new KentColumn() {ColAd = "KIRAGRUPTANIMIID", ColValue = nesne.GruptanimiId},
                        new KentColumn() {ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                        new KentColumn() {ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                        new KentColumn() {ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId},
                        new KentColumn() {ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih},
                        new KentColumn() {ColAd = "LOGISLEMNO", ColValue = paramIslem.LogIslemNo},
                    }
                );
                nesne.SetDegisenler(nesne.Id = kenId.PkValue);
                nesne.SetDegisenler(nesne.Kodu = ObjeDonustur.KentLong(kenId.UiValue));
            }

            // Runs for new and existing objects alike, once the row is known to exist.
            Update = nesne.GetUpdate();
            aktarWS.VtIslem.ExecuteNonQuery(Update);

            nesne.KayitEdildimi = true;


            return nesne;
        } //Kayit

        /// <summary>
        /// Deletes the row with the given id. A non-positive id returns an empty object with
        /// IptalEdildimi false. On success it returns a fresh object with only IptalEdildimi true.
        /// On a database error it returns the loaded object with the message in SonucAciklama.
        /// </summary>
        public KiraMenkulTanimiCL Iptal(KiraMenkulTanimiCL paramIslem, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string Delete = "";
            KiraMenkulTanimiCL nesne = new KiraMenkulTanimiCL();

            if (ObjeDonustur.KentLong(paramIslem.Id) > 0)
            {
                // The row is read before the transaction starts, so a failure can return its
                // current values together with the message.
                nesne = OkuId(paramIslem.Id);

                // Both statements run in one TransactionScope. When the scope is left without
                // Complete, the stamping update is rolled back along with the failed delete.
                using (TransactionScope scope = new TransactionScope())
                {

                    //++ Önce log işlem no yazılıyor daha sonra silme işlemi yapılıyor
                    Delete = string.Format(@"UPDATE KIRAMENKULTANIMI
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramIslem.Id)
                        , SqlVtIslem.SqlKolonEkle(paramIslem.LogIslemNo)
                        , SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId)
                        , SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)
                    );
                    try
                    {
                        VtIslem.ExecuteNonQuery(Delete);
                    }
                    catch (Oracle.DataAccess.Client.OracleException ex)
                    {
                        nesne.SonucAciklama = ex.Message;
                        scope.Dispose();
                        return nesne;
                    }

                    //++ Kaydı siliyor
                    try
                    {
                        Delete = "Delete FROM KIRAMENKULTANIMI WHERE ID > 0 " +
                             "AND ID = " + SqlVtIslem.SqlKolonEkle(paramIslem.Id);
                        VtIslem.ExecuteNonQuery(Delete);
                    }
                    catch (Oracle.DataAccess.Client.OracleException ex)
                    {
                        // KentHata.GetHata maps the Oracle error number to a message. When it
                        // returns null, a fixed fallback text is used instead.
                        nesne.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor";
                        scope.Dispose();
                        return nesne;
                    }

                    // Complete is reached only when both statements succeed, which lets the update
                    // and the delete commit together.
                    scope.Complete();

                }

                nesne = new KiraMenkulTanimiCL();
                nesne.IptalEdildimi = true;
            }

            return nesne;
        } //Iptal

        //++ Kaydın, ilk,önceki,sonraki ve SON kaydını okur. paramIslemTuru`nde buna göre değer katılmalı.
        public KiraMenkulTanimiCL KayitKonumlan(string paramIslemTuru, long paramKodu)
        {
            // Exactly one of the four literals KAYITILK, KAYITONCEKI, KAYITSONRAKI and KAYITSON
            // chooses the query, and the comparisons are case-sensitive.
            KiraMenkulTanimiCL nesne = new KiraMenkulTanimiCL();
            string Select = "";

            //listedeki ilk kaydi okuyorsa
            if (paramIslemTuru == "KAYITILK")
                Select = "Select MIN(KODU) AS KODU FROM KIRAMENKULTANIMI WHERE ID > 0 AND KODU > 0 ";

            //Bir önceki kayda konumlanıyorsa
            if (paramIslemTuru == "KAYITONCEKI")
                Select =
                    "Select MAX(KODU) AS KODU FROM KIRAMENKULTANIMI WHERE ID > 0 AND KODU < " +
                    SqlVtIslem.SqlKolonEkle(paramKodu);

            //Bir sonraki kayda konumlanıyorsa
            if (paramIslemTuru == "KAYITSONRAKI")
                Select =
                    "Select MIN(KODU) AS KODU FROM KIRAMENKULTANIMI WHERE ID > 0 AND KODU > " +
                    SqlVtIslem.SqlKolonEkle(paramKodu);

            //Listedeki Son kaydi okuyorsa
            if (paramIslemTuru == "KAYITSON")
                Select = "Select MAX(KODU) AS KODU FROM KIRAMENKULTANIMI WHERE ID > 0 AND KODU > 0 ";

            DataTable dt = null;
            dt = aktarWS.VtIslem.ExecuteReader(Select);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    nesne.Kodu = ObjeDonustur.KentLong(dt.Rows[i]["KODU"]);
                    // An aggregate query returns one row even when no code qualifies. KayitVarmi
                    // is set only for a positive code, and Kodu then holds the code to pass on to
                    // OkuKey.
                    if (nesne.Kodu > 0) nesne.KayitVarmi = true;
                }
            }
            return nesne;
        } //KayitKonumlan


        //++ Liste ara ya da getir
        public DataTable ListeTable(int paramAramaTuru, long paramKodu, string paramAdi)
        {
            // paramAramaTuru 1 lists codes from paramKodu upward, ordered by code. 2 lists names
            // that start with paramAdi and 3 lists names that contain it, both ordered by name.
            // Any other value returns all rows with no ordering.
            int aramaTur = paramAramaTuru;
            long aramaKodu = paramKodu;
            string aramAdi = paramAdi;

            int uzunluk = 0;

            string Select = "Select * FROM KIRAMENKULTANIMI WHERE ID > 0 AND KODU > 0 ";

            //Aramaturu tum ise
            if (aramaTur == 1)
            {
                if (aramaKodu > 0) Select += " AND KODU >= " + SqlVtIslem.SqlKolonEkle(aramaKodu);

                Select += " ORDER BY KODU";
            }

            //Aramaturu, kisa siralama ise
            if (aramaTur == 2)
            {
                if (aramAdi.Length > 0)
                {
                    uzunluk = aramAdi.Length;
                    // Oracle's SUBSTR treats a start position of 0 as 1, so this compares the
                    // leading characters of ADI with the search text. For example, the text "Ada"
                    // gives uzunluk 3 and compares SUBSTR(ADI,1,3) with "Ada".
                    Select += " AND SubStr ( ADI, 0, " + SqlVtIslem.SqlKolonEkle(uzunluk) + ") = " + SqlVtIslem.SqlKolonEkle(aramAdi);
                }

                Select += " ORDER BY ADI";
            }

            //Aramaturu, uzun siralama ise
            if (aramaTur == 3)
            {
                if (aramAdi.Length > 0)
                {
                    // The % wildcards on both sides make LIKE match the text anywhere in ADI.
                    aramAdi = "%" + aramAdi + "%";
                    Select += " AND ADI LIKE " + SqlVtIslem.SqlKolonEkle(aramAdi);
                }
                Select += " ORDER BY ADI";
            }

            DataTable dt = aktarWS.VtIslem.ExecuteReader(Select);
            dt.TableName = "KIRAMENKULTANIMI";
            return dt;

        } //Liste Getir

        public DataTable ListeArama(long paramAramaKodu, string paramAramAdi,string aramaMenkulGrupIdleri)
        {
            // The inner joins drop definitions that have no matching group or no matching row in
            // V_NUMBAGIMSIZ. Passive rows, where PASIFMI is not 0, are left out. KULLANIMSAYI
            // counts the V_KIRABEYAN rows with BEYANKAPANMISMI 0 for each definition, and NVL
            // makes it 0 when there are none.
            string Select = @"SELECT KT.ID,KT.KODU,KT.ADI,KG.ADI GRUPADI,BB.BAGIMSIZADRESNO,BB.DUZADRES ,BB.MAHALLEADI,BB.CSBMADI ,NVL(B.SAYI,0) KULLANIMSAYI 
                            ,BB.BINADISKAPINO,BB.BAGIMSIZICKAPINO,BB.BINAADA,BB.BINAPARSEL,BINAPAFTA FROM KIRAMENKULTANIMI KT
                            INNER JOIN KIRAGRUPTANIMI KG ON KT.KIRAGRUPTANIMIID=KG.ID
                            INNER JOIN V_NUMBAGIMSIZ BB ON KT.NUMBAGIMSIZBOLUMID=BB.BAGIMSIZBOLUMID
                            LEFT JOIN (SELECT KIRAMENKULTANIMIID,COUNT(*) SAYI FROM V_KIRABEYAN WHERE BEYANKAPANMISMI=0 GROUP BY KIRAMENKULTANIMIID) 
                            B ON KT.ID=B.KIRAMENKULTANIMIID
                            WHERE KT.ID>0 AND NVL(KT.PASIFMI,0)=0 ";
            
            if (paramAramaKodu > 0) Select = Select + " AND KT.KODU = " + SqlVtIslem.SqlKolonEkle(paramAramaKodu);
            // The search text is wrapped in % on both sides, so it matches anywhere in the name.
            if (paramAramAdi.Length > 0)  Select = Select + " AND KT.ADI LIKE " + SqlVtIslem.SqlKolonEkle("%" + ObjeDonustur.KentString(paramAramAdi) + "%");
            if (aramaMenkulGrupIdleri.Length > 0)
            {
                List<string> grupIdleri = new List<string>();
                // Each comma-separated piece is trimmed and kept only if it parses as a long, and
                // it is then rewritten from the parsed value. For example, "3, x,7" becomes IN
                // (3,7).
                foreach (string grupId in aramaMenkulGrupIdleri.Split(','))
                {
                    long deger;
                    if (long.TryParse(grupId.Trim(), out deger)) grupIdleri.Add(deger.ToString());
                }
                // When no piece parses, IN (NULL) matches no row. An input made only of
                // unparseable ids therefore returns an empty list, and the group filter is not
                // dropped.
                if (grupIdleri.Count == 0) grupIdleri.Add("NULL");
                Select = Select + " AND  KT.KIRAGRUPTANIMIID IN (" + string.Join(",", grupIdleri) + ")";
            }

            

            Select += " ORDER BY  KT.KODU";
            DataTable dt = aktarWS.VtIslem.ExecuteReader(Select);
            dt.TableName = "KIRAMENKULTANIMI";
            return dt;
        }
    }
}
