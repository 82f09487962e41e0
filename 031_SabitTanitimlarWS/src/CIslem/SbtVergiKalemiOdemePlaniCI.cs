/*
 * Reads, saves and deletes per-year payment plans for tax items in SBTVERGIKALEMIODEMEPLANI, where
 * each plan row holds up to four installment due dates. OkuKey finds a plan by year and tax item
 * with ODEMEPLANISIRA fixed at 1, then hands the id to OkuId, which loads the full row plus the
 * linked tax item through SbtVergiKalemiCI. Kayit and BeyanTipineGoreVergiKalemiOku both go
 * through OkuKey, so saved and listed plans use sequence 1. Kayit inserts a key row when none
 * exists and then writes the dates with an UPDATE. Iptal stamps the audit columns and then
 * deletes, inside one transaction per row.
 */
using System.Data;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.Lib.CInterface;
using BelmeRo.WS.Vt;
using Oracle.DataAccess.Client;
using BelmeRo.Lib.Vt;
using Kent.Common;
using System.Transactions;

namespace SabitTanitimlar.WS.CIslem
{
    public class SbtVergiKalemiOdemePlaniCI 
    {
        /// <summary>
        /// Loads the plan whose ID equals id. Because the query also requires ID &gt; 0, an id of 0
        /// or below returns no row, and the result does not get KayitVarmi set to true. Each column
        /// passes through the matching ObjeDonustur converter and SetDegisenler. VergiKalemi is
        /// filled by a second query through SbtVergiKalemiCI.OkuId, using the SBTVERGIKALEMIID just
        /// read.
        /// </summary>
        public SbtVergiKalemiOdemePlaniCL OkuId(long id)
        {
            SbtVergiKalemiOdemePlaniCL snc_out = new SbtVergiKalemiOdemePlaniCL();
            string vSql = "Select * FROM SBTVERGIKALEMIODEMEPLANI WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);

            DataTable vDt = null;
            vDt = VtIslem.ExecuteReader(vSql);
            if (vDt.Rows.Count > 0) {
                for (int vRow = 0; vRow < vDt.Rows.Count; vRow++) {
                    snc_out.KayitVarmi = true;
                    snc_out.SetDegisenler(snc_out.Id = ObjeDonustur.KentLong(vDt.Rows[0]["ID"]));
                    snc_out.SetDegisenler(snc_out.Yili = ObjeDonustur.KentInt(vDt.Rows[vRow]["YILI"]));
                    snc_out.SetDegisenler(snc_out.SbtVergiKalemiId = ObjeDonustur.KentLong(vDt.Rows[vRow]["SBTVERGIKALEMIID"]));
                    snc_out.SetDegisenler(snc_out.VergiKalemi = new SbtVergiKalemiCI().OkuId(ObjeDonustur.KentLong(snc_out.SbtVergiKalemiId)));
                    snc_out.SetDegisenler(snc_out.OdemePlaniSira = ObjeDonustur.KentInt(vDt.Rows[vRow]["ODEMEPLANISIRA"]));
                    snc_out.SetDegisenler(snc_out.VadeTarihi1 = ObjeDonustur.KentDate(vDt.Rows[vRow]["TAKSIT1VADETARIHI"]));
                    snc_out.SetDegisenler(snc_out.VadeTarihi2 = ObjeDonustur.KentDate(vDt.Rows[vRow]["TAKSIT2VADETARIHI"]));
                    snc_out.SetDegisenler(snc_out.VadeTarihi3 = ObjeDonustur.KentDate(vDt.Rows[vRow]["TAKSIT3VADETARIHI"]));
                    snc_out.SetDegisenler(snc_out.VadeTarihi4 = ObjeDonustur.KentDate(vDt.Rows[vRow]["TAKSIT4VADETARIHI"]));
                    snc_out.SetDegisenler(snc_out.LogIslemNo = ObjeDonustur.KentString(vDt.Rows[vRow]["LOGISLEMNO"]));
                    snc_out.SetDegisenler(snc_out.IlkKayitKullaniciId = ObjeDonustur.KentLong(vDt.Rows[vRow]["ILKKAYITKULLANICIID"]));
                    snc_out.SetDegisenler(snc_out.SonKayitKullaniciId = ObjeDonustur.KentLong(vDt.Rows[vRow]["SONKAYITKULLANICIID"]));
                    snc_out.SetDegisenler(snc_out.IlkKayitTarihi = ObjeDonustur.KentDate(vDt.Rows[vRow]["ILKKAYITTARIHI"]));
                    snc_out.SetDegisenler(snc_out.SonKayitTarihi = ObjeDonustur.KentDate(vDt.Rows[vRow]["SONKAYITTARIHI"]));
                    snc_out.SetDegisenler(snc_out.LinkId = ObjeDonustur.KentLong(vDt.Rows[vRow]["LINKID"]));
                    snc_out.Log = snc_out.GetLog();
                }
            }
            return snc_out;
        }

