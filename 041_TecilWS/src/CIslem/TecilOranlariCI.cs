/*
 * Maintains the TECILORANLARI table of tecil rates, keyed by tecil type, year and month. OkuId is
 * the single full-row reader, and the lookup, save and listing methods all go through it. Kayit
 * replaces a whole tecil type. In one transaction per row, it first stamps and then deletes every
 * existing row of that type. It then inserts or updates one row for each table entry. Iptal stamps
 * and deletes a single row by id inside a transaction and reports failure through SonucAciklama.
 * Yukle lists a type's rows in year and month order.
 */
using System.Collections.Generic;
using System.Data;
using System.Transactions;
using Kent.Common;
using Oracle.DataAccess.Client;
using SabitTanitimlar.Lib.CInterface;

namespace Tecil.WS.CIslem
{
    public class TecilOranlariCI
    {
        
        /// <summary>
        /// Loads one row by id and passes each column assignment through SetDegisenler. KayitVarmi
        /// is set only when a row is found, so an unknown id returns a fresh object whose
        /// KayitVarmi was never set here.
        /// </summary>
        public Tecil.Lib.CLib.TecilOranlariCL OkuId(long id)
        {
            string komut = "";
            Tecil.Lib.CLib.TecilOranlariCL _donus = new Tecil.Lib.CLib.TecilOranlariCL();
            komut = "Select * FROM TECILORANLARI " +
                "WHERE ID > 0 " +
                "AND ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(id);
            DataTable dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(komut);
            if (dt.Rows.Count > 0)
            {
                // If several rows were returned, each iteration overwrites the same object and the
                // last row wins.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    _donus.KayitVarmi = true;
                    _donus.SetDegisenler(_donus.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    _donus.SetDegisenler(_donus.Teciltipi = ObjeDonustur.KentDbInt(dt.Rows[i]["TECILTIPI"]));
                    _donus.SetDegisenler(_donus.Yili = ObjeDonustur.KentDbInt(dt.Rows[i]["YILI"]));
                    _donus.SetDegisenler(_donus.Ay = ObjeDonustur.KentDbInt(dt.Rows[i]["AY"]));
                    _donus.SetDegisenler(_donus.Oran = ObjeDonustur.KentDbDecimal(dt.Rows[i]["ORAN"]));
                    _donus.SetDegisenler(_donus.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]));
                    _donus.SetDegisenler(_donus.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    _donus.SetDegisenler(_donus.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    _donus.SetDegisenler(_donus.IlkKayitTarihi = ObjeDonustur.KentDbDate( dt.Rows[i]["ILKKAYITTARIHI"]));
                    _donus.SetDegisenler(_donus.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    _donus.SetDegisenler(_donus.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }
            return _donus;
        }

        /// <summary>
        /// Finds the row for a type, year and month and returns it fully loaded through OkuId. When
        /// nothing matches, the fresh object is returned without KayitVarmi being set, and Kayit
        /// treats that as "insert needed".
        /// </summary>
        public Tecil.Lib.CLib.TecilOranlariCL TeciltipiYiliAyOku(int Teciltipi, int Yili,int ay)
        {
            string komut = "";
            Tecil.Lib.CLib.TecilOranlariCL _donus = new Tecil.Lib.CLib.TecilOranlariCL();
            komut = "Select ID FROM TECILORANLARI " +
                "WHERE ID > 0 " +
                " AND TECILTIPI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Teciltipi) +
                " AND YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yili) +
                " AND AY = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(ay) ;
            DataTable dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(komut);
            if (dt.Rows.Count > 0)
            {
                // Each match replaces _donus with a new OkuId result, so with duplicate keys the
                // last match is returned.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    _donus.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]);
                    if (_donus.Id > 0)
                    {
                        _donus = OkuId(_donus.Id);
                    }
                }
            }

            return _donus;
        }

        /// <summary>
        /// Saves the full rate table for pType.Teciltipi. All existing rows of that type are
        /// removed first, then the entries in pType.Tablo are written.
        /// </summary>
        public void Kayit(Tecil.Lib.CInterface.TecilOranlariType pType)
        {
            string komut ="";
            Tecil.Lib.CLib.TecilOranlariCL _donus = new Tecil.Lib.CLib.TecilOranlariCL();
            BelmeRo.WS.Vt.KentIdReturn result = new BelmeRo.WS.Vt.KentIdReturn();

            int _Teciltipi = 0;
            int _Yili = 0;
            int _Ay = 0;
            decimal _Oran;
            _Oran = 0;

            // Collects every existing row of this tecil type so that it can be removed before the
            // new table is written.
            komut = "Select ID FROM TECILORANLARI " +
                "WHERE ID > 0 " +
                "AND TECILTIPI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Teciltipi);
            DataTable dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(komut);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    _donus.Id = ObjeDonustur.KentLong(dt.Rows[i]["ID"]);
                    _donus = OkuId(_donus.Id);

                    // The stamp and the delete share one scope. A failure in either leaves the
                    // scope without Complete, so neither change is kept for that row.
                    using (TransactionScope trNew = new TransactionScope())
                    {
                        try
                        {
                            // Writes this call's log number, user and system date onto the row
                            // just before it is deleted.
                            komut = string.Format(@"UPDATE TECILORANLARI
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(_donus.Id),
                                          BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.LogIslemNo),
                                          BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                          BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                                            );
                            BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(komut);
                        }
                        catch (OracleException)
                        {
                            // Rethrowing leaves the using block without Complete, which rolls back
                            // the scope and stops the whole save, including rows not yet
                            // processed.
                            throw;
                        }

                        try
                        {
                            komut = "Delete FROM TECILORANLARI " +
                                "WHERE ID > 0 " +
                                "AND ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(_donus.Id);
                            BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(komut);
                        }
                        catch (OracleException)
                        {
                            throw;
                        }
                        trNew.Complete();
                    }


                }
            }

