/*
 * Reads, saves and deletes receipt-header rows of TAHSKASAVEZNEMAKBUZBASLIK as
 * TahsilatKasaVezneMakbuzBaslikCL objects, and lists their detail lines from
 * V_TAHSILATKASAVEZNEDETAY. OkuId maps one row onto an object. OkuKey finds a header by
 * TAHSKASAID, YILI and ISLEMNO, then hands its ID to OkuId. Kayit uses OkuId's KayitVarmi to
 * choose between creating a row through VtDorlezaId and updating, and always finishes with the
 * object's GetUpdate statement. Iptal stamps the audit columns and deletes in one
 * TransactionScope, turning Oracle errors into SonucAciklama.
 */
using Kent.Common;
using OD = Kent.Common.ObjeDonustur;

namespace Tahsilat.WS.CIslem
{
    /// <summary>
    /// The class holds no fields, so each call builds its own SQL from its arguments and runs it
    /// through VtIslem.
    /// </summary>
    public class TahsilatKasaVezneMakbuzCI
    {
        /// <summary>
        /// Unlike TahsilatKasaTanitimiCI.OkuId, this query has no KODU filter, only ID &gt; 0.
        /// KayitVarmi becomes true only when a row is found; this is how Kayit tells a new header
        /// from an existing one.
        /// </summary>
        public Lib.CLib.TahsilatKasaVezneMakbuzBaslikCL OkuId(long id)
        {
            Lib.CLib.TahsilatKasaVezneMakbuzBaslikCL nesne = new Lib.CLib.TahsilatKasaVezneMakbuzBaslikCL();
            string sqlCumle = @"Select * FROM TAHSKASAVEZNEMAKBUZBASLIK WHERE ID > 0 AND ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(id);
            System.Data.DataTable rTable = null;
            rTable = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlCumle);
            if (rTable.Rows.Count > 0)
            {
                // If several rows matched, each overwrites the previous one's values and the last
                // one read is kept.
                for (int i = 0; i < rTable.Rows.Count; i++)
                {
                    nesne.KayitVarmi = true;
                    nesne.Id = OD.KentLong(rTable.Rows[i]["ID"]);
                    nesne.SetDegisenler(nesne.Id);
                    //
                    nesne.KasaId = OD.KentLong(rTable.Rows[i]["TAHSKASAID"]);
                    nesne.SetDegisenler(nesne.KasaId);
                    //
                    nesne.Yili = OD.KentInt(rTable.Rows[i]["YILI"]);
                    nesne.SetDegisenler(nesne.Yili);
                    //
                    nesne.IslemNo = OD.KentLong(rTable.Rows[i]["ISLEMNO"]);
                    nesne.SetDegisenler(nesne.IslemNo);
                    //
                    nesne.IslemTarihi = OD.KentDate(rTable.Rows[i]["ISLEMTARIHI"]);
                    nesne.SetDegisenler(nesne.IslemTarihi);
                    //
                    nesne.VezneId = OD.KentLong(rTable.Rows[i]["TAHSVEZNEID"]);
                    nesne.SetDegisenler(nesne.VezneId);
                    //
                    nesne.BslMakbuzTarihi = OD.KentDate(rTable.Rows[i]["BSLMAKBUZTARIHI"]);
                    nesne.SetDegisenler(nesne.BslMakbuzTarihi);
                    //
                    nesne.BtsMakbuzTarihi = OD.KentDate(rTable.Rows[i]["BTSMAKBUZTARIHI"]);
                    nesne.SetDegisenler(nesne.BtsMakbuzTarihi);
                    //
                    nesne.BslMakbuzNo = OD.KentLong(rTable.Rows[i]["BSLMAKBUZNO"]);
                    nesne.SetDegisenler(nesne.BslMakbuzNo);
                    //
                    nesne.BtsMakbuzNo = OD.KentLong(rTable.Rows[i]["BTSMAKBUZNO"]);
                    nesne.SetDegisenler(nesne.BtsMakbuzNo);
                    //
                    nesne.LogIslemNo = OD.KentString(rTable.Rows[i]["LOGISLEMNO"]);
                    nesne.SetDegisenler(nesne.LogIslemNo);
                    //
                    nesne.IlkKayitKullaniciId = OD.KentLong(rTable.Rows[i]["ILKKAYITKULLANICIID"]);
                    nesne.SetDegisenler(nesne.IlkKayitKullaniciId);
                    //
                    nesne.SonKayitKullaniciId = OD.KentLong(rTable.Rows[i]["SONKAYITKULLANICIID"]);
                    nesne.SetDegisenler(nesne.SonKayitKullaniciId);
                    //
                    nesne.IlkKayitTarihi = OD.KentDate(rTable.Rows[i]["ILKKAYITTARIHI"]);
                    nesne.SetDegisenler(nesne.IlkKayitTarihi);
                    //
                    nesne.SonKayitTarihi = OD.KentDate(rTable.Rows[i]["SONKAYITTARIHI"]);
                    nesne.SetDegisenler(nesne.SonKayitTarihi);
                    //
                    nesne.LinkId = OD.KentLong(rTable.Rows[i]["LINKID"]);
                    nesne.SetDegisenler(nesne.LinkId);
                }
            }
            return nesne;
        }
        /// <summary>
        /// All columns are selected but only ID is used, so OkuId reads the row a second time. No
        /// match returns an empty object, and if several rows share the three values, the last one
        /// read wins.
        /// </summary>
        public Lib.CLib.TahsilatKasaVezneMakbuzBaslikCL OkuKey(long pKasaId, int pYili, long pIslemNo)
        {
            Lib.CLib.TahsilatKasaVezneMakbuzBaslikCL nesne = new Lib.CLib.TahsilatKasaVezneMakbuzBaslikCL();
            string sqlCumle = @"Select * FROM TAHSKASAVEZNEMAKBUZBASLIK WHERE ID > 0  
                            AND TAHSKASAID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pKasaId) + @"
                            AND YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pYili) + @"
                            AND ISLEMNO = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pIslemNo);
            System.Data.DataTable rTable = null;
            rTable = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlCumle);
            if (rTable.Rows.Count > 0)
            {
                for (int i = 0; i < rTable.Rows.Count; i++)
                {
                    nesne = OkuId(OD.KentLong(rTable.Rows[i]["ID"]));
                }
            }
            return nesne;
        }
        /// <summary>
        /// ExecuteScalar reads MAX(ISLEMNO) for one TAHSKASAID and YILI. With no matching header,
        /// MAX still returns one row holding NULL, so the result is whatever KentLong makes of that
        /// value.
        /// </summary>
        public long OkuSonIslemNo(long pKasaId, int pYili)
        {
            long SonIslemNo = 0;
            string sqlCumle = @"Select MAX(ISLEMNO) AS SONISLEMNO FROM TAHSKASAVEZNEMAKBUZBASLIK WHERE ID > 0 
                              AND TAHSKASAID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pKasaId) + @"
                              AND YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pYili);
            SonIslemNo = OD.KentLong(BelmeRo.WS.Vt.VtIslem.ExecuteScalar(sqlCumle));
            return SonIslemNo;
        }
        /// <summary>
        /// An Id of 0 or less, or an Id that OkuId cannot find, is treated as new, and VtDorlezaId
        /// creates its row. Both paths then run GetUpdate through ExecuteNonQuery. For a new
        /// header, the caller's IslemNo is sent in the key list but replaced by the returned
        /// UiValue.
        /// </summary>
        public Lib.CLib.TahsilatKasaVezneMakbuzBaslikCL Kayit(Lib.CLib.TahsilatKasaVezneMakbuzBaslikCL pIslem, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string sqlCumle = "";
            Lib.CLib.TahsilatKasaVezneMakbuzBaslikCL nesne = new Lib.CLib.TahsilatKasaVezneMakbuzBaslikCL();
            bool KayitVarmi = false;
            if (pIslem.Id > 0)
            {
                nesne = OkuId(pIslem.Id);
                KayitVarmi = nesne.KayitVarmi;
            }
            nesne = new Lib.CLib.TahsilatKasaVezneMakbuzBaslikCL();
            nesne = pIslem;
            nesne.LogIslemNo = pIslem.LogIslemNo;
            nesne.SetDegisenler(nesne.LogIslemNo);
            // The last-save user, date and link always come from paramIstek and overwrite whatever
            // pIslem carried.
            nesne.SonKayitKullaniciId = paramIstek.KullaniciId;
            nesne.SetDegisenler(nesne.SonKayitKullaniciId);
            nesne.SonKayitTarihi = OD.KentDate(paramIstek.SistemTarih);
            nesne.SetDegisenler(nesne.SonKayitTarihi);
            nesne.LinkId = paramIstek.LinkNo;
            nesne.SetDegisenler(nesne.LinkId);
            // ILKKAYITKULLANICIID and ILKKAYITTARIHI get values only in the insert branch below,
            // from the request user and system date.
            nesne.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            nesne.SetDegisenlerBosalt("ILKKAYITTARIHI");
            nesne.KayitEdildimi = false;
            if (!KayitVarmi)
            {
                BelmeRo.WS.Vt.KentIdReturn IdRetur = new BelmeRo.WS.Vt.KentIdReturn();
                // BSLMAKBUZNO, BTSMAKBUZNO and LINKID are in neither list, so for a new header
                // they depend on the GetUpdate statement below.
                IdRetur = BelmeRo.WS.Vt.VtIslem.VtDorlezaId("TAHSKASAVEZNEMAKBUZBASLIK", new BelmeRo.WS.Vt.KentColumn { ColAd = "ID", ColValue = 0 }, BelmeRo.WS.Vt.KentIdIslemTuru.IdArttirKeyArttir,
                                                     new System.Collections.Generic.List<BelmeRo.WS.Vt.KentColumn>
                                                     {
                                                         new BelmeRo.WS.Vt.KentColumn { ColAd = "TAHSKASAID", ColValue = nesne.KasaId},
                                                         new BelmeRo.WS.Vt.KentColumn { ColAd = "YILI", ColValue = nesne.Yili},
                                                         new BelmeRo.WS.Vt.KentColumn { ColAd = "ISLEMNO", ColValue = nesne.IslemNo}
                                                     },
                                                     new System.Collections.Generic.List<BelmeRo.WS.Vt.KentColumn>
                                                     {
                                                         new BelmeRo.WS.Vt.KentColumn { ColAd = "ISLEMTARIHI", ColValue = nesne.IslemTarihi},
                                                         new BelmeRo.WS.Vt.KentColumn { ColAd = "TAHSVEZNEID", ColValue = nesne.VezneId},
                                                         new BelmeRo.WS.Vt.KentColumn { ColAd = "BSLMAKBUZTARIHI", ColValue = nesne.BslMakbuzTarihi},
                                                         new BelmeRo.WS.Vt.KentColumn { ColAd = "BTSMAKBUZTARIHI", ColValue = nesne.BtsMakbuzTarihi},
                                                         new BelmeRo.WS.Vt.KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                                         new BelmeRo.WS.Vt.KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                                         new BelmeRo.WS.Vt.KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                                         new BelmeRo.WS.Vt.KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                                         new BelmeRo.WS.Vt.KentColumn { ColAd = "LOGISLEMNO", ColValue = pIslem.LogIslemNo }
                                                     }
                                                    );
                // PkValue becomes the new Id and UiValue the new IslemNo, and each goes through
                // SetDegisenler like every other assignment here.
                nesne.Id = IdRetur.PkValue;
                nesne.SetDegisenler(nesne.Id);
                nesne.IslemNo = OD.KentLong(IdRetur.UiValue);
                nesne.SetDegisenler(nesne.IslemNo);
            }
            // This runs for both new and existing headers. An exception here propagates and leaves
            // KayitEdildimi false.
            sqlCumle = nesne.GetUpdate();
            BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(sqlCumle);
            nesne.KayitEdildimi = true;
            return nesne;
        }
        /// <summary>
        /// Id 0 or less returns an untouched new object. Success returns a fresh object with only
        /// IptalEdildimi true. An Oracle error in either statement returns the header as OkuId read
        /// it, with SonucAciklama filled in and the scope left uncompleted, so the stamp and the
        /// delete roll back together.
        /// </summary>
        public Lib.CLib.TahsilatKasaVezneMakbuzBaslikCL Iptal(Lib.CLib.TahsilatKasaVezneMakbuzBaslikCL pIslem, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string sqlCumle = "";
            Lib.CLib.TahsilatKasaVezneMakbuzBaslikCL nesne = new Lib.CLib.TahsilatKasaVezneMakbuzBaslikCL();
            if (OD.KentLong(pIslem.Id) > 0)
            {
                // İşlemin halen var olduğuna dair false, başka bir işlem tarafından üzerinde oynama yapılmak üzere tarih güncellemesi
                nesne = OkuId(pIslem.Id);
                using (System.Transactions.TransactionScope Tran = new System.Transactions.TransactionScope())
                {
                    try
                    {
                        // The stamp runs in the same scope as the delete, so a failed delete rolls
                        // it back too. The ID is concatenated into the format text, and the three
                        // values fill {0} to {2}.
                        sqlCumle = string.Format(@"UPDATE TAHSKASAVEZNEMAKBUZBASLIK
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pIslem.Id), BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pIslem.LogIslemNo),
                                                                BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                                                BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih));
                        BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(sqlCumle);
                    }
                    catch (Oracle.DataAccess.Client.OracleException e)
                    {
                        // If GetHata returns null for this error number, the fixed message is used
                        // instead.
                        nesne.SonucAciklama = KentHata.GetHata(e.Number) ?? "İptal edilemiyor";
                        Tran.Dispose();
                        return nesne;
                    }
                    try
                    {
                        sqlCumle = @"Delete FROM TAHSKASAVEZNEMAKBUZBASLIK WHERE ID > 0 AND ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pIslem.Id);
                        // Only the header row is removed. Detail rows read by
                        // KasaVezneMakbuzDetayTableKayitlar are not touched by this method.
                        BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(sqlCumle);
                    }
                    catch (Oracle.DataAccess.Client.OracleException e)
                    {
                        nesne.SonucAciklama = KentHata.GetHata(e.Number) ?? "İptal edilemiyor";
                        Tran.Dispose();
                        return nesne;
                    }
                    // The commit is reached only when both statements ran without an Oracle error.
                    Tran.Complete();
                }
                nesne = new Lib.CLib.TahsilatKasaVezneMakbuzBaslikCL();
                nesne.IptalEdildimi = true;
            }
            return nesne;
        }
        /// <summary>
        /// Rows come back ordered by MAKBUZTARIHI, then MAKBUZNO, in a table named
        /// KASAVEZNEMAKBUZDETAY. An id of 0 or less matches nothing because of the &gt; 0 guard,
        /// and an empty result is still returned as a named table.
        /// </summary>
        public System.Data.DataTable KasaVezneMakbuzDetayTableKayitlar(long pKasaVezneMakbuzBaslikId)
        {
            string sqlCumle = @"Select * FROM V_TAHSILATKASAVEZNEDETAY WHERE KASAVEZNEMAKBUZBASLIKID > 0 
                            AND KASAVEZNEMAKBUZBASLIKID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pKasaVezneMakbuzBaslikId);
            sqlCumle += " ORDER BY MAKBUZTARIHI, MAKBUZNO";
            System.Data.DataTable rTable = null;
            rTable = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlCumle);
            rTable.TableName = "KASAVEZNEMAKBUZDETAY";
            return rTable;
        }
    }
}
