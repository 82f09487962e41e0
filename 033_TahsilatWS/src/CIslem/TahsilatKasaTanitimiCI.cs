/*
 * Reads, saves, deletes and lists TAHSKASATANITIMI rows as TahsilatKasaTanitimiCL objects. OkuId
 * is the one row-to-object mapper: OkuKey finds an ID by KODU and hands it to OkuId, and Kayit
 * calls OkuId only to learn from KayitVarmi whether the row exists. Kayit then creates a new row
 * through VtDorlezaId or goes straight to the update. Iptal stamps the audit columns and deletes
 * inside one TransactionScope, and reports Oracle errors through SonucAciklama. ListeTable returns
 * either the whole tree or a flat list.
 */
using Kent.Common;
using System.Data;
using OD = Kent.Common.ObjeDonustur;

namespace Tahsilat.WS.CIslem
{
    public class TahsilatKasaTanitimiCI
    {
        /// <summary>
        /// The row must have ID &gt; 0 and KODU &gt; 0, so a row with KODU 0 or less counts as
        /// missing. With no match the object comes back as constructed, and callers test KayitVarmi
        /// rather than null.
        /// </summary>
        public Lib.CLib.TahsilatKasaTanitimiCL OkuId(long id)
        {
            Lib.CLib.TahsilatKasaTanitimiCL nesne = new Lib.CLib.TahsilatKasaTanitimiCL();
            string sqlCumle = @"Select * FROM TAHSKASATANITIMI WHERE ID > 0 AND KODU > 0 AND ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(id);
            System.Data.DataTable rTable = null;
            rTable = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlCumle);
            if (rTable.Rows.Count > 0)
            {
                // Every row is copied onto the same object, so if several rows matched, the last
                // one read wins.
                for (int i = 0; i < rTable.Rows.Count; i++)
                {
                    nesne.KayitVarmi = true;
                    nesne.Id = OD.KentLong(rTable.Rows[i]["ID"]);
                    nesne.SetDegisenler(nesne.Id);
                    //
                    nesne.ParentId = OD.KentLong(rTable.Rows[i]["PARENTID"]);
                    nesne.SetDegisenler(nesne.ParentId);
                    //
                    nesne.Kodu = OD.KentLong(rTable.Rows[i]["KODU"]);
                    nesne.SetDegisenler(nesne.Kodu);
                    //
                    nesne.Adi = OD.KentString(rTable.Rows[i]["ADI"]);
                    nesne.SetDegisenler(nesne.Adi);
                    //
                    nesne.KasaSorumluAdi = OD.KentString(rTable.Rows[i]["KASASORUMLUADI"]);
                    nesne.SetDegisenler(nesne.KasaSorumluAdi);
                    //
                    nesne.Islem = OD.KentInt(rTable.Rows[i]["ISLEM"]);
                    nesne.SetDegisenler(nesne.Islem);
                    //
                    nesne.MuhHesapKodu = OD.KentString(rTable.Rows[i]["MUHHESAPKODU"]);
                    nesne.SetDegisenler(nesne.MuhHesapKodu);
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
        /// Takes two queries: the first fetches only ID for the code, then OkuId reads the full row
        /// under the same filters. No match returns an empty object, and if codes repeat the last
        /// ID read wins.
        /// </summary>
        public Lib.CLib.TahsilatKasaTanitimiCL OkuKey(long kodu)
        {
            Lib.CLib.TahsilatKasaTanitimiCL nesne = new Lib.CLib.TahsilatKasaTanitimiCL();
            string sqlCumle = @"Select ID FROM TAHSKASATANITIMI WHERE ID > 0 AND KODU > 0 AND KODU = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(kodu);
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
        /// An Id of 0 or less, or an Id that OkuId cannot find, counts as new: VtDorlezaId creates
        /// the row, and its returned ID and KODU replace the ones the caller sent. New and existing
        /// records both end with the GetUpdate statement. KayitEdildimi becomes true only after
        /// that statement returns.
        /// </summary>
        public Lib.CLib.TahsilatKasaTanitimiCL Kayit(Lib.CLib.TahsilatKasaTanitimiCL pIslem, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string sqlCumle = "";
            Lib.CLib.TahsilatKasaTanitimiCL nesne = new Lib.CLib.TahsilatKasaTanitimiCL();
            bool KayitVarmi = false;
            if (pIslem.Id > 0)
            {
                nesne = OkuId(pIslem.Id);
                KayitVarmi = nesne.KayitVarmi;
            }
            nesne = new Lib.CLib.TahsilatKasaTanitimiCL();
            nesne = pIslem;
            nesne.LogIslemNo = pIslem.LogIslemNo;
            nesne.SetDegisenler(nesne.LogIslemNo);
            // The last-save user, date and link come from paramIstek, so whatever pIslem carried
            // in these fields is overwritten.
            nesne.SonKayitKullaniciId = paramIstek.KullaniciId;
            nesne.SetDegisenler(nesne.SonKayitKullaniciId);
            nesne.SonKayitTarihi = OD.KentDate(paramIstek.SistemTarih);
            nesne.SetDegisenler(nesne.SonKayitTarihi);
            nesne.LinkId = paramIstek.LinkNo;
            nesne.SetDegisenler(nesne.LinkId);
            // The first-record columns get values only in the insert branch below, taken from the
            // request user and system date.
            nesne.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            nesne.SetDegisenlerBosalt("ILKKAYITTARIHI");
            nesne.KayitEdildimi = false;
            if (!KayitVarmi)
            {
                BelmeRo.WS.Vt.KentIdReturn IdRetur = new BelmeRo.WS.Vt.KentIdReturn();
                // ADI, KASASORUMLUADI and MUHHESAPKODU are in neither list, so for a new record
                // they depend on the GetUpdate statement that follows.
                IdRetur = BelmeRo.WS.Vt.VtIslem.VtDorlezaId("TAHSKASATANITIMI", new BelmeRo.WS.Vt.KentColumn { ColAd = "ID", ColValue = 0 }, BelmeRo.WS.Vt.KentIdIslemTuru.IdArttirKeyArttir,
                                                         new System.Collections.Generic.List<BelmeRo.WS.Vt.KentColumn>
                                                         {
                                                             new BelmeRo.WS.Vt.KentColumn { ColAd = "PARENTID", ColValue = nesne.ParentId},
                                                             new BelmeRo.WS.Vt.KentColumn { ColAd = "KODU", ColValue = nesne.Kodu}
                                                         },
                                                         new System.Collections.Generic.List<BelmeRo.WS.Vt.KentColumn>
                                                         {
                                                             new BelmeRo.WS.Vt.KentColumn { ColAd = "ISLEM", ColValue = nesne.Islem},
                                                             new BelmeRo.WS.Vt.KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                                             new BelmeRo.WS.Vt.KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                                             new BelmeRo.WS.Vt.KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                                                             new BelmeRo.WS.Vt.KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                                                             new BelmeRo.WS.Vt.KentColumn { ColAd = "LOGISLEMNO", ColValue = pIslem.LogIslemNo }
                                                         }
                                                        );
                nesne.Id = IdRetur.PkValue;
                nesne.SetDegisenler(nesne.Id);
                nesne.Kodu = OD.KentLong(IdRetur.UiValue);
                nesne.SetDegisenler(nesne.Kodu);
            }
            // Any exception thrown here propagates and leaves KayitEdildimi false.
            sqlCumle = nesne.GetUpdate();
            BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(sqlCumle);
            nesne.KayitEdildimi = true;
            return nesne;
        }
        /// <summary>
        /// An Id of 0 or less does nothing and returns an empty object. Success returns a fresh
        /// object with only IptalEdildimi true. An Oracle error in either statement returns the
        /// record as read, with SonucAciklama set. Other exception types are not caught.
        /// </summary>
        public Lib.CLib.TahsilatKasaTanitimiCL Iptal(Lib.CLib.TahsilatKasaTanitimiCL pIslem, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string sqlCumle = "";
            Lib.CLib.TahsilatKasaTanitimiCL nesne = new Lib.CLib.TahsilatKasaTanitimiCL();
            if (OD.KentLong(pIslem.Id) > 0)
            {
                // İşlemin halen var olduğuna dair false, başka bir işlem tarafından üzerinde oynama yapılmak üzere tarih güncellemesi
                nesne = OkuId(pIslem.Id);
                // Complete is reached only after both statements succeed, so an early return
                // disposes the scope uncompleted and its work is rolled back.
                using (System.Transactions.TransactionScope Tran = new System.Transactions.TransactionScope())
                {
                    try
                    {
                        // The ID is concatenated into the format text, while the three SET values
                        // fill {0} to {2}.
                        sqlCumle = string.Format(@"UPDATE TAHSKASATANITIMI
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
                        // If GetHata returns null for this error number, the fixed text is used
                        // instead.
                        nesne.SonucAciklama = KentHata.GetHata(e.Number) ?? "İptal edilemiyor";
                        Tran.Dispose();
                        return nesne;
                    }
                    try
                    {
                        sqlCumle = @"Delete FROM TAHSKASATANITIMI WHERE ID > 0 AND ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pIslem.Id);
                        BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(sqlCumle);
                    }
                    catch (Oracle.DataAccess.Client.OracleException e)
                    {
                        nesne.SonucAciklama = KentHata.GetHata(e.Number) ?? "İptal edilemiyor";
                        Tran.Dispose();
                        return nesne;
                    }
                    // The commit happens when the using block ends; without this call the delete
                    // would be rolled back.
                    Tran.Complete();
                }
                nesne = new Lib.CLib.TahsilatKasaTanitimiCL();
                nesne.IptalEdildimi = true;
            }
            return nesne;
        }
        /// <summary>
        /// 0 selects the tree and 1 a flat list of rows with ISLEM = 1 sorted by ADI; only these
        /// two values set a statement.
        /// </summary>
        public DataTable ListeTable(int pIslem)
        {
            string sqlCumle = "";
            if (pIslem == 0)
            {
                // Roots are rows with PARENTID = 0, and children are rows whose PARENTID equals
                // the parent's ID, with siblings ordered by KODU. SEVIYE starts at 1 for a root,
                // and ALTKIRINIM is 1 for a leaf. BABAID and BABAADI come from the top ancestor,
                // and UZUNADI for B under root A is ">A>B". NOCYCLE stops a parent loop from
                // raising an error. The WHERE filter is applied after the tree is built, and
                // COCUKVARMI counts children without that filter.
                sqlCumle = @"SELECT ID, PARENTID, KODU, ADI, ISLEM, MUHHESAPKODU,
                               LEVEL SEVIYE,
                               CONNECT_BY_ISLEAF as ALTKIRINIM,
                               CONNECT_BY_ROOT ID  as BABAID,
                               CONNECT_BY_ROOT ADI as BABAADI,
                               (SELECT COUNT(C.ID) FROM  TAHSKASATANITIMI C WHERE TAHSKASATANITIMI.ID = C.PARENTID) AS COCUKVARMI,
                               SYS_CONNECT_BY_PATH(ADI,'>') AS UZUNADI
                        FROM TAHSKASATANITIMI WHERE ID > 0 AND KODU > 0
                             START WITH PARENTID = 0
                             CONNECT BY NOCYCLE PRIOR ID = PARENTID 
                             ORDER SIBLINGS BY KODU
                         ";
            }
            if (pIslem == 1)
            {
                sqlCumle = "Select * FROM TAHSKASATANITIMI WHERE ID > 0 AND KODU > 0 AND ISLEM = 1 ORDER BY ADI";
            }
            DataTable tablo = BelmeRo.WS.Vt.VtIslem.ExecuteReader(sqlCumle);
            tablo.TableName = "KASATANITIMI";
            return tablo;
        }
    }
}