        /// <summary>
        /// Finds the sequence-1 plan for a year and tax item; for example, vergiKalemiId 7 adds
        /// SBTVERGIKALEMIID = 7 AND ODEMEPLANISIRA = 1 to the year filter. Only the ID is selected,
        /// and the full record comes from OkuId. If several rows match, each is loaded in turn and
        /// the last one is returned. With no match, the new empty object is returned.
        /// </summary>
        public SbtVergiKalemiOdemePlaniCL OkuKey(int yili,long vergiKalemiId)
        {
            SbtVergiKalemiOdemePlaniCL snc_out = new SbtVergiKalemiOdemePlaniCL();
            string vSql = "Select ID FROM SBTVERGIKALEMIODEMEPLANI WHERE ID > 0 "
                        + " AND YILI = " + SqlVtIslem.SqlKolonEkle(yili)
                        + " AND SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(vergiKalemiId)
                        + " AND ODEMEPLANISIRA = 1";

            DataTable vDt = null;
            vDt = VtIslem.ExecuteReader(vSql);
            if (vDt.Rows.Count > 0) {
                for (int vRow = 0; vRow < vDt.Rows.Count; vRow++) {
                    snc_out.Id = ObjeDonustur.KentLong(vDt.Rows[vRow]["ID"]);
                    // An ID of 0 or less leaves snc_out as the bare object, with only Id assigned.
                    if (snc_out.Id > 0)
                        snc_out = OkuId(snc_out.Id);
                }
            }
            return snc_out;
        }

