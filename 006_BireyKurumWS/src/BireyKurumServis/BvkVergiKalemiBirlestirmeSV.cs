/*
 * Merges one tax item into another: OkuKey looks up an item by code, and Kayit moves every
 * reference from the old item's Id to the new one's and then deletes the old item with its
 * dependent rows. Both methods check the request through ServisIstekIslemCI.IstekKontrol before
 * touching data. Refusals and database errors are reported by setting IslemSonuc to true with an
 * explanation in IslemSonucAciklama. Kayit runs all its statements inside one TransactionScope and
 * stamps each changed row with the same log number, user and system date.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using BireyKurum.Lib;
using BireyKurum.Lib.BireyKurumServis;
using Numarataj.WS.CIslem;
using Oracle.DataAccess.Client;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.CIslem;
using System;
using System.Runtime.Serialization.Json;
using System.Transactions;

namespace BireyKurum.WS.BireyKurumServis
{
    public class BvkVergiKalemiBirlestirmeSV : IBvkVergiKalemiBirlestirmeSV
    {
        
        #region VBirlestir

        /// <summary>
        /// Resolves aramaKodu to a tax item and returns it in VergiKalemi.
        /// </summary>
        public SbtVergiKalemiBirlestirmeType OkuKey(SbtVergiKalemiBirlestirmeType pType)
        {
            SbtVergiKalemiBirlestirmeType tip = new SbtVergiKalemiBirlestirmeType();

            //Yetki kontrolü içeride.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The item is returned even when it does not exist, so callers should check KayitVarmi
            // or the message.
            tip.VergiKalemi = new SbtVergiKalemiCI().OkuKey(pType.aramaKodu);
            // A missing item is reported as IslemSonuc true plus a message; a found item returns
            // with IslemSonuc untouched.
            if (tip.VergiKalemi.KayitVarmi == false)
            {
                tip.IslemSonuc = true;
                tip.IslemSonucAciklama = "Vergi Kalemi tanımlı değil";
                return tip;
            }
            return tip;
        }

        /// <summary>
        /// Replaces the old tax item (aramaKodu) with the new one (aramayeniKodu) across all tables
        /// below. For example, with old Id 12 and new Id 34, accrual, advert-scope, rent-account
        /// and user-item rows carrying 12 are set to 34, and the fixed-accrual, declaration-type,
        /// price and payment-plan rows for 12 are deleted.
        /// </summary>
        public SbtVergiKalemiBirlestirmeType Kayit(SbtVergiKalemiBirlestirmeType pType)
        {
            
            // One value from DateTime.Now.Ticks is written to LOGISLEMNO on every row this call
            // updates, tying them to a single operation.
            string logislemno = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);
            SbtVergiKalemiBirlestirmeType tip = new SbtVergiKalemiBirlestirmeType();

            //Yetki kontrolü içeride.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            SbtVergiKalemiCL SbtVergiKalemiCL = new SbtVergiKalemiCL();
            SbtVergiKalemiCL SbtVergiKalemiYeniCL = new SbtVergiKalemiCL();
            // Both items are read before any checks so that each refusal below can name which code
            // was not found.
            SbtVergiKalemiCL = new SbtVergiKalemiCI().OkuKey(pType.aramaKodu);
            

            SbtVergiKalemiYeniCL = new SbtVergiKalemiCI().OkuKey(pType.aramayeniKodu);


            // Each check returns before the transaction opens, so a refused request changes
            // nothing.
            if (SbtVergiKalemiCL.KayitVarmi == false)
            {
                tip.IslemSonuc = true;
                tip.IslemSonucAciklama = "Eski Vergi Kalemi tanımlı değil";
                return tip;
            }
            if (SbtVergiKalemiYeniCL.KayitVarmi == false)
            {
                tip.IslemSonuc = true;
                tip.IslemSonucAciklama = "Yeni Vergi Kalemi tanımlı değil";
                return tip;
            }
            // Merging an item into itself would repoint rows and then delete the item they now
            // point to, so equal Ids are refused.
            if (object.Equals(SbtVergiKalemiCL.Id, SbtVergiKalemiYeniCL.Id))
            {
                tip.IslemSonuc = true;
                tip.IslemSonucAciklama = "Eski ve yeni Vergi Kalemi aynı olamaz";
                return tip;
            }


            // Disposing the scope without Complete rolls back the ambient transaction, so work
            // that enlisted in it is undone when any step fails.
            using (TransactionScope scope = new TransactionScope())
            {
                #region BVKTAHAKKUKDETAY
                // Repoints accrual detail rows to the new item and records who made the change,
                // when, and under which log number.
                string sql = @"UPDATE BVKTAHAKKUKDETAY SET 
                              SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(SbtVergiKalemiYeniCL.Id) + @",       
                           SONKAYITKULLANICIID = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + @",       
                           SONKAYITTARIHI = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + @",  
                           LOGISLEMNO = " + SqlVtIslem.SqlKolonEkle(logislemno) + @"
                             WHERE SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(SbtVergiKalemiCL.Id);
                try
                {
                    VtIslem.ExecuteNonQuery(sql);
                }
                catch (Exception hata)
                {
                    // Each step follows the same pattern: report the database message, abandon the
                    // transaction, and return without running the later steps.
                    tip.IslemSonuc = true;
                    tip.IslemSonucAciklama = hata.Message;
                    scope.Dispose();
                    return tip;
                }

                #endregion
                #region BVKBEYANKAPSAMREKLAM

                // Advertisement declaration scope rows are repointed the same way as the accrual
                // details.
                sql = @"UPDATE BVKBEYANKAPSAMREKLAM SET 
                           SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(SbtVergiKalemiYeniCL.Id) + @",       
                           SONKAYITKULLANICIID = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + @",       
                           SONKAYITTARIHI = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + @",  
                           LOGISLEMNO = " + SqlVtIslem.SqlKolonEkle(logislemno) + @"
                           WHERE SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(SbtVergiKalemiCL.Id);
                try
                {
                    VtIslem.ExecuteNonQuery(sql);
                }
                catch (Exception hata)
                {
                    tip.IslemSonuc = true;
                    tip.IslemSonucAciklama = hata.Message;
                    scope.Dispose();
                    return tip;
                }

                #endregion
                #region BVKBEYANHESAPKIRA

                // Rent account declaration rows are repointed to the new item.
                sql = @"UPDATE BVKBEYANHESAPKIRA SET 
                           SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(SbtVergiKalemiYeniCL.Id) + @",       
                           SONKAYITKULLANICIID = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + @",       
                           SONKAYITTARIHI = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + @",  
                           LOGISLEMNO = " + SqlVtIslem.SqlKolonEkle(logislemno) + @"
                           WHERE SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(SbtVergiKalemiCL.Id);
                try
                {
                    VtIslem.ExecuteNonQuery(sql);
                }
                catch (Exception hata)
                {
                    tip.IslemSonuc = true;
                    tip.IslemSonucAciklama = hata.Message;
                    scope.Dispose();
                    return tip;
                }

                #endregion                

                #region SBTEKTAKKUKVERGIKALEMI

                
                // Rows of the old item are stamped with this operation's log number, user and date
                // before the DELETE below removes them.
                sql = string.Format(@"UPDATE SBTEKTAKKUKVERGIKALEMI
                                    SET 
                                    LOGISLEMNO = {0},
                                    SONKAYITKULLANICIID = {1},
                                    SONKAYITTARIHI = {2}
                                    WHERE SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(SbtVergiKalemiCL.Id),
                    SqlVtIslem.SqlKolonEkle(logislemno),
                    SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                    SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                    );

                try
                {
                    VtIslem.ExecuteNonQuery(sql);
                }
                catch (OracleException err)
                {
                    // Only OracleException is caught here; any other exception leaves the using
                    // block, which also disposes the scope without Complete.
                    tip.IslemSonuc = true;
                    tip.IslemSonucAciklama = err.Message;
                    scope.Dispose();
                    return tip;
                }

                // Rows linking the old item to fixed accruals are removed rather than moved to the
                // new item.
                sql = "DELETE FROM  SBTEKTAKKUKVERGIKALEMI WHERE SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(SbtVergiKalemiCL.Id);
                try
                {
                    VtIslem.ExecuteNonQuery(sql);

                }
                catch (Exception hata)
                {
                    tip.IslemSonuc = true;
                    tip.IslemSonucAciklama = hata.Message;
                    scope.Dispose();
                    return tip;
                }

                #endregion
                #region SBTBEYANTIPIVERGIKALEMI
                
                // Declaration-type rows for the old item are stamped before being deleted below.
                sql = string.Format(@"UPDATE SBTBEYANTIPIVERGIKALEMI
                                    SET 
                                    LOGISLEMNO = {0},
                                    SONKAYITKULLANICIID = {1},
                                    SONKAYITTARIHI = {2}
                                    WHERE SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(SbtVergiKalemiCL.Id),
                    SqlVtIslem.SqlKolonEkle(logislemno),
                    SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                    SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                    );

                try
                {
                    VtIslem.ExecuteNonQuery(sql);
                }
                catch (OracleException err)
                {
                    tip.IslemSonuc = true;
                    tip.IslemSonucAciklama = err.Message;
                    scope.Dispose();
                    return tip;
                }

                // The old item's declaration-type links are dropped; the new item keeps only its
                // own.
                sql = "DELETE FROM  SBTBEYANTIPIVERGIKALEMI WHERE SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(SbtVergiKalemiCL.Id);
                try
                {
                    VtIslem.ExecuteNonQuery(sql);

                }
                catch (Exception hata)
                {
                    tip.IslemSonuc = true;
                    tip.IslemSonucAciklama = hata.Message;
                    scope.Dispose();
                    return tip;
                }

                #endregion









                #region SBTVERGIKALEMIFIYATLARI
                // Here the SQL string is also built inside the try, but only OracleException is
                // caught, as in the other stamp steps.
                try
                {
                sql = string.Format(@"UPDATE SBTVERGIKALEMIFIYATLARI
                                    SET 
                                    LOGISLEMNO = {0},
                                    SONKAYITKULLANICIID = {1},
                                    SONKAYITTARIHI = {2}
                                    WHERE SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(SbtVergiKalemiCL.Id),
                    SqlVtIslem.SqlKolonEkle(logislemno),
                    SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                    SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                    );

                
                    VtIslem.ExecuteNonQuery(sql);
                }
                catch (OracleException err)
                {
                    tip.IslemSonuc = true;
                    tip.IslemSonucAciklama = err.Message;
                    scope.Dispose();
                    return tip;
                }

                // Price rows of the old item are deleted, not carried over to the new item.
                sql = "DELETE FROM  SBTVERGIKALEMIFIYATLARI WHERE SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(SbtVergiKalemiCL.Id);
                try
                {
                    VtIslem.ExecuteNonQuery(sql);

                }
                catch (Exception hata)
                {
                    tip.IslemSonuc = true;
                    tip.IslemSonucAciklama = hata.Message;
                    scope.Dispose();
                    return tip;
                }

                #endregion
                #region SBTVERFIKALEMIODEMEPLANI
                
                try
                {
                // Payment-plan rows are only stamped here; their DELETE runs after the user-item
                // step below.
                sql = string.Format(@"UPDATE SBTVERGIKALEMIODEMEPLANI
                                    SET 
                                    LOGISLEMNO = {0},
                                    SONKAYITKULLANICIID = {1},
                                    SONKAYITTARIHI = {2}
                                    WHERE SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(SbtVergiKalemiCL.Id),
                    SqlVtIslem.SqlKolonEkle(logislemno),
                    SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                    SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                    );


                    VtIslem.ExecuteNonQuery(sql);
                }
                catch (OracleException err)
                {
                    tip.IslemSonuc = true;
                    tip.IslemSonucAciklama = err.Message;
                    scope.Dispose();
                    return tip;
                }

                #endregion

                #region SBTKULANICIVERGIKALEMI
                // User assignments of the old item are moved to the new one instead of being
                // deleted.
                sql = @"UPDATE SBTKULANICIVERGIKALEMI SET 
                           SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(SbtVergiKalemiYeniCL.Id) + @",       
                           SONKAYITKULLANICIID = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + @",       
                           SONKAYITTARIHI = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + @",  
                           LOGISLEMNO = " + SqlVtIslem.SqlKolonEkle(logislemno) + @"
                           WHERE SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(SbtVergiKalemiCL.Id);
                try
                {
                    VtIslem.ExecuteNonQuery(sql);
                }
                catch (OracleException err)
                {
                    tip.IslemSonuc = true;
                    tip.IslemSonucAciklama = err.Message;
                    scope.Dispose();
                    return tip;
                }

                #endregion

                #region SBTVERGIKALEMIODEMEPLANI
                
                // Deletes the payment-plan rows stamped earlier.
                sql = "DELETE FROM  SBTVERGIKALEMIODEMEPLANI WHERE SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(SbtVergiKalemiCL.Id);
                try
                {
                    VtIslem.ExecuteNonQuery(sql);

                }
                catch (Exception hata)
                {
                    tip.IslemSonuc = true;
                    tip.IslemSonucAciklama = hata.Message;
                    scope.Dispose();
                    return tip;
                }

                #endregion

                #region SBTVERGIKALEMI
                
                try
                {
                // The old item row itself is stamped and deleted last, after every table shown
                // that refers to it by SBTVERGIKALEMIID has been repointed or cleared.
                sql = string.Format(@"UPDATE SBTVERGIKALEMI
                                    SET 
                                    LOGISLEMNO = {0},
                                    SONKAYITKULLANICIID = {1},
                                    SONKAYITTARIHI = {2}
                                    WHERE ID = " + SqlVtIslem.SqlKolonEkle(SbtVergiKalemiCL.Id),
                    SqlVtIslem.SqlKolonEkle(logislemno),
                    SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                    SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                    );


                    VtIslem.ExecuteNonQuery(sql);
                }
                catch (OracleException err)
                {
                    tip.IslemSonuc = true;
                    tip.IslemSonucAciklama = err.Message;
                    scope.Dispose();
                    return tip;
                }

                // Removes the old tax item; after this only the new item's Id remains on the rows
                // that were repointed.
                sql = "DELETE FROM SBTVERGIKALEMI WHERE ID = " + SqlVtIslem.SqlKolonEkle(SbtVergiKalemiCL.Id);
                try
                {
                    VtIslem.ExecuteNonQuery(sql);

                }
                catch (Exception hata)
                {
                    tip.IslemSonuc = true;
                    tip.IslemSonucAciklama = hata.Message;
                    scope.Dispose();
                    return tip;
                }
                #endregion



                // Reached only when every step succeeded; without this call, leaving the using
                // block would roll all changes back.
                scope.Complete();
            }




            // On success the result carries neither IslemSonuc true nor a message set by this
            // method.
            return tip;
        }


        #endregion

    }
}
