/*
 * Serves debt queries, payment recording, receipt cancellation and receipt reports for a sicil,
 * each driven by the calling kurum's credentials. Every method first checks the kurum with
 * KurumSorgu and, where needed, loads its record for the vezne, user, receipt series and
 * permissions, then checks step by step and returns at the first failure with a numeric HataKodu
 * and its text from EMobilTahsilatCI.HataAciklama. SicilBorcOku tags a set of EMOBSICILBORCSORGU
 * rows with a new IslemNo, and TahsilatYap later accepts only debts whose stored rows match that
 * IslemNo, kurum, sicil, amounts and date. In EMOBBANKASONUC, a 571 call writes a reference with
 * SONUC 3, a 632 call sets it to 1 and a 622 call to 2. BankaDogrulama lists the references still
 * at 3, and BankaTahsilatMesaj attaches bank messages to a reference.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Transactions;
using Oracle.DataAccess.Client;
using Kent.Common;
using BelmeRo.Lib.CLib;
using BelmeRo.Lib.EMobil.Lib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using BireyKurum.Lib.CLib;
using BireyKurum.Lib.EMobil.Lib;
using Tahsilat.Lib.CLib;
using Tahsilat.Lib.CInterface;
using Tahsilat.Lib.EMobil.Lib;
using Tahsilat.Lib.EMobil.Type;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.CIslem;
using Tahsilat.WS.CIslem;

namespace Tahsilat.WS.TahsilatServis
{
     /// <summary>
     /// Holds no fields, so every call builds its own helper objects and lookups from scratch and
     /// concurrent calls share nothing but the database.
     /// </summary>
     public class EMobilTahsilatSV : IEMobilTahsilatSV
     {

          #region Sicil Borç Oku
          /// <summary>
          /// Resolves the sicil, either directly or through an abone code, and checks the kurum,
          /// vezne and user. It then asks BelSoftSicilBorcOku to prepare debt rows under a fresh
          /// IslemNo and reads those rows back, both listing each row and summing the amounts per
          /// BOLUMTIPI group. The returned IslemNo and TahsilatTarihi are the values TahsilatYap
          /// later checks a payment against.
          /// </summary>
          public EMobilTahsilatBorcOkuCType SicilBorcOku(EMobilTahsilatBorcOkuGType pType)
          {
               // Returned on every path; a positive HataCLib.HataKodu names the step that stopped
               // the call, and the debt list and totals are only filled once every check has
               // passed.
               EMobilTahsilatBorcOkuCType cResult = new EMobilTahsilatBorcOkuCType();

               // These start as empty instances so that later steps can read their fields even
               // when a branch never replaces them, such as eMobilAboneCL when no AboneKodu is
               // sent.
               EMobilKurumCL eMobilKurumCL = new EMobilKurumCL();
               EMobilSicilCL eMobilSicilCL = new EMobilSicilCL();
               EMobilAboneCL eMobilAboneCL = new EMobilAboneCL();

               TahsilatVezneCL tahsilatVezneCL = new TahsilatVezneCL();
               KullaniciCL kullaniciCL = new KullaniciCL();


               #region Kurum

               try
               {
                    // KurumSorgu checks the license number, kurum code and password and returns
                    // the error holder itself; a positive HataKodu means the kurum was refused,
                    // and that holder is passed back unchanged.
                    cResult.HataCLib = new BelmeRo.WS.CIslem.EMobilDestekCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                    if (cResult.HataCLib.HataKodu > 0) return cResult;

                    // The kurum record, read by code, supplies VezneId and KullaniciId for the
                    // vezne and user checks further down.
                    eMobilKurumCL = new BelmeRo.WS.CIslem.EMobilDestekCI().KurumOkuKey(pType.KurumSorguCLib.Kodu);
               }
               catch (Exception)
               {
                    // Any exception while checking or loading the kurum becomes 15001, the code
                    // this class uses for failures in its lookup steps.
                    cResult.HataCLib.HataKodu = 15001;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               #endregion

               #region Sicil

               try
               {
                    // A positive abone code wins over the sicil code: the request's SicilKodu is
                    // overwritten with the abone's own sicil, so a different SicilKodu sent
                    // alongside it is ignored.
                    if (pType.AboneKodu > 0)
                    {
                         eMobilAboneCL = new BireyKurum.WS.CIslem.EMobilBireyKurumCI().AboneOkuKey(pType.AboneKodu);
                         if (eMobilAboneCL.AboneVarMi == false)
                         {
                              cResult.HataCLib.HataKodu = 15081;
                              cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                              return cResult;
                         }

                         pType.SicilKodu = eMobilAboneCL.SicilKodu;
                    }

                    // The sicil is always read by code after the abone step, so both ways of
                    // addressing it end in the same lookup and the same 15011 when it is absent.
                    eMobilSicilCL = new BireyKurum.WS.CIslem.EMobilBireyKurumCI().SicilOkuKey(pType.SicilKodu);
                    if (eMobilSicilCL.SicilVarMi == false)
                    {
                         cResult.HataCLib.HataKodu = 15011;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }

                    // With BorcOdemeEkranKodu 2 the caller must also send a TC or tax number that
                    // agrees with the sicil. These three checks do not return; each failing one
                    // overwrites the description, so the last failure wins. For example, a wrong
                    // TC together with a wrong tax number ends with the tax number message, all
                    // under code 15011.
                    if (pType.BorcOdemeEkranKodu == 2)
                    {
                         // Only both values being zero or below fails here; sending just one of
                         // the two numbers is enough.
                         if (ObjeDonustur.KentLong(pType.TCKimlikNo) <= 0 && ObjeDonustur.KentLong(pType.VergiNo) <= 0)
                         {
                              cResult.HataCLib.HataKodu = 15011;
                              cResult.HataCLib.HataAciklama = " TC Kimlik No veya Vergi Nodan en az biri Dolu olmalıdır.";
                         }
                         // A zero TC number skips this comparison, so TC 0 with a matching VergiNo
                         // passes, and likewise for the tax number in the next check.
                         if (pType.TCKimlikNo != eMobilSicilCL.TcKimlikNo && pType.TCKimlikNo > 0)
                         {
                              cResult.HataCLib.HataKodu = 15011;
                              cResult.HataCLib.HataAciklama = " Sicil bilgisindeki TC Kimlik No Eşleşmedi";
                         }
                         if (pType.VergiNo != eMobilSicilCL.VergiNosu && pType.VergiNo > 0)
                         {
                              cResult.HataCLib.HataKodu = 15011;
                              cResult.HataCLib.HataAciklama = " Sicil bilgisindeki Vergi No Eşleşmedi";
                         }
                    }

                    // This exact license number combined with either of these two sicil codes is
                    // refused with 15011 even though the sicil exists.
                    if (pType.KurumSorguCLib.LisansNo == "BLD-11160804-01-200801" && (pType.SicilKodu == 100959835L || pType.SicilKodu == 53095642150L))
                    {
                         cResult.HataCLib.HataKodu = 15011;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    }
                    // Common exit for the checks above that only set the code, letting them all
                    // run before the call stops.
                    if (cResult.HataCLib.HataKodu > 0) return cResult;

               }
               catch (Exception)
               {
                    cResult.HataCLib.HataKodu = 15001;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               #endregion

               #region Vezne

               try
               {
                    // The vezne comes from the kurum record, not the request; a missing vezne
                    // stops with 15012.
                    tahsilatVezneCL = new Tahsilat.WS.CIslem.TahsilatVezneCI().OkuId(eMobilKurumCL.VezneId);
                    if (tahsilatVezneCL.KayitVarmi == false)
                    {
                         cResult.HataCLib.HataKodu = 15012;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }
               }
               catch (Exception)
               {
                    cResult.HataCLib.HataKodu = 15001;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               #endregion

               #region Kullanici

               try
               {
                    // The user is the kurum's KullaniciId; a missing user stops with 15013.
                    kullaniciCL = KullaniciIslemleriCI.OkuId(eMobilKurumCL.KullaniciId);
                    if (kullaniciCL.KayitVarmi == false)
                    {
                         cResult.HataCLib.HataKodu = 15013;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }
               }
               catch (Exception)
               {
                    cResult.HataCLib.HataKodu = 15001;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               #endregion

               // Query date is today without its time part; it is returned as TahsilatTarihi and
               // TahsilatYap compares the payment date with each row's stored query date, so the
               // pair belongs to one day.
               DateTime dtTahsilatTarihi = DateTime.Now.Date;
               // The current tick count, turned into a string, becomes the IslemNo that ties this
               // query's rows together and that the caller must echo when paying; two calls in the
               // same tick would get the same value.
               string sIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);


               #region Borç Oku

               try
               {
                    // Receives the sicil code and id, the abone code, vezne id, kurum code, the
                    // new IslemNo and the date. A non-empty return is an error text and is
                    // returned verbatim under 15099; an empty string lets the stored rows be read
                    // below.
                    string sResult = new CIslem.EMobilTahsilatCI().BelSoftSicilBorcOku(eMobilSicilCL.SicilKodu, eMobilSicilCL.Id, eMobilAboneCL.AboneKodu, tahsilatVezneCL.Id, eMobilKurumCL.Kodu, sIslemNo, dtTahsilatTarihi);
                    if (sResult.Length > 0)
                    {
                         cResult.HataCLib.HataKodu = 15099;
                         cResult.HataCLib.HataAciklama = sResult;
                         return cResult;
                    }

                    string sSql = "";
                    // Reads back only the rows for this sicil id, kurum code and IslemNo, in ID
                    // order, so rows left by earlier queries of the same sicil are never mixed
                    // into this answer.
                    sSql = "SELECT * FROM EMOBSICILBORCSORGU" +
                              "\r\n" + "WHERE BVKSICILID = " + SqlVtIslem.SqlKolonEkle(eMobilSicilCL.Id) +
                                    "\r\n" + "     AND KURUMKODU = " + SqlVtIslem.SqlKolonEkle(eMobilKurumCL.Kodu) +
                                    "\r\n" + "     AND ISLEMNO = " + SqlVtIslem.SqlKolonEkle(sIslemNo) +
                              "\r\n" + "ORDER BY ID";


                    // One Borc, Gecikme and Toplam triple per group; all start at zero, so a sicil
                    // with no rows returns zeros and an empty list without an error.
                    decimal dcEmlakBorc = 0;
                    decimal dcEmlakGecikme = 0;
                    decimal dcEmlakToplam = 0;
                    decimal dcSuBorc = 0;
                    decimal dcSuGecikme = 0;
                    decimal dcSuToplam = 0;
                    decimal dcCevreBorc = 0;
                    decimal dcCevreGecikme = 0;
                    decimal dcCevreToplam = 0;
                    decimal dcReklamBorc = 0;
                    decimal dcReklamGecikme = 0;
                    decimal dcReklamToplam = 0;
                    decimal dcGenThkBorc = 0;
                    decimal dcGenThkGecikme = 0;
                    decimal dcGenThkToplam = 0;
                    decimal dcKiraBorc = 0;
                    decimal dcKiraGecikme = 0;
                    decimal dcKiraToplam = 0;
                    decimal dcAracCalismaRuhsatBorc = 0;
                    decimal dcAracCalismaRuhsatGecikme = 0;
                    decimal dcAracCalismaRuhsatToplam = 0;


                    DataTable dtSonucBorc = VtIslem.ExecuteReader(sSql);
                    foreach (DataRow oDr in dtSonucBorc.Rows)
                    {
                         // Each row adds to at most one group chosen by BOLUMTIPI: 1 Emlak, 2 Su,
                         // 3 Cevre, 4 Reklam, 5 GenThk, 6 Kira, 8 AracCalismaRuhsat. A row with 7
                         // or any other value joins no group and is missing from the Genel totals,
                         // yet it is still listed in BorcListCLib.
                         int iBolumId = ObjeDonustur.KentDbInt(oDr["BOLUMTIPI"]);
                         // The column pairing used here recurs in TahsilatYap: TOPLAM feeds the
                         // Borc fields, GECIKME the Gecikme fields and SONUCTOPLAM the Toplam
                         // fields.
                         decimal dcBorc = ObjeDonustur.KentDbDecimal(oDr["TOPLAM"]);
                         decimal dcGecikme = ObjeDonustur.KentDbDecimal(oDr["GECIKME"]);
                         decimal dcToplam = ObjeDonustur.KentDbDecimal(oDr["SONUCTOPLAM"]);

                         if (iBolumId == 1)
                         {
                              dcEmlakBorc += dcBorc;
                              dcEmlakGecikme += dcGecikme;
                              dcEmlakToplam += dcToplam;
                         }
                         if (iBolumId == 2)
                         {
                              dcSuBorc += dcBorc;
                              dcSuGecikme += dcGecikme;
                              dcSuToplam += dcToplam;
                         }
                         if (iBolumId == 3)
                         {
                              dcCevreBorc += dcBorc;
                              dcCevreGecikme += dcGecikme;
                              dcCevreToplam += dcToplam;
                         }
                         if (iBolumId == 4)
                         {
                              dcReklamBorc += dcBorc;
                              dcReklamGecikme += dcGecikme;
                              dcReklamToplam += dcToplam;
                         }
                         if (iBolumId == 5)
                         {
                              dcGenThkBorc += dcBorc;
                              dcGenThkGecikme += dcGecikme;
                              dcGenThkToplam += dcToplam;
                         }
                         if (iBolumId == 6)
                         {
                              dcKiraBorc += dcBorc;
                              dcKiraGecikme += dcGecikme;
                              dcKiraToplam += dcToplam;
                         }
                         if (iBolumId == 8)
                         {
                              dcAracCalismaRuhsatBorc += dcBorc;
                              dcAracCalismaRuhsatGecikme += dcGecikme;
                              dcAracCalismaRuhsatToplam += dcToplam;
                         }

                         // Each row becomes a detail entry. Its ID is the BorcId the caller must
                         // send back in the payment selection, together with the
                         // BVKTAHAKKUKDETAYID and the three amounts exactly as listed here.
                         EMobilSicilBorcDetayCL eMobilSicilBorcDetayCL = new EMobilSicilBorcDetayCL();
                         eMobilSicilBorcDetayCL.BeyanId = ObjeDonustur.KentDbLong(oDr["BEYANID"]);
                         eMobilSicilBorcDetayCL.BeyanSira = ObjeDonustur.KentDbInt(oDr["BEYANSIRA"]);
                         eMobilSicilBorcDetayCL.SicilBeyanSira = ObjeDonustur.KentDbInt(oDr["SICILBEYANSIRA"]);

                         eMobilSicilBorcDetayCL.BorcId = ObjeDonustur.KentDbLong(oDr["ID"]);
                         eMobilSicilBorcDetayCL.TahakkukDetayId = ObjeDonustur.KentDbLong(oDr["BVKTAHAKKUKDETAYID"]);
                         eMobilSicilBorcDetayCL.AboneKodu = ObjeDonustur.KentDbLong(oDr["ABONEKODU"]);
                         eMobilSicilBorcDetayCL.SuEndexId = ObjeDonustur.KentDbLong(oDr["SUENDEXID"]);

                         eMobilSicilBorcDetayCL.BorcBolumTipi = ObjeDonustur.KentDbInt(oDr["BOLUMTIPI"]);
                         eMobilSicilBorcDetayCL.BeyanTipi = ObjeDonustur.KentDbInt(oDr["BEYANTIPI"]);
                         eMobilSicilBorcDetayCL.BeyanTipiAdi = ObjeDonustur.KentDbString(oDr["BEYANTIPIADI"]);
                         eMobilSicilBorcDetayCL.DonemBorcYili = ObjeDonustur.KentDbInt(oDr["VADEYILI"]);
                         eMobilSicilBorcDetayCL.DonemBorcTaksit = ObjeDonustur.KentDbInt(oDr["TAKSITNO"]);

                         eMobilSicilBorcDetayCL.Aciklama = ObjeDonustur.KentDbString(oDr["ACIKLAMA"]);
                         eMobilSicilBorcDetayCL.VergiId = ObjeDonustur.KentDbLong(oDr["SBTVERGIKALEMIID"]);
                         eMobilSicilBorcDetayCL.VergiAdi = ObjeDonustur.KentDbString(oDr["VERGIADI"]);
                         eMobilSicilBorcDetayCL.SonOdemeTarihi = Convert.ToDateTime(ObjeDonustur.KentDate(oDr["VADETARIHI"]));

                         eMobilSicilBorcDetayCL.Borc = ObjeDonustur.KentDbDecimal(oDr["TOPLAM"]);
                         eMobilSicilBorcDetayCL.Gecikme = ObjeDonustur.KentDbDecimal(oDr["GECIKME"]);
                         eMobilSicilBorcDetayCL.Toplam = ObjeDonustur.KentDbDecimal(oDr["SONUCTOPLAM"]);

                         eMobilSicilBorcDetayCL.BorcunAdresi = ObjeDonustur.KentDbString(oDr["BEYANADRESI"]);
                         eMobilSicilBorcDetayCL.BorcunMahDisIcKapiAdres = ObjeDonustur.KentDbString(oDr["BEYANMAHDISICKAPIADRES"]);

                         cResult.BorcListCLib.Add(eMobilSicilBorcDetayCL);
                    }

                    #region Genel

                    // The IslemNo goes back to the caller because TahsilatYap rejects any selected
                    // row whose stored IslemNo differs from the one it receives (15037).
                    cResult.IslemNo = sIslemNo;
                    cResult.TahsilatTarihi = Convert.ToDateTime(ObjeDonustur.KentDate(dtTahsilatTarihi));

                    cResult.EmlakBorc = dcEmlakBorc;
                    cResult.EmlakGecikme = dcEmlakGecikme;
                    cResult.EmlakToplam = dcEmlakToplam;

                    cResult.SuBorc = dcSuBorc;
                    cResult.SuGecikme = dcSuGecikme;
                    cResult.SuToplam = dcSuToplam;

                    cResult.CtvBorc = dcCevreBorc;
                    cResult.CtvGecikme = dcCevreGecikme;
                    cResult.CtvToplam = dcCevreToplam;

                    cResult.ReklamBorc = dcReklamBorc;
                    cResult.ReklamGecikme = dcReklamGecikme;
                    cResult.ReklamToplam = dcReklamToplam;

                    cResult.GenThkBorc = dcGenThkBorc;
                    cResult.GenThkGecikme = dcGenThkGecikme;
                    cResult.GenThkToplam = dcGenThkToplam;

                    cResult.KiraBorc = dcKiraBorc;
                    cResult.KiraGecikme = dcKiraGecikme;
                    cResult.KiraToplam = dcKiraToplam;

                    cResult.AracCalismaRuhsatBorc = dcAracCalismaRuhsatBorc;
                    cResult.AracCalismaRuhsatGecikme = dcAracCalismaRuhsatGecikme;
                    cResult.AracCalismaRuhsatToplam = dcAracCalismaRuhsatToplam;

                    // Genel totals add only the seven groups above, so rows of an unlisted
                    // BOLUMTIPI are left out here too.
                    cResult.GenelBorc = dcEmlakBorc + dcSuBorc + dcCevreBorc + dcReklamBorc + dcGenThkBorc + dcKiraBorc + dcAracCalismaRuhsatBorc;
                    cResult.GenelGecikme = dcEmlakGecikme + dcSuGecikme + dcCevreGecikme + dcReklamGecikme + dcGenThkGecikme + dcKiraGecikme + dcAracCalismaRuhsatGecikme;
                    // GenelToplam is GenelBorc plus GenelGecikme, not the sum of the group Toplam
                    // values. For example, Emlak 100 + 5 and Su 40 + 0 give GenelBorc 140,
                    // GenelGecikme 5 and GenelToplam 145. These two totals agree only when every
                    // row's SONUCTOPLAM equals its TOPLAM plus GECIKME.
                    cResult.GenelToplam = cResult.GenelBorc + cResult.GenelGecikme;

                    // The sicil record goes back only when the whole query succeeded; every
                    // failure path returns before this.
                    cResult.SicilCLib = eMobilSicilCL;
                    #endregion
               }
               catch (Exception)
               {
                    // A failure while preparing or reading the debt rows is 15002, kept apart from
                    // the lookup failures reported as 15001.
                    cResult.HataCLib.HataKodu = 15002;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }


               #endregion

               return cResult;
          }
          #endregion
          
          #region Tahsilat Yap
          /// <summary>
          /// Records a payment for debts chosen from an earlier SicilBorcOku result. A plain call
          /// sends IslemNo, reference, date and selection itself. The e-belediye modes first
          /// rewrite those request fields: 571 stamps a new reference onto the chosen rows, 632
          /// reloads the selection from a stamped reference, and 622 only marks a cancellation and
          /// returns. All remaining paths share the sicil, vezne, user, kurum setting and selection
          /// checks before TahsilatKayit writes the receipt inside a transaction.
          /// </summary>
          public EMobilTahsilatYapCType TahsilatYap(EMobilTahsilatYapGType pType)
          {
               EMobilTahsilatYapCType cResult = new EMobilTahsilatYapCType();

               EMobilKurumCL eMobilKurumCL = new EMobilKurumCL();
               BvkSicilCL bvkSicilCL = new BvkSicilCL();
               TahsilatVezneCL tahsilatVezneCL = new TahsilatVezneCL();
               KullaniciCL kullaniciCL = new KullaniciCL();

               // Holds the GUID reference made in the 571 branch; the same value is stamped on the
               // debt rows, keyed into EMOBBANKASONUC and returned as EBelediyeReferansNo.
               string sFakturaNo = "";
               // Payer description built only in the 571 branch and returned with that branch's
               // result.
               string sEBelediyeDetayAciklama = "";

               string sSorgu = "";
               // Shared by the 571 and 632 branches to read back the debt rows stamped with a
               // reference.
               DataTable oDTEBelediyeTahsilatTablosu;

               #region Kurum

               try
               {
                    cResult.HataCLib = new BelmeRo.WS.CIslem.EMobilDestekCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                    if (cResult.HataCLib.HataKodu > 0) return cResult;

                    eMobilKurumCL = new BelmeRo.WS.CIslem.EMobilDestekCI().KurumOkuKey(pType.KurumSorguCLib.Kodu);
               }
               catch (Exception)
               {
                    cResult.HataCLib.HataKodu = 15001;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               #endregion

               #region E Belediye

               // In this branch the caller sends no reference or date. A new GUID is stamped onto
               // the chosen debt rows, and the date is taken from those rows' stored query date.
               if (pType.EBelediyeTahsilatVarMi == true && pType.EBelediyeIslemTuru == 571) // TahsilatIstek
               {
                    bvkSicilCL = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.SicilKodu);
                    if (bvkSicilCL.KayitVarmi == false)
                    {
                         cResult.HataCLib.HataKodu = 15011;
                         cResult.HataCLib.HataAciklama = "EBelediye(1):" + CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }

                    // Joins the sicil code, name, TC number and address into one line of text for
                    // the caller to show.
                    sEBelediyeDetayAciklama = "SicilKodu: " + ObjeDonustur.KentString(bvkSicilCL.Kodu) +
                                              "; AdıSoyadı: " + bvkSicilCL.Adi + " " + bvkSicilCL.Soyadi +
                                              "; TCKimlik: " + ObjeDonustur.KentString(bvkSicilCL.TcKimlikNo) +
                                              "; Adres: " + bvkSicilCL.DuzAdres;

                    sFakturaNo = Guid.NewGuid().ToString();

                    // Clears any reference on every row of this sicil and query first, so a
                    // repeated 571 call for the same IslemNo leaves only the newest selection
                    // stamped.
                    sSorgu = "UPDATE EMOBSICILBORCSORGU SET" +
                                   "\r\n" + "DORLEZAREFERANSNO = null" +
                              "\r\n" + "WHERE ID > 0" +
                                   "\r\n" + "     AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(bvkSicilCL.Id) +
                                   "\r\n" + "     AND ISLEMNO = " + SqlVtIslem.SqlKolonEkle(pType.IslemNo);

                    VtIslem.ExecuteNonQuery(sSorgu);


                    // Stamps each selected BorcId, limited to this sicil and IslemNo. An id that
                    // belongs to another sicil or query matches no row and simply drops out of the
                    // rows read back below.
                    foreach (EMobilSicilBorcSecilenCL oEMSecilenCL in pType.BorcSecilenListCLib)
                    {
                         sSorgu = "UPDATE EMOBSICILBORCSORGU SET" +
                                        "\r\n" + "     DORLEZAREFERANSNO = " + SqlVtIslem.SqlKolonEkle(sFakturaNo) +
                                   "\r\n" + "WHERE ID = " + SqlVtIslem.SqlKolonEkle(oEMSecilenCL.BorcId) + " " +
                                        "\r\n" + "     AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(bvkSicilCL.Id) +
                                        "\r\n" + "     AND ISLEMNO = " + SqlVtIslem.SqlKolonEkle(pType.IslemNo);

                         VtIslem.ExecuteNonQuery(sSorgu);
                    }


                    // Reads back exactly the rows carrying the new GUID, which are the selection
                    // as the database accepted it.
                    sSorgu = "Select * FROM EMOBSICILBORCSORGU" +
                                   "\r\n" + "WHERE ID > 0" +
                                        "\r\n" + "     AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(bvkSicilCL.Id) +
                                        "\r\n" + "     AND ISLEMNO = " + SqlVtIslem.SqlKolonEkle(pType.IslemNo) +
                                        "\r\n" + "     AND DORLEZAREFERANSNO = " + SqlVtIslem.SqlKolonEkle(sFakturaNo);

                    oDTEBelediyeTahsilatTablosu = VtIslem.ExecuteReader(sSorgu);

                    // The date comes from the first stamped row. With no stamped row, for example
                    // when every BorcId belonged elsewhere, it stays null, KentIsDate fails and
                    // 15033 is returned.
                    DateTime? dtTahTarihi = null;
                    if (oDTEBelediyeTahsilatTablosu.Rows.Count > 0)
                    {
                         dtTahTarihi = ObjeDonustur.KentDate(oDTEBelediyeTahsilatTablosu.Rows[0]["SORGUTARIHI"]);
                    }
                    if (ObjeDonustur.KentIsDate(dtTahTarihi) == false)
                    {
                         cResult.HataCLib.HataKodu = 15033;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }

                    // Overwrites the request, so the common checks below see the GUID as reference
                    // and the stored query date as payment date; anything the caller put in these
                    // fields is ignored in this mode.
                    pType.TahsilatReferansNo = sFakturaNo;
                    pType.TahsilatTarihi = Convert.ToDateTime(dtTahTarihi);
               }

               // Marks every bank result row carrying this reference with SONUC 2 and returns
               // straight away, skipping all checks after the kurum one. A reference that matches
               // no row changes nothing and still returns without an error code.
               if (pType.EBelediyeTahsilatVarMi == true && pType.EBelediyeIslemTuru == 622) // FaturaIptalIstek
               {
                    sSorgu = "UPDATE EMOBBANKASONUC SET SONUC = 2" +
                              "\r\n" + "WHERE ID > 0" +
                                   "\r\n" + "     AND DORLEZAREFERANSNO = " + SqlVtIslem.SqlKolonEkle(pType.EBelediyeReferansNo);

                    VtIslem.ExecuteNonQuery(sSorgu);
                    return cResult;
               }
               // This branch rebuilds the request from stored data: the bank result row supplies
               // the sicil id and IslemNo, and the debt rows stamped with the reference supply the
               // selection and the date.
               if (pType.EBelediyeTahsilatVarMi == true && pType.EBelediyeIslemTuru == 632) // TahsilatOdemeBasarili
               {
                    long lBvkSicilId = 0;
                    string sIslemNo = "";

                    sSorgu = "SELECT * " +
                              "\r\n" + "FROM EMOBBANKASONUC" +
                                   "\r\n" + "WHERE ID > 0" +
                                   "\r\n" + "     AND DORLEZAREFERANSNO = " + SqlVtIslem.SqlKolonEkle(pType.EBelediyeReferansNo);

                    DataTable dtEBelediyeBankaSonucBasarili = VtIslem.ExecuteReader(sSorgu);
                    // A reference whose SONUC is already 1 is refused, so one bank reference
                    // cannot produce a second receipt.
                    if (dtEBelediyeBankaSonucBasarili.Rows.Count > 0)
                    {
                         lBvkSicilId = ObjeDonustur.KentLong(dtEBelediyeBankaSonucBasarili.Rows[0]["BVKSICILID"]);
                         sIslemNo = ObjeDonustur.KentString(dtEBelediyeBankaSonucBasarili.Rows[0]["ISLEMNO"]);

                         if (ObjeDonustur.KentInt(dtEBelediyeBankaSonucBasarili.Rows[0]["SONUC"]) == 1)
                         {
                              cResult.HataCLib.HataKodu = 15099;
                              cResult.HataCLib.HataAciklama = "EBelediye(3):Banka referans numarası sistemde işlem görmüş";
                              return cResult;
                         }
                    }

                    // When no bank result row exists, lBvkSicilId is still 0 and the sicil is
                    // looked up by id 0; if that finds nothing the call stops with 15011.
                    bvkSicilCL = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(lBvkSicilId);
                    if (bvkSicilCL.KayitVarmi == false)
                    {
                         cResult.HataCLib.HataKodu = 15011;
                         cResult.HataCLib.HataAciklama = "EBelediye(3):" + CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }

                    pType.SicilKodu = bvkSicilCL.Kodu;
                    pType.IslemNo = sIslemNo;
                    // Reset here and set again only inside the loop below, so if no stamped debt
                    // row is found the reference stays empty and the shared checks stop with
                    // 15032.
                    pType.TahsilatReferansNo = "";

                    sSorgu = "Select * FROM EMOBSICILBORCSORGU" +
                                   "\r\n" + "WHERE ID > 0" +
                                       "\r\n" + "     AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(lBvkSicilId) +
                                       "\r\n" + "     AND ISLEMNO = " + SqlVtIslem.SqlKolonEkle(sIslemNo) +
                                       "\r\n" + "     AND DORLEZAREFERANSNO = " + SqlVtIslem.SqlKolonEkle(pType.EBelediyeReferansNo);

                    // Any selection the caller sent is replaced by the stored rows, so the amounts
                    // checked later always equal the database values for this reference.
                    pType.BorcSecilenListCLib = new List<EMobilSicilBorcSecilenCL>();
                    oDTEBelediyeTahsilatTablosu = VtIslem.ExecuteReader(sSorgu);
                    foreach (DataRow oDr in oDTEBelediyeTahsilatTablosu.Rows)
                    {
                         // Written once per row, so the last row's SORGUTARIHI becomes the payment
                         // date.
                         pType.TahsilatTarihi = Convert.ToDateTime(ObjeDonustur.KentDate(oDr["SORGUTARIHI"]));
                         pType.TahsilatReferansNo = pType.EBelediyeReferansNo;

                         EMobilSicilBorcSecilenCL oEMobilSicilBorcSecilenCL = new EMobilSicilBorcSecilenCL();
                         oEMobilSicilBorcSecilenCL.BorcId = ObjeDonustur.KentLong(oDr["ID"]);
                         oEMobilSicilBorcSecilenCL.TahakukDetayId = ObjeDonustur.KentLong(oDr["BVKTAHAKKUKDETAYID"]);
                         oEMobilSicilBorcSecilenCL.Borc = ObjeDonustur.KentDecimal(oDr["TOPLAM"]);
                         oEMobilSicilBorcSecilenCL.Gecikme = ObjeDonustur.KentDecimal(oDr["GECIKME"]);
                         oEMobilSicilBorcSecilenCL.Toplam = ObjeDonustur.KentDecimal(oDr["SONUCTOPLAM"]);
                         pType.BorcSecilenListCLib.Add(oEMobilSicilBorcSecilenCL);
                    }
               }

               #endregion

               #region Sicil

               try
               {
                    // The sicil is read by code in every mode: in 632 the code came from the id
                    // found above, and in 571 the earlier read is simply repeated.
                    bvkSicilCL = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.SicilKodu);
                    if (bvkSicilCL.KayitVarmi == false)
                    {
                         cResult.HataCLib.HataKodu = 15011;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }
               }
               catch (Exception)
               {
                    cResult.HataCLib.HataKodu = 15001;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               #endregion

               #region Vezne

               try
               {
                    // As in SicilBorcOku, the vezne comes from the kurum record and must exist
                    // (15012).
                    tahsilatVezneCL = new Tahsilat.WS.CIslem.TahsilatVezneCI().OkuId(eMobilKurumCL.VezneId);
                    if (tahsilatVezneCL.KayitVarmi == false)
                    {
                         cResult.HataCLib.HataKodu = 15012;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }
               }
               catch (Exception)
               {
                    cResult.HataCLib.HataKodu = 15001;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               #endregion

               #region Kullanici

               try
               {
                    // The user is the kurum's KullaniciId and must exist (15013); it also becomes
                    // the acting user passed to TahsilatKayit.
                    kullaniciCL = KullaniciIslemleriCI.OkuId(eMobilKurumCL.KullaniciId);
                    if (kullaniciCL.KayitVarmi == false)
                    {
                         cResult.HataCLib.HataKodu = 15013;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }
               }
               catch (Exception)
               {
                    cResult.HataCLib.HataKodu = 15001;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               #endregion


               try
               {
                    // The kurum needs a receipt series, which is copied into the receipt header
                    // below. An empty string gives 15021; a null series throws on Length and is
                    // caught as 15001.
                    if (eMobilKurumCL.VezneMakbuzSeri.Length <= 0 || eMobilKurumCL.VezneMakbuzSeri == "")
                    {
                         cResult.HataCLib.HataKodu = 15021;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }
                    // A positive payment method is required (15022); it is copied to the header
                    // and also decides OdemeTipi.
                    if (eMobilKurumCL.VezneOdemeSekli <= 0)
                    {
                         cResult.HataCLib.HataKodu = 15022;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }
                    // Collection is allowed only when YetkiTahsilat is exactly 1; 0, 2 or any
                    // other value gives 15023.
                    if (eMobilKurumCL.YetkiTahsilat != 1)
                    {
                         cResult.HataCLib.HataKodu = 15023;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }
               }
               catch (Exception)
               {
                    cResult.HataCLib.HataKodu = 15001;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               #region Untypes

               DateTime dtTahsilatTarihi;
               try
               {
                    // IslemNo and reference must be non-empty after KentString; in the e-belediye
                    // modes these are the values set by the branches above.
                    if (ObjeDonustur.KentString(pType.IslemNo).Length == 0)
                    {
                         cResult.HataCLib.HataKodu = 15031;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }
                    if (ObjeDonustur.KentString(pType.TahsilatReferansNo).Length == 0)
                    {
                         cResult.HataCLib.HataKodu = 15032;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }
                    // The payment date must be a valid date; it becomes both the receipt's
                    // OdemeTarihi and the system date given to TahsilatKayit.
                    if (ObjeDonustur.KentIsDate(pType.TahsilatTarihi) == false)
                    {
                         cResult.HataCLib.HataKodu = 15033;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }
                    dtTahsilatTarihi = pType.TahsilatTarihi;

                    // An empty selection gives 15034; a null list throws on Count and is caught as
                    // 15001.
                    if (pType.BorcSecilenListCLib.Count <= 0)
                    {
                         cResult.HataCLib.HataKodu = 15034;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }
               }
               catch (Exception)
               {
                    cResult.HataCLib.HataKodu = 15001;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }
               #endregion

               #region Borç Seçimi

               try
               {
                    // Every selected debt is checked against its stored query row before anything
                    // is written, so one bad entry rejects the whole payment; the checks run in a
                    // fixed order and the first mismatch decides the code.
                    foreach (EMobilSicilBorcSecilenCL oBsc in pType.BorcSecilenListCLib)
                    {
                         EMobilSicilBorcSorguCL eMobilSicilBorcSorguCL = new EMobilSicilBorcSorguCL();
                         // The row is found by BorcId alone (15035 when absent); the checks that
                         // follow tie it to this kurum (15036), IslemNo (15037), sicil (15038) and
                         // accrual detail (15039).
                         eMobilSicilBorcSorguCL = new CIslem.EMobilTahsilatCI().SicilBorcSorguOkuId(oBsc.BorcId);
                         if (eMobilSicilBorcSorguCL.KayitVarMi == false)
                         {
                              cResult.HataCLib.HataKodu = 15035;
                              cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                              return cResult;
                         }
                         if (eMobilSicilBorcSorguCL.KurumKodu != pType.KurumSorguCLib.Kodu)
                         {
                              cResult.HataCLib.HataKodu = 15036;
                              cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                              return cResult;
                         }
                         if (eMobilSicilBorcSorguCL.IslemNo != pType.IslemNo)
                         {
                              cResult.HataCLib.HataKodu = 15037;
                              cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                              return cResult;
                         }
                         if (eMobilSicilBorcSorguCL.SicilKodu != pType.SicilKodu)
                         {
                              cResult.HataCLib.HataKodu = 15038;
                              cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                              return cResult;
                         }
                         if (eMobilSicilBorcSorguCL.TahakkukDetayId != oBsc.TahakukDetayId)
                         {
                              cResult.HataCLib.HataKodu = 15039;
                              cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                              return cResult;
                         }
                         // The stored Toplam is compared with the request's Borc, Gecikme with
                         // Gecikme, and SonucToplam with Toplam, matching how SicilBorcOku filled
                         // those fields; any difference, even one cent, gives 15040.
                         if (eMobilSicilBorcSorguCL.Toplam != oBsc.Borc)
                         {
                              cResult.HataCLib.HataKodu = 15040;
                              cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                              return cResult;
                         }
                         if (eMobilSicilBorcSorguCL.Gecikme != oBsc.Gecikme)
                         {
                              cResult.HataCLib.HataKodu = 15040;
                              cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                              return cResult;
                         }
                         if (eMobilSicilBorcSorguCL.SonucToplam != oBsc.Toplam)
                         {
                              cResult.HataCLib.HataKodu = 15040;
                              cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                              return cResult;
                         }

                         // The stored query date must equal the payment date. A debt queried
                         // yesterday and paid today fails with 15041, so a fresh SicilBorcOku is
                         // needed on the day of payment.
                         DateTime? dtSorguTarihi = ObjeDonustur.KentDate(eMobilSicilBorcSorguCL.SorguTarihi);
                         if (dtSorguTarihi != dtTahsilatTarihi)
                         {
                              cResult.HataCLib.HataKodu = 15041;
                              cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                              return cResult;
                         }
                    }
               }
               catch (Exception)
               {
                    cResult.HataCLib.HataKodu = 15001;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               #endregion

               #region Map

               TahsilatKayitMakbuzBaslik tahsilatKayitMakbuzBaslik = new TahsilatKayitMakbuzBaslik();
               // Receipt date and TahsilatYili come from today, not from the payment date, so a
               // payment dated in an earlier year still gets the current year.
               DateTime dtTahsilaKayit = DateTime.Now.Date;

               tahsilatKayitMakbuzBaslik.TahsilatYili = ObjeDonustur.KentDateYil(dtTahsilaKayit);
               tahsilatKayitMakbuzBaslik.MakbuzKesilirmi = "H";
               tahsilatKayitMakbuzBaslik.MakbuzNoNasilOlussun = "VEZNEMAKBUZBASLIKSON";
               tahsilatKayitMakbuzBaslik.OdemeSekli = eMobilKurumCL.VezneOdemeSekli;
               tahsilatKayitMakbuzBaslik.OdemeTipi = pType.TahsilatOdemeTipi;
               // Taken together these two lines keep the request's TahsilatOdemeTipi only when
               // OdemeSekli is 3; every other method, 6 included, forces OdemeTipi to 2.
               if (tahsilatKayitMakbuzBaslik.OdemeSekli == 6) tahsilatKayitMakbuzBaslik.OdemeTipi = 2;
               if (tahsilatKayitMakbuzBaslik.OdemeSekli != 3) tahsilatKayitMakbuzBaslik.OdemeTipi = 2;

               tahsilatKayitMakbuzBaslik.KesilecekSeri = eMobilKurumCL.VezneMakbuzSeri;
               tahsilatKayitMakbuzBaslik.MakbuzTarihi = dtTahsilaKayit;
               tahsilatKayitMakbuzBaslik.OdemeTarihi = Convert.ToDateTime(dtTahsilatTarihi);
               // For a plain call OdemeNo carries the caller's reference and BankaTahsilatIslemNo
               // its IslemNo.
               tahsilatKayitMakbuzBaslik.OdemeNo = pType.TahsilatReferansNo;

               tahsilatKayitMakbuzBaslik.BankaTahsilatIslemNo = pType.IslemNo;
               // For 571 and 632 the two fields are swapped. Because TahsilatIptal matches
               // BankaTahsilatIslemNo with its IslemNo and OdemeNo with its reference, cancelling
               // such a receipt needs those two request values swapped as well.
               if (pType.EBelediyeTahsilatVarMi == true && (pType.EBelediyeIslemTuru == 571 || pType.EBelediyeIslemTuru == 632))
               {
                    tahsilatKayitMakbuzBaslik.BankaTahsilatIslemNo = pType.TahsilatReferansNo;
                    tahsilatKayitMakbuzBaslik.OdemeNo = pType.IslemNo;
               }

               tahsilatKayitMakbuzBaslik.EkspresVezneIslemNosu = 0;
               tahsilatKayitMakbuzBaslik.EkspresVezneBeyanId = 0;

               // The header receives both the sicil id and the full sicil record, plus the kurum's
               // vezne.
               tahsilatKayitMakbuzBaslik.SicilId = bvkSicilCL.Id;
               tahsilatKayitMakbuzBaslik.VezneId = eMobilKurumCL.VezneId;
               tahsilatKayitMakbuzBaslik.Sicil = bvkSicilCL;

               List<TahsilatBorcSecilenler> tahsilatBSCLibList = new List<TahsilatBorcSecilenler>();
               TahsilatBorcSecilenler secilenlerTahsilatCLib = new TahsilatBorcSecilenler();

               // Each stored row is read a second time. The receipt amounts come from the database
               // rather than from the request, which the checks above have already shown to be
               // equal.
               foreach (EMobilSicilBorcSecilenCL oBsc in pType.BorcSecilenListCLib)
               {
                    EMobilSicilBorcSorguCL eMobilSicilBorcSorguCL = new EMobilSicilBorcSorguCL();
                    eMobilSicilBorcSorguCL = new CIslem.EMobilTahsilatCI().SicilBorcSorguOkuId(oBsc.BorcId);

                    secilenlerTahsilatCLib = new TahsilatBorcSecilenler();

                    secilenlerTahsilatCLib.TahakkukDetayId = oBsc.TahakukDetayId;
                    secilenlerTahsilatCLib.Tutar = eMobilSicilBorcSorguCL.Tutar;
                    secilenlerTahsilatCLib.Kdv = eMobilSicilBorcSorguCL.Kdv;
                    secilenlerTahsilatCLib.Toplam = eMobilSicilBorcSorguCL.Toplam;
                    secilenlerTahsilatCLib.Gecikme = eMobilSicilBorcSorguCL.Gecikme;
                    // HesaplananGecikme is given the same stored Gecikme, so the computed and
                    // charged late amounts are the same on the receipt.
                    secilenlerTahsilatCLib.HesaplananGecikme = eMobilSicilBorcSorguCL.Gecikme;
                    secilenlerTahsilatCLib.SonucToplam = eMobilSicilBorcSorguCL.SonucToplam;
                    secilenlerTahsilatCLib.VadeTarihi = Convert.ToDateTime(eMobilSicilBorcSorguCL.VadeTarihi);
                    secilenlerTahsilatCLib.Aciklama = eMobilSicilBorcSorguCL.Aciklama;
                    secilenlerTahsilatCLib.BolumTipi = eMobilSicilBorcSorguCL.BolumTipi;
                    secilenlerTahsilatCLib.BeyanTipi = eMobilSicilBorcSorguCL.BeyanTipi;
                    secilenlerTahsilatCLib.TaksitNo = eMobilSicilBorcSorguCL.TaksitNo;
                    secilenlerTahsilatCLib.EmlakBorcSekli = eMobilSicilBorcSorguCL.EmlakBorcSekli;
                    secilenlerTahsilatCLib.VergiKalemiId = eMobilSicilBorcSorguCL.VergiKalemiId;
                    secilenlerTahsilatCLib.SuEndexId = eMobilSicilBorcSorguCL.SuEndexId;

                    secilenlerTahsilatCLib.IndirimVar = eMobilSicilBorcSorguCL.IndirimVarmi;
                    secilenlerTahsilatCLib.IndirimOncesiTutar = eMobilSicilBorcSorguCL.IndirimOncesiTutar;
                    secilenlerTahsilatCLib.IndirimOncesiKdv = eMobilSicilBorcSorguCL.IndirimOncesiKdv;
                    secilenlerTahsilatCLib.IndirimOncesiToplam = eMobilSicilBorcSorguCL.IndirimOncesiToplam;

                    tahsilatBSCLibList.Add(secilenlerTahsilatCLib);
               }

               // Carries the payment date as system date and the kurum's user as actor into
               // TahsilatKayit.
               ServisIstek istek = new ServisIstek();
               istek.SistemTarih = dtTahsilatTarihi;
               istek.KullaniciId = eMobilKurumCL.KullaniciId;

               #endregion

               #region Tahsilat Kaydı

               try
               {
                    TahsilatKayitSonuc oTahsilatSonuc = new TahsilatKayitSonuc();
                    // Receipt writing and the 632 status update share one TransactionScope; only
                    // tx.Complete commits the work enlisted in it, and leaving the scope any other
                    // way rolls it back.
                    using (TransactionScope tx = new TransactionScope())
                    {
                         oTahsilatSonuc = new Tahsilat.WS.CIslem.TahsilatIslemiCI().TahsilatKayit(tahsilatKayitMakbuzBaslik, tahsilatBSCLibList, istek);

                         // An error from TahsilatKayit returns 15049 with its own description
                         // appended; disposing without Complete discards the enlisted work.
                         if (oTahsilatSonuc.HataKodu > 0)
                         {
                              cResult.HataCLib.HataKodu = 15049;
                              cResult.HataCLib.HataAciklama = Tahsilat.WS.CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu) + oTahsilatSonuc.HataAciklama;
                              tx.Dispose();
                              return cResult;
                         }

                         // In mode 571 the receipt is only tried: the scope is disposed without
                         // Complete, so enlisted work from TahsilatKayit is rolled back and the
                         // call leaves no receipt. The caller gets the reference, the payer text
                         // and a total built from the mapped rows, and the real receipt is written
                         // by the later 632 call.
                         if (pType.EBelediyeTahsilatVarMi == true && pType.EBelediyeIslemTuru == 571) // TahsilatIstek
                         {
                              cResult.MakbuzToplami = 0;
                              // The total is the sum of the stored SonucToplam values; for example
                              // rows of 100 and 45.50 give MakbuzToplami 145.50.
                              foreach (TahsilatBorcSecilenler oTBC in tahsilatBSCLibList)
                              {
                                   cResult.MakbuzToplami += oTBC.SonucToplam;
                              }

                              cResult.MakbuzNo = 5716321071;
                              cResult.EBelediyeReferansNo = sFakturaNo;
                              cResult.EBelediyeDetayAciklama = sEBelediyeDetayAciklama;



                              // Once the scope is disposed, the bank result row below is written
                              // outside the transaction, so it stays even though the receipt work
                              // was rolled back.
                              tx.Dispose();
                              string sTableName = "EMOBBANKASONUC";

                              KentColumn vtxEditLogIdVeri = new KentColumn();
                              vtxEditLogIdVeri.ColAd = "ID";
                              vtxEditLogIdVeri.ColValue = 0;

                              // VtDorlezaId gets the GUID as key column and, as values, the sicil
                              // id, IslemNo, SONUC 3, an empty KARTNO, today's date and the
                              // current hour, minute and second. SONUC 3 is the state
                              // BankaDogrulama lists and that a later 632 or 622 call moves to 1
                              // or 2.
                              VtIslem.VtDorlezaId(
                                   sTableName,
                                   vtxEditLogIdVeri,
                                   KentIdIslemTuru.IdArttirKeySabit,
                                   new List<KentColumn>()
                                   {
                                        new KentColumn()
                                        {
                                             ColAd = "DORLEZAREFERANSNO",
                                             ColValue = sFakturaNo
                                        }
                                   },
                                   new List<KentColumn>()
                                   {
                                        new KentColumn()
                                        {
                                             ColAd = "BVKSICILID",
                                             ColValue = bvkSicilCL.Id
                                        },
                                        new KentColumn()
                                        {
                                             ColAd = "ISLEMNO",
                                             ColValue = pType.IslemNo
                                        },
                                        new KentColumn()
                                        {
                                             ColAd = "SONUC",
                                             ColValue = 3
                                        },
                                        new KentColumn()
                                        {
                                             ColAd = "KARTNO",
                                             ColValue = ""
                                        },
                                        new KentColumn()
                                        {
                                             ColAd = "ISLEMTARIHI",
                                             ColValue = DateTime.Now.Date
                                        },
                                        new KentColumn()
                                        {
                                             ColAd = "SAAT",
                                             ColValue = DateTime.Now.Hour
                                        },
                                        new KentColumn()
                                        {
                                             ColAd = "DAKIKA",
                                             ColValue = DateTime.Now.Minute
                                        },
                                        new KentColumn()
                                        {
                                             ColAd = "SANIYE",
                                             ColValue = DateTime.Now.Second
                                        },
                                   
                                   });

                              // Returns before tx.Complete and before the receipt fields below are
                              // set, so MakbuzId and MakbuzYili are left unset in this mode.
                              return cResult;
                         }

                         // Sets SONUC 1 and the card number inside the scope, so the status change
                         // is committed or rolled back together with the enlisted receipt work.
                         if (pType.EBelediyeTahsilatVarMi == true && pType.EBelediyeIslemTuru == 632) // TahsilatOdemeBasarili
                         {
                              sSorgu = "UPDATE EMOBBANKASONUC SET" +
                                             "\r\n" + "SONUC = 1," +
                                             "\r\n" + "KARTNO = " + SqlVtIslem.SqlKolonEkle(pType.EBelediyeBankaKartNo) +
                                       "\r\n" + "WHERE ID > 0" +
                                             "\r\n" + "     AND DORLEZAREFERANSNO = " + SqlVtIslem.SqlKolonEkle(pType.EBelediyeReferansNo);

                              VtIslem.ExecuteNonQuery(sSorgu);
                         }

                         // Reached only by plain calls and mode 632; the receipt becomes permanent
                         // here.
                         tx.Complete();
                    }

                    #region Makbuz Bilgileri

                    // Receipt id, number and total come from TahsilatKayit's result, and the year
                    // from the header built above.
                    cResult.MakbuzId = oTahsilatSonuc.MakbuzBaslikId;
                    cResult.MakbuzYili = tahsilatKayitMakbuzBaslik.TahsilatYili;
                    cResult.MakbuzNo = oTahsilatSonuc.SonMakbuzNo;
                    cResult.MakbuzToplami = oTahsilatSonuc.MakbuzlarinToplami;

                    #endregion
               }
               catch (Exception)
               {
                    // Any exception while recording is 15003, including one raised by VtDorlezaId
                    // in mode 571.
                    cResult.HataCLib.HataKodu = 15003;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               #endregion

               return cResult;
          }
          #endregion

          #region Tahsilat İptal
          /// <summary>
          /// Marks a receipt cancelled after the kurum, vezne and user checks and the request
          /// checks. The receipt is found by year, the kurum's vezne, the kurum's series and its
          /// number, and it must carry the same IslemNo and reference that were stored when it was
          /// created. Cancellation is only accepted on the day itself: the cancel date must be
          /// today and equal the receipt date.
          /// </summary>
          public EMobilTahsilatIptalCType TahsilatIptal(EMobilTahsilatIptalGType pType)
          {
               EMobilTahsilatIptalCType cResult = new EMobilTahsilatIptalCType();

               EMobilKurumCL eMobilKurumCL = new EMobilKurumCL();
               TahsilatVezneCL tahsilatVezneCL = new TahsilatVezneCL();
               KullaniciCL kullaniciCL = new KullaniciCL();
               BvkTahsilatMakbuzBaslikCL oBvkTahsilatMakbuzBaslikCL = new BvkTahsilatMakbuzBaslikCL();

               #region Kurum

               try
               {
                    cResult.HataCLib = new BelmeRo.WS.CIslem.EMobilDestekCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                    if (cResult.HataCLib.HataKodu > 0) return cResult;

                    eMobilKurumCL = new BelmeRo.WS.CIslem.EMobilDestekCI().KurumOkuKey(pType.KurumSorguCLib.Kodu);
               }
               catch (Exception)
               {
                    cResult.HataCLib.HataKodu = 15001;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               #endregion

               #region Vezne

               try
               {
                    // The vezne from the kurum record is needed below as part of the receipt key
                    // (15012 when missing).
                    tahsilatVezneCL = new Tahsilat.WS.CIslem.TahsilatVezneCI().OkuId(eMobilKurumCL.VezneId);
                    if (tahsilatVezneCL.KayitVarmi == false)
                    {
                         cResult.HataCLib.HataKodu = 15012;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }
               }
               catch (Exception)
               {
                    cResult.HataCLib.HataKodu = 15001;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               #endregion

               #region Kullanici

               try
               {
                    // The kurum's user must exist (15013), although it is not used further in the
                    // cancellation.
                    kullaniciCL = KullaniciIslemleriCI.OkuId(eMobilKurumCL.KullaniciId);
                    if (kullaniciCL.KayitVarmi == false)
                    {
                         cResult.HataCLib.HataKodu = 15013;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }

               }
               catch (Exception)
               {
                    cResult.HataCLib.HataKodu = 15001;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               #endregion

               try
               {
                    // The series is part of the receipt key, so an empty one stops with 15021; no
                    // payment method check is made here, unlike in TahsilatYap.
                    if (eMobilKurumCL.VezneMakbuzSeri.Length <= 0 || eMobilKurumCL.VezneMakbuzSeri == "")
                    {
                         cResult.HataCLib.HataKodu = 15021;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }
                    // Cancelling needs the same collection permission as paying: YetkiTahsilat
                    // must be exactly 1.
                    if (eMobilKurumCL.YetkiTahsilat != 1)
                    {
                         cResult.HataCLib.HataKodu = 15023;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }
               }
               catch (Exception)
               {
                    cResult.HataCLib.HataKodu = 15001;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               #region Untypes

               DateTime dtIptalTarihi;
               try
               {
                    // The same IslemNo and reference checks as TahsilatYap (15031, 15032); both
                    // are compared with the stored receipt further down.
                    if (ObjeDonustur.KentString(pType.IslemNo).Length == 0)
                    {
                         cResult.HataCLib.HataKodu = 15031;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }
                    if (ObjeDonustur.KentString(pType.TahsilatReferansNo).Length == 0)
                    {
                         cResult.HataCLib.HataKodu = 15032;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }

                    // The cancel date must be valid (15051) and a reason must be given (15052);
                    // the reason is stored in IPTALACIKLAMA.
                    if (ObjeDonustur.KentIsDate(pType.IptalTarihi) == false)
                    {
                         cResult.HataCLib.HataKodu = 15051;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }
                    dtIptalTarihi = pType.IptalTarihi;

                    if (ObjeDonustur.KentString(pType.IptalNedeni).Length == 0)
                    {
                         cResult.HataCLib.HataKodu = 15052;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }

                    // Year and number both have to be positive and share code 15053.
                    if (pType.MakbuzYili <= 0)
                    {
                         cResult.HataCLib.HataKodu = 15053;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }
                    if (pType.MakbuzNo <= 0)
                    {
                         cResult.HataCLib.HataKodu = 15053;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }

                    // Only today's date is accepted; a request dated the day before fails with
                    // 15054 even though its receipt exists.
                    if (DateTime.Now.Date != dtIptalTarihi)
                    {
                         cResult.HataCLib.HataKodu = 15054;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }
                    // The receipt year must equal the cancel date's year, which after the check
                    // above means the current year.
                    if (pType.MakbuzYili != ObjeDonustur.KentDateYil(dtIptalTarihi))
                    {
                         cResult.HataCLib.HataKodu = 15054;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }
               }
               catch (Exception)
               {
                    // Failures in this block are reported as 15004, the cancel failure code, not
                    // as 15001.
                    cResult.HataCLib.HataKodu = 15004;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               #endregion

               #region Makbuz Bilgileri

               try
               {
                    // The key uses the kurum's own vezne and series rather than values from the
                    // request, so only receipts with this vezne and series can be found.
                    oBvkTahsilatMakbuzBaslikCL =
                         new BvkTahsilatCI().TahsilatMakbuzBaslikOkuKey(
                              pType.MakbuzYili,
                              tahsilatVezneCL.Id,
                              eMobilKurumCL.VezneMakbuzSeri,
                              pType.MakbuzNo
                              );

                    #region Doğruluk Kontrolü

                    // No receipt under this year, vezne, series and number gives 15055.
                    if (oBvkTahsilatMakbuzBaslikCL.KayitVarmi == false)
                    {
                         cResult.HataCLib.HataKodu = 15055;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }

                    // IslemNo and reference must both equal the stored values; either mismatch
                    // gives 15056. For e-belediye receipts they are stored swapped, as noted in
                    // TahsilatYap.
                    if (oBvkTahsilatMakbuzBaslikCL.BankaTahsilatIslemNo != pType.IslemNo)
                    {
                         cResult.HataCLib.HataKodu = 15056;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }
                    if (oBvkTahsilatMakbuzBaslikCL.OdemeNo != pType.TahsilatReferansNo)
                    {
                         cResult.HataCLib.HataKodu = 15056;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }

                    // The receipt date must equal the cancel date, which is today, so a receipt
                    // issued on an earlier day gets 15057 here.
                    if (ObjeDonustur.KentDate(oBvkTahsilatMakbuzBaslikCL.MakbuzTarihi) != ObjeDonustur.KentDate(dtIptalTarihi))
                    {
                         cResult.HataCLib.HataKodu = 15057;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }

                    #endregion

               }
               catch (Exception)
               {
                    cResult.HataCLib.HataKodu = 15004;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }
               #endregion

               #region İptal Sql

               try
               {
                    // The cancel time is stored as separate hour, minute and second columns read
                    // from the clock at this point.
                    int iHour = DateTime.Now.Hour;
                    int iMinute = DateTime.Now.Minute;
                    int iSecond = DateTime.Now.Second;

                    string sSql = "";
                    // Updates the receipt by id: IPTALDURUMU becomes 1 together with the reason,
                    // the cancel date (written to both IPTALTARIHI and IPTALVTTARIHI) and the
                    // time; the reports below leave such receipts out of their totals.
                    sSql += " UPDATE BVKTAHSILATMAKBUZBASLIK SET ";
                    sSql +=    " IPTALDURUMU = 1, ";
                    sSql +=   " IPTALACIKLAMA = " + SqlVtIslem.SqlKolonEkle(pType.IptalNedeni) + ",";
                    sSql +=     " IPTALTARIHI = " + SqlVtIslem.SqlKolonEkle(dtIptalTarihi) + ",";
                    sSql +=   " IPTALVTTARIHI = " + SqlVtIslem.SqlKolonEkle(dtIptalTarihi) + ",";
                    sSql +=      " IPTALSAAT = " + SqlVtIslem.SqlKolonEkle(iHour) + ",";
                    sSql +=     " IPTALDAKIKA = " + SqlVtIslem.SqlKolonEkle(iMinute) + ",";
                    sSql +=     " IPTALSANIYE = " + SqlVtIslem.SqlKolonEkle(iSecond);
                    sSql +=   " WHERE ID = " + SqlVtIslem.SqlKolonEkle(oBvkTahsilatMakbuzBaslikCL.Id);


                    VtIslem.ExecuteNonQuery(sSql);
               }
               catch (Exception)
               {
                    cResult.HataCLib.HataKodu = 15004;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               #endregion

               // Onay is set to true only here, after every step succeeded; all failures return
               // earlier with it unset.
               cResult.Onay = true;
               return cResult;
          }
          #endregion

          #region Tahsilat Rapor Özet
          /// <summary>
          /// Returns one total for the receipts issued at the kurum's vezne with its series between
          /// two dates, leaving out cancelled receipts. It uses the same kurum, vezne, user, series
          /// and permission checks as TahsilatIptal.
          /// </summary>
          public EMobilTahsilatRaporCType TahsilatRaporOzet(EMobilTahsilatRaporGType pType)
          {
               EMobilTahsilatRaporCType cResult = new EMobilTahsilatRaporCType();

               EMobilKurumCL eMobilKurumCL = new EMobilKurumCL();
               TahsilatVezneCL tahsilatVezneCL = new TahsilatVezneCL();
               KullaniciCL kullaniciCL = new KullaniciCL();


               #region Kurum

               try
               {
                    cResult.HataCLib = new BelmeRo.WS.CIslem.EMobilDestekCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                    if (cResult.HataCLib.HataKodu > 0) return cResult;

                    eMobilKurumCL = new BelmeRo.WS.CIslem.EMobilDestekCI().KurumOkuKey(pType.KurumSorguCLib.Kodu);
               }
               catch (Exception)
               {
                    cResult.HataCLib.HataKodu = 15001;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               #endregion

               #region Vezne

               try
               {
                    // The report is limited to the kurum's own vezne, so the vezne must exist
                    // (15012).
                    tahsilatVezneCL = new Tahsilat.WS.CIslem.TahsilatVezneCI().OkuId(eMobilKurumCL.VezneId);
                    if (tahsilatVezneCL.KayitVarmi == false)
                    {
                         cResult.HataCLib.HataKodu = 15012;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }
               }
               catch (Exception)
               {
                    cResult.HataCLib.HataKodu = 15001;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               #endregion

               #region Kullanıcı

               try
               {
                    kullaniciCL = KullaniciIslemleriCI.OkuId(eMobilKurumCL.KullaniciId);
                    if (kullaniciCL.KayitVarmi == false)
                    {
                         cResult.HataCLib.HataKodu = 15013;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }
               }
               catch (Exception)
               {
                    cResult.HataCLib.HataKodu = 15001;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               #endregion

               try
               {
                    // The series filters the report, so it must be set (15021); reading reports
                    // also needs YetkiTahsilat 1 (15023).
                    if (eMobilKurumCL.VezneMakbuzSeri.Length <= 0 || eMobilKurumCL.VezneMakbuzSeri == "")
                    {
                         cResult.HataCLib.HataKodu = 15021;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }
                    if (eMobilKurumCL.YetkiTahsilat != 1)
                    {
                         cResult.HataCLib.HataKodu = 15023;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }
               }
               catch (Exception)
               {
                    cResult.HataCLib.HataKodu = 15001;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               #region Tarih Kontrolü

               // Both dates must be valid, otherwise 15061; their order is not checked here.
               if (ObjeDonustur.KentIsDate(pType.TahsilatBslTarihi) == false)
               {
                    cResult.HataCLib.HataKodu = 15061;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }
               if (ObjeDonustur.KentIsDate(pType.TahsilatBtsTarihi) == false)
               {
                    cResult.HataCLib.HataKodu = 15061;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               DateTime dtBasTarihi = pType.TahsilatBslTarihi;
               DateTime dtBitTarihi = pType.TahsilatBtsTarihi;

               #endregion

               #region Makbuz Bilgileri

               try
               {
                    string sSql = "";
                    // Sums FN_TAHSMAKBUZTOPLAMI(ID, 0) over receipts of this vezne and series in
                    // the date range with IPTALDURUMU 0. TahsilatRaporDetay reports that same
                    // function value per receipt as MAKBUZTOPLAMI, so the two reports agree for
                    // the same range.
                    sSql = " SELECT SUM(FN_TAHSMAKBUZTOPLAMI( MB.ID, 0 )) AS TOPLAM FROM TAHSVEZNE VZ, BVKTAHSILATMAKBUZBASLIK MB " +
                                   "\r\n" + "     WHERE MB.TAHSVEZNEID = VZ.ID" +
                                        "\r\n" + "    AND MB.IPTALDURUMU = 0 " +
                                        "\r\n" + "    AND VZ.ID = " + SqlVtIslem.SqlKolonEkle(tahsilatVezneCL.Id) +
                                        "\r\n" + "    AND MB.MAKBUZSERI = " + SqlVtIslem.SqlKolonEkle(eMobilKurumCL.VezneMakbuzSeri) +
                                        "\r\n" + "    AND MB.MAKBUZTARIHI BETWEEN " + SqlVtIslem.SqlKolonBetween(dtBasTarihi, dtBitTarihi) +
                                        "\r\n" + "    AND MB.IPTALDURUMU = 0 ";

                    // The single aggregate value is converted with KentDecimal and becomes
                    // MakbuzToplam.
                    decimal dTopMak = ObjeDonustur.KentDecimal(VtIslem.ExecuteScalar(sSql));
                    cResult.MakbuzToplam = dTopMak;

               }
               catch (Exception)
               {
                    // Any failure while querying the total is 15062.
                    cResult.HataCLib.HataKodu = 15062;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               #endregion

               return cResult;
          }
          #endregion

          #region Tahsilat Rapor Detay

          /// <summary>
          /// Uses the same checks and filter as TahsilatRaporOzet, but lists every receipt,
          /// cancelled ones included, ordered by date and number. Only non-cancelled receipts count
          /// toward MakbuzToplam, so the total matches the summary report for the same range.
          /// </summary>
          public EMobilTahsilatRaporCType TahsilatRaporDetay(EMobilTahsilatRaporGType pType)
          {
               EMobilTahsilatRaporCType cResult = new EMobilTahsilatRaporCType();

               EMobilKurumCL eMobilKurumCL = new EMobilKurumCL();
               TahsilatVezneCL tahsilatVezneCL = new TahsilatVezneCL();
               KullaniciCL kullaniciCL = new KullaniciCL();


               #region Kurum

               try
               {
                    cResult.HataCLib = new BelmeRo.WS.CIslem.EMobilDestekCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                    if (cResult.HataCLib.HataKodu > 0) return cResult;

                    eMobilKurumCL = new BelmeRo.WS.CIslem.EMobilDestekCI().KurumOkuKey(pType.KurumSorguCLib.Kodu);
               }
               catch (Exception)
               {
                    cResult.HataCLib.HataKodu = 15001;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               #endregion

               #region Vezne

               try
               {
                    // The kurum's vezne must exist, since the listing is limited to it (15012).
                    tahsilatVezneCL = new Tahsilat.WS.CIslem.TahsilatVezneCI().OkuId(eMobilKurumCL.VezneId);
                    if (tahsilatVezneCL.KayitVarmi == false)
                    {
                         cResult.HataCLib.HataKodu = 15012;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }
               }
               catch (Exception)
               {
                    cResult.HataCLib.HataKodu = 15001;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               #endregion

               #region Kullanıcı

               try
               {
                    kullaniciCL = KullaniciIslemleriCI.OkuId(eMobilKurumCL.KullaniciId);
                    if (kullaniciCL.KayitVarmi == false)
                    {
                         cResult.HataCLib.HataKodu = 15013;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }

               }
               catch (Exception)
               {
                    cResult.HataCLib.HataKodu = 15001;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               #endregion

               try
               {
                    // The series filters the listing (15021), and reading it needs YetkiTahsilat
                    // exactly 1 (15023).
                    if (eMobilKurumCL.VezneMakbuzSeri.Length <= 0 || eMobilKurumCL.VezneMakbuzSeri == "")
                    {
                         cResult.HataCLib.HataKodu = 15021;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }
                    if (eMobilKurumCL.YetkiTahsilat != 1)
                    {
                         cResult.HataCLib.HataKodu = 15023;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }
               }
               catch (Exception)
               {
                    cResult.HataCLib.HataKodu = 15001;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               #region Tarih Kontrolü

               // Both dates must be valid (15061); the range is passed as given to the BETWEEN
               // filter below.
               if (ObjeDonustur.KentIsDate(pType.TahsilatBslTarihi) == false)
               {
                    cResult.HataCLib.HataKodu = 15061;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }
               if (ObjeDonustur.KentIsDate(pType.TahsilatBtsTarihi) == false)
               {
                    cResult.HataCLib.HataKodu = 15061;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               DateTime dtBasTarihi = pType.TahsilatBslTarihi;
               DateTime dtBitTarihi = pType.TahsilatBtsTarihi;

               #endregion

               #region Makbuz Bilgileri

               try
               {
                    string sSql = "";
                    // FN_TAHSMAKBUZTOPLAMI is called with 0, 3 and 4 to fill MAKBUZTOPLAMI, TOPLAM
                    // and GECIKME per receipt; no IPTALDURUMU filter is applied, so cancelled
                    // receipts are listed too.
                    sSql = "SELECT VZ.ADI AS VEZNEADI, MB.ID, MB.YILI, MB.MAKBUZNO, MB.MAKBUZSERI, (MB.SICILADI || ' ' || MB.SICILSOYADI) AS ADSOYAD, " +
                                   "\r\n" + "     MB.MAKBUZTARIHI, MB.IPTALDURUMU, " +
                                        "\r\n" + "    MB.ODEMENO, MB.BANKATAHSILATISLEMNO, " +
                                        "\r\n" + "    FN_TAHSMAKBUZTOPLAMI( MB.ID, 0 ) AS MAKBUZTOPLAMI, " +
                                        "\r\n" + "    FN_TAHSMAKBUZTOPLAMI( MB.ID, 3 ) AS TOPLAM, " +
                                        "\r\n" + "    FN_TAHSMAKBUZTOPLAMI( MB.ID, 4 ) AS GECIKME " +
                              "\r\n" + "FROM TAHSVEZNE VZ, BVKTAHSILATMAKBUZBASLIK MB " +
                                   "\r\n" + "WHERE MB.TAHSVEZNEID = VZ.ID " +
                                        "\r\n" + "    AND VZ.ID = " + SqlVtIslem.SqlKolonEkle(tahsilatVezneCL.Id) +
                                        "\r\n" + "    AND MB.MAKBUZSERI = " + SqlVtIslem.SqlKolonEkle(eMobilKurumCL.VezneMakbuzSeri) +
                                        "\r\n" + "    AND MB.MAKBUZTARIHI BETWEEN " + SqlVtIslem.SqlKolonBetween(dtBasTarihi, dtBitTarihi) +
                                   "\r\n" + "ORDER BY MB.MAKBUZTARIHI, MB.MAKBUZNO ";

                    DataTable dtMakbuzlar = null;
                    dtMakbuzlar = VtIslem.ExecuteReader(sSql);

                    // Running total of the listed receipts that are not cancelled.
                    decimal dMakTop = 0;
                    foreach (DataRow oDr in dtMakbuzlar.Rows)
                    {
                         string sVezneAdi = ObjeDonustur.KentDbString(oDr["VEZNEADI"]);
                         long lMakbuzId = ObjeDonustur.KentDbLong(oDr["ID"]);
                         int iYil = ObjeDonustur.KentDbInt(oDr["YILI"]);
                         long lMakbuzNo = ObjeDonustur.KentDbLong(oDr["MAKBUZNO"]);
                         string sMakbuzSeri = ObjeDonustur.KentDbString(oDr["MAKBUZSERI"]);
                         string sAdiSoyadi = ObjeDonustur.KentDbString(oDr["ADSOYAD"]);
                         DateTime? dtMakbuzTarihi = ObjeDonustur.KentDbDate(oDr["MAKBUZTARIHI"]);
                         int iIptalDurumu = ObjeDonustur.KentDbInt(oDr["IPTALDURUMU"]);


                         decimal dTutar = ObjeDonustur.KentDbDecimal(oDr["TOPLAM"]);
                         decimal dGecikme = ObjeDonustur.KentDbDecimal(oDr["GECIKME"]);
                         decimal dMakbuzToplami = ObjeDonustur.KentDbDecimal(oDr["MAKBUZTOPLAMI"]);

                         string sTahsRef = ObjeDonustur.KentDbString(oDr["ODEMENO"]);
                         string sIslemNo = ObjeDonustur.KentDbString(oDr["BANKATAHSILATISLEMNO"]);

                         // A value that KentIsDate rejects is returned as a null TahsilatTarihi
                         // rather than as a placeholder date.
                         if (ObjeDonustur.KentIsDate(dtMakbuzTarihi) == false) dtMakbuzTarihi = null;

                         EMobilMakbuzOzetCL eMobilMakbuzOzetCL = new EMobilMakbuzOzetCL();

                         eMobilMakbuzOzetCL.VezneAdi = sVezneAdi;
                         eMobilMakbuzOzetCL.MakbuzId = lMakbuzId;
                         eMobilMakbuzOzetCL.MakbuzYili = iYil;
                         eMobilMakbuzOzetCL.MakbuzNo = lMakbuzNo;
                         eMobilMakbuzOzetCL.MakbuzSeri = sMakbuzSeri;
                         eMobilMakbuzOzetCL.AdSoyad = sAdiSoyadi;
                         eMobilMakbuzOzetCL.IslemNo = sIslemNo;
                         eMobilMakbuzOzetCL.TahsilatReferansNo = sTahsRef;
                         eMobilMakbuzOzetCL.TahsilatTarihi = dtMakbuzTarihi;
                         eMobilMakbuzOzetCL.Tutar = dTutar;
                         eMobilMakbuzOzetCL.Gecikme = dGecikme;
                         eMobilMakbuzOzetCL.Toplam = dMakbuzToplami;

                         // For example, receipts of 100 (IPTALDURUMU 0) and 50 (IPTALDURUMU 1) are
                         // both listed, but MakbuzToplam is 100.
                         if (iIptalDurumu == 0) dMakTop += dMakbuzToplami;
                         eMobilMakbuzOzetCL.IptalEdildiMi = false;
                         // Only IPTALDURUMU 1 sets the flag; any value other than 0 or 1 is
                         // neither summed nor flagged as cancelled.
                         if (iIptalDurumu == 1) eMobilMakbuzOzetCL.IptalEdildiMi = true;

                         cResult.MakbuzOzetListCLib.Add(eMobilMakbuzOzetCL);
                    }

                    // Set after the loop, so an empty range returns zero and an empty list without
                    // an error.
                    cResult.MakbuzToplam = dMakTop;
               }
               catch (Exception)
               {
                    cResult.HataCLib.HataKodu = 15062;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               #endregion

               return cResult;
          }
          #endregion

          #region Banka Doğrulama

          /// <summary>
          /// Lists the references still in state 3 for a sicil, that is, written by a 571 call and
          /// not yet moved by 632 or 622. Only the kurum credentials are checked: its record is not
          /// loaded, and there is no vezne, user or permission check.
          /// </summary>
          public EMobilBankaDogrulamaCType BankaDogrulama(EMobilBankaDogrulamaGType pType)
          {
               EMobilBankaDogrulamaCType cResult = new EMobilBankaDogrulamaCType();

               EMobilSicilCL eMobilSicilCL = new EMobilSicilCL();

               #region Kurum

               try
               {
                    cResult.HataCLib = new BelmeRo.WS.CIslem.EMobilDestekCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                    if (cResult.HataCLib.HataKodu > 0) return cResult;
               }
               catch (Exception)
               {
                    cResult.HataCLib.HataKodu = 15001;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               #endregion

               #region Sicil

               try
               {
                    // The abone code overrides the sicil code here as well, as in SicilBorcOku,
                    // and an unknown abone gives 15081.
                    if (pType.AboneKodu > 0)
                    {
                         EMobilAboneCL eMobilAboneCL = new BireyKurum.WS.CIslem.EMobilBireyKurumCI().AboneOkuKey(pType.AboneKodu);
                         if (eMobilAboneCL.AboneVarMi == false)
                         {
                              cResult.HataCLib.HataKodu = 15081;
                              cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                              return cResult;
                         }

                         pType.SicilKodu = eMobilAboneCL.SicilKodu;
                    }

                    eMobilSicilCL = new BireyKurum.WS.CIslem.EMobilBireyKurumCI().SicilOkuKey(pType.SicilKodu);
                    if (eMobilSicilCL.SicilVarMi == false)
                    {
                         cResult.HataCLib.HataKodu = 15011;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }
               }
               catch (Exception)
               {
                    cResult.HataCLib.HataKodu = 15001;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               #endregion

               #region Referans No Alma

               try
               {
                    string sSql = "";
                    // Filters by sicil id and SONUC 3 only, not by kurum, so pending references
                    // for this sicil are returned whichever kurum created them.
                    sSql = " SELECT DORLEZAREFERANSNO FROM EMOBBANKASONUC" +
                              "\r\n" + "WHERE BVKSICILID = " + SqlVtIslem.SqlKolonEkle(eMobilSicilCL.Id) +
                                   "\r\n" + "     AND SONUC = 3";

                    DataTable dtReferansNo = VtIslem.ExecuteReader(sSql);

                    // No matching row leaves the list empty and the call still succeeds.
                    foreach (DataRow oDr in dtReferansNo.Rows)
                    {
                         string sRefNo = ObjeDonustur.KentDbString(oDr["DORLEZAREFERANSNO"]);
                         cResult.DorlezaReferansNo.Add(sRefNo);
                    }
               }
               catch (Exception)
               {
                    // Any failure while reading the references is 15071.
                    cResult.HataCLib.HataKodu = 15071;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               #endregion

               return cResult;
          }
          #endregion

          #region Banka Tahsilat Mesaj

          /// <summary>
          /// Stores the bank's status and message, plus a message of its own, on the EMOBBANKASONUC
          /// rows with the given reference. Only the kurum credentials are checked before the
          /// update.
          /// </summary>
          public EMobilBankaTahsilatMesajCType BankaTahsilatMesaj(EMobilBankaTahsilatMesajGType pType)
          {
               EMobilBankaTahsilatMesajCType cResult = new EMobilBankaTahsilatMesajCType();

               #region Kurum

               try
               {
                    cResult.HataCLib = new BelmeRo.WS.CIslem.EMobilDestekCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                    if (cResult.HataCLib.HataKodu > 0) return cResult;
               }
               catch (Exception)
               {
                    cResult.HataCLib.HataKodu = 15001;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               #endregion

               try
               {
                    string sSql = "";
                    // Every row with this reference is updated; a reference that matches no row
                    // changes nothing and the call still returns without an error code.
                    sSql = " UPDATE EMOBBANKASONUC SET" +
                                   "\r\n" + "BANKADURUM = " + SqlVtIslem.SqlKolonEkle(pType.BankaDurum) + "," +
                                   "\r\n" + "BANKAMESAJ = " + SqlVtIslem.SqlKolonEkle(pType.BankaMesaj) + "," +
                                   "\r\n" + "DORLEZAMESAJ = " + SqlVtIslem.SqlKolonEkle(pType.DorlezaMesaj) +
                              "\r\n" + "WHERE DORLEZAREFERANSNO = " + SqlVtIslem.SqlKolonEkle(pType.DorlezaReferansNo);

                    VtIslem.ExecuteNonQuery(sSql);
               }
               catch (Exception)
               {
                    // Any failure during the update is 15074.
                    cResult.HataCLib.HataKodu = 15074;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               return cResult;
          }
          #endregion

          #region Sicil Tahsilat Makbuz

          /// <summary>
          /// Lists every receipt of one sicil across all veznes and series, newest first, with
          /// separate totals for active and cancelled receipts. It needs valid kurum credentials
          /// and YetkiTahsilat 1, but no vezne or user check.
          /// </summary>
          public EMobilSicilTahsilatMakbuzCType SicilTahsilatMakbuz(EMobilSicilTahsilatMakbuzGType pType)
          {
               EMobilSicilTahsilatMakbuzCType cResult = new EMobilSicilTahsilatMakbuzCType();

               EMobilKurumCL eMobilKurumCL = new EMobilKurumCL();
               EMobilSicilCL eMobilSicilCL = new EMobilSicilCL();

               #region Kurum

               try
               {
                    cResult.HataCLib = new BelmeRo.WS.CIslem.EMobilDestekCI().KurumSorgu(pType.KurumSorguCLib.LisansNo, pType.KurumSorguCLib.Kodu, pType.KurumSorguCLib.Sifre);
                    if (cResult.HataCLib.HataKodu > 0) return cResult;

                    eMobilKurumCL = new BelmeRo.WS.CIslem.EMobilDestekCI().KurumOkuKey(pType.KurumSorguCLib.Kodu);


                    // The permission is checked inside the kurum block, so a kurum without it
                    // stops with 15023 before the sicil is looked up.
                    if (eMobilKurumCL.YetkiTahsilat != 1)
                    {
                         cResult.HataCLib.HataKodu = 15023;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }

               }
               catch (Exception)
               {
                    cResult.HataCLib.HataKodu = 15001;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               #endregion

               #region Sicil

               try
               {
                    // Only SicilKodu is used here; unlike SicilBorcOku and BankaDogrulama there is
                    // no abone code override.
                    eMobilSicilCL = new BireyKurum.WS.CIslem.EMobilBireyKurumCI().SicilOkuKey(pType.SicilKodu);
                    if (eMobilSicilCL.SicilVarMi == false)
                    {
                         cResult.HataCLib.HataKodu = 15011;
                         cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                         return cResult;
                    }
               }
               catch (Exception)
               {
                    cResult.HataCLib.HataKodu = 15001;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               #endregion

               #region Makbuz

               try
               {
                    string sSql = "";
                    // The only filter is the sicil id: no vezne, series or date restriction
                    // applies, so receipts issued by any kurum appear.
                    sSql = "SELECT VZ.ADI AS VEZNEADI,  MB.ID, MB.YILI, MB.MAKBUZNO, MB.MAKBUZSERI, (MB.SICILADI || ' ' || MB.SICILSOYADI) AS ADSOYAD, " +
                                   "\r\n" + "     MB.MAKBUZTARIHI, MB.IPTALDURUMU, " +
                                        "\r\n" + "    MB.ODEMENO, MB.BANKATAHSILATISLEMNO, " +
                                        "\r\n" + "    FN_TAHSMAKBUZTOPLAMI( MB.ID, 0 ) AS MAKBUZTOPLAMI, " +
                                        "\r\n" + "    FN_TAHSMAKBUZTOPLAMI( MB.ID, 3 ) AS TOPLAM, " +
                                        "\r\n" + "    FN_TAHSMAKBUZTOPLAMI( MB.ID, 4 ) AS GECIKME " +
                              "\r\n" + "FROM TAHSVEZNE VZ, BVKTAHSILATMAKBUZBASLIK MB " +
                                   "\r\n" + "WHERE MB.TAHSVEZNEID = VZ.ID " +
                                        "\r\n" + "    AND MB.BVKSICILID = " + SqlVtIslem.SqlKolonEkle(eMobilSicilCL.Id) + "                        " +
                                   "\r\n" + "ORDER BY MB.MAKBUZTARIHI desc, MB.MAKBUZNO desc ";

                    DataTable dtMakbuzlar = null;
                    dtMakbuzlar = VtIslem.ExecuteReader(sSql);

                    // All three totals start at zero, so a sicil without receipts returns zeros
                    // and an empty list.
                    cResult.MakbuzToplam = 0;
                    cResult.IptalMakbuzToplam = 0;
                    cResult.GenelMakbuzToplam = 0;

                    foreach (DataRow oDr in dtMakbuzlar.Rows)
                    {
                         // Receipts whose total is zero or below are skipped entirely: they are
                         // neither listed nor counted in any total.
                         if (ObjeDonustur.KentDbDecimal(oDr["MAKBUZTOPLAMI"]) > 0)
                         {
                              EMobilMakbuzOzetCL eMobilMakbuzOzetCL = new EMobilMakbuzOzetCL();
                              eMobilMakbuzOzetCL.VezneAdi = ObjeDonustur.KentDbString(oDr["VEZNEADI"]);
                              eMobilMakbuzOzetCL.MakbuzId = ObjeDonustur.KentDbLong(oDr["ID"]);
                              eMobilMakbuzOzetCL.MakbuzYili = ObjeDonustur.KentDbInt(oDr["YILI"]);
                              eMobilMakbuzOzetCL.MakbuzNo = ObjeDonustur.KentDbLong(oDr["MAKBUZNO"]);
                              eMobilMakbuzOzetCL.MakbuzSeri = ObjeDonustur.KentDbString(oDr["MAKBUZSERI"]);
                              eMobilMakbuzOzetCL.AdSoyad = ObjeDonustur.KentDbString(oDr["ADSOYAD"]);
                              eMobilMakbuzOzetCL.IslemNo = ObjeDonustur.KentDbString(oDr["BANKATAHSILATISLEMNO"]);
                              eMobilMakbuzOzetCL.TahsilatReferansNo = ObjeDonustur.KentDbString(oDr["ODEMENO"]);
                              eMobilMakbuzOzetCL.TahsilatTarihi = ObjeDonustur.KentDbDate(oDr["MAKBUZTARIHI"]);
                              eMobilMakbuzOzetCL.Tutar = ObjeDonustur.KentDbDecimal(oDr["TOPLAM"]);
                              eMobilMakbuzOzetCL.Gecikme = ObjeDonustur.KentDbDecimal(oDr["GECIKME"]);
                              eMobilMakbuzOzetCL.Toplam = ObjeDonustur.KentDbDecimal(oDr["MAKBUZTOPLAMI"]);
                              eMobilMakbuzOzetCL.IptalEdildiMi = false;
                              // An active receipt adds to MakbuzToplam and a cancelled one to
                              // IptalMakbuzToplam; any other IPTALDURUMU is listed as not
                              // cancelled but counted in neither.
                              if (ObjeDonustur.KentDbInt(oDr["IPTALDURUMU"]) == 0) cResult.MakbuzToplam += ObjeDonustur.KentDbDecimal(oDr["MAKBUZTOPLAMI"]);
                              if (ObjeDonustur.KentDbInt(oDr["IPTALDURUMU"]) == 1)
                              {
                                   eMobilMakbuzOzetCL.IptalEdildiMi = true;
                                   cResult.IptalMakbuzToplam += ObjeDonustur.KentDbDecimal(oDr["MAKBUZTOPLAMI"]);
                              }

                              cResult.MakbuzOzetListCLib.Add(eMobilMakbuzOzetCL);

                              // Recomputed after each listed row; for example an active 100 and a
                              // cancelled 30 give 100, 30 and 130.
                              cResult.GenelMakbuzToplam = cResult.MakbuzToplam + cResult.IptalMakbuzToplam;
                         }
                    }
               }
               catch (Exception)
               {
                    cResult.HataCLib.HataKodu = 15062;
                    cResult.HataCLib.HataAciklama = CIslem.EMobilTahsilatCI.HataAciklama(cResult.HataCLib.HataKodu);
                    return cResult;
               }

               #endregion

               // The sicil record is attached only when the listing succeeded; every failure
               // returns before this.
               cResult.SicilCLib = eMobilSicilCL;
               return cResult;

          }
          #endregion
     }
}