        /// <summary>
        /// Saves every row of pType.Tablo as the sequence-1 plan for pType.Yili and that row's tax
        /// item. An existing plan is reused by its id. Otherwise VtDorlezaId creates the key row,
        /// holding YILI, SBTVERGIKALEMIID, ODEMEPLANISIRA = 1 and the creation and last-change
        /// audit columns, and returns the new id in PkValue. Either way, a fresh object carrying
        /// the id and the four due dates is turned into SQL by GetUpdate and executed, so the dates
        /// are written only by that UPDATE.
        /// </summary>
        public void Kayit(SbtVergiKalemiOdemePlaniType pType)
        {
            string vSql = "";

            SbtVergiKalemiOdemePlaniCL vTmp = new SbtVergiKalemiOdemePlaniCL();

            foreach (SbtVergiKalemiOdemePlaniTablo vRow in pType.Tablo)
            {
                long vVergiKalemiId = ObjeDonustur.KentLong(vRow.VergiKalemiId);
                long vId = 0;
                vTmp = OkuKey(pType.Yili, vVergiKalemiId);
                bool vVarmi = vTmp.KayitVarmi;

                if (vVarmi)
                {
                    vId = vTmp.Id;
                }

                if (vVarmi == false)
                {
                    KentIdReturn vKen = new KentIdReturn();
                    vKen = VtIslem.VtDorlezaId("SBTVERGIKALEMIODEMEPLANI", new KentColumn() { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeySabit, new System.Collections.Generic.List<KentColumn>()
                    {
                        new KentColumn() { ColAd = "YILI",ColValue = pType.Yili},
                        new KentColumn() { ColAd = "SBTVERGIKALEMIID",ColValue = vVergiKalemiId},
                        new KentColumn() { ColAd = "ODEMEPLANISIRA",ColValue = 1},
                    }, new System.Collections.Generic.List<KentColumn>()
                    {
                        new KentColumn() { ColAd = "ILKKAYITKULLANICIID",ColValue = pType.ServisKontrol.KullaniciId},
                        new KentColumn() { ColAd = "ILKKAYITTARIHI",ColValue = pType.ServisKontrol.SistemTarih},
                        new KentColumn() { ColAd = "SONKAYITKULLANICIID",ColValue = pType.ServisKontrol.KullaniciId},
                        new KentColumn() { ColAd = "SONKAYITTARIHI",ColValue = pType.ServisKontrol.SistemTarih},
                        new KentColumn() { ColAd = "LOGISLEMNO",ColValue = pType.LogIslemNo},
                    });

                    vId = vKen.PkValue;
                }

                // The creation audit columns are not assigned on this object; for a new plan they
                // are set only by the VtDorlezaId call above.
                SbtVergiKalemiOdemePlaniCL vSnc = new SbtVergiKalemiOdemePlaniCL();
                vSnc.SetDegisenler(vSnc.Id = vId);
                vSnc.SetDegisenler(vSnc.Yili = pType.Yili);
                vSnc.SetDegisenler(vSnc.SbtVergiKalemiId = vVergiKalemiId);
                vSnc.SetDegisenler(vSnc.OdemePlaniSira = 1);
                vSnc.SetDegisenler(vSnc.VadeTarihi1 = ObjeDonustur.KentDate(vRow.VadeTarihi1));
                vSnc.SetDegisenler(vSnc.VadeTarihi2 = ObjeDonustur.KentDate(vRow.VadeTarihi2));
                vSnc.SetDegisenler(vSnc.VadeTarihi3 = ObjeDonustur.KentDate(vRow.VadeTarihi3));
                vSnc.SetDegisenler(vSnc.VadeTarihi4 = ObjeDonustur.KentDate(vRow.VadeTarihi4));
                vSnc.SetDegisenler(vSnc.LogIslemNo = pType.LogIslemNo);
                // LinkId comes from ServisKontrol.LinkNo, which the insert call does not set.
                vSnc.SetDegisenler(vSnc.LinkId = pType.ServisKontrol.LinkNo);
                vSnc.SetDegisenler(vSnc.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
                vSnc.SetDegisenler(vSnc.SonKayitTarihi = pType.ServisKontrol.SistemTarih);

                vSql = vSnc.GetUpdate();
                VtIslem.ExecuteNonQuery(vSql);
            }
        }

        /// <summary>
        /// Deletes each plan in pType.Tablo whose Id converts to a value above 0; rows with an Id
        /// of 0 or a missing Id are skipped. Each row gets its own TransactionScope. LOGISLEMNO,
        /// SONKAYITKULLANICIID and SONKAYITTARIHI are updated first and the row is deleted after
        /// that, so both statements commit together at ts.Complete.
        /// </summary>
        public void Iptal(SbtVergiKalemiOdemePlaniType pType)
        {
            string vSql = "";
            SbtVergiKalemiOdemePlaniCL vSnc = new SbtVergiKalemiOdemePlaniCL();

            foreach (SbtVergiKalemiOdemePlaniTablo vTablo in pType.Tablo)
            {
                long vId = ObjeDonustur.KentLong(vTablo.Id);
                if (vId > 0)
                {
                    using (TransactionScope ts = new TransactionScope())
                    {
                        try
                        {
                            vSql = string.Format(@"UPDATE SBTVERGIKALEMIODEMEPLANI
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(vTablo.Id),
                                        SqlVtIslem.SqlKolonEkle(pType.LogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));

                            VtIslem.ExecuteNonQuery(vSql);
                        }
                        catch (OracleException)
                        {
                            throw;
                        }

                        try
                        {
                            vSql = "Delete FROM SBTVERGIKALEMIODEMEPLANI WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(vId);
                            VtIslem.ExecuteNonQuery(vSql);
                        }
                        catch (OracleException)
                        {
                            throw;
                        }
                        ts.Complete();
                    }
                }
            }
        }

        /// <summary>
        /// Lists every tax item linked to declaration type paramBeyanTipi in
        /// SBTBEYANTIPIVERGIKALEMI, ordered by the tax item's KODU. Each item is paired with its
        /// sequence-1 plan for yili. Every linked item yields one Tablo row whether or not a plan
        /// is stored for that year.
        /// </summary>
        public SbtVergiKalemiOdemePlaniType BeyanTipineGoreVergiKalemiOku(int yili,int paramBeyanTipi)
        {
            SbtVergiKalemiOdemePlaniType snc_out = new SbtVergiKalemiOdemePlaniType();
            SbtVergiKalemiOdemePlaniCL snc = new SbtVergiKalemiOdemePlaniCL();
            SbtVergiKalemiCL cIsl = new SbtVergiKalemiCL();

            string vSql = "Select B.SBTVERGIKALEMIID FROM SBTBEYANTIPIVERGIKALEMI B, SBTVERGIKALEMI V WHERE B.ID > 0 "
                        + " AND B.BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(paramBeyanTipi);

            vSql += " AND B.SBTVERGIKALEMIID = V.ID ";
            vSql += " ORDER BY V.KODU";
            DataTable vDt = VtIslem.ExecuteReader(vSql);
            if (vDt.Rows.Count > 0)
            {
                foreach (DataRow vRow in vDt.Rows)
                {
                    cIsl = new SbtVergiKalemiCL();

                    // The item is read by id here. When a plan exists, it is read again inside
                    // OkuKey through OkuId.
                    cIsl = new SbtVergiKalemiCI().OkuId(ObjeDonustur.KentLong(vRow["SBTVERGIKALEMIID"]));

                    snc = new SbtVergiKalemiOdemePlaniCL();
                    snc = OkuKey(yili, cIsl.Id);
                    // When no plan is stored, OkuKey's empty result has not had VergiKalemi
                    // filled, so the item read above is attached to supply the code, name and
                    // installment count. Id and the due dates then come from that empty object.
                    if (!snc.KayitVarmi)
                        snc.VergiKalemi = cIsl;

                    SbtVergiKalemiOdemePlaniTablo vTablo = new SbtVergiKalemiOdemePlaniTablo();
                    vTablo.Id = snc.Id;
                    vTablo.Yili = yili;
                    vTablo.VergiKalemiId = snc.VergiKalemi.Id;
                    vTablo.VergiKalemiKodu = snc.VergiKalemi.Kodu;
                    vTablo.VergiKalemiAdi = snc.VergiKalemi.Adi;
                    vTablo.VergiKalemiTaksitSayisi = snc.VergiKalemi.TaksitSayisi;
                    // OdemePlaniSira is fixed at 1, matching the key that OkuKey and Kayit use.
                    vTablo.OdemePlaniSira = 1;
                    vTablo.VadeTarihi1 = ObjeDonustur.KentDate(snc.VadeTarihi1);
                    vTablo.VadeTarihi2 = ObjeDonustur.KentDate(snc.VadeTarihi2);
                    vTablo.VadeTarihi3 = ObjeDonustur.KentDate(snc.VadeTarihi3);
                    vTablo.VadeTarihi4 = ObjeDonustur.KentDate(snc.VadeTarihi4);
                    snc_out.Tablo.Add(vTablo);
                }
            }
            return snc_out;
        }

    }
}
