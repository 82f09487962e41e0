/*
 * Reads, saves, deletes and lists rows of the EMOBMENU table, moving data between database rows
 * and EMobMenuCL objects. Single-row reads go through OkuId, which OkuKey also calls once it has
 * turned a KODU into an ID. Kayit inserts a row with a new ID when the object is not yet stored,
 * then runs the object's update. Iptal stamps the audit columns and deletes the row inside one
 * transaction. MenuListe returns the whole menu as an Oracle hierarchical tree, and SabitMenuYukle
 * holds a fixed menu definition and inserts any of its entries that OkuId cannot find.
 */
using System;
using System.Collections.Generic;
using Kent.Common;
using EMobil.Lib.CInterface;
using EMobil.Lib.CLib;
using BelmeRo.Lib.Vt;

using System.Data;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.CIstek;
using System.Transactions;
using Oracle.DataAccess.Client;
using BelmeRo.WS.CIslem;


namespace EMobil.WS.CIslem
{
    public class EMobMenuCI
    {
        /// <summary>
        /// Builds an EMobMenuCL from the row with the given ID, which is visible only when both ID
        /// and KODU are above zero. Each column goes through SetDegisenler as it is assigned, and
        /// Log is taken from GetLog after the assignments. When no row matches, the freshly built
        /// object is returned without KayitVarmi being set here. If several rows matched, the last
        /// one would win.
        /// </summary>
        public EMobMenuCL OkuId(long id)
        {
            EMobMenuCL menu = new EMobMenuCL();
            string strSql = "Select * FROM EMOBMENU WHERE ID > 0 AND KODU > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(strSql);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    menu.KayitVarmi = true;
                    menu.SetDegisenler(menu.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                    menu.SetDegisenler(menu.ParentId = ObjeDonustur.KentLong(dt.Rows[i]["PARENTID"]));
                    menu.SetDegisenler(menu.Kodu = ObjeDonustur.KentLong(dt.Rows[i]["KODU"]));
                    menu.SetDegisenler(menu.NesneId = ObjeDonustur.KentLong(dt.Rows[i]["NESNEID"]));
                    menu.SetDegisenler(menu.Adi = ObjeDonustur.KentString(dt.Rows[i]["ADI"]));
                    menu.SetDegisenler(menu.Aktif = ObjeDonustur.KentInt(dt.Rows[i]["AKTIF"]));
                    menu.SetDegisenler(menu.Login = ObjeDonustur.KentInt(dt.Rows[i]["LOGIN"]));
                    menu.SetDegisenler(menu.LogIslemNo = ObjeDonustur.KentString(dt.Rows[i]["LOGISLEMNO"]));
                    menu.SetDegisenler(menu.IlkKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    menu.SetDegisenler(menu.SonKayitKullaniciId = ObjeDonustur.KentLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    menu.SetDegisenler(menu.IlkKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    menu.SetDegisenler(menu.SonKayitTarihi = ObjeDonustur.KentDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    menu.SetDegisenler(menu.LinkId = ObjeDonustur.KentLong(dt.Rows[i]["LINKID"]));
                    menu.Log = menu.GetLog();
                }
            }
            return menu;
        }


        /// <summary>
        /// Resolves a KODU to an ID and reads the full row through OkuId, so the same ID and KODU
        /// filters apply. With no match a new empty EMobMenuCL is returned. With several matches
        /// each one is read in turn, and the last read is returned.
        /// </summary>
        public EMobMenuCL OkuKey(long kodu)
        {
            EMobMenuCL menu = new EMobMenuCL();
            string strSql = "Select ID FROM EMOBMENU WHERE ID > 0 AND KODU > 0 AND KODU = " + SqlVtIslem.SqlKolonEkle(kodu);
            DataTable dt = null;
            dt = VtIslem.ExecuteReader(strSql);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    menu = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                }
            }
            return menu;
        }

        /// <summary>
        /// Counts every EMOBMENU row without the ID and KODU filters the other reads use, so rows
        /// with zero or negative values are counted too.
        /// </summary>
        public int MenuKontrol()
        {
            EMobMenuCL menu = new EMobMenuCL();
            string strSql = "Select Count(0) FROM EMOBMENU";
            return ObjeDonustur.KentInt(VtIslem.ExecuteScalar(strSql));
        }

        /// <summary>
        /// Saves the caller's object. menu is the same reference as paramMenu, so every change made
        /// here is visible to the caller. The last-change audit fields come from the request. The
        /// first-record columns are removed from the change list so the update does not overwrite
        /// when and by whom the row was created.
        /// </summary>
        public EMobMenuCL Kayit(EMobMenuCL paramMenu, ServisIstek paramIstek)
        {
            EMobMenuCL menu = new EMobMenuCL();
            menu = paramMenu;
            menu.SetDegisenler(menu.LogIslemNo = paramMenu.LogIslemNo);
            menu.SetDegisenler(menu.LinkId = paramIstek.LinkNo);
            menu.SetDegisenler(menu.SonKayitKullaniciId = paramIstek.KullaniciId);
            menu.SetDegisenler(menu.SonKayitTarihi = paramIstek.SistemTarih);
            menu.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            menu.SetDegisenlerBosalt("ILKKAYITTARIHI");
            menu.KayitEdildimi = false;

            // Inserts only for an object that was not read from the table and has no ID. The
            // insert writes ID 0 with IdArttirKeyYok, and the returned PkValue becomes the
            // object's ID. ADI, AKTIF and LOGIN are not in the insert list; they reach the row
            // through the update below.
            if (menu.KayitVarmi == false && ObjeDonustur.KentLong(menu.Id) == 0)
            {
                KentIdReturn _id = new KentIdReturn();
                _id = VtIslem.VtDorlezaId(
                    "EMOBMENU",
                new KentColumn() { ColAd = "ID", ColValue = 0 },
                KentIdIslemTuru.IdArttirKeyYok,
                null,
                new List<KentColumn>
                {
                    new KentColumn { ColAd = "PARENTID", ColValue = menu.ParentId },
                    new KentColumn { ColAd = "KODU", ColValue = menu.Kodu },
                    new KentColumn { ColAd = "NESNEID", ColValue = menu.NesneId },
                    new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                    new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                    new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = paramIstek.KullaniciId },
                    new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih },
                    new KentColumn { ColAd = "LOGISLEMNO", ColValue = paramMenu.LogIslemNo }
                });
                menu.SetDegisenler(menu.Id = _id.PkValue);
            }
            // Runs for both new and existing rows. If it throws, the exception leaves the method
            // and KayitEdildimi stays false.
            VtIslem.ExecuteNonQuery(menu.GetUpdate());

