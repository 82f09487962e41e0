/*
 * Service endpoints for receipts and payrolls: listing collections and payrolls, producing a
 * receipt or payroll PDF, and sending an SMS. Each request method first passes the request's
 * ServisKontrol to ServisIstekIslemCI.IstekKontrol, then hands the work to EMobBelgeCI or an SMS
 * helper, and copies the result into a fresh response object. No state is shared between calls.
 * List results go back as a DataTable with a fixed name inside the response's Data set, and
 * document results go back as PDF content plus a file name.
 */
using EMobil.Lib.CInterface;
using BelmeRo.WS.CIslem;
using EMobil.WS.CIslem;
using System.Data;
using Tahsilat.WS;
using Tahsilat.WS.CIslem;
using EMobil.Lib.CLib;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using Kent.Common;
using BelmeRo.Lib;
using System;
using BelmeRo.Lib.CLib;


namespace EMobil.WS.EMobilServis
{
    public class EMobBelgeSV : IEMobBelgeSV
    {

        /// <summary>
        /// Returns the collection list as a single table in the response's Data set.
        /// </summary>
        public EMobMakbuzType TahsilatListe(EMobMakbuzType pType)
        {
            EMobMakbuzType eo = new EMobMakbuzType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            DataTable dt = new DataTable();

            dt = new EMobBelgeCI().TahsilatListe(pType);
            // Callers look the table up by this name, so it must match what they expect.
            dt.TableName = "LISTETABLE";
            eo.Data.Tables.Add(dt);
            return eo;
        }


        public EMobMakbuzType MakbuzDokum(EMobMakbuzType pType)
        {

            EMobMakbuzType mBOut = new EMobMakbuzType();
            EMobMakbuzPdfCL makbuzPdfKriter = new EMobMakbuzPdfCL();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
           // Checks that the receipt header exists before building a PDF. A missing receipt is
           // reported with IslemSonuc set to true and a message, and no PDF is returned.
           if(new BvkTahsilatCI().TahsilatMakbuzBaslikOkuId(pType.MakbuzId).KayitVarmi==false)
            {
                mBOut.IslemSonuc = true;
                mBOut.IslemSonucAciklama = "Makbuz mevcut Değil";
                return mBOut;
            }

            // Only the receipt id and message type are passed on; PDF building and any sending
            // happen in EMobBelgeCI.MakbuzPdfOlustur.
            makbuzPdfKriter.MakbuzBaslikId = pType.MakbuzId;
            makbuzPdfKriter.MesajTip = pType.MesajTip;
        
            EMobMakbuzPdfCL pdfout = new EMobBelgeCI().MakbuzPdfOlustur(makbuzPdfKriter);

            mBOut.MakbuzPdf = pdfout.Icerik;
            mBOut.DosyaAdi = pdfout.DosyaAdi;

          

            return mBOut;
        }

        public EMobBordroType BordroListe(EMobBordroType pType)
        {
            EMobBordroType eo = new EMobBordroType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            DataTable dt = new DataTable();

            dt = new EMobBelgeCI().BordroListe(pType);
            dt.TableName = "BORDROTABLE";
            eo.Data.Tables.Add(dt);
            return eo;
        }

        public EMobBordroType BordroDokum(EMobBordroType pType)
        {

            EMobBordroType mBOut = new EMobBordroType();
            EMobBordroPdfCL bPdfKriter = new EMobBordroPdfCL();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The request's PersonelTipi and BodroId become the PDF criteria.
            bPdfKriter.PersonelTip = pType.PersonelTipi;
            bPdfKriter.BordroId = pType.BodroId;
            bPdfKriter.MesajTip = pType.MesajTip;
            EMobBordroPdfCL pdfout = new EMobBelgeCI().BordroPdfOlustur(bPdfKriter);

            mBOut.MakbuzPdf = pdfout.Icerik;
            mBOut.DosyaAdi = pdfout.DosyaAdi;
            // The description depends only on MailSonuc. A failure appends the helper's
            // SonucAciklama after a fixed prefix, and success gives a fixed message. The PDF
            // content and file name are returned either way.
            if(pdfout.MailSonuc==false)
            {
                mBOut.IslemSonucAciklama = " Gönderme Başarısız"+ pdfout.SonucAciklama;
            }
            if (pdfout.MailSonuc == true)
            {
                mBOut.IslemSonucAciklama = " Mail Gönderildi" ;
            }
            
            return mBOut;





        }


        /// <summary>
        /// Takes plain arguments instead of a request object and returns EMobBelgeCI's table as is.
        /// </summary>
        public DataTable BordroDataTable(int PersonelTuru, long pBordroId)
        {
            DataTable bOut = new DataTable();
            bOut = new EMobBelgeCI().BordroDataTable(PersonelTuru, pBordroId);
            return bOut;
        }

        public EMobBordroType BordroSmsGonder(EMobBordroType pType)
        {
            EMobBordroType eOut = new EMobBordroType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // A new ServisIstek is created for this call and handed to the SMS helper with the
            // message, phone number and sicil id.
            ServisIstek istek = new ServisIstek().YeniServisIstek();
            string Aciklama = "";

            SmsIslemiSonucCL smsSonuc = new SmsIslemiSonucCL();

            // Current DateTime ticks, turned into a string, serve as the log operation number for
            // this send.
            string LogIslemNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);
            smsSonuc  = new BelmeRo.WS.CIslem.SmsIslemleriCI().SmsGonder(pType.SmsMesaj, pType.CepTelefon, pType.BvkSicilId, LogIslemNo, 2, istek);

            // HataKodu 0 means the message was sent, and a positive code returns the helper's
            // error text. A negative code matches neither branch, so the description stays empty.
            if (smsSonuc.HataKodu == 0)
            {
                Aciklama = " Mesaj Gönderildi";
            }
            if (smsSonuc.HataKodu > 0)
            {
                Aciklama = smsSonuc.HataMesaji;
            }

            eOut.IslemSonucAciklama = Aciklama;

            return eOut;
        }
    }
}