            // Rows are written one entry at a time after the deletions. An exception here leaves
            // the earlier deletions and writes in place.
            foreach (Tecil.Lib.CLib.TecilOranlariTablo tablo in pType.Tablo)
            {
                _Teciltipi = ObjeDonustur.KentInt(tablo.Teciltipi);
                _Yili = ObjeDonustur.KentInt(tablo.Yili);
                _Ay = ObjeDonustur.KentInt(tablo.Ay);
                _Oran = ObjeDonustur.KentDecimal(tablo.Oran);

                // Entries with a year of 0 or less are skipped entirely.
                if (!(_Yili > 0))
                {
                    continue;
                }

                long PkValue = 0;

                // The lookup uses the entry's own Teciltipi. After the deletions above, a match
                // normally comes from an earlier entry in this same table. For example, two
                // entries for the same year and month insert once and then update that row, so the
                // second entry's Oran is the one kept.
                _donus = TeciltipiYiliAyOku(_Teciltipi, _Yili, _Ay);

                bool KayitDurum = _donus.KayitVarmi;

                if (KayitDurum)
                {
                    PkValue = _donus.Id;
                }

                if (!KayitDurum)
                {
                    // A missing key inserts a new row through VtDorlezaId with TECILTIPI, YILI and
                    // AY as the key columns and the audit columns filled. The generated id comes
                    // back in PkValue.
                    result = new BelmeRo.WS.Vt.KentIdReturn();
                    result = BelmeRo.WS.Vt.VtIslem.VtDorlezaId("TECILORANLARI",
                                               new BelmeRo.WS.Vt.KentColumn { ColAd = "ID", ColValue = 0 },
                                               BelmeRo.WS.Vt.KentIdIslemTuru.IdArttirKeySabit,
                                               new List<BelmeRo.WS.Vt.KentColumn> {
                                        new BelmeRo.WS.Vt.KentColumn{ ColAd = "TECILTIPI", ColValue = _Teciltipi },
                                        new BelmeRo.WS.Vt.KentColumn{ ColAd = "YILI", ColValue = _Yili },
                                        new BelmeRo.WS.Vt.KentColumn{ ColAd = "AY", ColValue = _Ay },
                                               },
                                               new List<BelmeRo.WS.Vt.KentColumn> {
                                        new BelmeRo.WS.Vt.KentColumn{ ColAd = "ILKKAYITKULLANICIID", ColValue =  pType.ServisKontrol.KullaniciId},
                                        new BelmeRo.WS.Vt.KentColumn{ ColAd = "ILKKAYITTARIHI", ColValue =  pType.ServisKontrol.SistemTarih},
                                        new BelmeRo.WS.Vt.KentColumn{ ColAd = "SONKAYITKULLANICIID", ColValue = pType.ServisKontrol.KullaniciId},
                                        new BelmeRo.WS.Vt.KentColumn{ ColAd = "SONKAYITTARIHI", ColValue =  pType.ServisKontrol.SistemTarih},
                                        new BelmeRo.WS.Vt.KentColumn{ ColAd = "LOGISLEMNO", ColValue =  pType.LogIslemNo},
                                               }
                                               );
                    PkValue = result.PkValue;
                }

                // SetDegisenlerBosalt clears the change list first, so GetUpdate builds its UPDATE
                // from only the fields set below. The stored TECILTIPI comes from pType, not from
                // the entry.
                Tecil.Lib.CLib.TecilOranlariCL getrow = new Tecil.Lib.CLib.TecilOranlariCL();
                getrow.SetDegisenlerBosalt();
                getrow.SetDegisenler(getrow.Id = PkValue);
                getrow.SetDegisenler(getrow.Teciltipi = pType.Teciltipi);
                getrow.SetDegisenler(getrow.Yili = _Yili);
                getrow.SetDegisenler(getrow.Ay = _Ay);
                getrow.SetDegisenler(getrow.Oran = _Oran);

                getrow.SetDegisenler(getrow.LinkId = pType.ServisKontrol.LinkNo);
                getrow.SetDegisenler(getrow.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
                getrow.SetDegisenler(getrow.SonKayitTarihi = pType.ServisKontrol.SistemTarih);
                komut = getrow.GetUpdate();

                BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(komut);

            }
        }