            menu.KayitEdildimi = true;

            return menu;
        }

        /// <summary>
        /// Deletes a menu row only for a positive ID; otherwise an empty object with no flags set
        /// is returned. The row is read first, outside the transaction, so that a failure can
        /// return it with SonucAciklama filled in.
        /// </summary>
        public EMobMenuCL Iptal(EMobMenuCL paramMenu, ServisIstek paramIstek)
        {
            EMobMenuCL menu = new EMobMenuCL();
            if (ObjeDonustur.KentLong(paramMenu.Id) > 0)
            {
                menu = OkuId(paramMenu.Id);

                // The audit update and the delete share one TransactionScope, and returning from a
                // catch without calling Complete leaves both uncommitted. The audit columns are
                // written first, so the row carries the cancelling user, date and log number at
                // the moment it is removed.
                using (TransactionScope ts = new TransactionScope())
                {
                    string strSql;
                    try
                    {
                        strSql = string.Format(
                                        @"UPDATE EMOBMENU
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(paramMenu.Id),
                                        SqlVtIslem.SqlKolonEkle(paramMenu.LogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId),
                                        SqlVtIslem.SqlKolonEkle(paramIstek.SistemTarih)
                                        );
                        VtIslem.ExecuteNonQuery(strSql);
                    }
                    catch (OracleException oex)
                    {
                        menu.SonucAciklama = oex.Message;
                        ts.Dispose();
                        return menu;
                    }
                    try
                    {
                        strSql = "Delete FROM EMOBMENU WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(paramMenu.Id);
                        VtIslem.ExecuteNonQuery(strSql);
                    }
                    catch (OracleException oex)
                    {
                        // A recognised error number gets its message from KentHata.GetHata. When
                        // that returns null, the fixed text "İptal edilemiyor" is used instead.
                        menu.SonucAciklama = KentHata.GetHata(oex.Number) ?? "İptal edilemiyor";
                        ts.Dispose();
                        return menu;
                    }

                    ts.Complete();
                }

                // On success the returned object is a fresh one with only IptalEdildimi set, not
                // the deleted row's data.
                menu = new EMobMenuCL();
                menu.IptalEdildimi = true;
            }
            return menu;
        }

