/*
 * Builds the data for printing a run of collection receipts. The request is validated first: year,
 * series, and start and end numbers must be set, and the start must not be above the end. Then the
 * general parameter row, the collection parameter and the cash desk (vezne) are read. Each receipt
 * number from start to end is then read into `r.MakbuzBilgileri`. Every early exit sets
 * `IslemSonuc` to true and puts the reason in `IslemSonucAciklama`.
 */
using System;
using System.Data;
using BelmeRo.Lib;
using Tahsilat.WS.CIslem;
using Tahsilat.Lib.CInterface;
using Tahsilat.Lib.CLib;
using BelmeRo.WS.CIslem;
using BireyKurum.WS.CIslem;
using SabitTanitimlar.WS.CIslem;
namespace Tahsilat.WS.TahsilatServis
{
    public class TahsilatMakbuzBasimiSV : ITahsilatMakbuzBasimiSV
    {
        #region ---- Makbuz Oku

        /// <summary>
        /// Returns a fresh result object. The input `pType` is only read, never modified.
        /// </summary>
        public TahsilatMakbuzBasimiType MakbuzOku(TahsilatMakbuzBasimiType pType)
        {
            TahsilatMakbuzBasimiType r = new TahsilatMakbuzBasimiType();

            // The request's service-control block is checked before any validation or database
            // read.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Each guard below returns at once with no data. For example, start 105 and end 100
            // pass the positive-number checks but stop at the start-greater-than-end check.
            if(pType.MakbuzYili<=0)
            {
                r.IslemSonuc = true;
                r.IslemSonucAciklama = "Makbuz yılı tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzOku)";
                return r;
            }

            if (pType.MakbuzSeri.Length <= 0)
            {
                r.IslemSonuc = true;
                r.IslemSonucAciklama = "Makbuz seri tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzOku)";
                return r;
            }

            if (pType.BslMakbuzNosu <= 0)
            {
                r.IslemSonuc = true;
                r.IslemSonucAciklama = "Makbuz başlangıcı tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzOku)";
                return r;   
            }

            if (pType.BtsMakbuzNosu <= 0)
            {
                r.IslemSonuc = true;
                r.IslemSonucAciklama = "Makbuz bitişi tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzOku)";
                return r;   
            }

            if (pType.BslMakbuzNosu > pType.BtsMakbuzNosu)
            {
                r.IslemSonuc = true;
                r.IslemSonucAciklama = "Makbuz başlangıcı bitişinden büyük olamaz..(TahsilatMakbuzIslemiSV.Svc_MakbuzOku)";
                return r;
            }

            // The general parameter row with ID 1 goes into `r.Data` as a table named
            // `SBTGENELPARAMETRE`, so callers can find it by that name.
            DataTable dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader("Select * FROM SBTGENELPARAMETRE WHERE ID > 0 AND ID = 1");
                
            dt.TableName="SBTGENELPARAMETRE";
            r.Data.Tables.Add(dt);
            
            r.Parametre = new TahsilatGenelParametreCI().OkuKey(1, 0);

            if (r.Parametre.KayitVarmi == false)
            {
                r.IslemSonuc = true;
                r.IslemSonucAciklama = "Tahsilat Parametresi tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzOku)";
                return r;
            }

            r.Vezne = new TahsilatVezneCI().OkuKey(pType.VezneKodu);

            if (r.Vezne.KayitVarmi == false)
            {
                r.IslemSonuc = true;
                r.IslemSonucAciklama = "Vezne kodu tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzOku)";
                return r;
            }

            // The starting receipt must exist for this year, series and the resolved vezne id
            // before the loop runs. Later numbers are checked inside the loop.
            BvkTahsilatMakbuzBaslikCL _MakbuzCL = new BvkTahsilatCI().TahsilatMakbuzBaslikOkuKey(pType.MakbuzYili, r.Vezne.Id, pType.MakbuzSeri, pType.BslMakbuzNosu);

            if (_MakbuzCL.KayitVarmi == false)
            {
                r.IslemSonuc = true;
                r.IslemSonucAciklama = Kent.Common.ObjeDonustur.KentString(pType.BslMakbuzNosu) + " nolu makbuz vezne'de tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzOku)";
                return r;
            }

            // The counter starts one below the first number because the loop increments before
            // reading. With start 100 and end 102 it reads 100, 101 and 102, then reaches 103,
            // which is above the end, and breaks.
            long _MakbuzNosu = pType.BslMakbuzNosu - 1;
            if (_MakbuzNosu < 0) _MakbuzNosu = 0;

            while (true)
            {
                _MakbuzNosu = _MakbuzNosu + 1;

                if (_MakbuzNosu > pType.BtsMakbuzNosu)
                {
                    break;
                }
                Tahsilat.Lib.CInterface.TahsilatMakbuzBilgileri _MakbuzBilgileri = new TahsilatMakbuzBilgileri();

                _MakbuzBilgileri.MakbuzNosu = _MakbuzNosu;

                _MakbuzBilgileri.MakbuzBaslik = new BvkTahsilatCI().TahsilatMakbuzBaslikOkuKey(pType.MakbuzYili, r.Vezne.Id, pType.MakbuzSeri, _MakbuzNosu);

                // A gap in the range stops the whole request with that number in the message.
                // Receipts already added stay in `r.MakbuzBilgileri` and are returned with it.
                if (_MakbuzBilgileri.MakbuzBaslik.KayitVarmi == false)
                {
                    r.IslemSonuc = true;
                    r.IslemSonucAciklama = Kent.Common.ObjeDonustur.KentString(_MakbuzNosu) + " nolu makbuz vezne'de tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzOku)";
                    return r;
                }
                
                // Only receipts whose cancellation state converts to 0 get sicil, bank,
                // express-desk and detail data and are added to the output. Cancelled receipts
                // must still exist but are skipped.
                if(_MakbuzBilgileri.MakbuzBaslik.KayitVarmi && Kent.Common.ObjeDonustur.KentInt(_MakbuzBilgileri.MakbuzBaslik.IptalDurumu) == 0)
                {
                    _MakbuzBilgileri.Sicil = new BvkSicilCI().OkuId(_MakbuzBilgileri.MakbuzBaslik.SicilId);
                    // CRLF pairs become single spaces, so the address is one line. Null addresses
                    // are left as they are.
                    if(_MakbuzBilgileri.Sicil.SeciliAdres!=null) _MakbuzBilgileri.Sicil.SeciliAdres = _MakbuzBilgileri.Sicil.SeciliAdres.Replace("\r\n", " ");

                    _MakbuzBilgileri.Banka = new SbtBankaCI().OkuId(_MakbuzBilgileri.MakbuzBaslik.BankaId);

                    _MakbuzBilgileri.EkspresVezne = new BvkBeyanDetayEkspresVezneCI().OkuId(_MakbuzBilgileri.MakbuzBaslik.EkspresVezneBeyanId);
                    if (_MakbuzBilgileri.EkspresVezne.Adres != null) _MakbuzBilgileri.EkspresVezne.Adres = _MakbuzBilgileri.EkspresVezne.Adres.Replace("\r\n", " ");
                    if (_MakbuzBilgileri.EkspresVezne.Aciklama != null) _MakbuzBilgileri.EkspresVezne.Aciklama = _MakbuzBilgileri.EkspresVezne.Aciklama.Replace("\r\n", " ");

                    _MakbuzBilgileri.MakbuzDetayList = new BvkTahsilatCI().TahsilatMakbuzDetayList(_MakbuzBilgileri.MakbuzBaslik.Id, true);

                    r.MakbuzBilgileri.Add(_MakbuzBilgileri);
                }
            }

            return r;
        }
        #endregion


    }
}
