/*
 * Reads receipts back from the database. MakbuzOku checks a year, a series and a receipt number
 * range, then loads the general tahsilat parameter and the vezne. It then walks the range one
 * number at a time, collecting each receipt's header, sicil, bank, express-vezne record and detail
 * lines into MakbuzBilgileri. KurumRaporOku returns one report format record, looked up by the
 * button id in the request. Both run the service request check before reading data. Each early
 * return in MakbuzOku sets IslemSonuc to true and puts a message in IslemSonucAciklama.
 */
using System;
using System.Data;
using System.ServiceModel;
using Tahsilat.Lib.CInterface;
using Tahsilat.Lib.CLib;

namespace Tahsilat.WS.TahsilatServis
{
    public partial class TahsilatIslemiSV
    {
        #region Svc_MakbuzOku  Makbuz icmallerinin alınması ########################################################################################################################################

        public TahsilatMakbuzBasimiType MakbuzOku(TahsilatMakbuzBasimiType pType)
        {
            // The response starts empty. The five input checks below put only an error text into
            // it. The SBTGENELPARAMETRE table is added only once all five checks pass.
            TahsilatMakbuzBasimiType nesTahsilatIslemType = new TahsilatMakbuzBasimiType();
            //******Servis isteği kontrolü
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //******

            //kontroller
            if (pType.MakbuzYili <= 0)
            {
                nesTahsilatIslemType.IslemSonuc = true;
                nesTahsilatIslemType.IslemSonucAciklama = "Makbuz yılı tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzOku)";
                return nesTahsilatIslemType;
            }
            if (pType.MakbuzSeri.Length <= 0)
            {
                nesTahsilatIslemType.IslemSonuc = true;
                nesTahsilatIslemType.IslemSonucAciklama = "Makbuz seri tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzOku)";
                return nesTahsilatIslemType;
            }
            if (pType.BslMakbuzNosu <= 0)
            {
                nesTahsilatIslemType.IslemSonuc = true;
                nesTahsilatIslemType.IslemSonucAciklama = "Makbuz başlangıcı tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzOku)";
                return nesTahsilatIslemType;
            }
            if (pType.BtsMakbuzNosu <= 0)
            {
                nesTahsilatIslemType.IslemSonuc = true;
                nesTahsilatIslemType.IslemSonucAciklama = "Makbuz bitişi tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzOku)";
                return nesTahsilatIslemType;
            }
            // Range rule: the start and end numbers must both be positive, and the start must not
            // exceed the end. For example, 10 to 12 passes and 12 to 10 stops here. An equal start
            // and end asks for a single receipt.
            if (pType.BslMakbuzNosu > pType.BtsMakbuzNosu)
            {
                nesTahsilatIslemType.IslemSonuc = true;
                nesTahsilatIslemType.IslemSonucAciklama = "Makbuz başlangıcı bitişinden büyük olamaz..(TahsilatMakbuzIslemiSV.Svc_MakbuzOku)";
                return nesTahsilatIslemType;
            }
            //********
            DataTable dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader("Select * FROM SBTGENELPARAMETRE WHERE ID > 0 AND ID = 1");
            // The SBTGENELPARAMETRE row with ID 1 is named and placed in Data next to the typed
            // Parametre read below. It is added before the parameter check, so it is already in
            // Data even when that check fails.
            dt.TableName = "SBTGENELPARAMETRE";
            nesTahsilatIslemType.Data.Tables.Add(dt);

            //parametre
            nesTahsilatIslemType.Parametre = new Tahsilat.WS.CIslem.TahsilatGenelParametreCI().OkuKey(1, 0);
            if (!nesTahsilatIslemType.Parametre.KayitVarmi)
            {
                nesTahsilatIslemType.IslemSonuc = true;
                nesTahsilatIslemType.IslemSonucAciklama = "Tahsilat Parametresi tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzOku)";
                return nesTahsilatIslemType;
            }

            // The vezne is looked up by its code. Its Id, not the code, keys every receipt header
            // lookup that follows.
            nesTahsilatIslemType.Vezne = new Tahsilat.WS.CIslem.TahsilatVezneCI().OkuKey(pType.VezneKodu);
            if (!nesTahsilatIslemType.Vezne.KayitVarmi)
            {
                nesTahsilatIslemType.IslemSonuc = true;
                nesTahsilatIslemType.IslemSonucAciklama = "Vezne kodu tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzOku)";
                return nesTahsilatIslemType;
            }

            //
            BvkTahsilatMakbuzBaslikCL nesBvkTahsilatMakbuzBaslikCL = new Tahsilat.WS.CIslem.BvkTahsilatCI().TahsilatMakbuzBaslikOkuKey(pType.MakbuzYili, nesTahsilatIslemType.Vezne.Id, pType.MakbuzSeri, pType.BslMakbuzNosu);
            // The first receipt of the range is read once before the loop, as a gate. If it is
            // missing, the call stops with no receipts. The loop reads the same header again as
            // its first step.
            if (!nesBvkTahsilatMakbuzBaslikCL.KayitVarmi)
            {
                nesTahsilatIslemType.IslemSonuc = true;
                nesTahsilatIslemType.IslemSonucAciklama = Kent.Common.ObjeDonustur.KentString(pType.BslMakbuzNosu) + " nolu makbuz vezne'de tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzOku)";
                return nesTahsilatIslemType;
            }
            // The counter starts one below the start number because the loop increments before
            // using it. For a range of 5 to 7 it yields 5, 6 and 7, then breaks when it reaches 8.
            long MakbuzSayac = pType.BslMakbuzNosu - 1;
            if (MakbuzSayac < 0) MakbuzSayac = 0;
            while (true)
            {
                MakbuzSayac++;
                if (MakbuzSayac > pType.BtsMakbuzNosu) break;
                //*********
                TahsilatMakbuzBilgileri nesTahsilatMakbuzBilgileri = new TahsilatMakbuzBilgileri();
                nesTahsilatMakbuzBilgileri.MakbuzNosu = MakbuzSayac;               
                //***********
                nesTahsilatMakbuzBilgileri.MakbuzBaslik = new Tahsilat.WS.CIslem.BvkTahsilatCI().TahsilatMakbuzBaslikOkuKey(pType.MakbuzYili, nesTahsilatIslemType.Vezne.Id, pType.MakbuzSeri, MakbuzSayac);
                // A missing number anywhere in the range ends the call with an error. Entries
                // already added for earlier numbers stay in MakbuzBilgileri of the returned
                // object.
                if (!nesTahsilatMakbuzBilgileri.MakbuzBaslik.KayitVarmi)
                {
                    nesTahsilatIslemType.IslemSonuc = true;
                    nesTahsilatIslemType.IslemSonucAciklama = Kent.Common.ObjeDonustur.KentString(MakbuzSayac) + " nolu makbuz vezne'de tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzOku)";
                    return nesTahsilatIslemType;
                }
                //***********


                if (nesTahsilatMakbuzBilgileri.MakbuzBaslik.KayitVarmi)
                {
                    nesTahsilatMakbuzBilgileri.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(nesTahsilatMakbuzBilgileri.MakbuzBaslik.SicilId);
                    // Line breaks in the selected address become spaces so the address is a single
                    // line. The null check keeps Replace from being called on a missing address.
                    if(nesTahsilatMakbuzBilgileri.Sicil.SeciliAdres !=null)
                        nesTahsilatMakbuzBilgileri.Sicil.SeciliAdres = nesTahsilatMakbuzBilgileri.Sicil.SeciliAdres.Replace("\r\n", " ");

                    nesTahsilatMakbuzBilgileri.Banka = new SabitTanitimlar.WS.CIslem.SbtBankaCI().OkuId(nesTahsilatMakbuzBilgileri.MakbuzBaslik.BankaId);
                    // The express-vezne record is read by the header's EkspresVezneBeyanId. Its
                    // address and description get the same CRLF-to-space treatment as the sicil
                    // address.
                    nesTahsilatMakbuzBilgileri.EkspresVezne = new BireyKurum.WS.CIslem.BvkBeyanDetayEkspresVezneCI().OkuId(nesTahsilatMakbuzBilgileri.MakbuzBaslik.EkspresVezneBeyanId);
                    if(nesTahsilatMakbuzBilgileri.EkspresVezne.Adres !=null)
                        nesTahsilatMakbuzBilgileri.EkspresVezne.Adres = nesTahsilatMakbuzBilgileri.EkspresVezne.Adres.Replace("\r\n", " ");
                    if(nesTahsilatMakbuzBilgileri.EkspresVezne.Aciklama !=null)
                        nesTahsilatMakbuzBilgileri.EkspresVezne.Aciklama = nesTahsilatMakbuzBilgileri.EkspresVezne.Aciklama.Replace("\r\n", " ");
                    

                    nesTahsilatMakbuzBilgileri.MakbuzDetayList = new Tahsilat.WS.CIslem.BvkTahsilatCI().TahsilatMakbuzDetayList(nesTahsilatMakbuzBilgileri.MakbuzBaslik.Id, true);

                    // Entries are appended in ascending receipt number order, following the loop
                    // counter.
                    nesTahsilatIslemType.MakbuzBilgileri.Add(nesTahsilatMakbuzBilgileri);
                }


            }
            //*********
            return nesTahsilatIslemType;
        }
        #endregion

        #region Svc_KurumRaporOku

        public TahsilatMakbuzIslemiType KurumRaporOku(TahsilatMakbuzIslemiType pType)
        {
            // Only the report format is filled. It is read by the ButtonId the caller puts in
            // RaporFormatType.Rapor, with 0 as the second key. Apart from ServisKontrol, nothing
            // else in the request is used.
            TahsilatMakbuzIslemiType nesTahsilatIslemType = new TahsilatMakbuzIslemiType();
            //******Servis isteği kontrolü
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //******
            nesTahsilatIslemType.RaporFormatType.Rapor = new BelmeRo.WS.CIslem.RaporFormatCI().RaporOkuKey(pType.RaporFormatType.Rapor.ButtonId, 0);
            return nesTahsilatIslemType;
        }
        #endregion
    }

}