        /// <summary>
        /// Returns the menu as a tree. Roots are rows with PARENTID 0, each level follows PARENTID
        /// to its parent's ID, and NOCYCLE stops at loops. LEVEL gives the depth (1 for roots),
        /// CONNECT_BY_ROOT gives the top ancestor's ID and name, and COCUKVARMI counts direct
        /// children. UZUNADI is the name path, such as "&gt;Beyanlar &gt;Su" for Su under Beyanlar.
        /// Siblings are ordered by KODU. The ID and KODU filter runs after the tree is built, so it
        /// drops those rows but not their descendants.
        /// </summary>
        public DataTable MenuListe(EMobMenuTanitimType pType)
        {
            string strSql = " SELECT ID, PARENTID,NESNEID, KODU, ADI, TO_CHAR(AKTIF) AS AKTIF,TO_CHAR(LOGIN) AS LOGIN,\r\n" +
                            "                               LEVEL SEVIYE,\r\n" +
                            "                               CONNECT_BY_ROOT ID  as BABAID,\r\n" +
                            "                               CONNECT_BY_ROOT ADI as BABAADI,\r\n" +
                            "                               (SELECT COUNT(C.ID) FROM  EMOBMENU C WHERE EMOBMENU.ID = C.PARENTID) AS COCUKVARMI,\r\n" +
                            "                               SYS_CONNECT_BY_PATH(ADI,'>') AS UZUNADI\r\n" +
                            "                        FROM EMOBMENU WHERE ID > 0 AND KODU > 0\r\n" +
                            "                             START WITH PARENTID = 0\r\n" +
                            "                             CONNECT BY NOCYCLE PRIOR ID = PARENTID \r\n" +
                            "                             ORDER SIBLINGS BY KODU ";
            DataTable dtMenu = VtIslem.ExecuteReader(strSql);
            dtMenu.TableName = "EMOBMENU";

            return dtMenu;
        }
        /// <summary>
        /// Holds the built-in menu in a DataTable whose columns are, in order, ID, KODU, PARENTID,
        /// NESNEID, ADI, AKTIF and LOGIN. It then makes sure each entry exists in EMOBMENU and
        /// returns the table named EMOBMENUSABIT.
        /// </summary>
        public DataTable SabitMenuYukle(ServisIstek pType)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(long));
            dt.Columns.Add("KODU", typeof(long));
            dt.Columns.Add("PARENTID", typeof(long));
            dt.Columns.Add("NESNEID", typeof(long));
            dt.Columns.Add("ADI", typeof(string));
            dt.Columns.Add("AKTIF", typeof(int));
            dt.Columns.Add("LOGIN", typeof(int));

            // Top-level entries have PARENTID 0, and children point at their parent's ID, not its
            // KODU: row 21 sits under row 20. Parents are added before their children, so they are
            // also inserted first.
            dt.Rows.Add(20, 200, 0, 1733228619, "Tarifeler ", 1, 0);
            dt.Rows.Add(21, 201, 20, 1733228612, "Emlak İnşaat Maliyet Fiyatları ", 1, 0);
            dt.Rows.Add(22, 202, 20, 1733228625, "Emlak Mahalle Sokak Fiyatları  ", 1, 0);
            dt.Rows.Add(23, 203, 20, 1733234032, "Emlak Arazi Fiyatları  ", 1, 0);
            dt.Rows.Add(24, 204, 20, 1733232630, "Çtv Grup/Derece Fiyatları ", 1, 0);

            dt.Rows.Add(30, 300, 0, 1731757191, "Başvurular", 1, 0);
            dt.Rows.Add(31, 301, 30, 1731757195, "İlan Reklam Başvurusu", 1, 0);
            dt.Rows.Add(32, 302, 30, 1731757202, "İstek Şikayet Bildirimi", 1, 0);
            dt.Rows.Add(33, 303, 30, 1731757210, "Bilgi Edinme Başvurusu", 1, 0);
            dt.Rows.Add(34, 304, 30, 2033233794, "7440 Yapılandırma Başvurusu", 1, 0);

            dt.Rows.Add(40, 400, 0, 1731757247, "Mezarlık", 1, 0);

            dt.Rows.Add(50, 500, 0, 1731757252, "Ebys Evrak Doğrulama", 1, 0);

            dt.Rows.Add(55, 550, 0, 1731757241, "Bordro", 1, 0);

            dt.Rows.Add(60, 600, 0, 1731757140, "Beyanlar ", 1, 0);
            dt.Rows.Add(61, 701, 60, 1731757146, "Emlak  ", 1, 0);
            dt.Rows.Add(62, 702, 60, 1731757151, "Su", 1, 0);
            dt.Rows.Add(63, 703, 60, 1731757155, "Çtv", 1, 0);
            dt.Rows.Add(64, 704, 60, 1731757163, "Reklam", 1, 0);
            dt.Rows.Add(65, 705, 60, 1731757169, "Genel Tahakkuk", 1, 0);
            dt.Rows.Add(66, 706, 60, 1731757175, "Kira", 1, 0);


            dt.Rows.Add(80, 800, 0, 1731757215, "Sorgulamalar", 1, 0);
            dt.Rows.Add(81, 801, 80, 1731757222, "Ödemelerim", 1, 0);
            dt.Rows.Add(82, 802, 80, 1731757226, "İstek Şikayet Sorgulama", 1, 0);
            dt.Rows.Add(83, 803, 80, 1731757231, "Evrak Takip Sorgulama", 1, 0);
            dt.Rows.Add(85, 805, 80, 1733140248, "Borç Sorgulama(Detaylı)", 1, 0);

            // --- Veriler üzerinde döngü ile kayıt oluştur ---
            foreach (DataRow row in dt.Rows)
            {
                long id = ObjeDonustur.KentLong(row["ID"]);
                long kodu = ObjeDonustur.KentLong(row["KODU"]);
                long parentid = ObjeDonustur.KentLong(row["PARENTID"]);
                long nesneid = ObjeDonustur.KentLong(row["NESNEID"]);
                int aktif = ObjeDonustur.KentInt(row["AKTIF"]);
                int login = ObjeDonustur.KentInt(row["LOGIN"]);
                string Adi = ObjeDonustur.KentString(row["ADI"]);

                // Each entry is looked up by its fixed ID. OkuId only sees rows with positive ID
                // and KODU, which holds for every entry here.
                EMobMenuCL EmMenu = new EMobMenuCL();

                // Belirtilen ID ile mevcut kayıt kontrolü yap
                EmMenu = OkuId(id);


                // The fixed values are assigned onto the object just read, replacing in it
                // whatever the table held for the same ID.
                EmMenu.SetDegisenler(EmMenu.Id = id);
                EmMenu.SetDegisenler(EmMenu.Kodu = kodu);
                EmMenu.SetDegisenler(EmMenu.ParentId = parentid);
                EmMenu.SetDegisenler(EmMenu.NesneId = nesneid);
                EmMenu.SetDegisenler(EmMenu.Aktif = aktif);
                EmMenu.SetDegisenler(EmMenu.Adi = Adi);
                EmMenu.SetDegisenler(EmMenu.Login = login);

                // Eğer kayıt yoksa, INSERT komutu çalıştır
                if (EmMenu.KayitVarmi == false)
                {
                    // A missing entry is inserted under its own ID through IdSabitKeyYok, unlike
                    // the IdArttirKeyYok call in Kayit. The user columns stay null, and both dates
                    // take the server's local clock.
                    KentIdReturn _id = new KentIdReturn();
                    _id = VtIslem.VtDorlezaId(
                        "EMOBMENU",
                        new KentColumn() { ColAd = "ID", ColValue = id },
                        KentIdIslemTuru.IdSabitKeyYok,
                        null,
                        new List<KentColumn>
                    {
                        new KentColumn { ColAd = "KODU", ColValue = kodu},
                        new KentColumn { ColAd = "PARENTID", ColValue = parentid},
                        new KentColumn { ColAd = "NESNEID", ColValue = nesneid},
                        new KentColumn { ColAd = "LOGIN", ColValue = login },
                        new KentColumn { ColAd = "AKTIF", ColValue = aktif },
                        new KentColumn { ColAd = "ADI", ColValue = Adi },
                        new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = null },
                        new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = DateTime.Now },
                        new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = null },
                        new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = DateTime.Now },
                        new KentColumn { ColAd = "LOGISLEMNO", ColValue = null}
                    });

                }

                // Güncelleme işlemi

                EmMenu.GetUpdate();

            }
            // The returned table is the fixed list as built above, not the database contents.
            dt.TableName = "EMOBMENUSABIT";

            return dt;
        }

    }
}