        /// <summary>
        /// Deletes one rate row by id. On success it returns a new object with IptalEdildimi set.
        /// On a database error it returns the loaded row with SonucAciklama filled.
        /// </summary>
        public Tecil.Lib.CLib.TecilOranlariCL Iptal(SabitTanitimlar.Lib.CInterface.SbtGecikmeOranlariType pType)
        {
            string komut = "";
            Tecil.Lib.CLib.TecilOranlariCL _donus = new Tecil.Lib.CLib.TecilOranlariCL();
            // An id of 0 or less skips all work, and an empty object is returned with neither
            // IptalEdildimi nor SonucAciklama set.
            if (ObjeDonustur.KentLong(pType._id) > 0)
            {
                _donus = OkuId(pType._id);

                using (TransactionScope trNew = new TransactionScope())
                {
                    try
                    {
                        komut = string.Format(@"UPDATE TECILORANLARI
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(_donus.Id),
                                  BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.LogIslemNo),
                                  BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                  BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                                    );
                        BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(komut);
                    }
                    catch (OracleException ex)
                    {
                        // Disposing the scope without Complete rolls back the stamp, and the
                        // Oracle message is passed back to the caller.
                        _donus.SonucAciklama = ex.Message;
                        trNew.Dispose();
                        return _donus;
                    }

                    try
                    {
                        komut = "Delete FROM TECILORANLARI " +
                            "WHERE ID > 0 " +
                            "AND ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType._id);
                        BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(komut);
                    }
                    catch (OracleException ex)
                    {
                        // A known Oracle error number is turned into its message by KentHata, and
                        // anything else falls back to the fixed text. Disposing without Complete
                        // also rolls back the earlier stamp.
                        _donus.SonucAciklama = KentHata.GetHata(ex.Number) ?? "İptal edilemiyor"; // Hata kodlarını alıyor
                        trNew.Dispose();
                        return _donus;
                    }
                    trNew.Complete();
                }
                // After a committed delete, a fresh object replaces the loaded one, so the caller
                // sees only IptalEdildimi = true.
                _donus = new Tecil.Lib.CLib.TecilOranlariCL();
                _donus.IptalEdildimi = true;
            }
            return _donus;
        }
    
        /// <summary>
        /// Builds the rate table for one tecil type, sorted by year then month. The parameter is
        /// matched against TECILTIPI. Each listed id is reloaded through OkuId, which means one
        /// extra query per row.
        /// </summary>
        public Tecil.Lib.CInterface.TecilOranlariType Yukle(int paramGecikmeTipi)
        {
            string komut = "";

            Tecil.Lib.CInterface.TecilOranlariType _donus = new Tecil.Lib.CInterface.TecilOranlariType();
            Tecil.Lib.CLib.TecilOranlariCL BePrm = new Tecil.Lib.CLib.TecilOranlariCL();
            komut = "Select ID FROM TECILORANLARI " +
                "WHERE ID > 0 " +
                "AND TECILTIPI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(paramGecikmeTipi);
            komut += " ORDER BY YILI,AY";
            DataTable dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(komut);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    BePrm = new Tecil.Lib.CLib.TecilOranlariCL();
                    // The first line's object is replaced immediately by OkuId's result.
                    BePrm = OkuId(ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                    Tecil.Lib.CLib.TecilOranlariTablo kayit = new Tecil.Lib.CLib.TecilOranlariTablo();
                    kayit.Id = BePrm.Id;
                    kayit.Teciltipi = BePrm.Teciltipi;
                    kayit.Yili = BePrm.Yili;
                    // Ay and Oran go through KentInt and KentDecimal, so the table entry gets
                    // plain values even where the loaded row held a database-typed value.
                    kayit.Ay = ObjeDonustur.KentInt(BePrm.Ay);
                    kayit.Oran = ObjeDonustur.KentDecimal(BePrm.Oran);
                    _donus.Tablo.Add(kayit);
                }
            }
            return _donus;
        }
    }
}
