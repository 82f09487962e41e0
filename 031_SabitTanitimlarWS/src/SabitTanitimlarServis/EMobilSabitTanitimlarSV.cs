/*
 * Serves read-only lookups for mobile clients. Every method follows the same pattern: build an
 * empty response, check the caller's LisansNo, Kodu and Sifre through EMobilDestekCI.KurumSorgu,
 * then fetch one list or record from EMobilSabitTanitimlerCI. Failures are never thrown to the
 * caller. They are reported through the response's HataCLib, where a positive HataKodu means
 * failure and HataAciklama comes from EMobilSabitTanitimlerCI.HataAciklama. No state is shared
 * between calls, because every helper object is created anew for each request.
 */
namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    #region Using Directives
    using global::SabitTanitimlar.Lib.CInterface;

    using System;

    #endregion

    /// <summary>
    /// Every path returns the response object, so callers must read HataCLib.HataKodu before using
    /// the payload. A failed response may carry an empty list, or no payload at all.
    /// </summary>
    public class EMobilSabitTanitimlarSV : IEMobilSabitTanitimlarSV
    {
        /// <summary>
        /// Returns the full region list. Apart from the credentials in KurumSorguCLib, nothing in
        /// pType is used.
        /// </summary>
        public Lib.EMobil.Type.EMobilSabitTanitimlarBolgeListeCType BolgeList(Lib.EMobil.Type.EMobilSabitTanitimlarBolgeListeGType pType)
        {
            #region İşlem
            Lib.EMobil.Type.EMobilSabitTanitimlarBolgeListeCType carimDonus = new Lib.EMobil.Type.EMobilSabitTanitimlarBolgeListeCType();
            BelmeRo.Lib.EMobil.Lib.EMobilKurumCL kurumCLib = new BelmeRo.Lib.EMobil.Lib.EMobilKurumCL();          
            try
            {
                // The credential check runs first, and the object it returns becomes the
                // response's HataCLib. Every later error code and text is written onto that same
                // object.
                carimDonus.HataCLib = new BelmeRo.WS.CIslem.EMobilDestekCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                // Any positive code from the check ends the call before data is read, so the
                // caller receives the check's own code and text with no list.
                if (carimDonus.HataCLib.HataKodu > 0) return carimDonus;

                carimDonus.BolgeListCLib = new WS.CIslem.EMobilSabitTanitimlerCI().BolgeList();
                // An empty list is treated as an error, and the empty list stays attached to the
                // response. A response whose HataKodu is not positive therefore always holds at
                // least one region.
                if (carimDonus.BolgeListCLib.Count == 0)
                {
                    // Each method has its own empty-result code, running from 10111 here to 10121
                    // in GrupDereceFiyatListe, in method order. 10101 is shared by the catch
                    // blocks of every method except VergiKalemiOkuKey.
                    carimDonus.HataCLib.HataKodu = 10111;
                    carimDonus.HataCLib.HataAciklama = WS.CIslem.EMobilSabitTanitimlerCI.HataAciklama(carimDonus.HataCLib.HataKodu);
                    return carimDonus;
                }
            }
            #region Sabit Yakalar
            catch (Exception)
            {
                // Any exception is caught here and becomes code 10101 instead of reaching the
                // service caller. This includes the one raised when a helper returns null and
                // Count is then read.
                carimDonus.HataCLib.HataKodu = 10101;
                carimDonus.HataCLib.HataAciklama = WS.CIslem.EMobilSabitTanitimlerCI.HataAciklama(carimDonus.HataCLib.HataKodu);
                return carimDonus;
            }
            
            #endregion  
            #endregion
            // This line is reached only on success, where HataCLib still holds the check's code,
            // which is not above zero.
            return carimDonus;
        }

        /// <summary>
        /// Returns the price groups of the region given in pType.BolgeId. The credential check and
        /// error handling are the same as in BolgeList.
        /// </summary>
        public Lib.EMobil.Type.EMobilSabitTanitimlarFiyatGrubuListeCType FiyatGrubuList(Lib.EMobil.Type.EMobilSabitTanitimlarFiyatGrubuListeGType pType)
        {
            #region İşlem
            Lib.EMobil.Type.EMobilSabitTanitimlarFiyatGrubuListeCType carimDonus = new Lib.EMobil.Type.EMobilSabitTanitimlarFiyatGrubuListeCType();
            try
            {
                carimDonus.HataCLib = new BelmeRo.WS.CIslem.EMobilDestekCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (carimDonus.HataCLib.HataKodu > 0) return carimDonus;

                // pType.BolgeId is passed to the helper without any check, so only an empty result
                // is reported back, whatever value was sent.
                carimDonus.FiyatGrubuListCLib = new WS.CIslem.EMobilSabitTanitimlerCI().FiyatGrubuList(pType.BolgeId);
                if (carimDonus.FiyatGrubuListCLib.Count == 0)
                {
                    // 10112 covers every empty result, so the caller cannot tell why the lookup
                    // found nothing.
                    carimDonus.HataCLib.HataKodu = 10112;
                    carimDonus.HataCLib.HataAciklama = WS.CIslem.EMobilSabitTanitimlerCI.HataAciklama(carimDonus.HataCLib.HataKodu);
                    return carimDonus;
                }
            }
            #region Sabit Yakalar
            catch (Exception)
            {
                carimDonus.HataCLib.HataKodu = 10101;
                carimDonus.HataCLib.HataAciklama = WS.CIslem.EMobilSabitTanitimlerCI.HataAciklama(carimDonus.HataCLib.HataKodu);
                return carimDonus;
            }
            #endregion  
            #endregion
            return carimDonus;
        }

        /// <summary>
        /// Reads a single tax item by pType.Kodu rather than a list. Emptiness is therefore judged
        /// by the record's VergiKalemiVarMi flag instead of a Count.
        /// </summary>
        public Lib.EMobil.Type.EMobilSabitTanitimlarVergiKalemiOkuCType VergiKalemiOkuKey(Lib.EMobil.Type.EMobilSabitTanitimlarVergiKalemiOkuGType pType)
        {
            #region İşlem
            Lib.EMobil.Type.EMobilSabitTanitimlarVergiKalemiOkuCType carimDonus = new Lib.EMobil.Type.EMobilSabitTanitimlarVergiKalemiOkuCType();
            BelmeRo.Lib.EMobil.Lib.EMobilKurumCL kurumCLib = new BelmeRo.Lib.EMobil.Lib.EMobilKurumCL();
            try
            {
                carimDonus.HataCLib = new BelmeRo.WS.CIslem.EMobilDestekCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (carimDonus.HataCLib.HataKodu > 0) return carimDonus;

                carimDonus.VergiKalemiCLib = new WS.CIslem.EMobilSabitTanitimlerCI().VergiKalemiOkuKey(pType.Kodu);
                // VergiKalemiVarMi being false means no match. Code 10113 is set, and the record
                // the helper returned still stays in VergiKalemiCLib.
                if (carimDonus.VergiKalemiCLib.VergiKalemiVarMi == false)
                {
                    carimDonus.HataCLib.HataKodu = 10113;
                    carimDonus.HataCLib.HataAciklama = WS.CIslem.EMobilSabitTanitimlerCI.HataAciklama(carimDonus.HataCLib.HataKodu);
                    return carimDonus;
                }

            }
            #region Sabit Yakalar
            catch (Exception)
            {
                // Exceptions here map to 15001 instead of the 10101 used by the other methods. A
                // client that treats the general failure code specially must check both codes.
                carimDonus.HataCLib.HataKodu = 15001;
                carimDonus.HataCLib.HataAciklama = WS.CIslem.EMobilSabitTanitimlerCI.HataAciklama(carimDonus.HataCLib.HataKodu);
                return carimDonus;
            }
            #endregion  
            #endregion
            return carimDonus;
        }

        /// <summary>
        /// Lists tax item prices filtered by pType.Yili, pType.FiyatGrubuId and pType.BeyanTipi
        /// together, passed to the helper in that order.
        /// </summary>
        public Lib.EMobil.Type.EMobilSabitTanitimlarVergiKalemiFiyatlariListeOkuCType VergiKalemiFiyatlari(Lib.EMobil.Type.EMobilSabitTanitimlarVergiKalemiFiyatlariListeOkuGType pType)
        {
            #region İşlem
            Lib.EMobil.Type.EMobilSabitTanitimlarVergiKalemiFiyatlariListeOkuCType carimDonus = new Lib.EMobil.Type.EMobilSabitTanitimlarVergiKalemiFiyatlariListeOkuCType();
            try
            {
                carimDonus.HataCLib = new BelmeRo.WS.CIslem.EMobilDestekCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (carimDonus.HataCLib.HataKodu > 0) return carimDonus;

                carimDonus.VergiKalemiFiyatlariListeCLib = new WS.CIslem.EMobilSabitTanitimlerCI().VergiKalemiFiyatlari(pType.Yili, pType.FiyatGrubuId, pType.BeyanTipi);
                if (carimDonus.VergiKalemiFiyatlariListeCLib.Count == 0)
                {
                    // 10114 is set whenever the combined three-part filter matches nothing. The
                    // caller cannot tell which of the three values caused the empty result.
                    carimDonus.HataCLib.HataKodu = 10114;
                    carimDonus.HataCLib.HataAciklama = WS.CIslem.EMobilSabitTanitimlerCI.HataAciklama(carimDonus.HataCLib.HataKodu);
                    return carimDonus;
                }

            }
            #region Sabit Yakalar
            catch (Exception)
            {
                carimDonus.HataCLib.HataKodu = 10101;
                carimDonus.HataCLib.HataAciklama = WS.CIslem.EMobilSabitTanitimlerCI.HataAciklama(carimDonus.HataCLib.HataKodu);
                return carimDonus;
            }
            #endregion  
            #endregion
            return carimDonus;
        }

        /// <summary>
        /// Returns all usage types with no filter. An empty table becomes code 10115.
        /// </summary>
        public Lib.EMobil.Type.EMobilSabitTanitimlarKullanimTuruListeCType KullanimTuruList(Lib.EMobil.Type.EMobilSabitTanitimlarKullanimTuruListeGType pType)
        {
            #region İşlem
            Lib.EMobil.Type.EMobilSabitTanitimlarKullanimTuruListeCType carimDonus = new Lib.EMobil.Type.EMobilSabitTanitimlarKullanimTuruListeCType();
            BelmeRo.Lib.EMobil.Lib.EMobilKurumCL kurumCLib = new BelmeRo.Lib.EMobil.Lib.EMobilKurumCL();          
            try
            {
                carimDonus.HataCLib = new BelmeRo.WS.CIslem.EMobilDestekCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (carimDonus.HataCLib.HataKodu > 0) return carimDonus;

                carimDonus.KullanimTuruListCLib = new WS.CIslem.EMobilSabitTanitimlerCI().KullanimTuruList();
                if (carimDonus.KullanimTuruListCLib.Count == 0)
                {
                    carimDonus.HataCLib.HataKodu = 10115;
                    carimDonus.HataCLib.HataAciklama = WS.CIslem.EMobilSabitTanitimlerCI.HataAciklama(carimDonus.HataCLib.HataKodu);
                    return carimDonus;
                }
            }
            #region Sabit Yakalar
            catch (Exception)
            {
                carimDonus.HataCLib.HataKodu = 10101;
                carimDonus.HataCLib.HataAciklama = WS.CIslem.EMobilSabitTanitimlerCI.HataAciklama(carimDonus.HataCLib.HataKodu);
                return carimDonus;
            }
            
            #endregion  
            #endregion
            return carimDonus;
        }

        /// <summary>
        /// Reads construction cost values for one pair of pType.Yili and pType.KullanimTuruId. The
        /// helper method called is MaliyetBedeliOku, and its result is stored in
        /// MaliyetBedeliListCLib.
        /// </summary>
        public Lib.EMobil.Type.EMobilSabitTanitimlarInsaatMaliyetBedeliCType MaliyetBedeliList(Lib.EMobil.Type.EMobilSabitTanitimlarInsaatMaliyetBedeliGType pType)
        {
            #region İşlem
            Lib.EMobil.Type.EMobilSabitTanitimlarInsaatMaliyetBedeliCType carimDonus = new Lib.EMobil.Type.EMobilSabitTanitimlarInsaatMaliyetBedeliCType();
            BelmeRo.Lib.EMobil.Lib.EMobilKurumCL kurumCLib = new BelmeRo.Lib.EMobil.Lib.EMobilKurumCL();
            try
            {
                carimDonus.HataCLib = new BelmeRo.WS.CIslem.EMobilDestekCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (carimDonus.HataCLib.HataKodu > 0) return carimDonus;

                carimDonus.MaliyetBedeliListCLib = new WS.CIslem.EMobilSabitTanitimlerCI().MaliyetBedeliOku(pType.Yili, pType.KullanimTuruId);
                if (carimDonus.MaliyetBedeliListCLib.Count == 0)
                {
                    // 10116 is returned when no cost row exists for that year and usage type pair,
                    // even if each value on its own is valid.
                    carimDonus.HataCLib.HataKodu = 10116;
                    carimDonus.HataCLib.HataAciklama = WS.CIslem.EMobilSabitTanitimlerCI.HataAciklama(carimDonus.HataCLib.HataKodu);
                    return carimDonus;
                }
            }
            #region Sabit Yakalar
            catch (Exception)
            {
                carimDonus.HataCLib.HataKodu = 10101;
                carimDonus.HataCLib.HataAciklama = WS.CIslem.EMobilSabitTanitimlerCI.HataAciklama(carimDonus.HataCLib.HataKodu);
                return carimDonus;
            }
            
            #endregion  
            #endregion
            return carimDonus;
        }

        /// <summary>
        /// Returns every neighbourhood with no filter. An empty result becomes code 10117.
        /// </summary>
        public Lib.EMobil.Type.EMobilSabitTanitimlarMahalleListeCType MahalleList(Lib.EMobil.Type.EMobilSabitTanitimlarMahalleListeGType pType)
        {
            #region İşlem
            Lib.EMobil.Type.EMobilSabitTanitimlarMahalleListeCType carimDonus = new Lib.EMobil.Type.EMobilSabitTanitimlarMahalleListeCType();
            BelmeRo.Lib.EMobil.Lib.EMobilKurumCL kurumCLib = new BelmeRo.Lib.EMobil.Lib.EMobilKurumCL();
            try
            {
                carimDonus.HataCLib = new BelmeRo.WS.CIslem.EMobilDestekCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (carimDonus.HataCLib.HataKodu > 0) return carimDonus;

                carimDonus.MahalleListCLib = new WS.CIslem.EMobilSabitTanitimlerCI().MahalleList();
                if (carimDonus.MahalleListCLib.Count == 0)
                {
                    carimDonus.HataCLib.HataKodu = 10117;
                    carimDonus.HataCLib.HataAciklama = WS.CIslem.EMobilSabitTanitimlerCI.HataAciklama(carimDonus.HataCLib.HataKodu);
                    return carimDonus;
                }
            }
            #region Sabit Yakalar
            catch (Exception)
            {
                carimDonus.HataCLib.HataKodu = 10101;
                carimDonus.HataCLib.HataAciklama = WS.CIslem.EMobilSabitTanitimlerCI.HataAciklama(carimDonus.HataCLib.HataKodu);
                return carimDonus;
            }
            #endregion  
            #endregion
            return carimDonus;
        }

        /// <summary>
        /// Lists street prices for one year, pType.Yili, within the neighbourhood given by
        /// pType.NumMahalleId. 10118 is set when that pair has no rows.
        /// </summary>
        public Lib.EMobil.Type.EMobilSabitTanitimlarCsbmListeCType CsbmFiyatList(Lib.EMobil.Type.EMobilSabitTanitimlarCsbmListeGType pType)
        {
            #region İşlem
            Lib.EMobil.Type.EMobilSabitTanitimlarCsbmListeCType carimDonus = new Lib.EMobil.Type.EMobilSabitTanitimlarCsbmListeCType();
            BelmeRo.Lib.EMobil.Lib.EMobilKurumCL kurumCLib = new BelmeRo.Lib.EMobil.Lib.EMobilKurumCL();
            try
            {
                carimDonus.HataCLib = new BelmeRo.WS.CIslem.EMobilDestekCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (carimDonus.HataCLib.HataKodu > 0) return carimDonus;

                carimDonus.CsbmFiyatListCLib = new WS.CIslem.EMobilSabitTanitimlerCI().CsbmFiyatList(pType.Yili, pType.NumMahalleId);
                if (carimDonus.CsbmFiyatListCLib.Count == 0)
                {
                    carimDonus.HataCLib.HataKodu = 10118;
                    carimDonus.HataCLib.HataAciklama = WS.CIslem.EMobilSabitTanitimlerCI.HataAciklama(carimDonus.HataCLib.HataKodu);
                    return carimDonus;
                }
            }
            #region Sabit Yakalar
            catch (Exception)
            {
                carimDonus.HataCLib.HataKodu = 10101;
                carimDonus.HataCLib.HataAciklama = WS.CIslem.EMobilSabitTanitimlerCI.HataAciklama(carimDonus.HataCLib.HataKodu);
                return carimDonus;
            }
            #endregion  
            #endregion
            return carimDonus;
        }

        /// <summary>
        /// Returns all land types with no filter. An empty table becomes code 10119.
        /// </summary>
        public Lib.EMobil.Type.EMobilSabitTanitimlarAraziTipiListeCType AraziTipiListeList(Lib.EMobil.Type.EMobilSabitTanitimlarAraziTipiListeGType pType)
        {
            #region İşlem
            Lib.EMobil.Type.EMobilSabitTanitimlarAraziTipiListeCType carimDonus = new Lib.EMobil.Type.EMobilSabitTanitimlarAraziTipiListeCType();
            BelmeRo.Lib.EMobil.Lib.EMobilKurumCL kurumCLib = new BelmeRo.Lib.EMobil.Lib.EMobilKurumCL();
            try
            {
                carimDonus.HataCLib = new BelmeRo.WS.CIslem.EMobilDestekCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (carimDonus.HataCLib.HataKodu > 0) return carimDonus;

                carimDonus.AraziTipiListCLib = new WS.CIslem.EMobilSabitTanitimlerCI().AraziTipiList();
                if (carimDonus.AraziTipiListCLib.Count == 0)
                {
                    carimDonus.HataCLib.HataKodu = 10119;
                    carimDonus.HataCLib.HataAciklama = WS.CIslem.EMobilSabitTanitimlerCI.HataAciklama(carimDonus.HataCLib.HataKodu);
                    return carimDonus;
                }
            }
            #region Sabit Yakalar
            catch (Exception)
            {
                carimDonus.HataCLib.HataKodu = 10101;
                carimDonus.HataCLib.HataAciklama = WS.CIslem.EMobilSabitTanitimlerCI.HataAciklama(carimDonus.HataCLib.HataKodu);
                return carimDonus;
            }
            #endregion  
            #endregion
            return carimDonus;
        }

        /// <summary>
        /// Filters land prices by pType.Yili only, through the helper's EMobilAraziFiyatList. 10120
        /// marks a year that has no prices.
        /// </summary>
        public Lib.EMobil.Type.EMobilSabitTanitimlarAraziFiyatListeCType AraziFiyatListe(Lib.EMobil.Type.EMobilSabitTanitimlarAraziFiyatListeGType pType)
        {
            #region İşlem
            Lib.EMobil.Type.EMobilSabitTanitimlarAraziFiyatListeCType carimDonus = new Lib.EMobil.Type.EMobilSabitTanitimlarAraziFiyatListeCType();
            BelmeRo.Lib.EMobil.Lib.EMobilKurumCL kurumCLib = new BelmeRo.Lib.EMobil.Lib.EMobilKurumCL();
            try
            {
                carimDonus.HataCLib = new BelmeRo.WS.CIslem.EMobilDestekCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (carimDonus.HataCLib.HataKodu > 0) return carimDonus;

                carimDonus.AraziFiyatListeCLib = new WS.CIslem.EMobilSabitTanitimlerCI().EMobilAraziFiyatList(pType.Yili);
                if (carimDonus.AraziFiyatListeCLib.Count == 0)
                {
                    carimDonus.HataCLib.HataKodu = 10120;
                    carimDonus.HataCLib.HataAciklama = WS.CIslem.EMobilSabitTanitimlerCI.HataAciklama(carimDonus.HataCLib.HataKodu);
                    return carimDonus;
                }
            }
            #region Sabit Yakalar
            catch (Exception)
            {
                carimDonus.HataCLib.HataKodu = 10101;
                carimDonus.HataCLib.HataAciklama = WS.CIslem.EMobilSabitTanitimlerCI.HataAciklama(carimDonus.HataCLib.HataKodu);
                return carimDonus;
            }
            #endregion  
            #endregion
            return carimDonus;
        }

        /// <summary>
        /// Lists group and degree prices for pType.Yili alone. 10121 marks a year with no rows.
        /// </summary>
        public Lib.EMobil.Type.EMobilSabitTanitimlarCtvGrupDereceFiyatListeCType GrupDereceFiyatListe(Lib.EMobil.Type.EMobilSabitTanitimlarCtvGrupDereceFiyatListeGType pType)
        {
            #region İşlem
            Lib.EMobil.Type.EMobilSabitTanitimlarCtvGrupDereceFiyatListeCType carimDonus = new Lib.EMobil.Type.EMobilSabitTanitimlarCtvGrupDereceFiyatListeCType();
            BelmeRo.Lib.EMobil.Lib.EMobilKurumCL kurumCLib = new BelmeRo.Lib.EMobil.Lib.EMobilKurumCL();
            try
            {
                carimDonus.HataCLib = new BelmeRo.WS.CIslem.EMobilDestekCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                if (carimDonus.HataCLib.HataKodu > 0) return carimDonus;

                carimDonus.GrupDereceFiyatListeCLib = new WS.CIslem.EMobilSabitTanitimlerCI().GrupDereceFiyatListe(pType.Yili);
                if (carimDonus.GrupDereceFiyatListeCLib.Count == 0)
                {
                    carimDonus.HataCLib.HataKodu = 10121;
                    carimDonus.HataCLib.HataAciklama = WS.CIslem.EMobilSabitTanitimlerCI.HataAciklama(carimDonus.HataCLib.HataKodu);
                    return carimDonus;
                }
            }
            #region Sabit Yakalar
            catch (Exception)
            {
                carimDonus.HataCLib.HataKodu = 10101;
                carimDonus.HataCLib.HataAciklama = WS.CIslem.EMobilSabitTanitimlerCI.HataAciklama(carimDonus.HataCLib.HataKodu);
                return carimDonus;
            }
            #endregion  
            #endregion
            return carimDonus;
        }
    }
}
