/*
 * Builds two kinds of PDF and two lists from Oracle SQL run through VtIslem. The PDFs are a
 * payment receipt and a payslip. The lists are receipts and payslips, each returned as a named
 * DataTable. Each PDF method gathers rows into a DataTable, binds it and scalar parameters to a
 * FastReport .frx template from the EMobilFormPath setting, and exports to EMobilOutputPath. It
 * then reads the file back into the returned object. EMobParametreCI().OkuId() supplies the
 * institution name and the SMTP account used to mail that file. MesajTip on the request picks the
 * follow-up channels: 1 and 3 send mail, 2 and 3 send SMS, and each method lowers it when contact
 * data or mail settings are missing. BordroDataTable returns a MAASTABLE with the same columns as
 * the payslip path builds, including the two verification columns, left empty.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using EMobil.Lib.CLib;
using EMobil.Lib.CInterface;
using Kent.Common;
namespace EMobil.WS.CIslem
{

    /// <summary>
    /// Holds no fields that its methods read or write. Every call builds its own DataTables, report
    /// objects and helper instances such as EMobParametreCI and BvkSicilCI. Calls therefore share
    /// nothing through the instance and need no particular call order.
    /// </summary>
    public class EMobBelgeCI
    {
        /// <summary>
        /// Returns one row per uncancelled receipt taken at the cash desk whose KODU is 555. Each
        /// row carries the payer's name and e-mail and the summed receipt total, for receipt dates
        /// from BaslamaTarihi to BitisTarihi. The join runs from receipt detail to accrual detail,
        /// accrual header, declaration and finally sicil, so every receipt row knows its payer.
        /// </summary>
        public DataTable TahsilatListe(EMobMakbuzType GelenCL)
        {
            DataTable dt = new DataTable();

            string sqlKomut = "";
             // SUM over MD.SONUCTOPLAM, together with the GROUP BY appended below, folds all
             // detail lines of a receipt into one total. For example, details of 40 and 60 give a
             // MAKBUZTOPLAM of 100. NVL turns a null IPTALDURUMU into 0, so receipts that never
             // had a cancel flag set are kept.
             sqlKomut=@" SELECT MB.MAKBUZTARIHI, MB.ID AS MAKBUZID, MB.MAKBUZNO, BS.ADI , BS.SOYADI, BS.EPosta , SUM( MD.SONUCTOPLAM)  AS MAKBUZTOPLAM    
                        FROM BVKTAHSILATMAKBUZBASLIK MB, BVKTAHSILATMAKBUZDETAY MD,
                             TAHSVEZNE VZ,BVKTAHAKKUKDETAY TD,
                             BVKTAHAKKUKBASLIK TB,
                             BVKBEYAN B, BVKSICIL BS
                    WHERE     MD.BVKTAHSILATMAKBUZBASLIKID = MB.ID
                            AND MB.TAHSVEZNEID = VZ.ID
                            AND MD.BVKTAHAKKUKDETAYID = TD.ID
                            AND TD.BVKTAHAKKUKBASLIKID = TB.ID
                            AND TB.BVKBEYANID = B.ID
                            AND B.BVKSICILID = BS.ID
                            AND VZ.KODU = 555
                            AND NVL(MB.IPTALDURUMU, 0) = 0 ";
            // Both bounds are inclusive (>= and <=), so receipts dated exactly on the start or end
            // value are listed. SqlKolonEkle turns each value into the SQL text appended here.
            sqlKomut += " AND MB.MAKBUZTARIHI >= " + SqlVtIslem.SqlKolonEkle(GelenCL.BaslamaTarihi);
            sqlKomut += " AND MB.MAKBUZTARIHI <= " + SqlVtIslem.SqlKolonEkle(GelenCL.BitisTarihi);
            // The GROUP BY lists every non-aggregated SELECT column, as Oracle requires for the
            // SUM. The ORDER BY puts the newest date and then the highest receipt number first,
            // with payer name as the tie-breaker.
            sqlKomut += @" GROUP BY MB.MAKBUZTARIHI,MB.ID,  MB.MAKBUZNO, BS.ADI , BS.SOYADI, BS.EPosta 
                           ORDER BY   MB.MAKBUZTARIHI DESC ,  MB.MAKBUZNO DESC , BS.ADI , BS.SOYADI, BS.EPosta  ";


            dt = VtIslem.ExecuteReader(sqlKomut);
            // The table is given a name before it is returned, so it carries one when the
            // DataTable is serialized back to the caller.
            dt.TableName = "LISTETABLE";
            return dt;


        }
        /// <summary>
        /// Makes the PDF for receipt MakbuzBaslikId and then, depending on MesajTip and the mail
        /// settings, mails it and sends a payment SMS. It returns the PDF bytes and file name, plus
        /// EPosta, MailSonuc, SonucAciklama, CepTelefonu and SmsSonuc for whichever channels ran.
        /// MesajTip on the passed-in object is overwritten in place as each check runs, so the
        /// caller's object shows the channel that was finally used.
        /// </summary>
        public EMobMakbuzPdfCL MakbuzPdfOlustur(EMobMakbuzPdfCL GelenCL)
        {

            // Running total of SONUCTOPLAM over every detail row. Only the SMS text uses it; the
            // report computes its own totals from the rows.
            decimal ToplamTutar = 0;
            EMobMakbuzPdfCL DonusCL = new EMobMakbuzPdfCL();
            // The table name and column names must match the data source and fields declared in
            // Makbuz.frx, because RegisterData below binds by the name MAKBUZDETAY. Dates are kept
            // as strings and money as decimal.
            DataTable ResultTable = new DataTable("MAKBUZDETAY");
            ResultTable.Columns.Add("TAHAKKUKYILI", typeof(int));
            ResultTable.Columns.Add("VERGIADI", typeof(string));
            ResultTable.Columns.Add("ACIKLAMA", typeof(string));
            ResultTable.Columns.Add("BEYANADRESI", typeof(string));
            ResultTable.Columns.Add("TAHAKKUKTARIHI", typeof(string));
            ResultTable.Columns.Add("VADETARIHI", typeof(string));
            ResultTable.Columns.Add("TUTAR", typeof(decimal));
            ResultTable.Columns.Add("KDV", typeof(decimal));
            ResultTable.Columns.Add("TOPLAM", typeof(decimal));
            ResultTable.Columns.Add("GECIKME", typeof(decimal));
            ResultTable.Columns.Add("SONUCTOPLAM", typeof(decimal));

            // Request context that is passed only to the SMS call at the end. It is created
            // whether or not any SMS is sent.
            ServisIstek pIstek = new BelmeRo.Lib.CIstek.ServisIstek().YeniServisIstek();
            // A single parameter record supplies the institution name printed on the receipt and
            // used as the sender name. It also holds the SMTP host, port, account, password and
            // SSL flag checked further down.
            EMobParametreCL ParamCL = new EMobParametreCI().OkuId();

            // The header gives Yili and MakbuzNosu for the file name, the serial, date and payer
            // fields for the report parameters, and SicilId for contact lookup. The detail list is
            // then fetched by the header's own Id.
            Tahsilat.Lib.CLib.BvkTahsilatMakbuzBaslikCL MakbuzBaslikCL = new Tahsilat.WS.CIslem.BvkTahsilatCI().TahsilatMakbuzBaslikOkuId(GelenCL.MakbuzBaslikId);
            List<Tahsilat.Lib.CLib.BvkTahsilatMakbuzDetayCL> MakbuzList = new List<Tahsilat.Lib.CLib.BvkTahsilatMakbuzDetayCL>();
            MakbuzList = new Tahsilat.WS.CIslem.BvkTahsilatCI().TahsilatMakbuzDetayList(MakbuzBaslikCL.Id, true);
            // Each detail line becomes one report row. Dates are turned into text with
            // KentDateString, and amounts pass through KentDecimal. For example, two lines with
            // SONUCTOPLAM 150.00 and 25.50 give two rows and leave ToplamTutar at 175.50.
            foreach (Tahsilat.Lib.CLib.BvkTahsilatMakbuzDetayCL DetayCL in MakbuzList)
            {

                DataRow NewRow = ResultTable.NewRow();
                NewRow["TAHAKKUKYILI"] = ObjeDonustur.KentInt(DetayCL.BvkTahakkukYili);
                NewRow["VERGIADI"] = ObjeDonustur.KentString(DetayCL.BvkTahakkukVergiAdi);
                NewRow["ACIKLAMA"] = ObjeDonustur.KentString(DetayCL.Aciklama);
                NewRow["BEYANADRESI"] = ObjeDonustur.KentString(DetayCL.BvkBeyanAdresi);
                NewRow["TAHAKKUKTARIHI"] = ObjeDonustur.KentDateString(DetayCL.BvkTahakkukTarihi);
                NewRow["VADETARIHI"] = ObjeDonustur.KentDateString(DetayCL.VadeTarihi);
                NewRow["TUTAR"] = ObjeDonustur.KentDecimal(DetayCL.Tutar);
                NewRow["KDV"] = ObjeDonustur.KentDecimal(DetayCL.Kdv);
                NewRow["TOPLAM"] = ObjeDonustur.KentDecimal(DetayCL.Toplam);
                NewRow["GECIKME"] = ObjeDonustur.KentDecimal(DetayCL.Gecikme);
                NewRow["SONUCTOPLAM"] = ObjeDonustur.KentDecimal(DetayCL.SonucToplam);
                // Adds the value just stored in the row rather than the raw detail field, so the
                // SMS total matches what the report prints.
                ToplamTutar+=ObjeDonustur.KentDecimal(NewRow["SONUCTOPLAM"]);
                ResultTable.Rows.Add(NewRow);

            }


            // Switched on before the Report object is created so FastReport runs in its web mode
            // inside this service process.
            FastReport.Utils.Config.WebMode = true;
            string sFormPath = ObjeDonustur.KentString(ConfigurationSettings.AppSettings["EMobilFormPath"]);
            string sOutputPath = ObjeDonustur.KentString(ConfigurationSettings.AppSettings["EMobilOutputPath"]);
            // Template and logo come from EMobilFormPath, and the PDF is written under
            // EMobilOutputPath. Both settings are joined to file names by plain string
            // concatenation, so each must already end with a path separator.
            string SourceFile = sFormPath + "Makbuz.frx";
            // The name depends only on receipt year and number. For example, number 145 of year Y
            // gives MakbuzY-145.pdf, so generating the same receipt again writes over the same
            // file.
            string FileName = "Makbuz" + MakbuzBaslikCL.Yili.ToString()+"-"+MakbuzBaslikCL.MakbuzNosu.ToString() + ".pdf";
            string MyFile = sOutputPath + FileName;
            FastReport.Export.Pdf.PDFExport PdfExp = new FastReport.Export.Pdf.PDFExport();
            FastReport.Report MyReport = new FastReport.Report();
            // Load must come before RegisterData and SetParameterValue, which work on the loaded
            // template. The name MAKBUZDETAY must match the template's data source. Setting
            // Enabled on that source makes its band print the registered rows.
            MyReport.Load(SourceFile);
            MyReport.RegisterData(ResultTable, "MAKBUZDETAY");
            MyReport.FindObject("Data1");
            MyReport.GetDataSource("MAKBUZDETAY");
            MyReport.GetDataSource("MAKBUZDETAY").Enabled = true;
            // Each parameter name must exist in Makbuz.frx. The payer line joins first and last
            // name from the header with one space.
            MyReport.SetParameterValue("paramBelediye", ParamCL.KurumAdi);
            MyReport.SetParameterValue("paramMakbuzSeri", MakbuzBaslikCL.MakbuzSeri);
            MyReport.SetParameterValue("paramMakbuzNosu", MakbuzBaslikCL.MakbuzNosu);
            MyReport.SetParameterValue("paramMakbuzTarihi", MakbuzBaslikCL.MakbuzTarihi);
            MyReport.SetParameterValue("paramMakbuzYili", MakbuzBaslikCL.Yili);
            MyReport.SetParameterValue("paramOdemeTarihi", MakbuzBaslikCL.OdemeTarihi);
            MyReport.SetParameterValue("paramSicilAdiSoyadi", MakbuzBaslikCL.SicilAdi+" "+ MakbuzBaslikCL.SicilSoyadi);
            MyReport.SetParameterValue("paramSicilKodu", MakbuzBaslikCL.SicilKodu);

            // The logo image is loaded from the form folder and handed to the report as a
            // parameter value. The file must exist there or FromFile throws before any PDF is
            // written.
            System.Drawing.Image img = System.Drawing.Image.FromFile(sFormPath + "Belediyelogo.png");
            MyReport.SetParameterValue("paramlogo", img);
            // Prepare builds the report pages. The PDF is exported to MyFile only when Prepare
            // returns true.
            if (MyReport.Prepare())
            {
                using (PdfExp = new FastReport.Export.Pdf.PDFExport())
                {
                    PdfExp.Export(MyReport, MyFile);
                }
            }
            MyReport.Dispose();
            PdfExp.Dispose();


            // The returned content is read from disk after the export. The caller therefore
            // receives the PDF as a byte array, together with the bare file name without the
            // folder.
            DonusCL.Icerik = File.ReadAllBytes(MyFile);
            DonusCL.DosyaAdi = FileName;



            //Mesaj tip yoksa mail sms gönderme
            if (ParamCL.Port == 0)
                GelenCL.MesajTip = 0;
            // Together with the port check just above, an empty host, account or password forces
            // MesajTip to 0. A missing mail setting therefore stops the SMS as well, even though
            // the SMS call does not use these settings.
            if (ParamCL.Host.Length == 0)
                GelenCL.MesajTip = 0;
            if (ParamCL.Mail.Length == 0)
                GelenCL.MesajTip = 0;
            if (ParamCL.Sifre.Length == 0)
                GelenCL.MesajTip = 0;


            // From here on, MesajTip picks the channels: 1 means mail only, 2 SMS only, 3 both.
            // Any other positive value enters this block but matches neither channel test.
            if (GelenCL.MesajTip > 0)
            {
                BireyKurum.Lib.CLib.BvkSicilCL SicilCL = new BireyKurum.Lib.CLib.BvkSicilCL();
                // Contact data comes from the payer's sicil record referenced by the receipt
                // header, not from the request.
                SicilCL = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(MakbuzBaslikCL.SicilId);
                // Slot 0 holds the full name used in the SMS greeting. Slot 1 holds the mobile
                // number used both for the length check and as the SMS target.
                string[] KimeMailSms = new string[2];
                KimeMailSms[0] = SicilCL.Adi + " " + SicilCL.Soyadi;
                KimeMailSms[1] = ObjeDonustur.KentString(SicilCL.CepTelefonu); ;

                //Mesaj Mail işlemleri
                if (SicilCL.EPosta.Length == 0)
                    GelenCL.MesajTip = (GelenCL.MesajTip == 2 || GelenCL.MesajTip == 3) ? 2 : 0;
                // With an empty address or one without "@", mail is dropped but SMS is kept: 2 and
                // 3 both become 2, and 1 becomes 0. For example, MesajTip 3 with EPosta "abc"
                // turns into 2, so only the SMS branch runs.
                if (SicilCL.EPosta.IndexOf("@") == -1)
                    GelenCL.MesajTip = (GelenCL.MesajTip == 2 || GelenCL.MesajTip == 3) ? 2 : 0;

                // Mail is sent through SmtpClient, using the parameter record's account both as
                // the sender address and as the login. Any failure while building or sending the
                // message is caught and reported in the result instead of being thrown.
                if (GelenCL.MesajTip == 1 || GelenCL.MesajTip == 3)
                {
                    MailMessage GMail = new MailMessage();
                    SmtpClient Smtp = new SmtpClient();
                    string sBEMail = SicilCL.EPosta;
                    string sIcerik = "";

                    try
                    {
                        GMail.To.Add(sBEMail);
                        // The sender's display name is the institution name, encoded as UTF-8 so
                        // Turkish letters in it survive in the header.
                        GMail.From = new MailAddress(ParamCL.Mail, ParamCL.KurumAdi, System.Text.Encoding.UTF8);
                        GMail.Subject = "e-Belediye Tahsilat Makbuzu";
                        GMail.SubjectEncoding = System.Text.Encoding.UTF8;
                        GMail.BodyEncoding = System.Text.Encoding.UTF8;
                        // The body stays empty. The receipt reaches the recipient only as the PDF
                        // attachment.
                        GMail.IsBodyHtml = true;

                        GMail.Body = sIcerik;
                        // The generated PDF is opened again as a read stream from the output
                        // folder and attached under its plain file name.
                        FileStream Fs = File.OpenRead(sOutputPath+"\\"+FileName);
                 
                        GMail.Attachments.Add(new Attachment(Fs, FileName));
                        Smtp.Credentials = new NetworkCredential(ParamCL.Mail, ParamCL.Sifre);
                        // SSL starts off and is switched on only when MailSSLVarmi is exactly 1.
                        // Port and host come from the same parameter record that passed the checks
                        // above.
                        Smtp.EnableSsl = false;
                        if (ParamCL.MailSSLVarmi == 1)
                            Smtp.EnableSsl = true;
                        Smtp.Port = ParamCL.Port;
                        Smtp.Host = ParamCL.Host;
                        // EPosta and MailSonuc = true are recorded only after Send returns without
                        // an exception.
                        Smtp.Send(GMail);
                        GMail.Dispose();
                        DonusCL.EPosta = SicilCL.EPosta;
                        DonusCL.MailSonuc = true;
                    }
                    catch (Exception Er)
                    {
                        // On any exception MailSonuc is false and the exception message goes to
                        // SonucAciklama. The method still returns the PDF and goes on to the SMS
                        // step.
                        DonusCL.MailSonuc = false;
                        DonusCL.SonucAciklama = Er.Message;
                    }
                    finally
                    {
                        // The finally block disposes the message on both paths, which also
                        // disposes its attachments.
                        GMail.Dispose();
                    }
                }



                //SMS Mesaj işlemleri
                if (KimeMailSms[1].Length == 0 || KimeMailSms[1].Length < 10)
                    GelenCL.MesajTip = 0;
                // The number check just above sets MesajTip to 0 for numbers shorter than 10
                // characters. Because mail has already run by then, this can only stop the SMS.
                // For example, a 7-character number cancels the SMS even when MesajTip was 3.
                if (GelenCL.MesajTip == 2 || GelenCL.MesajTip == 3)
                {
                    // The current tick count, as text, serves as the unique code passed to
                    // SmsGonder for this message.
                    string pBenzersizKod = ObjeDonustur.KentString(DateTime.Now.Ticks);
                    string pAciklama = "";
                    // The message names the payer and the receipt date, and gives ToplamTutar in
                    // TL formatted by KentString. Details summing to 175.50 put that total into
                    // the text.
                    pAciklama = "Sn. " + KimeMailSms[0] + " " + ObjeDonustur.KentDateString(MakbuzBaslikCL.MakbuzTarihi) + " tarihinde " + ObjeDonustur.KentString(ToplamTutar) + " TL Ödeme Yaptınız. Teşekkür Ederiz.";
                    // The SMS goes to the sicil's mobile number under the sicil Id. The reply is
                    // converted to text in sGeri, and the result records the number and sets
                    // SmsSonuc to true once the call returns.
                    string sGeri = ObjeDonustur.KentString(new BelmeRo.WS.CIslem.SmsIslemleriCI().SmsGonder(pAciklama, KimeMailSms[1], SicilCL.Id, pBenzersizKod, 2, pIstek));
                    DonusCL.CepTelefonu = KimeMailSms[1];
                    DonusCL.SmsSonuc = true;
                }
            }


            // When no channel ran, only Icerik and DosyaAdi are filled. The mail and SMS fields
            // keep their default values.
            return DonusCL;
        }


        /// <summary>
        /// Lists payslips marked for online access (INTERNET = 1) for one year, period and payroll
        /// code across four staff types, optionally narrowed to one type. Each UNION ALL branch
        /// tags its rows with PERSONELTIPI 1 to 4. Each also exposes its own id column as
        /// BORDROSICILID, which is the BordroId that BordroPdfOlustur expects for that type.
        /// </summary>
        public DataTable BordroListe(EMobBordroType GelenCL)
        {
            EMobParametreCL ParamCL = new EMobParametreCI().OkuId();
            DataTable NewTable = new DataTable();
            string sSQK = "";
            // Counts database users named TASERON. ALL_USERS has one row per user name, so the
            // result is 0 or 1, and it decides below which tables the fourth branch reads.
            sSQK = " SELECT  COUNT(0) FROM  ALL_USERS  where USERNAME = 'TASERON' ";
            int TasVarmi = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(sSQK));
            // Each branch joins its salary view to PER_BIRIM for the unit name and to v_PER_SICIL
            // on KURUMSICILNO. It also requires ISCIMEMUR to equal the branch's tag, so a person
            // is matched only within their own staff type. Year, period and payroll code are
            // appended as literals through SqlKolonEkle.
            sSQK = @"SELECT X.PERSONELTIPI , X.BORDROSICILID, X.BIRIMADI,  X.BORDROADI , x.ADI,  x.SOYADI,X.TAHAKKUK, X.KESINTI, X.ODENEN ,
                        x.EPOSTA,  X.CEPTEL, x.BVKSICILID,X.YILI, x.DONEM   
                    FROM  (SELECT 1 as PERSONELTIPI, aa.PER_ISCIBIRIMSICILID as BORDROSICILID, PB.ADI AS BIRIMADI, AA.BORDROADI, 
                        Ps.ADI,  PS.SOYADI,aa.TAHAKKUK, aa.KESINTI, aa.ODENEN, PS.EPOSTA, PS.CEPTEL, PS.BVKSICILID ,
                        AA.YILI, AA.DONEM 
                     FROM   V_PER_ISCIMAASTAHAKKUK aa, PER_BIRIM PB, v_PER_SICIL PS  
                    WHERE aa.BIRIMKODU = PB.ID
                    AND aa.KURUMSICILNO =  PS.KURUMSICILNO 
                    and PS.ISCIMEMUR = 1 
                    AND NVL(aa.INTERNET,0) = 1
                    AND AA.YILI = " + SqlVtIslem.SqlKolonEkle(GelenCL.Yil) + " AND AA.DONEM = " + SqlVtIslem.SqlKolonEkle(GelenCL.Donem) + " AND AA.BORDROKODU = " + SqlVtIslem.SqlKolonEkle(GelenCL.BordroKodu);

            // The second branch (tag 2) reads V_PER_MEMURMAASTAHAKKUK and uses
            // PER_MEMURBIRIMSICILID as its id. Column order and count must stay identical across
            // all branches for UNION ALL to line them up.
            sSQK = sSQK + @"UNION ALL
                    SELECT 2 as PERSONELTIPI, aa.PER_MEMURBIRIMSICILID as BORDROSICILID, PB.ADI AS BIRIMADI,  AA.BORDROADI, 
                        Ps.ADI,  PS.SOYADI, aa.TAHAKKUK, aa.KESINTI, aa.ODENEN, PS.EPOSTA, PS.CEPTEL, PS.BVKSICILID ,
                        AA.YILI, AA.DONEM 
                    FROM   V_PER_MEMURMAASTAHAKKUK aa, PER_BIRIM PB, v_PER_SICIL PS  
                    WHERE aa.BIRIMKODU = PB.ID
                    AND aa.KURUMSICILNO =  PS.KURUMSICILNO 
                    and PS.ISCIMEMUR = 2
                    AND NVL(aa.INTERNET,0) = 1
                   AND AA.YILI = " + SqlVtIslem.SqlKolonEkle(GelenCL.Yil) + " AND AA.DONEM = " + SqlVtIslem.SqlKolonEkle(GelenCL.Donem) + " AND AA.BORDROKODU = " + SqlVtIslem.SqlKolonEkle(GelenCL.BordroKodu);
            // The third branch (tag 3) reads V_PER_SOZ_MAASTAHAKKUK, with PER_SOZ_BIRIMSICILID as
            // its id.
            sSQK = sSQK + @"UNION ALL
                    SELECT 3 as PERSONELTIPI, aa.PER_SOZ_BIRIMSICILID as BORDROSICILID, PB.ADI AS BIRIMADI,   AA.BORDROADI,
                    Ps.ADI,  PS.SOYADI, aa.TAHAKKUK, aa.KESINTI, aa.ODENEN, PS.EPOSTA, PS.CEPTEL, PS.BVKSICILID ,
                        AA.YILI, AA.DONEM 
                     FROM   V_PER_SOZ_MAASTAHAKKUK aa, PER_BIRIM PB, v_PER_SICIL PS  
                    WHERE aa.BIRIMKODU = PB.ID
                    AND aa.KURUMSICILNO =  PS.KURUMSICILNO 
                    and PS.ISCIMEMUR = 3
                    AND NVL(aa.INTERNET,0) = 1
                    AND AA.YILI = " + SqlVtIslem.SqlKolonEkle(GelenCL.Yil) + " AND AA.DONEM = " + SqlVtIslem.SqlKolonEkle(GelenCL.Donem) + " AND AA.BORDROKODU = " + SqlVtIslem.SqlKolonEkle(GelenCL.BordroKodu);

            // When the TASERON user exists, tag 4 rows come from that schema's salary view, unit
            // table and sicil view, all named with the TASERON prefix.
            if (TasVarmi == 1)
            {
                sSQK = sSQK + @"UNION ALL
                    SELECT 4 as PERSONELTIPI, aa.PER_TASBIRIMSICILID as BORDROSICILID, PB.ADI AS BIRIMADI, AA.BORDROADI, 
                        Ps.ADI,  PS.SOYADI,aa.TAHAKKUK, aa.KESINTI, aa.ODENEN, PS.EPOSTA, PS.CEPTEL, PS.BVKSICILID ,
                        AA.YILI, AA.DONEM 
                     FROM   TASERON.V_PER_TASMAASTAHAKKUK aa, TASERON.PER_BIRIM PB, TASERON.v_PER_SICIL PS  
                    WHERE aa.BIRIMKODU = PB.ID
                    AND aa.KURUMSICILNO =  PS.KURUMSICILNO 
                    and PS.ISCIMEMUR = 4  
                    AND NVL(aa.INTERNET,0) = 1
                    AND AA.YILI = " + SqlVtIslem.SqlKolonEkle(GelenCL.Yil) + " AND AA.DONEM = " + SqlVtIslem.SqlKolonEkle(GelenCL.Donem) + " AND AA.BORDROKODU = " + SqlVtIslem.SqlKolonEkle(GelenCL.BordroKodu);

            }
            // Without that schema, the same tag 4 query runs against unprefixed views of the
            // current schema. Exactly one of the two tag 4 branches is appended, so the union
            // always has four parts.
            if (TasVarmi == 0)
            {
                sSQK = sSQK + @"UNION ALL
                    SELECT 4 as PERSONELTIPI, aa.PER_TASBIRIMSICILID as BORDROSICILID, PB.ADI AS BIRIMADI, AA.BORDROADI, 
                        Ps.ADI,  PS.SOYADI,aa.TAHAKKUK, aa.KESINTI, aa.ODENEN, PS.EPOSTA, PS.CEPTEL, PS.BVKSICILID ,
                        AA.YILI, AA.DONEM 
                     FROM   V_PER_TASMAASTAHAKKUK aa, PER_BIRIM PB, v_PER_SICIL PS  
                    WHERE aa.BIRIMKODU = PB.ID
                    AND aa.KURUMSICILNO =  PS.KURUMSICILNO 
                    and PS.ISCIMEMUR = 4  
                    AND NVL(aa.INTERNET,0) = 1
                    AND AA.YILI = " + SqlVtIslem.SqlKolonEkle(GelenCL.Yil) + " AND AA.DONEM = " + SqlVtIslem.SqlKolonEkle(GelenCL.Donem) + " AND AA.BORDROKODU = " + SqlVtIslem.SqlKolonEkle(GelenCL.BordroKodu);

            }


            // The outer query drops rows without a positive BORDROSICILID. A PersonelTipi of 0 or
            // less returns all types. For example, PersonelTipi 2 keeps only the rows tagged 2.
            sSQK = sSQK + ") X WHERE  X.BORDROSICILID>  0 ";
            if (GelenCL.PersonelTipi > 0)
                sSQK = sSQK + " AND X.PERSONELTIPI = " + SqlVtIslem.SqlKolonEkle(GelenCL.PersonelTipi);

            // Rows are sorted by staff type, then by first and last name.
            sSQK = sSQK + @" ORDER BY  X.PERSONELTIPI , x.ADI,  x.SOYADI  ";


            NewTable = VtIslem.ExecuteReader(sSQK);
            // The table is named BORDROTABLE before it is returned to the caller.
            NewTable.TableName = "BORDROTABLE";
            return NewTable;


        }

        public ServicePoint ServicePoint { get; }


        /// <summary>
        /// Builds the payslip PDF for BordroId of staff type PersonelTip (1 to 4), records a
        /// verification barcode for it in EMOB_PERSONELMAAS, and can mail it. Each type branch
        /// fills ResultTable from its salary views and fills the category arrays from its line-item
        /// tables. A shared tail then adds the barcode columns, picks the matching .frx, sends
        /// every slot as a parameter and exports. Sonuc comes back false when no salary record is
        /// found; otherwise the PDF bytes and file name are returned.
        /// </summary>
        public EMobBordroPdfCL BordroPdfOlustur(EMobBordroPdfCL GelenCL)
        {
            EMobBordroType BordroCL = new EMobBordroType();



            EMobBordroPdfCL DonusCL = new EMobBordroPdfCL();
            EMobParametreCL ParamCL = new EMobParametreCI().OkuId();
            // Parallel arrays per category hold name, code, DEGER and amount, indexed from 1 so
            // that slot 0 is never used. The loop writes empty strings and zeros into slots 1 to
            // 20, so every slot the report reads has a non-null value even when a category has
            // fewer lines.
            string[] sYardimIsim = new string[25];
            int[] iYardimKod = new int[25];
            decimal[] dYardimDeger = new decimal[25];
            decimal[] dYardimTutar = new decimal[25];
            for (int i = 1; i <= 20; i++)
            {
                sYardimIsim[i] = "";
                iYardimKod[i] = 0;
                dYardimDeger[i] = 0;
                dYardimTutar[i] = 0;


            }

            // Mesai and Kesinti have 12 report slots each. Their arrays are sized 13 so that
            // indices 1 to 12 fit.
            string[] sMesaiIsim = new string[13];
            int[] iMesaiKod = new int[13];
            decimal[] dMesaiDeger = new decimal[13];
            decimal[] dMesaiTutar = new decimal[13];
            for (int i = 1; i <= 12; i++)
            {
                sMesaiIsim[i] = "";
                iMesaiKod[i] = 0;
                dMesaiDeger[i] = 0;
                dMesaiTutar[i] = 0;

            }

            string[] sKesintiIsim = new string[13];
            int[] iKesintiKod = new int[13];
            decimal[] dKesintiDeger = new decimal[13];
            decimal[] dKesintiTutar = new decimal[13];
            for (int i = 1; i <= 12; i++)
            {
                sKesintiIsim[i] = "";
                iKesintiKod[i] = 0;
                dKesintiDeger[i] = 0;
                dKesintiTutar[i] = 0;

            }


            // Sendika, Bes and Indirim keep only name, code and amount, with 6 report slots each.
            // Their arrays are sized 7 for 1-based indexing.
            string[] sSendikaIsim = new string[7];
            int[] iSendikaKod = new int[7];
            decimal[] dSendikaTutar = new decimal[7];
            for (int i = 1; i <= 6; i++)
            {
                sSendikaIsim[i] = "";
                iSendikaKod[i] = 0;
                dSendikaTutar[i] = 0;

            }


            string[] sBesIsim = new string[7];
            int[] iBesKod = new int[7];
            decimal[] dBesTutar = new decimal[7];
            for (int i = 1; i <= 6; i++)
            {
                sBesIsim[i] = "";
                iBesKod[i] = 0;
                dBesTutar[i] = 0;

            }


            string[] sIndirimIsim = new string[7];
            int[] iIndirimKod = new int[7];
            decimal[] dIndirimTutar = new decimal[7];
            for (int i = 1; i <= 6; i++)
            {
                sIndirimIsim[i] = "";
                iIndirimKod[i] = 0;
                dIndirimTutar[i] = 0;

            }


            string sSQK = "";
            // This is the same TASERON user check as in BordroListe. Type 4 payslips are built
            // only when it returns 1.
            int TasVarmi = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(" SELECT  Count (0)   FROM  ALL_USERS WHERE   USERNAME = 'TASERON'"));
            // KurumSicilNo, Yil, Donem and BordroKodu are set by whichever type branch runs. The
            // tail uses them to name the output file and the mail subject.
            long KurumSicilNo = 0;
            DataTable ResultTable = new DataTable();
            DataTable YardimTable = new DataTable();
            int Yil = 0, Donem = 0, BordroKodu = 0;
            // These hold enforcement and nafaka amounts summed from the ICRA tables. Each branch
            // adds them onto the matching columns of the first ResultTable row.
            decimal dIcra1_4 = 0, dIcraAylikTemlik = 0;
            decimal dNafaka1_4 = 0, dNafakaSabit = 0;

            //Belediye işçisi
            if (GelenCL.PersonelTip == 1 && GelenCL.BordroId > 0)
            {
                // Sonuc starts out true and is set back to false if the institution sicil number
                // is 0, which ends the call before any report work.
                DonusCL.Sonuc = true;

                // NVL turns a null sicil number into 0, so a salary row without a number is
                // handled the same way as a missing number.
                KurumSicilNo = ObjeDonustur.KentLong(VtIslem.ExecuteScalar("SELECT   Nvl( KURUMSICILNO,0)   FROM  v_PER_ISCITAHAKKUK  WHERE PER_ISCIBIRIMSICILID  =" + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId)));
                if (KurumSicilNo == 0)
                {
                    DonusCL.Sonuc = false;
                    return DonusCL;
                }

                // Joins the worker salary view with attendance (PT), year-period (YD), sicil (PS)
                // and unit (BR) for one PER_ISCIBIRIMSICILID, giving the columns that ZarfIsci.frx
                // reads. The LEFT JOIN keeps the row when the unit is missing, leaving BIRIMADI
                // null. The year-period join matches on YILI, DONEM and the payroll code.
                ResultTable = VtIslem.ExecuteReader(@"SELECT PS.BVKSICILID,     WT.YILI, WT.DONEM,  WT.BORDROKODU , WT.BORDROADI, WT.BIRIMKODU, BR.ADI AS BIRIMADI, YD.BSLTARIHI,   YD.BTSTARIHI,  
                            WT.NORMALCALISMATUTARI,   WT.HAFTATATILTUTARI,   WT.RESMITATILTUTARI,   WT.YILLIKIZINTUTARI, WT.IKRAMIYETUTARI,
		                    WT.IKRAMIYETUTARIDEVLET,   WT.RAPORTUTARI, EVLENMEIZINTUTARI,   WT.DOGUMIZINTUTARI,   WT.OLUMIZINTUTARI,   WT.ANALIKIZINTUTARI,
		                    WT.UCRETLIIZINTUTARI,   WT.UCRETSIZIZINTUTARI,   WT.SENDIKALIZINTUTARI,   WT.FHZTUTARI,   WT.KIDEMAYLIGI,   WT.AILEYARDIMI,   WT.COCUKPARASI,
		                    WT.YARDIMTOPLAMI,   WT.KESINTITOPLAMI,   WT.INDIRIMTOPLAMI,   WT.MESAITOPLAMI,   WT.ICRATOPLAMI,   WT.NAFAKATOPLAMI,   WT.SSKGUNU,
		                    WT.SSKMATRAHI,   WT.SSKPRIMI,   WT.SSKISVEREN,   WT.FHZISVEREN,   WT.SSKEMEKLIMATRAHI,   WT.SSKEMEKLIPRIMI,   WT.SSKEMEKLIISVEREN,
 		                    WT.SSKISSIZLIKISCI,   WT.SSKISSIZLIKISVEREN, SSKGERCEKMATRAH,   WT.SSKDEVIRMATRAH,   WT.SSKEKLENENMATRAH,   WT.SSKUCRETMATRAH,
		                    WT.SSKKAZANCMATRAH,   WT.TAHAKKUK_SSK_PRIMI_KISAVADELI,   WT.TAHAKKUK_SSK_PRIMI_GSS,   WT.TAHAKKUK_SSK_PRIMI_MALYASOLUM,
		                    WT.TAHAKKUK_ISVEREN_KISAVADELI,   WT.TAHAKKUK_ISVEREN_GSS,   WT.TAHAKKUK_ISVEREN_MALYASOLUM,   WT.GVKUMULATIF,
		                    WT.GVMATRAHI,   WT.GVHESAPLANAN,   WT.AGIHESAPLANAN,   WT.GELIRVERGISI,   WT.SAKATLIKINDIRIMI,   WT.DAMGAMATRAHI,   WT.DAMGAVERGISI,
		                    WT.YASALKESINTI, OZELKESINTI,   WT.TAHAKKUK,   WT.KESINTI,   WT.ODENEN,  
		                    WT.ICRA1_4 ,WT.TEMLIKICRA , WT.NAFAKA1_4, WT.SABITNAFAKA   ,  WT.MALISORUMLULUK , WT.KEFALET  , WT.KEFALET1_4, 
		
		                    PT.NORMALCALISMAGUNU ,PT.HAFTATATILGUNU ,PT.RESMITATILGUNU, PT.YILLIKIZINGUNU, PT.IKRAMIYEGUNU,
                            PT.IKRAMIYEGUNUDEVLET, PT.RAPORGUNU,  PT.EVLENMEIZINGUNU,    PT.DOGUMIZINGUNU,   PT.OLUMIZINGUNU,
                            PT.ANALIKIZINGUNU,   PT.UCRETLIIZINGUNU,    PT.UCRETSIZIZINGUNU,   PT.SENDIKALIZINGUNU,    PT.FHZGUNU,
		                    PT.AILEYARDIMI,  PT.COCUKSAYISI_0_6  ,  PT.COCUKSAYISINORMAL  , PT.UCRETI, 
		                    PS.KURUMSICILNO, PS.TCKIMLIKNO, PS.ADI, PS.SOYADI, PS.SSKNO ,  
                            (  SELECT ADI FROM PER_UNVAN WHERE ID =  NVL(  FN_PER_SICILSONUNVAN(PS.UNVANKODU),0))  AS UNVANADI  ,
                            PT.TOPLAMCALISMAGUNU  , WT.GVINDIRIMASGARIUCRET      
                        FROM  v_PER_SICIL PS  , PER_ISCIPUANTAJ PT ,PER_ISCIYILDONEM YD, V_PER_ISCIMAASTAHAKKUK WT
                        LEFT JOIN PER_BIRIM BR ON BR.ID = WT.BIRIMKODU   
                        WHERE WT.PER_ISCIBIRIMSICILID = PT.PER_ISCIBIRIMSICILID 
                            AND WT.KURUMSICILNO = PS.KURUMSICILNO 
                            AND PS.ISCIMEMUR = 1 
                            AND WT.YILI = YD.YILI
                            and WT.DONEM = YD.DONEM 
                            AND WT.BORDROKODU  =  YD.PER_ISCIBORDROID
                            AND  WT.PER_ISCIBIRIMSICILID  = " + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId));
                // The name must be MAASTABLE, because RegisterData in the tail binds the table to
                // the template under that name.
                ResultTable.TableName = "MAASTABLE";


                // Only the first row is read for year, period and payroll code, since the query is
                // keyed by a single payslip id.
                Yil = ObjeDonustur.KentInt(ResultTable.Rows[0]["YILI"]);
                Donem = ObjeDonustur.KentInt(ResultTable.Rows[0]["DONEM"]);
                BordroKodu = ObjeDonustur.KentInt(ResultTable.Rows[0]["BORDROKODU"]);

                // Yardim lines for this payslip: each accrual amount (T) is matched to an approved
                // attendance entry (PY.ONAY = 1) with the same yardim id. This gives the name, id,
                // DEGER and TUTAR of each line.
                DataTable YarDataTable = VtIslem.ExecuteReader(@"Select  PY.PER_ISCIBIRIMSICILID, YR.ID ,  YR.ADI  ,  PY.DEGER ,  T.TUTAR  From   PER_ISCITAHAKKUKYARDIM T  , PER_ISCIPUANTAJYARDIM PY, PER_YARDIM YR     
	                   Where  T.PER_ISCIBIRIMSICILID = PY.PER_ISCIBIRIMSICILID
		               AND  T.PER_YARDIMID > 0 AND T.TUTAR > 0
		               AND T.PER_YARDIMID = YR.ID
		               AND PY.PER_YARDIMID =  YR.ID  
		               AND py.ONAY = 1 
                       AND T.PER_ISCIBIRIMSICILID =" + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId));

                // iSayac numbers the kept rows from 1, so the first row fills slot 1. With three
                // positive rows, slots 1 to 3 are filled and 4 to 20 keep the empty defaults. The
                // array has 25 entries, so indices up to 24 can be written, but only 1 to 20 are
                // sent to the report.
                int iSayac = 0;
                foreach (DataRow DRow in YarDataTable.Rows)
                {
                    // The SQL already requires T.TUTAR > 0, so this check rarely drops a row. It
                    // also applies the same rule after KentDecimal conversion.
                    if (ObjeDonustur.KentDecimal(DRow["TUTAR"]) > 0)
                    {
                        iSayac = iSayac + 1;
                        sYardimIsim[iSayac] = ObjeDonustur.KentString(DRow["ADI"]);
                        iYardimKod[iSayac] = ObjeDonustur.KentInt(DRow["ID"]);
                        dYardimDeger[iSayac] = ObjeDonustur.KentDecimal(DRow["DEGER"]);
                        dYardimTutar[iSayac] = ObjeDonustur.KentDecimal(DRow["TUTAR"]);
                    }
                }

                // Mesai lines use the same join as yardim but have no ONAY filter, so attendance
                // entries without approval are listed too.
                YarDataTable = VtIslem.ExecuteReader(@"Select  YR.ID    ,  YR.ADI    ,  PY.DEGER   ,  T.TUTAR   From   PER_ISCITAHAKKUKMESAI T  , PER_ISCIPUANTAJMESAI PY, PER_MESAI  YR     
	                    Where  T.PER_ISCIBIRIMSICILID = PY.PER_ISCIBIRIMSICILID
		                AND  T.PER_MESAIID > 0 AND T.TUTAR > 0
		                AND T.PER_MESAIID = YR.ID
		                AND PY.PER_MESAIID =  YR.ID  
		                AND T.PER_ISCIBIRIMSICILID =" + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId));

                // Each category resets the counter, so its slots start at 1 regardless of how many
                // lines the previous category had.
                iSayac = 0;
                foreach (DataRow DRow in YarDataTable.Rows)
                {
                    if (ObjeDonustur.KentDecimal(DRow["TUTAR"]) > 0)
                    {
                        iSayac = iSayac + 1;
                        sMesaiIsim[iSayac] = ObjeDonustur.KentString(DRow["ADI"]);
                        iMesaiKod[iSayac] = ObjeDonustur.KentInt(DRow["ID"]);
                        dMesaiDeger[iSayac] = ObjeDonustur.KentDecimal(DRow["DEGER"]);
                        dMesaiTutar[iSayac] = ObjeDonustur.KentDecimal(DRow["TUTAR"]);
                    }
                }
                // Kesinti lines require ONAY = 1, as yardim does, and fill at most the 12 slots
                // that reach the report.
                YarDataTable = VtIslem.ExecuteReader(@"Select  YR.ID  ,  YR.ADI     ,  PY.DEGER  ,  T.TUTAR  From   PER_ISCITAHAKKUKKESINTI T  , PER_ISCIPUANTAJKESINTI PY, PER_KESINTI  YR     
	                   Where  T.PER_ISCIBIRIMSICILID = PY.PER_ISCIBIRIMSICILID
		               AND  T.PER_KESINTIID > 0 AND T.TUTAR > 0
		               AND T.PER_KESINTIID = YR.ID
		               AND PY.PER_KESINTIID =  YR.ID 
		               AND PY.ONAY = 1  
		               AND T.PER_ISCIBIRIMSICILID =" + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId));

                iSayac = 0;
                foreach (DataRow DRow in YarDataTable.Rows)
                {
                    if (ObjeDonustur.KentDecimal(DRow["TUTAR"]) > 0)
                    {
                        iSayac = iSayac + 1;
                        sKesintiIsim[iSayac] = ObjeDonustur.KentString(DRow["ADI"]);
                        iKesintiKod[iSayac] = ObjeDonustur.KentInt(DRow["ID"]);
                        dKesintiDeger[iSayac] = ObjeDonustur.KentDecimal(DRow["DEGER"]);
                        dKesintiTutar[iSayac] = ObjeDonustur.KentDecimal(DRow["TUTAR"]);
                    }
                }

                // The Sendika query returns no DEGER, so only name, id and amount are stored. An
                // approved attendance entry is required.
                YarDataTable = VtIslem.ExecuteReader(@"Select  YR.ID,YR.ADI,T.TUTAR From   PER_ISCITAHAKKUKSENDIKA T  , PER_ISCIPUANTAJSENDIKA PY, PER_SENDIKA  YR     
	                   Where  T.PER_ISCIBIRIMSICILID = PY.PER_ISCIBIRIMSICILID
		               AND  T.PER_SENDIKAID > 0 AND T.TUTAR > 0
		               AND T.PER_SENDIKAID = YR.ID
		               AND PY.PER_SENDIKAID =  YR.ID  
		               AND PY.ONAY = 1
		               AND T.PER_ISCIBIRIMSICILID =" + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId));


                iSayac = 0;
                foreach (DataRow DRow in YarDataTable.Rows)
                {
                    if (ObjeDonustur.KentDecimal(DRow["TUTAR"]) > 0)
                    {
                        iSayac = iSayac + 1;
                        sSendikaIsim[iSayac] = ObjeDonustur.KentString(DRow["ADI"]);
                        iSendikaKod[iSayac] = ObjeDonustur.KentInt(DRow["ID"]);
                        dSendikaTutar[iSayac] = ObjeDonustur.KentDecimal(DRow["TUTAR"]);
                    }

                }


                // Bes lines also require approval through PY.ONAY = 1 and fill up to six report
                // slots.
                YarDataTable = VtIslem.ExecuteReader(@"Select  YR.ID,YR.ADI, T.TUTAR From   PER_ISCITAHAKKUKBES T  , PER_ISCIPUANTAJBES PY, PER_BES YR     
	                   Where  T.PER_ISCIBIRIMSICILID = PY.PER_ISCIBIRIMSICILID
		               AND  T.PER_BESID > 0 AND T.TUTAR > 0
		               AND T.PER_BESID = YR.ID
		               AND PY.PER_BESID =  YR.ID  
		               AND PY.ONAY = 1
		               AND T.PER_ISCIBIRIMSICILID =" + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId));



                iSayac = 0;
                foreach (DataRow DRow in YarDataTable.Rows)
                {
                    if (ObjeDonustur.KentDecimal(DRow["TUTAR"]) > 0)
                    {
                        iSayac = iSayac + 1;
                        sBesIsim[iSayac] = ObjeDonustur.KentString(DRow["ADI"]);
                        iBesKod[iSayac] = ObjeDonustur.KentInt(DRow["ID"]);
                        dBesTutar[iSayac] = ObjeDonustur.KentDecimal(DRow["TUTAR"]);
                    }

                }



                // Indirim lines, like mesai, are not filtered on ONAY.
                YarDataTable = VtIslem.ExecuteReader(@"Select  YR.ID,YR.ADI, T.TUTAR  From   PER_ISCITAHAKKUKINDIRIM T  , PER_ISCIPUANTAJINDIRIM PY, PER_INDIRIM YR     
	                   Where  T.PER_ISCIBIRIMSICILID = PY.PER_ISCIBIRIMSICILID
		               AND  T.PER_INDIRIMID > 0 AND T.TUTAR > 0
		               AND T.PER_INDIRIMID = YR.ID
		               AND PY.PER_INDIRIMID =  YR.ID  
		               AND T.PER_ISCIBIRIMSICILID =" + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId));

                iSayac = 0;
                foreach (DataRow DRow in YarDataTable.Rows)
                {
                    if (ObjeDonustur.KentDecimal(DRow["TUTAR"]) > 0)
                    {
                        iSayac = iSayac + 1;
                        sIndirimIsim[iSayac] = ObjeDonustur.KentString(DRow["ADI"]);
                        iIndirimKod[iSayac] = ObjeDonustur.KentInt(DRow["ID"]);
                        dIndirimTutar[iSayac] = ObjeDonustur.KentDecimal(DRow["TUTAR"]);
                    }
                }


                // Reset before summing, so only this payslip's ICRA rows are counted.
                dIcra1_4 = 0;
                dIcraAylikTemlik = 0;
                dNafaka1_4 = 0;
                dNafakaSabit = 0;


                // Sums TUTAR and ILAVETUTAR per ICRATIPI for this payslip. The accrual rows are
                // joined both to the sicil ICRA record and to the sicil ICRA accrual link, so only
                // lines tied to a known record count. The result has at most one row per type, in
                // ascending order.
                sSQK = @"  SELECT    cc.ICRATIPI as ICRATIPI ,  sum(aa.TUTAR) AS TUTAR , SUM(aa.ILAVETUTAR)  AS ILAVETUTAR  
	                    FROM  per_IsciTahakkukIcra aa , per_SicilIcratahakkuk bb, PER_SICILICRA  CC
	                    WHERE   AA.PER_ISCIBIRIMSICILID = bb.PER_ISCIBIRIMSICILID
		                and AA.PER_ICRAID = bb.Per_SicilIcraId
		                and aa.PER_ICRAID = CC.Id
		                and BB.PER_SICILICRAID = CC.Id
		                and  AA.PER_ISCIBIRIMSICILID =" + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId) +
               "GROUP BY  CC.ICRATIPI ORDER BY cc.ICRATIPI ";
                YarDataTable = VtIslem.ExecuteReader(sSQK);

                foreach (DataRow DRow in YarDataTable.Rows)
                {
                    // A type row counts when either sum is positive, and then both sums are added.
                    // Type 1 goes to dNafaka1_4, type 2 to dNafakaSabit, type 4 to
                    // dIcraAylikTemlik, and type 3 and every type above 4 to dIcra1_4; types 0 or
                    // below are ignored. For example, rows (1: 100, 20), (3: 50, 0) and (5: 30,
                    // 10) give dNafaka1_4 120 and dIcra1_4 90.
                    if (ObjeDonustur.KentDecimal(DRow["TUTAR"]) > 0 || ObjeDonustur.KentDecimal(DRow["ILAVETUTAR"]) > 0)
                    {
                        if (ObjeDonustur.KentInt(DRow["ICRATIPI"]) == 1)
                            dNafaka1_4 = dNafaka1_4 + ObjeDonustur.KentDecimal(DRow["TUTAR"]) + ObjeDonustur.KentDecimal(DRow["ILAVETUTAR"]);
                        if (ObjeDonustur.KentInt(DRow["ICRATIPI"]) == 2)
                            dNafakaSabit = dNafakaSabit + ObjeDonustur.KentDecimal(DRow["TUTAR"]) + ObjeDonustur.KentDecimal(DRow["ILAVETUTAR"]);


                        if (ObjeDonustur.KentInt(DRow["ICRATIPI"]) == 4)
                            dIcraAylikTemlik = dIcraAylikTemlik + ObjeDonustur.KentDecimal(DRow["TUTAR"]) + ObjeDonustur.KentDecimal(DRow["ILAVETUTAR"]);


                        if (ObjeDonustur.KentInt(DRow["ICRATIPI"]) == 3 || ObjeDonustur.KentInt(DRow["ICRATIPI"]) > 4)
                        {
                            dIcra1_4 = dIcra1_4 + ObjeDonustur.KentDecimal(DRow["TUTAR"]) + ObjeDonustur.KentDecimal(DRow["ILAVETUTAR"]);
                        }
                    }
                }
                // The sums are added on top of what the view already holds in the same columns, so
                // the report prints the view amount plus the ICRA-table amount. For example, a
                // view ICRA1_4 of 200 and a dIcra1_4 of 90 store 290.
                ResultTable.Rows[0]["ICRA1_4"] = ObjeDonustur.KentDecimal(ResultTable.Rows[0]["ICRA1_4"]) + dIcra1_4;
                ResultTable.Rows[0]["TEMLIKICRA"] = ObjeDonustur.KentDecimal(ResultTable.Rows[0]["TEMLIKICRA"]) + dIcraAylikTemlik;
                ResultTable.Rows[0]["NAFAKA1_4"] = ObjeDonustur.KentDecimal(ResultTable.Rows[0]["NAFAKA1_4"]) + dNafaka1_4;
                ResultTable.Rows[0]["SABITNAFAKA"] = ObjeDonustur.KentDecimal(ResultTable.Rows[0]["SABITNAFAKA"]) + dNafakaSabit;


            }



            //Belediye memuru
            if (GelenCL.PersonelTip == 2 && GelenCL.BordroId > 0)
            {
                // The memur branch takes the same steps as the worker branch, but reads the sicil
                // number from v_PER_MEMURTAHAKKUK keyed by PER_MEMURBIRIMSICILID.
                DonusCL.Sonuc = true;

                KurumSicilNo = ObjeDonustur.KentLong(VtIslem.ExecuteScalar("SELECT   Nvl( KURUMSICILNO,0)   FROM  v_PER_MEMURTAHAKKUK  WHERE PER_MEMURBIRIMSICILID  =" + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId)));
                if (KurumSicilNo == 0)
                {
                    DonusCL.Sonuc = false;
                    return DonusCL;
                }

                // Adds MT (PER_MemurTahakkuk) for the itemised salary components. Several PT point
                // columns are renamed with a PUANI suffix so they do not clash with MT columns of
                // the same name, e.g. PT.ISGUCLUGU as ISGUCLUGUPUANI next to MT.ISGUCLUGU. The
                // title lookup here passes PS.PER_SICILID, where the other types pass
                // PS.UNVANKODU.
                ResultTable = VtIslem.ExecuteReader(@" SELECT   PS.BVKSICILID , 
                        wt.PER_MEMURBIRIMSICILID,wt.YILI,wt.DONEM,wt.BORDROKODU,  BR.ADI AS BIRIMADI, YD.BSLTARIHI, YD.BTSTARIHI,  
                        wt.BIRIMKODU,wt.KURUMSICILNO, PS.TCKIMLIKNO, PS.ADI, PS.SOYADI, PS.SSKNO ,WT.BORDROADI,    
                        (  SELECT ADI FROM PER_UNVAN WHERE ID =  NVL(  FN_PER_SICILSONUNVAN(PS.PER_SICILID),0))  AS UNVANADI ,
                        PT.ISGUCLUGU as ISGUCLUGUPUANI,  PT.ISRISKIGUCLUGU as ISRISKIGUCLUGUPUANI, PT.TEMINDEISRISKI as TEMINDEISRISKIPUANI, 
		                PT.MALISORUMLULUK  as MALISORUMLULUKPUANI, PT.MAKAMTAZMINATI as MAKAMTAZMINATIPUANI, PT.GOREVTAZMINATI as GOREVTAZMINATIPUANI ,
		                PT.EKODEMEORANI as EKODEMEORANIPUANI , PT.KIDEMYILI , wt.NORMALDERECEKADEME, wt.EMEKLIDERECEKADEME, 
		                PT.NORMALEKGOSTERGE ,PT.EMEKLIEKGOSTERGE  as EMEKLIEKGOSTERGEPUANI, PT.COCUKSAYISINORMAL , PT.COCUKSAYISI_0_6 , PT.YABANCIDILGRUBU as YABANCIDILGRUBUPUANI , 
		                PT.ARAZITAZMINATI as ARAZITAZMINATIPUANI, PT.OZELHIZMETTAZMINATI as OZELHIZMETTAZMINATIPUANI , PT.CALISMAGUNU , PT.RAPORGUNU  ,
		                PT.TEMSILPUANI,  PT.ISGUVENLIGIKATSAYI, 
		                PT.KADRODERECE , PT.SOSYALDENGEPUANI, PT.BOLGETAZMINATPUANI, PT.EKOZELHIZMETTAZMINATI as EKOZELHIZMETTAZMINATIPUANI , 
                        
                        MT.AYLIKTUTAR   , MT.EMEKLIAYLIKTUTAR, MT.YANODEMETUTARI, MT.KIDEMAYLIGI, MT.TABANAYLIGI, MT.OZELHIZMETTUTARI,
		                MT.EMEKLIEKGOSTERGE,  MT.NORMALEKGOSTERGE, MT.DENGETAZMINATI, MT.MAKAMTAZMINATI, MT.GOREVTAZMINATI, MT.EKODEMETUTARI,
		                MT.BASKANODENEGI, MT.AILEYARDIMI, MT.COCUKPARASINORMAL,  MT.COCUKPARASI0_6, MT.EMEKLIKESENEGIMATRAHI, MT.EMEKLIKESENEGISAHIS,
		                MT.EMEKLIKESENEGIKURUM, MT.OZELEMEKLIKESENEGI, MT.OZELEMEKLIKESENEGIPUANI, MT.KEFALET1_4,  MT.KEFALET_AYLIK, MT.GVKUMULATIF,
		                MT.GVMATRAHI, MT.GVHESAPLANAN, MT.AGIHESAPLANAN, MT.AGIORANI, MT.GELIRVERGISI, MT.SAKATLIKINDIRIMI, MT.SENDIKAKATKITUTARI,
		                MT.RAPORKESINTISI, MT.FHZTUTARI, MT.DAMGAMATRAHI, MT.DAMGAVERGISI, MT.GSSSAGLIKPRIMISAHIS, MT.GSSSAGLIKPRIMIKURUM, MT.PEKMATRAHI,
		                MT.PEKSAHIS, MT.PEKKURUM, MT.PEKKISAVADESAHIS, MT.PEKKISAVADEKURUM, MT.PEKGENELSAGSAHIS, MT.PEKGENELSAGKURUM, MT.PEKMALYASOLUMSAHIS,
		                MT.PEKMALYASOLUMKURUM, MT.PEKAYLIKTOPLAM, MT.PEKTAZEKODEME,  MT.YASALKESINTI, MT.OZELKESINTI, MT.TAHAKKUK, MT.KESINTI, MT.ODENEN,
		                MT.ARAZITAZMINATI, MT.YABANCIDILTAZMINATI, MT.TEMLIKICRA, MT.ICRA1_4, MT.NAFAKA1_4, MT.SABITNAFAKA,
		                 MT.VEK_YANODEMETUTARI, MT.VEK_OZELHIZMETTUTARI ,  MT.VEK_EKODEMETUTARI , MT.KISIBORCU1_4   ,  MT.EKOZELHIZMETTAZMINATI   ,
		                 MT.ISGUCLUGU,  MT.ISRISKI,  MT.TEMINDEISRISKI,  MT.MALISORUMLULUK,
		                MT.TERNORGOSSAHISILKAY , MT.TERNORGOSKURUMILKAY  ,  MT.TERNORGOSSAHISDIGERAYLAR, MT.TERNORGOSKURUMDIGERAYLAR ,
		                MT.TERNOREKGOSSAHISILKAY, MT.TERNOREKGOSKURUMILKAY,  MT.TERNOREKGOSSAHISDIGERAYLAR, MT.TERNOREKGOSKURUMDIGERAYLAR,
		                MT.TERNORKIDEMSAHISILKAY , MT.TERNORKIDEMKURUMILKAY,   MT.TERNORKIDEMSAHISDIGERAYLAR , MT.TERNORKIDEMKURUMDIGERAYLAR,
		                MT.TEREMKGOSSAHISILKAY, MT.TEREMKGOSKURUMILKAY,  MT.TEREMKGOSSAHISDIGERAYLAR, MT.TEREMKGOSKURUMDIGERAYLAR,
		                MT.TEREMKEKGOSSAHISILKAY , MT.TEREMKEKGOSKURUMILKAY , MT.TEREMKEKGOSSAHISDIGERAYLAR, MT.TEREMKEKGOSKURUMDIGERAYLAR,
		                 MT.DOLUKADROVEKALETTUTARI ,MT.VEK_NORMALEKGOSTERGE, MT.BASKANYARDODENEGI, MT.TEMSILTAZMINATI , MT.ISGUVENLIGIUCRETI ,  
		                MT.MAASFARKTAZMINATI, MT.SOSYALDENGETAZMINATI ,MT.BOLGETAZMINATI ,   WT.MAASKATSAYISI, wt.TABANAYLIKKATSAYISI , wt.YANODEMEKATSAYISI, 
		                wt.FIILI_UNVAN,  WT.GVINDIRIMASGARIUCRET    
		                  FROM  PER_MEMURPUANTAJ Pt, V_PER_SICIL PS , PER_MemurTahakkuk MT,  PER_MEMURYILDONEM YD , V_PER_MemurMAASTAHAKKUK WT 
		                  left JOIN PER_BIRIM BR on WT.BIRIMKODU = BR.ID 
		              WHERE     wt.PER_MEMURBIRIMSICILID = PT.PER_MEMURBIRIMSICILID
    			            AND wt.PER_MEMURBIRIMSICILID = MT.PER_MEMURBIRIMSICILID
                            AND wt.KURUMSICILNO = PS.KURUMSICILNO
                            AND PS.ISCIMEMUR = 2 
                            AND WT.YILI =  YD.YILI 
                            AND wt.DONEM =  YD.DONEM 
                            AND WT.BORDROKODU =  YD.PER_MEMURBORDROID 
                            AND  wt.PER_MEMURBIRIMSICILID = " + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId));
                ResultTable.TableName = "MAASTABLE";

                // Period values again come from the first row, for the file name and the mail
                // subject.
                Yil = ObjeDonustur.KentInt(ResultTable.Rows[0]["YILI"]);
                Donem = ObjeDonustur.KentInt(ResultTable.Rows[0]["DONEM"]);
                BordroKodu = ObjeDonustur.KentInt(ResultTable.Rows[0]["BORDROKODU"]);




                // This branch has no Mesai query, so for memur payslips the Mesai slots stay at
                // their empty defaults and the template receives blanks.
                DataTable YarDataTable = VtIslem.ExecuteReader(@"Select  YR.ID ,  YR.ADI  ,  PY.DEGER ,  T.TUTAR  From   PER_MEMURTAHAKKUKYARDIM T  , PER_MEMURPUANTAJYARDIM PY, PER_YARDIM YR     
	                   Where  T.PER_MEMURBIRIMSICILID = PY.PER_MEMURBIRIMSICILID
		               AND  T.PER_YARDIMID > 0 AND T.TUTAR > 0
		               AND T.PER_YARDIMID = YR.ID
		               AND PY.PER_YARDIMID =  YR.ID  
		               AND py.ONAY = 1 
                       AND T.PER_MEMURBIRIMSICILID =" + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId));


                int iSayac = 0;
                foreach (DataRow DRow in YarDataTable.Rows)
                {
                    if (ObjeDonustur.KentDecimal(DRow["TUTAR"]) > 0)
                    {
                        iSayac = iSayac + 1;
                        sYardimIsim[iSayac] = ObjeDonustur.KentString(DRow["ADI"]);
                        iYardimKod[iSayac] = ObjeDonustur.KentInt(DRow["ID"]);
                        dYardimDeger[iSayac] = ObjeDonustur.KentDecimal(DRow["DEGER"]);
                        dYardimTutar[iSayac] = ObjeDonustur.KentDecimal(DRow["TUTAR"]);
                    }
                }
                // Kesinti lines for memur come from the PER_MEMUR tables, require approval, and
                // fill up to 12 slots.
                YarDataTable = VtIslem.ExecuteReader(@"Select  YR.ID  ,  YR.ADI     ,  PY.DEGER  ,  T.TUTAR  From   PER_MEMURTAHAKKUKKESINTI T  , PER_MEMURPUANTAJKESINTI PY, PER_KESINTI  YR     
	                   Where  T.PER_MEMURBIRIMSICILID = PY.PER_MEMURBIRIMSICILID
		               AND  T.PER_KESINTIID > 0 AND T.TUTAR > 0
		               AND T.PER_KESINTIID = YR.ID
		               AND PY.PER_KESINTIID =  YR.ID 
		               AND PY.ONAY = 1  
		               AND T.PER_MEMURBIRIMSICILID =" + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId));


                iSayac = 0;
                foreach (DataRow DRow in YarDataTable.Rows)
                {
                    if (ObjeDonustur.KentDecimal(DRow["TUTAR"]) > 0)
                    {
                        iSayac = iSayac + 1;
                        sKesintiIsim[iSayac] = ObjeDonustur.KentString(DRow["ADI"]);
                        iKesintiKod[iSayac] = ObjeDonustur.KentInt(DRow["ID"]);
                        dKesintiDeger[iSayac] = ObjeDonustur.KentDecimal(DRow["DEGER"]);
                        dKesintiTutar[iSayac] = ObjeDonustur.KentDecimal(DRow["TUTAR"]);
                    }

                }

                // Sendika lines for memur require approval, as in the worker branch.
                YarDataTable = VtIslem.ExecuteReader(@"Select  YR.ID,YR.ADI,T.TUTAR From   PER_MEMURTAHAKKUKSENDIKA T  , PER_MEMURPUANTAJSENDIKA PY, PER_SENDIKA  YR     
	                   Where  T.PER_MEMURBIRIMSICILID = PY.PER_MEMURBIRIMSICILID
		               AND  T.PER_SENDIKAID > 0 AND T.TUTAR > 0
		               AND T.PER_SENDIKAID = YR.ID
		               AND PY.PER_SENDIKAID =  YR.ID  
		               AND PY.ONAY = 1
		               AND T.PER_MEMURBIRIMSICILID =" + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId));

                iSayac = 0;
                foreach (DataRow DRow in YarDataTable.Rows)
                {
                    if (ObjeDonustur.KentDecimal(DRow["TUTAR"]) > 0)
                    {
                        iSayac = iSayac + 1;
                        sSendikaIsim[iSayac] = ObjeDonustur.KentString(DRow["ADI"]);
                        iSendikaKod[iSayac] = ObjeDonustur.KentInt(DRow["ID"]);
                        dSendikaTutar[iSayac] = ObjeDonustur.KentDecimal(DRow["TUTAR"]);
                    }

                }

                // Bes lines for memur require approval.
                YarDataTable = VtIslem.ExecuteReader(@"Select  YR.ID,YR.ADI, T.TUTAR From   PER_MEMURTAHAKKUKBES T  , PER_MEMURPUANTAJBES PY, PER_BES YR     
	                   Where  T.PER_MEMURBIRIMSICILID = PY.PER_MEMURBIRIMSICILID
		               AND  T.PER_BESID > 0 AND T.TUTAR > 0
		               AND T.PER_BESID = YR.ID
		               AND PY.PER_BESID =  YR.ID  
		               AND PY.ONAY = 1
		               AND T.PER_MEMURBIRIMSICILID =" + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId));



                iSayac = 0;
                foreach (DataRow DRow in YarDataTable.Rows)
                {
                    if (ObjeDonustur.KentDecimal(DRow["TUTAR"]) > 0)
                    {
                        iSayac = iSayac + 1;
                        sBesIsim[iSayac] = ObjeDonustur.KentString(DRow["ADI"]);
                        iBesKod[iSayac] = ObjeDonustur.KentInt(DRow["ID"]);
                        dBesTutar[iSayac] = ObjeDonustur.KentDecimal(DRow["TUTAR"]);
                    }

                }



                // Indirim lines for memur have no ONAY filter.
                YarDataTable = VtIslem.ExecuteReader(@"Select  YR.ID,YR.ADI, T.TUTAR  From   PER_MEMURTAHAKKUKINDIRIM T  , PER_MEMURPUANTAJINDIRIM PY, PER_INDIRIM YR     
	                   Where  T.PER_MEMURBIRIMSICILID = PY.PER_MEMURBIRIMSICILID
		               AND  T.PER_INDIRIMID > 0 AND T.TUTAR > 0
		               AND T.PER_INDIRIMID = YR.ID
		               AND PY.PER_INDIRIMID =  YR.ID  
		               AND T.PER_MEMURBIRIMSICILID =" + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId));


                iSayac = 0;
                foreach (DataRow DRow in YarDataTable.Rows)
                {
                    if (ObjeDonustur.KentDecimal(DRow["TUTAR"]) > 0)
                    {
                        iSayac = iSayac + 1;
                        sIndirimIsim[iSayac] = ObjeDonustur.KentString(DRow["ADI"]);
                        iIndirimKod[iSayac] = ObjeDonustur.KentInt(DRow["ID"]);
                        dIndirimTutar[iSayac] = ObjeDonustur.KentDecimal(DRow["TUTAR"]);
                    }
                }
                dIcra1_4 = 0;
                dIcraAylikTemlik = 0;
                dNafaka1_4 = 0;
                dNafakaSabit = 0;

            

                // This is the worker ICRA grouping run against per_MEMURTahakkukIcra, keyed by
                // PER_MEMURBIRIMSICILID. The same type-to-total mapping follows.
                sSQK = @"  SELECT    cc.ICRATIPI as ICRATIPI ,  sum(aa.TUTAR) AS TUTAR , SUM(aa.ILAVETUTAR)  AS ILAVETUTAR  
	                    FROM  per_MEMURTahakkukIcra aa , per_SicilIcratahakkuk bb, PER_SICILICRA  CC
	                    WHERE   AA.PER_MEMURBIRIMSICILID = bb.PER_MEMURBIRIMSICILID
		                and AA.PER_ICRAID = bb.Per_SicilIcraId
		                and aa.PER_ICRAID = CC.Id
		                and BB.PER_SICILICRAID = CC.Id
		                and  AA.PER_MEMURBIRIMSICILID  =" + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId) +
               "GROUP BY  CC.ICRATIPI ORDER BY cc.ICRATIPI ";
                YarDataTable = VtIslem.ExecuteReader(sSQK);

                foreach (DataRow DRow in YarDataTable.Rows)
                {
                    if (ObjeDonustur.KentDecimal(DRow["TUTAR"]) > 0 || ObjeDonustur.KentDecimal(DRow["ILAVETUTAR"]) > 0)
                    {
                        if (ObjeDonustur.KentInt(DRow["ICRATIPI"]) == 1)
                            dNafaka1_4 = dNafaka1_4 + ObjeDonustur.KentDecimal(DRow["TUTAR"]) + ObjeDonustur.KentDecimal(DRow["ILAVETUTAR"]);
                        if (ObjeDonustur.KentInt(DRow["ICRATIPI"]) == 2)
                            dNafakaSabit = dNafakaSabit + ObjeDonustur.KentDecimal(DRow["TUTAR"]) + ObjeDonustur.KentDecimal(DRow["ILAVETUTAR"]);


                        if (ObjeDonustur.KentInt(DRow["ICRATIPI"]) == 4)
                            dIcraAylikTemlik = dIcraAylikTemlik + ObjeDonustur.KentDecimal(DRow["TUTAR"]) + ObjeDonustur.KentDecimal(DRow["ILAVETUTAR"]);


                        if (ObjeDonustur.KentInt(DRow["ICRATIPI"]) == 3 || ObjeDonustur.KentInt(DRow["ICRATIPI"]) > 4)
                        {
                            dIcra1_4 = dIcra1_4 + ObjeDonustur.KentDecimal(DRow["TUTAR"]) + ObjeDonustur.KentDecimal(DRow["ILAVETUTAR"]);
                        }
                    }
                }
                // These totals are added to the MT enforcement and nafaka columns selected by the
                // memur query.
                ResultTable.Rows[0]["ICRA1_4"] = ObjeDonustur.KentDecimal(ResultTable.Rows[0]["ICRA1_4"]) + dIcra1_4;
                ResultTable.Rows[0]["TEMLIKICRA"] = ObjeDonustur.KentDecimal(ResultTable.Rows[0]["TEMLIKICRA"]) + dIcraAylikTemlik;
                ResultTable.Rows[0]["NAFAKA1_4"] = ObjeDonustur.KentDecimal(ResultTable.Rows[0]["NAFAKA1_4"]) + dNafaka1_4;
                ResultTable.Rows[0]["SABITNAFAKA"] = ObjeDonustur.KentDecimal(ResultTable.Rows[0]["SABITNAFAKA"]) + dNafakaSabit;

            }




            // Sözleşmeli
            if (GelenCL.PersonelTip == 3 && GelenCL.BordroId > 0)
            {
                // The contract branch reads its sicil number from v_PER_SOZ_TAHAKKUK keyed by
                // PER_SOZ_BIRIMSICILID. A result of 0 ends the call with Sonuc false.
                DonusCL.Sonuc = true;

                KurumSicilNo = ObjeDonustur.KentLong(VtIslem.ExecuteScalar("SELECT   Nvl( KURUMSICILNO,0)   FROM  v_PER_SOZ_TAHAKKUK  WHERE PER_SOZ_BIRIMSICILID  =" + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId)));
                if (KurumSicilNo == 0)
                {
                    DonusCL.Sonuc = false;
                    return DonusCL;
                }

                // Same column list as the worker query, plus EKODENEKTUTARI, SEYYANENZAM,
                // SOSYALDENGETAZMINATI and EKODENEKPUANI, which ZarfSoz.frx can read. The data
                // comes from the PER_SOZ_ attendance and year-period tables.
                ResultTable = VtIslem.ExecuteReader(@" SELECT    PS.BVKSICILID ,    WT.YILI, WT.DONEM,  WT.BORDROKODU , WT.BORDROADI, WT.BIRIMKODU, BR.ADI AS BIRIMADI, YD.BSLTARIHI,   YD.BTSTARIHI,  
                            WT.NORMALCALISMATUTARI,   WT.HAFTATATILTUTARI,   WT.RESMITATILTUTARI,   WT.YILLIKIZINTUTARI, WT.IKRAMIYETUTARI,
		                    WT.IKRAMIYETUTARIDEVLET,   WT.RAPORTUTARI, EVLENMEIZINTUTARI,   WT.DOGUMIZINTUTARI,   WT.OLUMIZINTUTARI,   WT.ANALIKIZINTUTARI,
		                    WT.UCRETLIIZINTUTARI,   WT.UCRETSIZIZINTUTARI,   WT.SENDIKALIZINTUTARI,   WT.FHZTUTARI,   WT.KIDEMAYLIGI,   WT.AILEYARDIMI,   WT.COCUKPARASI,
		                    WT.YARDIMTOPLAMI,   WT.KESINTITOPLAMI,   WT.INDIRIMTOPLAMI,   WT.MESAITOPLAMI,   WT.ICRATOPLAMI,   WT.NAFAKATOPLAMI,   WT.SSKGUNU,
		                    WT.SSKMATRAHI,   WT.SSKPRIMI,   WT.SSKISVEREN,   WT.FHZISVEREN,   WT.SSKEMEKLIMATRAHI,   WT.SSKEMEKLIPRIMI,   WT.SSKEMEKLIISVEREN,
 		                    WT.SSKISSIZLIKISCI,   WT.SSKISSIZLIKISVEREN, SSKGERCEKMATRAH,   WT.SSKDEVIRMATRAH,   WT.SSKEKLENENMATRAH,   WT.SSKUCRETMATRAH,
		                    WT.SSKKAZANCMATRAH,   WT.TAHAKKUK_SSK_PRIMI_KISAVADELI,   WT.TAHAKKUK_SSK_PRIMI_GSS,   WT.TAHAKKUK_SSK_PRIMI_MALYASOLUM,
		                    WT.TAHAKKUK_ISVEREN_KISAVADELI,   WT.TAHAKKUK_ISVEREN_GSS,   WT.TAHAKKUK_ISVEREN_MALYASOLUM,   WT.GVKUMULATIF,
		                    WT.GVMATRAHI,   WT.GVHESAPLANAN,   WT.AGIHESAPLANAN,   WT.GELIRVERGISI,   WT.SAKATLIKINDIRIMI,   WT.DAMGAMATRAHI,   WT.DAMGAVERGISI,
		                    WT.YASALKESINTI, OZELKESINTI,   WT.TAHAKKUK,   WT.KESINTI,   WT.ODENEN,  
		                    WT.ICRA1_4 ,WT.TEMLIKICRA , WT.NAFAKA1_4, WT.SABITNAFAKA   ,  WT.MALISORUMLULUK , WT.KEFALET  , WT.KEFALET1_4, 
		                     WT.EKODENEKTUTARI,      WT.SEYYANENZAM,   Wt.SOSYALDENGETAZMINATI,         
		                    PT.NORMALCALISMAGUNU ,PT.HAFTATATILGUNU ,PT.RESMITATILGUNU, PT.YILLIKIZINGUNU, PT.IKRAMIYEGUNU,
                            PT.IKRAMIYEGUNUDEVLET, PT.RAPORGUNU,  PT.EVLENMEIZINGUNU,    PT.DOGUMIZINGUNU,   PT.OLUMIZINGUNU,
                            PT.ANALIKIZINGUNU,   PT.UCRETLIIZINGUNU,    PT.UCRETSIZIZINGUNU,   PT.SENDIKALIZINGUNU,    PT.FHZGUNU,
		                    PT.AILEYARDIMI,  PT.COCUKSAYISI_0_6  ,  PT.COCUKSAYISINORMAL  , PT.UCRETI, 
		                    PS.KURUMSICILNO, PS.TCKIMLIKNO, PS.ADI, PS.SOYADI, PS.SSKNO ,  
                            (  SELECT ADI FROM PER_UNVAN WHERE ID =  NVL(  FN_PER_SICILSONUNVAN(PS.UNVANKODU),0))  AS UNVANADI  ,
                            PT.TOPLAMCALISMAGUNU   ,  PT.EKODENEKPUANI,     WT.GVINDIRIMASGARIUCRET         
                        FROM  v_PER_SICIL PS  , PER_SOZ_PUANTAJ PT ,PER_SOZ_YILDONEM YD, V_PER_SOZ_MAASTAHAKKUK WT
                        LEFT JOIN PER_BIRIM BR ON BR.ID = WT.BIRIMKODU   
                        WHERE WT.PER_SOZ_BIRIMSICILID = PT.PER_SOZ_BIRIMSICILID 
                            AND WT.KURUMSICILNO = PS.KURUMSICILNO 
                            AND PS.ISCIMEMUR = 3 
                            AND WT.YILI = YD.YILI
                            and WT.DONEM = YD.DONEM 
                            AND WT.BORDROKODU  =  YD.PER_SOZ_BORDROID
                            AND  WT.PER_SOZ_BIRIMSICILID  =  " + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId));
                ResultTable.TableName = "MAASTABLE";

                Yil = ObjeDonustur.KentInt(ResultTable.Rows[0]["YILI"]);
                Donem = ObjeDonustur.KentInt(ResultTable.Rows[0]["DONEM"]);
                BordroKodu = ObjeDonustur.KentInt(ResultTable.Rows[0]["BORDROKODU"]);




                // Yardim lines for the contract type come from the PER_SOZ_ tables, with the same
                // approval rule.
                DataTable YarDataTable = VtIslem.ExecuteReader(@"Select  YR.ID ,  YR.ADI  ,  PY.DEGER ,  T.TUTAR  From   PER_SOZ_TAHAKKUKYARDIM T  , PER_SOZ_PUANTAJYARDIM PY, PER_YARDIM YR     
	                   Where  T.PER_SOZ_BIRIMSICILID = PY.PER_SOZ_BIRIMSICILID
		               AND  T.PER_YARDIMID > 0 AND T.TUTAR > 0
		               AND T.PER_YARDIMID = YR.ID
		               AND PY.PER_YARDIMID =  YR.ID  
		               AND py.ONAY = 1 
                       AND T.PER_SOZ_BIRIMSICILID =" + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId));

                int iSayac = 0;
                foreach (DataRow DRow in YarDataTable.Rows)
                {
                    if (ObjeDonustur.KentDecimal(DRow["TUTAR"]) > 0)
                    {
                        iSayac = iSayac + 1;
                        sYardimIsim[iSayac] = ObjeDonustur.KentString(DRow["ADI"]);
                        iYardimKod[iSayac] = ObjeDonustur.KentInt(DRow["ID"]);
                        dYardimDeger[iSayac] = ObjeDonustur.KentDecimal(DRow["DEGER"]);
                        dYardimTutar[iSayac] = ObjeDonustur.KentDecimal(DRow["TUTAR"]);
                    }
                }


                // Mesai lines for the contract type have no ONAY filter, as in the worker branch.
                YarDataTable = VtIslem.ExecuteReader(@"Select  YR.ID    ,  YR.ADI    ,  PY.DEGER   ,  T.TUTAR   From   PER_SOZ_TAHAKKUKMESAI T  , PER_SOZ_PUANTAJMESAI PY, PER_MESAI  YR     
	                    Where  T.PER_SOZ_BIRIMSICILID = PY.PER_SOZ_BIRIMSICILID
		                AND  T.PER_MESAIID > 0 AND T.TUTAR > 0
		                AND T.PER_MESAIID = YR.ID
		                AND PY.PER_MESAIID =  YR.ID  
		                AND T.PER_SOZ_BIRIMSICILID =" + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId));

                iSayac = 0;
                foreach (DataRow DRow in YarDataTable.Rows)
                {
                    if (ObjeDonustur.KentDecimal(DRow["TUTAR"]) > 0)
                    {
                        iSayac = iSayac + 1;
                        sMesaiIsim[iSayac] = ObjeDonustur.KentString(DRow["ADI"]);
                        iMesaiKod[iSayac] = ObjeDonustur.KentInt(DRow["ID"]);
                        dMesaiDeger[iSayac] = ObjeDonustur.KentDecimal(DRow["DEGER"]);
                        dMesaiTutar[iSayac] = ObjeDonustur.KentDecimal(DRow["TUTAR"]);
                    }
                }

              // Kesinti query for the contract type, kept in sSql. It requires approval and fills
              // up to 12 slots.
              string sSql=@"Select  YR.ID,YR.ADI,PY.DEGER,T.TUTAR  From   PER_SOZ_TAHAKKUKKESINTI T,PER_SOZ_PUANTAJKESINTI PY,PER_KESINTI  YR     
	                   Where  T.PER_SOZ_BIRIMSICILID = PY.PER_SOZ_BIRIMSICILID
		               AND T.PER_KESINTIID > 0 AND T.TUTAR > 0
		               AND T.PER_KESINTIID = YR.ID
		               AND PY.PER_KESINTIID =  YR.ID 
		               AND PY.ONAY = 1  
		               AND T.PER_SOZ_BIRIMSICILID =" + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId);

                DataTable SqlTable= VtIslem.ExecuteReader(sSql);

                // YarDataTable holds the Kesinti rows that the loop below copies into the slots.
                YarDataTable = VtIslem.ExecuteReader(sSql);

                iSayac = 0;
                foreach (DataRow DRow in YarDataTable.Rows)
                {
                    if (ObjeDonustur.KentDecimal(DRow["TUTAR"]) > 0)
                    {
                        iSayac = iSayac + 1;
                        sKesintiIsim[iSayac] = ObjeDonustur.KentString(DRow["ADI"]);
                        iKesintiKod[iSayac] = ObjeDonustur.KentInt(DRow["ID"]);
                        dKesintiDeger[iSayac] = ObjeDonustur.KentDecimal(DRow["DEGER"]);
                        dKesintiTutar[iSayac] = ObjeDonustur.KentDecimal(DRow["TUTAR"]);
                    }

                }

                // Sendika lines for the contract type require approval.
                YarDataTable = VtIslem.ExecuteReader(@"Select  YR.ID,YR.ADI,T.TUTAR From   PER_SOZ_TAHAKKUKSENDIKA T  , PER_SOZ_PUANTAJSENDIKA PY, PER_SENDIKA  YR     
	                   Where  T.PER_SOZ_BIRIMSICILID = PY.PER_SOZ_BIRIMSICILID
		               AND  T.PER_SENDIKAID > 0 AND T.TUTAR > 0
		               AND T.PER_SENDIKAID = YR.ID
		               AND PY.PER_SENDIKAID =  YR.ID  
		               AND PY.ONAY = 1
		               AND T.PER_SOZ_BIRIMSICILID =" + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId));

                iSayac = 0;
                foreach (DataRow DRow in YarDataTable.Rows)
                {
                    if (ObjeDonustur.KentDecimal(DRow["TUTAR"]) > 0)
                    {
                        iSayac = iSayac + 1;
                        sSendikaIsim[iSayac] = ObjeDonustur.KentString(DRow["ADI"]);
                        iSendikaKod[iSayac] = ObjeDonustur.KentInt(DRow["ID"]);
                        dSendikaTutar[iSayac] = ObjeDonustur.KentDecimal(DRow["TUTAR"]);
                    }

                }


                // Bes and Indirim rows are looped over straight from the ExecuteReader result,
                // without keeping the table.
                iSayac = 0;
                foreach (DataRow DRow in VtIslem.ExecuteReader(@"Select  YR.ID,YR.ADI, T.TUTAR From   PER_SOZ_TAHAKKUKBES T  , PER_SOZ_PUANTAJBES PY, PER_BES YR     
	                   Where  T.PER_SOZ_BIRIMSICILID = PY.PER_SOZ_BIRIMSICILID
		               AND  T.PER_BESID > 0 AND T.TUTAR > 0
		               AND T.PER_BESID = YR.ID
		               AND PY.PER_BESID =  YR.ID  
		               AND PY.ONAY = 1
		               AND T.PER_SOZ_BIRIMSICILID =" + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId)).Rows)
                {
                    if (ObjeDonustur.KentDecimal(DRow["TUTAR"]) > 0)
                    {
                        iSayac = iSayac + 1;
                        sBesIsim[iSayac] = ObjeDonustur.KentString(DRow["ADI"]);
                        iBesKod[iSayac] = ObjeDonustur.KentInt(DRow["ID"]);
                        dBesTutar[iSayac] = ObjeDonustur.KentDecimal(DRow["TUTAR"]);
                    }

                }



                iSayac = 0;
                foreach (DataRow DRow in VtIslem.ExecuteReader(@"Select  YR.ID,YR.ADI, T.TUTAR  From   PER_SOZ_TAHAKKUKINDIRIM T  , PER_SOZ_PUANTAJINDIRIM PY, PER_INDIRIM YR     
	                   Where  T.PER_SOZ_BIRIMSICILID = PY.PER_SOZ_BIRIMSICILID
		               AND  T.PER_INDIRIMID > 0 AND T.TUTAR > 0
		               AND T.PER_INDIRIMID = YR.ID
		               AND PY.PER_INDIRIMID =  YR.ID  
		               AND T.PER_SOZ_BIRIMSICILID =" + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId)).Rows)
                {
                    if (ObjeDonustur.KentDecimal(DRow["TUTAR"]) > 0)
                    {
                        iSayac = iSayac + 1;
                        sIndirimIsim[iSayac] = ObjeDonustur.KentString(DRow["ADI"]);
                        iIndirimKod[iSayac] = ObjeDonustur.KentInt(DRow["ID"]);
                        dIndirimTutar[iSayac] = ObjeDonustur.KentDecimal(DRow["TUTAR"]);
                    }
                }
                // Reset before summing, so only this payslip's ICRA rows are counted.
                dIcra1_4 = 0;
                dIcraAylikTemlik = 0;
                dNafaka1_4 = 0;
                dNafakaSabit = 0;

                // The worker ICRA grouping runs here against per_SOZ_TahakkukIcra, keyed by
                // PER_SOZ_BIRIMSICILID.
                sSQK = @"  SELECT    cc.ICRATIPI as ICRATIPI ,  sum(aa.TUTAR) AS TUTAR , SUM(aa.ILAVETUTAR)  AS ILAVETUTAR  
	                    FROM  per_SOZ_TahakkukIcra aa , per_SicilIcratahakkuk bb, PER_SICILICRA  CC
	                    WHERE   AA.PER_SOZ_BIRIMSICILID = bb.PER_SOZ_BIRIMSICILID
		                and AA.PER_ICRAID = bb.Per_SicilIcraId
		                and aa.PER_ICRAID = CC.Id
		                and BB.PER_SICILICRAID = CC.Id
		                and  AA.PER_SOZ_BIRIMSICILID  =" + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId) +
               "GROUP BY  CC.ICRATIPI ORDER BY cc.ICRATIPI ";
                YarDataTable = VtIslem.ExecuteReader(sSQK);

                foreach (DataRow DRow in YarDataTable.Rows)
                {
                    if (ObjeDonustur.KentDecimal(DRow["TUTAR"]) > 0 || ObjeDonustur.KentDecimal(DRow["ILAVETUTAR"]) > 0)
                    {
                        if (ObjeDonustur.KentInt(DRow["ICRATIPI"]) == 1)
                            dNafaka1_4 = dNafaka1_4 + ObjeDonustur.KentDecimal(DRow["TUTAR"]) + ObjeDonustur.KentDecimal(DRow["ILAVETUTAR"]);
                        if (ObjeDonustur.KentInt(DRow["ICRATIPI"]) == 2)
                            dNafakaSabit = dNafakaSabit + ObjeDonustur.KentDecimal(DRow["TUTAR"]) + ObjeDonustur.KentDecimal(DRow["ILAVETUTAR"]);


                        if (ObjeDonustur.KentInt(DRow["ICRATIPI"]) == 4)
                            dIcraAylikTemlik = dIcraAylikTemlik + ObjeDonustur.KentDecimal(DRow["TUTAR"]) + ObjeDonustur.KentDecimal(DRow["ILAVETUTAR"]);


                        if (ObjeDonustur.KentInt(DRow["ICRATIPI"]) == 3 || ObjeDonustur.KentInt(DRow["ICRATIPI"]) > 4)
                        {
                            dIcra1_4 = dIcra1_4 + ObjeDonustur.KentDecimal(DRow["TUTAR"]) + ObjeDonustur.KentDecimal(DRow["ILAVETUTAR"]);
                        }
                    }
                }
                // These totals are added to the contract view's own ICRA and nafaka columns in row
                // 0.
                ResultTable.Rows[0]["ICRA1_4"] = ObjeDonustur.KentDecimal(ResultTable.Rows[0]["ICRA1_4"]) + dIcra1_4;
                ResultTable.Rows[0]["TEMLIKICRA"] = ObjeDonustur.KentDecimal(ResultTable.Rows[0]["TEMLIKICRA"]) + dIcraAylikTemlik;
                ResultTable.Rows[0]["NAFAKA1_4"] = ObjeDonustur.KentDecimal(ResultTable.Rows[0]["NAFAKA1_4"]) + dNafaka1_4;
                ResultTable.Rows[0]["SABITNAFAKA"] = ObjeDonustur.KentDecimal(ResultTable.Rows[0]["SABITNAFAKA"]) + dNafakaSabit;

            }








            //Taşeron işçi
            string sBelediyeAdi = ParamCL.KurumAdi;

            // Type 4 runs only when the TASERON user exists. Otherwise ResultTable stays the empty
            // table created above, and the row-count check below returns Sonuc false. sBelediyeAdi
            // keeps the parameter record's KurumAdi for every other type.
            if (GelenCL.PersonelTip == 4 && GelenCL.BordroId > 0 && TasVarmi == 1)
            {
                DonusCL.Sonuc = true;
                // The sicil number is looked up in the TASERON schema's payslip view for the given
                // PER_TASBIRIMSICILID.
                KurumSicilNo = ObjeDonustur.KentLong(VtIslem.ExecuteScalar("SELECT   Nvl( KURUMSICILNO,0)   FROM  TASERON.V_PER_TASTAHAKKUK  WHERE PER_TASBIRIMSICILID  =" + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId)));
                if (KurumSicilNo == 0)
                {
                    DonusCL.Sonuc = false;
                    return DonusCL;
                }

                // The institution name printed on type 4 slips comes from TASERON.PER_OZLUKPARAM.
                // A value shorter than 5 characters, including an empty result, falls back to
                // KurumAdi.
                sBelediyeAdi = ObjeDonustur.KentString(VtIslem.ExecuteScalar(" SELECT KURUMADI from TASERON.PER_OZLUKPARAM"));
                if (sBelediyeAdi.Length < 5)
                    sBelediyeAdi = ParamCL.KurumAdi;


                // All data tables use the TASERON prefix. MALISORUMLULUK is selected as a constant
                // 0 so the column list matches the worker layout. The title subquery reads
                // PER_UNVAN and FN_PER_SICILSONUNVAN without a schema prefix.
                ResultTable = VtIslem.ExecuteReader(@"SELECT PS.BVKSICILID,     WT.YILI, WT.DONEM,  WT.BORDROKODU , WT.BORDROADI, WT.BIRIMKODU, BR.ADI AS BIRIMADI, YD.BSLTARIHI,   YD.BTSTARIHI,  
                            WT.NORMALCALISMATUTARI,   WT.HAFTATATILTUTARI,   WT.RESMITATILTUTARI,   WT.YILLIKIZINTUTARI, WT.IKRAMIYETUTARI,
		                    WT.IKRAMIYETUTARIDEVLET,   WT.RAPORTUTARI, EVLENMEIZINTUTARI,   WT.DOGUMIZINTUTARI,   WT.OLUMIZINTUTARI,   WT.ANALIKIZINTUTARI,
		                    WT.UCRETLIIZINTUTARI,   WT.UCRETSIZIZINTUTARI,   WT.SENDIKALIZINTUTARI,   WT.FHZTUTARI,   WT.KIDEMAYLIGI,   WT.AILEYARDIMI,   WT.COCUKPARASI,
		                    WT.YARDIMTOPLAMI,   WT.KESINTITOPLAMI,   WT.INDIRIMTOPLAMI,   WT.MESAITOPLAMI,   WT.ICRATOPLAMI,   WT.NAFAKATOPLAMI,   WT.SSKGUNU,
		                    WT.SSKMATRAHI,   WT.SSKPRIMI,   WT.SSKISVEREN,   WT.FHZISVEREN,   WT.SSKEMEKLIMATRAHI,   WT.SSKEMEKLIPRIMI,   WT.SSKEMEKLIISVEREN,
 		                    WT.SSKISSIZLIKISCI,   WT.SSKISSIZLIKISVEREN, SSKGERCEKMATRAH,   WT.SSKDEVIRMATRAH,   WT.SSKEKLENENMATRAH,   WT.SSKUCRETMATRAH,
		                    WT.SSKKAZANCMATRAH,   WT.TAHAKKUK_SSK_PRIMI_KISAVADELI,   WT.TAHAKKUK_SSK_PRIMI_GSS,   WT.TAHAKKUK_SSK_PRIMI_MALYASOLUM,
		                    WT.TAHAKKUK_ISVEREN_KISAVADELI,   WT.TAHAKKUK_ISVEREN_GSS,   WT.TAHAKKUK_ISVEREN_MALYASOLUM,   WT.GVKUMULATIF,
		                    WT.GVMATRAHI,   WT.GVHESAPLANAN,   WT.AGIHESAPLANAN,   WT.GELIRVERGISI,   WT.SAKATLIKINDIRIMI,   WT.DAMGAMATRAHI,   WT.DAMGAVERGISI,
		                    WT.YASALKESINTI, OZELKESINTI,   WT.TAHAKKUK,   WT.KESINTI,   WT.ODENEN,  
		                    WT.ICRA1_4 ,WT.TEMLIKICRA , WT.NAFAKA1_4, WT.SABITNAFAKA   ,  0 as MALISORUMLULUK  , WT.KEFALET  , WT.KEFALET1_4, 
		
		                    PT.NORMALCALISMAGUNU ,PT.HAFTATATILGUNU ,PT.RESMITATILGUNU, PT.YILLIKIZINGUNU, PT.IKRAMIYEGUNU,
                            PT.IKRAMIYEGUNUDEVLET, PT.RAPORGUNU,  PT.EVLENMEIZINGUNU,    PT.DOGUMIZINGUNU,   PT.OLUMIZINGUNU,
                            PT.ANALIKIZINGUNU,   PT.UCRETLIIZINGUNU,    PT.UCRETSIZIZINGUNU,   PT.SENDIKALIZINGUNU,    PT.FHZGUNU,
		                    PT.AILEYARDIMI,  PT.COCUKSAYISI_0_6  ,  PT.COCUKSAYISINORMAL  , PT.UCRETI, 
		                    PS.KURUMSICILNO, PS.TCKIMLIKNO, PS.ADI, PS.SOYADI, PS.SSKNO ,  
                            (  SELECT ADI FROM PER_UNVAN WHERE ID =  NVL(  FN_PER_SICILSONUNVAN(PS.UNVANKODU),0))  AS UNVANADI  ,
                            PT.TOPLAMCALISMAGUNU  ,   WT.GVINDIRIMASGARIUCRET        
                        FROM  TASERON.V_PER_SICIL PS  , TASERON.PER_TASPUANTAJ PT ,TASERON.PER_TASYILDONEM YD, TASERON.V_PER_TASMAASTAHAKKUK WT
                        LEFT JOIN TASERON.PER_BIRIM BR ON BR.ID = WT.BIRIMKODU   
                        WHERE WT.PER_TASBIRIMSICILID = PT.PER_TASBIRIMSICILID 
                            AND WT.KURUMSICILNO = PS.KURUMSICILNO 
                            AND PS.ISCIMEMUR = 4 
                            AND WT.YILI = YD.YILI
                            and WT.DONEM = YD.DONEM 
                            AND WT.BORDROKODU  =  YD.PER_TASBORDROID
                            AND  WT.PER_TASBIRIMSICILID = " + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId));
                ResultTable.TableName = "MAASTABLE";


                Yil = ObjeDonustur.KentInt(ResultTable.Rows[0]["YILI"]);
                Donem = ObjeDonustur.KentInt(ResultTable.Rows[0]["DONEM"]);
                BordroKodu = ObjeDonustur.KentInt(ResultTable.Rows[0]["BORDROKODU"]);

                // The type 4 line-item queries mirror the worker ones table for table, reading
                // TASERON tables keyed by PER_TASBIRIMSICILID.
                DataTable YarDataTable = VtIslem.ExecuteReader(@"Select  PY.PER_TASBIRIMSICILID, YR.ID ,  YR.ADI  ,  PY.DEGER ,  T.TUTAR 
                        From   TASERON.PER_TASTAHAKKUKYARDIM T  , TASERON.PER_TASPUANTAJYARDIM PY, TASERON.PER_YARDIM YR     
	                   Where  T.PER_TASBIRIMSICILID = PY.PER_TASBIRIMSICILID
		               AND  T.PER_YARDIMID > 0 AND T.TUTAR > 0
		               AND T.PER_YARDIMID = YR.ID
		               AND PY.PER_YARDIMID =  YR.ID  
		               AND py.ONAY = 1 
                       AND T.PER_TASBIRIMSICILID =" + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId));

                int iSayac = 0;
                foreach (DataRow DRow in YarDataTable.Rows)
                {
                    if (ObjeDonustur.KentDecimal(DRow["TUTAR"]) > 0)
                    {
                        iSayac = iSayac + 1;
                        sYardimIsim[iSayac] = ObjeDonustur.KentString(DRow["ADI"]);
                        iYardimKod[iSayac] = ObjeDonustur.KentInt(DRow["ID"]);
                        dYardimDeger[iSayac] = ObjeDonustur.KentDecimal(DRow["DEGER"]);
                        dYardimTutar[iSayac] = ObjeDonustur.KentDecimal(DRow["TUTAR"]);
                    }
                }

                // Mesai lines for type 4 have no ONAY filter.
                YarDataTable = VtIslem.ExecuteReader(@"Select  YR.ID    ,  YR.ADI    ,  PY.DEGER   ,  T.TUTAR   
                        FROM  TASERON.PER_TASTAHAKKUKMESAI T  , TASERON.PER_TASPUANTAJMESAI PY, TASERON.PER_MESAI  YR     
	                    Where  T.PER_TASBIRIMSICILID = PY.PER_TASBIRIMSICILID
		                AND  T.PER_MESAIID > 0 AND T.TUTAR > 0
		                AND T.PER_MESAIID = YR.ID
		                AND PY.PER_MESAIID =  YR.ID  
		                AND T.PER_TASBIRIMSICILID =" + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId));

                iSayac = 0;
                foreach (DataRow DRow in YarDataTable.Rows)
                {
                    if (ObjeDonustur.KentDecimal(DRow["TUTAR"]) > 0)
                    {
                        iSayac = iSayac + 1;
                        sMesaiIsim[iSayac] = ObjeDonustur.KentString(DRow["ADI"]);
                        iMesaiKod[iSayac] = ObjeDonustur.KentInt(DRow["ID"]);
                        dMesaiDeger[iSayac] = ObjeDonustur.KentDecimal(DRow["DEGER"]);
                        dMesaiTutar[iSayac] = ObjeDonustur.KentDecimal(DRow["TUTAR"]);
                    }
                }

                // Kesinti lines for type 4 require approval.
                YarDataTable = VtIslem.ExecuteReader(@"Select  YR.ID  ,  YR.ADI     ,  PY.DEGER  ,  T.TUTAR  
                    FROM   TASERON.PER_TASTAHAKKUKKESINTI T  , TASERON.PER_TASPUANTAJKESINTI PY, TASERON.PER_KESINTI  YR     
	                   Where  T.PER_TASBIRIMSICILID = PY.PER_TASBIRIMSICILID
		               AND  T.PER_KESINTIID > 0 AND T.TUTAR > 0
		               AND T.PER_KESINTIID = YR.ID
		               AND PY.PER_KESINTIID =  YR.ID 
		               AND PY.ONAY = 1  
		               AND T.PER_TASBIRIMSICILID =" + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId));

                iSayac = 0;
                foreach (DataRow DRow in YarDataTable.Rows)
                {
                    if (ObjeDonustur.KentDecimal(DRow["TUTAR"]) > 0)
                    {
                        iSayac = iSayac + 1;
                        sKesintiIsim[iSayac] = ObjeDonustur.KentString(DRow["ADI"]);
                        iKesintiKod[iSayac] = ObjeDonustur.KentInt(DRow["ID"]);
                        dKesintiDeger[iSayac] = ObjeDonustur.KentDecimal(DRow["DEGER"]);
                        dKesintiTutar[iSayac] = ObjeDonustur.KentDecimal(DRow["TUTAR"]);
                    }
                }
                // Sendika lines for type 4 require approval.
                YarDataTable = VtIslem.ExecuteReader(@"Select  YR.ID,YR.ADI,T.TUTAR 
                        FROM   TASERON.PER_TASTAHAKKUKSENDIKA T  , TASERON.PER_TASPUANTAJSENDIKA PY, TASERON.PER_SENDIKA  YR     
	                   Where  T.PER_TASBIRIMSICILID = PY.PER_TASBIRIMSICILID
		               AND  T.PER_SENDIKAID > 0 AND T.TUTAR > 0
		               AND T.PER_SENDIKAID = YR.ID
		               AND PY.PER_SENDIKAID =  YR.ID  
		               AND PY.ONAY = 1
		               AND T.PER_TASBIRIMSICILID =" + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId));

                iSayac = 0;
                foreach (DataRow DRow in YarDataTable.Rows)
                {
                    if (ObjeDonustur.KentDecimal(DRow["TUTAR"]) > 0)
                    {
                        iSayac = iSayac + 1;
                        sSendikaIsim[iSayac] = ObjeDonustur.KentString(DRow["ADI"]);
                        iSendikaKod[iSayac] = ObjeDonustur.KentInt(DRow["ID"]);
                        dSendikaTutar[iSayac] = ObjeDonustur.KentDecimal(DRow["TUTAR"]);
                    }

                }



                // Bes and Indirim rows for type 4 are read straight from the query result; only
                // Bes requires approval.
                iSayac = 0;
                foreach (DataRow DRow in VtIslem.ExecuteReader(@"Select  YR.ID,YR.ADI, T.TUTAR 
                    FROM   TASERON.PER_TASTAHAKKUKBES T  , TASERON.PER_TASPUANTAJBES PY, TASERON.PER_BES YR     
	                   Where  T.PER_TASBIRIMSICILID = PY.PER_TASBIRIMSICILID
		               AND  T.PER_BESID > 0 AND T.TUTAR > 0
		               AND T.PER_BESID = YR.ID
		               AND PY.PER_BESID =  YR.ID  
		               AND PY.ONAY = 1
		               AND T.PER_TASBIRIMSICILID =" + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId)).Rows)
                {
                    if (ObjeDonustur.KentDecimal(DRow["TUTAR"]) > 0)
                    {
                        iSayac = iSayac + 1;
                        sBesIsim[iSayac] = ObjeDonustur.KentString(DRow["ADI"]);
                        iBesKod[iSayac] = ObjeDonustur.KentInt(DRow["ID"]);
                        dBesTutar[iSayac] = ObjeDonustur.KentDecimal(DRow["TUTAR"]);
                    }

                }

                iSayac = 0;
                foreach (DataRow DRow in VtIslem.ExecuteReader(@"Select  YR.ID,YR.ADI, T.TUTAR  
                    FROM    TASERON.PER_TASTAHAKKUKINDIRIM T  , TASERON.PER_TASPUANTAJINDIRIM PY, TASERON.PER_INDIRIM YR     
	                   Where  T.PER_TASBIRIMSICILID = PY.PER_TASBIRIMSICILID
		               AND  T.PER_INDIRIMID > 0 AND T.TUTAR > 0
		               AND T.PER_INDIRIMID = YR.ID
		               AND PY.PER_INDIRIMID =  YR.ID  
		               AND T.PER_TASBIRIMSICILID =" + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId)).Rows)
                {
                    if (ObjeDonustur.KentDecimal(DRow["TUTAR"]) > 0)
                    {
                        iSayac = iSayac + 1;
                        sIndirimIsim[iSayac] = ObjeDonustur.KentString(DRow["ADI"]);
                        iIndirimKod[iSayac] = ObjeDonustur.KentInt(DRow["ID"]);
                        dIndirimTutar[iSayac] = ObjeDonustur.KentDecimal(DRow["TUTAR"]);
                    }
                }
                // Reset before summing, so only this payslip's ICRA rows are counted.
                dIcra1_4 = 0;
                dIcraAylikTemlik = 0;
                dNafaka1_4 = 0;
                dNafakaSabit = 0;


                // The ICRA grouping runs against TASERON's accrual and sicil ICRA tables, keyed by
                // PER_TASBIRIMSICILID, with the same type mapping as the other branches.
                sSQK = @"  SELECT    cc.ICRATIPI as ICRATIPI ,  sum(aa.TUTAR) AS TUTAR , SUM(aa.ILAVETUTAR)  AS ILAVETUTAR  
	                    FROM  TASERON.PER_TASTahakkukIcra aa , TASERON.per_SicilIcratahakkuk bb, TASERON.PER_SICILICRA  CC
	                    WHERE   AA.PER_TASBIRIMSICILID = bb.PER_TASBIRIMSICILID
		                and AA.PER_ICRAID = bb.Per_SicilIcraId
		                and aa.PER_ICRAID = CC.Id
		                and BB.PER_SICILICRAID = CC.Id
		                and  AA.PER_TASBIRIMSICILID =" + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId) +
               "GROUP BY  CC.ICRATIPI ORDER BY cc.ICRATIPI ";
                YarDataTable = VtIslem.ExecuteReader(sSQK);

                foreach (DataRow DRow in YarDataTable.Rows)
                {
                    if (ObjeDonustur.KentDecimal(DRow["TUTAR"]) > 0 || ObjeDonustur.KentDecimal(DRow["ILAVETUTAR"]) > 0)
                    {
                        if (ObjeDonustur.KentInt(DRow["ICRATIPI"]) == 1)
                            dNafaka1_4 = dNafaka1_4 + ObjeDonustur.KentDecimal(DRow["TUTAR"]) + ObjeDonustur.KentDecimal(DRow["ILAVETUTAR"]);
                        if (ObjeDonustur.KentInt(DRow["ICRATIPI"]) == 2)
                            dNafakaSabit = dNafakaSabit + ObjeDonustur.KentDecimal(DRow["TUTAR"]) + ObjeDonustur.KentDecimal(DRow["ILAVETUTAR"]);


                        if (ObjeDonustur.KentInt(DRow["ICRATIPI"]) == 4)
                            dIcraAylikTemlik = dIcraAylikTemlik + ObjeDonustur.KentDecimal(DRow["TUTAR"]) + ObjeDonustur.KentDecimal(DRow["ILAVETUTAR"]);


                        if (ObjeDonustur.KentInt(DRow["ICRATIPI"]) == 3 || ObjeDonustur.KentInt(DRow["ICRATIPI"]) > 4)
                        {
                            dIcra1_4 = dIcra1_4 + ObjeDonustur.KentDecimal(DRow["TUTAR"]) + ObjeDonustur.KentDecimal(DRow["ILAVETUTAR"]);
                        }
                    }
                }
                // These totals are added to the type 4 view's ICRA and nafaka columns in row 0.
                ResultTable.Rows[0]["ICRA1_4"] = ObjeDonustur.KentDecimal(ResultTable.Rows[0]["ICRA1_4"]) + dIcra1_4;
                ResultTable.Rows[0]["TEMLIKICRA"] = ObjeDonustur.KentDecimal(ResultTable.Rows[0]["TEMLIKICRA"]) + dIcraAylikTemlik;
                ResultTable.Rows[0]["NAFAKA1_4"] = ObjeDonustur.KentDecimal(ResultTable.Rows[0]["NAFAKA1_4"]) + dNafaka1_4;
                ResultTable.Rows[0]["SABITNAFAKA"] = ObjeDonustur.KentDecimal(ResultTable.Rows[0]["SABITNAFAKA"]) + dNafakaSabit;

            }

            // No row arrives here when the type is outside 1 to 4, when BordroId is not positive,
            // or for type 4 without the TASERON user. In each case Sonuc is false and no file is
            // produced.
            if (ResultTable.Rows.Count == 0)
            {
                DonusCL.Sonuc = false;
                return DonusCL;
            }

            // Two text columns are added after the query so the template can bind the verification
            // text. Only row 0 receives values.
            ResultTable.Columns.Add("QR_CODE", typeof(System.String));
            ResultTable.Columns.Add("BARKOD", typeof(System.String));

            string sTurksatBldKodu = ObjeDonustur.KentString(ConfigurationSettings.AppSettings["turksatbelediyeKodu"]);
            // The barcode is "BL_02", then the configured municipality code, then the type digit,
            // then BordroId left-padded with zeros to 12 characters. For example, type 2 with
            // BordroId 4567 gives BL_02, the code, 2, and 000000004567 in that order.
            string sBarkod = "BL_02" + sTurksatBldKodu + ObjeDonustur.KentString(GelenCL.PersonelTip) + ObjeDonustur.KentString(GelenCL.BordroId).PadLeft(12, '0');
            long TcKimlikNo = ObjeDonustur.KentLong(ResultTable.Rows[0]["TCKIMLIKNO"]);
            string Adi = ObjeDonustur.KentString(ResultTable.Rows[0]["ADI"]);
            string Soyadi = ObjeDonustur.KentString(ResultTable.Rows[0]["SOYADI"]);
            // The verification text combines the barcode with the TC identity number from row 0.
            // The same string fills both QR_CODE and BARKOD, while PARAMBARKOD below receives only
            // the bare barcode.
            string sMesaj = "https://turkiye.gov.tr/barkodlubelgedogrulama://barkod:" + sBarkod + ";tckn:" + ObjeDonustur.KentString(TcKimlikNo);
            // The time is taken once here and used for both the insert and the update of
            // EMOB_PERSONELMAAS.
            DateTime? IslemTarihi = ObjeDonustur.KentDate(DateTime.Now);
            ResultTable.Rows[0]["QR_CODE"] = sMesaj;
            ResultTable.Rows[0]["BARKOD"] = sMesaj;


            FastReport.Utils.Config.WebMode = true;
            string sFormPath = ObjeDonustur.KentString(ConfigurationSettings.AppSettings["EMobilFormPath"]);
            string sOutputPath = ObjeDonustur.KentString(ConfigurationSettings.AppSettings["EMobilOutputPath"]);
            // FileName and SourceFile keep these initial values only for a type outside 1 to 4,
            // and the row-count check above has already returned for such types.
            string FileName = " ";
            string SourceFile = "";

            if (GelenCL.PersonelTip == 1)
            {
                SourceFile = sFormPath + "ZarfIsci.frx";
                // The name joins sicil number, year, period and payroll code. For example, sicil
                // 1001, period 3 and payroll 1 give ZarfIsci1001_<Yil>_3_1.pdf, so another call
                // for the same slip writes over the same file.
                FileName = "ZarfIsci" + ObjeDonustur.KentString(KurumSicilNo) + "_" + ObjeDonustur.KentString(Yil) + "_" + ObjeDonustur.KentString(Donem) + "_" + ObjeDonustur.KentString(BordroKodu) + ".pdf";
            }
            if (GelenCL.PersonelTip == 2)
            {
                SourceFile = sFormPath + "ZarfMemur.frx";
                // Memur slips use ZarfMemur.frx, and their file name follows the same pattern.
                FileName = "ZarfMemur" + ObjeDonustur.KentString(KurumSicilNo) + "_" + ObjeDonustur.KentString(Yil) + "_" + ObjeDonustur.KentString(Donem) + "_" + ObjeDonustur.KentString(BordroKodu) + ".pdf";
            }
            if (GelenCL.PersonelTip == 3)
            {
                SourceFile = sFormPath + "ZarfSoz.frx";
                // Contract slips use ZarfSoz.frx, with the lower-case prefix Zarfsoz in the file
                // name.
                FileName = "Zarfsoz" + ObjeDonustur.KentString(KurumSicilNo) + "_" + ObjeDonustur.KentString(Yil) + "_" + ObjeDonustur.KentString(Donem) + "_" + ObjeDonustur.KentString(BordroKodu) + ".pdf";
            }
            if (GelenCL.PersonelTip == 4)
            {
                SourceFile = sFormPath + "ZarfTas.frx";
                // Type 4 slips use ZarfTas.frx, with the prefix Zarftas.
                FileName = "Zarftas" + ObjeDonustur.KentString(KurumSicilNo) + "_" + ObjeDonustur.KentString(Yil) + "_" + ObjeDonustur.KentString(Donem) + "_" + ObjeDonustur.KentString(BordroKodu) + ".pdf";
            }

            string MyFile = sOutputPath + FileName;
            FastReport.Export.Pdf.PDFExport PdfExp = new FastReport.Export.Pdf.PDFExport();
            FastReport.Report MyReport = new FastReport.Report();
            MyReport.Load(SourceFile);

            // MAASTABLE must match the template's data source name. Enabling that source makes its
            // data band print the row.
            MyReport.RegisterData(ResultTable, "MAASTABLE");
            MyReport.FindObject("Data1");
            MyReport.GetDataSource("MAASTABLE");
            MyReport.GetDataSource("MAASTABLE").Enabled = true;


            // Every slot from 1 up to the category limit is sent, filled or not, so the template
            // always finds all of its parameters. Each name ends with the slot number as formatted
            // by MetinSolaEkle(2, "0"), and must match the template.
            for (int i = 1; i <= 20; i++)
            {
                MyReport.SetParameterValue("YardimAdi" + ObjeDonustur.KentString(i).MetinSolaEkle(2, "0"), sYardimIsim[i]);
                MyReport.SetParameterValue("YardimKodu" + ObjeDonustur.KentString(i).MetinSolaEkle(2, "0"), iYardimKod[i]);
                MyReport.SetParameterValue("YardimDeger" + ObjeDonustur.KentString(i).MetinSolaEkle(2, "0"), dYardimDeger[i]);
                MyReport.SetParameterValue("YardimTutar" + ObjeDonustur.KentString(i).MetinSolaEkle(2, "0"), dYardimTutar[i]);

            }
            // Mesai and Kesinti send slots 1 to 12, the same range the arrays were prepared for.
            for (int i = 1; i <= 12; i++)
            {
                MyReport.SetParameterValue("MesaiAdi" + ObjeDonustur.KentString(i).MetinSolaEkle(2, "0"), sMesaiIsim[i]);
                MyReport.SetParameterValue("MesaiKodu" + ObjeDonustur.KentString(i).MetinSolaEkle(2, "0"), iMesaiKod[i]);
                MyReport.SetParameterValue("MesaiDeger" + ObjeDonustur.KentString(i).MetinSolaEkle(2, "0"), dMesaiDeger[i]);
                MyReport.SetParameterValue("MesaiTutar" + ObjeDonustur.KentString(i).MetinSolaEkle(2, "0"), dMesaiTutar[i]);

            }
            for (int i = 1; i <= 12; i++)
            {
                MyReport.SetParameterValue("KesintiAdi" + ObjeDonustur.KentString(i).MetinSolaEkle(2, "0"), sKesintiIsim[i]);
                MyReport.SetParameterValue("KesintiKodu" + ObjeDonustur.KentString(i).MetinSolaEkle(2, "0"), iKesintiKod[i]);
                MyReport.SetParameterValue("KesintiDeger" + ObjeDonustur.KentString(i).MetinSolaEkle(2, "0"), dKesintiDeger[i]);
                MyReport.SetParameterValue("KesintiTutar" + ObjeDonustur.KentString(i).MetinSolaEkle(2, "0"), dKesintiTutar[i]);

            }

            // Sendika, Bes and Indirim send slots 1 to 6 each.
            for (int i = 1; i <= 6; i++)
            {

                MyReport.SetParameterValue("SendikaAdi" + ObjeDonustur.KentString(i).MetinSolaEkle(2, "0"), sSendikaIsim[i]);
                MyReport.SetParameterValue("SendikaKodu" + ObjeDonustur.KentString(i).MetinSolaEkle(2, "0"), iSendikaKod[i]);
                MyReport.SetParameterValue("SendikaTutar" + ObjeDonustur.KentString(i).MetinSolaEkle(2, "0"), dSendikaTutar[i]);

            }

            for (int i = 1; i <= 6; i++)
            {
                MyReport.SetParameterValue("BesAdi" + ObjeDonustur.KentString(i).MetinSolaEkle(2, "0"), sBesIsim[i]);
                MyReport.SetParameterValue("BesKodu" + ObjeDonustur.KentString(i).MetinSolaEkle(2, "0"), iBesKod[i]);
                MyReport.SetParameterValue("BesTutar" + ObjeDonustur.KentString(i).MetinSolaEkle(2, "0"), dBesTutar[i]);

            }

            for (int i = 1; i <= 6; i++)
            {

                MyReport.SetParameterValue("IndirimAdi" + ObjeDonustur.KentString(i).MetinSolaEkle(2, "0"), sIndirimIsim[i]);
                MyReport.SetParameterValue("IndirimKodu" + ObjeDonustur.KentString(i).MetinSolaEkle(2, "0"), iIndirimKod[i]);
                MyReport.SetParameterValue("IndirimTutar" + ObjeDonustur.KentString(i).MetinSolaEkle(2, "0"), dIndirimTutar[i]);

            }

            // The logo is loaded from the form folder. BelediyeAdi is the TASERON name for type 4
            // and KurumAdi for the other types.
            System.Drawing.Image img = System.Drawing.Image.FromFile(sFormPath + "Belediyelogo.png");
            MyReport.SetParameterValue("BelediyeAdi", sBelediyeAdi);
            MyReport.SetParameterValue("paramlogo", img);
            MyReport.SetParameterValue("PARAMBARKOD", sBarkod);

            // The PDF is written to MyFile only when Prepare returns true.
            if (MyReport.Prepare())
            {
                using (PdfExp = new FastReport.Export.Pdf.PDFExport())
                {
                    PdfExp.Export(MyReport, MyFile);
                }
            }
            MyReport.Dispose();
            PdfExp.Dispose();


            // The PDF is read back from disk into the result together with its bare file name.
            DonusCL.Icerik = File.ReadAllBytes(MyFile);
            DonusCL.DosyaAdi = FileName;

            // Looks for this slip's verification record by type and BordroId. When none exists,
            // the new ID is one more than the table's current maximum, and a row holding the
            // barcode, identity number, name and generation time is inserted.
            Int64 iPersonelMaasId = ObjeDonustur.KentInt(VtIslem.ExecuteScalar(" SELECT  ID FROM  EMOB_PERSONELMAAS WHERE PERSONELTIPI = " + SqlVtIslem.SqlKolonEkle(GelenCL.PersonelTip) + " AND MAASID = " + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId)));
            if (iPersonelMaasId == 0)
            {
                iPersonelMaasId = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(" SELECT  Max(ID)  FROM  EMOB_PERSONELMAAS "));
                iPersonelMaasId++;
                // SAAT stores hours and minutes from the database clock through to_Char(sysdate,
                // 'HH24MI'); for example, 14:05 becomes 1405.
                VtIslem.ExecuteNonQuery(@" INSERT INTO  EMOB_PERSONELMAAS( ID, BARKOD, PERSONELTIPI,  MAASID, TCNO, AD, SOYAD  , TARIH, SAAT)
                            VALUES ( " + SqlVtIslem.SqlKolonEkle(iPersonelMaasId) + "," + SqlVtIslem.SqlKolonEkle(sBarkod) + "," + SqlVtIslem.SqlKolonEkle(GelenCL.PersonelTip) + "," + SqlVtIslem.SqlKolonEkle(GelenCL.BordroId) + "," + SqlVtIslem.SqlKolonEkle(TcKimlikNo) + ", " + SqlVtIslem.SqlKolonEkle(Adi) + ", " + SqlVtIslem.SqlKolonEkle(Soyadi) + ", " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDate(IslemTarihi)) + ", to_Char( sysdate, 'HH24MI')  ) ");
            }

            // Runs for new and existing records alike, so TARIH and SAAT always show the last time
            // the slip was generated.
            VtIslem.ExecuteNonQuery(@"UPDATE EMOB_PERSONELMAAS  SET TARIH = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDate(IslemTarihi)) + " , SAAT = to_Char( sysdate, 'HH24MI')  WHERE ID = " + SqlVtIslem.SqlKolonEkle(iPersonelMaasId));


            // Mesaj gönderiliyorsa
            if (GelenCL.MesajTip > 0)
            {
                // Types 1 to 3 read contact data through BvkSicilCI, using BVKSICILID from the
                // payslip row. Type 4 reads TASERON.BVKSICIL directly below.
                BireyKurum.Lib.CLib.BvkSicilCL SicilCL = new BireyKurum.Lib.CLib.BvkSicilCL();
                if (GelenCL.PersonelTip < 4)
                    SicilCL = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(ObjeDonustur.KentLong(ResultTable.Rows[0]["BVKSICILID"]));
                if (GelenCL.PersonelTip == 4)
                {
                    string SqlKomut = @"Select A.*,TASERON.FN_BVKSICILADRES(A.ID) SECILIADRES FROM TASERON.BVKSICIL A WHERE A.ID > 0 AND A.ID = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(ResultTable.Rows[0]["BVKSICILID"]));
                    DataTable ResultTableSicil = null;
                    ResultTableSicil = VtIslem.ExecuteReader(SqlKomut);
                    if (ResultTableSicil.Rows.Count > 0)
                    {
                        SicilCL.KayitVarmi = true;
                        // Each field is assigned inside the argument, so SetDegisenler receives
                        // the value just assigned. When no row is found, SicilCL keeps the values
                        // it was constructed with.
                        SicilCL.SetDegisenler(SicilCL.Id = ObjeDonustur.KentDbLong(ResultTableSicil.Rows[0]["ID"]));
                        SicilCL.SetDegisenler(SicilCL.Kodu = ObjeDonustur.KentDbLong(ResultTableSicil.Rows[0]["KODU"]));
                        SicilCL.SetDegisenler(SicilCL.Adi = ObjeDonustur.KentDbString(ResultTableSicil.Rows[0]["ADI"]));
                        SicilCL.SetDegisenler(SicilCL.Soyadi = ObjeDonustur.KentDbString(ResultTableSicil.Rows[0]["SOYADI"]));
                        SicilCL.SetDegisenler(SicilCL.TcKimlikNo = ObjeDonustur.KentDbLong(ResultTableSicil.Rows[0]["TCKIMLIKNO"]));
                        SicilCL.SetDegisenler(SicilCL.VergiDairesi = ObjeDonustur.KentDbString(ResultTableSicil.Rows[0]["VERGIDAIRESI"]));
                        SicilCL.SetDegisenler(SicilCL.VergiNo = ObjeDonustur.KentDbString(ResultTableSicil.Rows[0]["VERGINO"]));
                        SicilCL.SetDegisenler(SicilCL.BabaAdi = ObjeDonustur.KentDbString(ResultTableSicil.Rows[0]["BABAADI"]));
                        SicilCL.SetDegisenler(SicilCL.AnaAdi = ObjeDonustur.KentDbString(ResultTableSicil.Rows[0]["ANAADI"]));
                        SicilCL.SetDegisenler(SicilCL.EvTelefonu = ObjeDonustur.KentDbString(ResultTableSicil.Rows[0]["EVTEL"]));
                        SicilCL.SetDegisenler(SicilCL.IsTelefonu = ObjeDonustur.KentDbString(ResultTableSicil.Rows[0]["ISTEL"]));
                        SicilCL.SetDegisenler(SicilCL.CepTelefonu = ObjeDonustur.KentDbString(ResultTableSicil.Rows[0]["CEPTEL"]));
                        SicilCL.SetDegisenler(SicilCL.EPosta = ObjeDonustur.KentDbString(ResultTableSicil.Rows[0]["EPOSTA"]));
                    }
                }


                // Slot 0 holds the full name and slot 1 the mobile number, both taken from the
                // sicil record.
                string[] KimeMailSms = new string[2];
                KimeMailSms[0] = SicilCL.Adi + " " + SicilCL.Soyadi;
                KimeMailSms[1] = ObjeDonustur.KentString(SicilCL.CepTelefonu); ;

                //Mesaj Mail işlemleri
                if (SicilCL.EPosta.Length == 0)
                    GelenCL.MesajTip = 0;
                // Unlike the receipt path, an empty address or one without "@" cancels both
                // channels here by setting MesajTip to 0.
                if (SicilCL.EPosta.IndexOf("@") == -1)
                    GelenCL.MesajTip = 0;

                // This text stays as the result description unless a mail exception replaces it
                // with the exception message.
                DonusCL.SonucAciklama = "EPOSTA GEÇERSİZ ";

                // Mail goes out as in the receipt path: the parameter account is both sender and
                // login, and SSL is used only when MailSSLVarmi is 1.
                if (GelenCL.MesajTip == 1 || GelenCL.MesajTip == 3)
                {
                    MailMessage GMail = new MailMessage();
                    SmtpClient Smtp = new SmtpClient();
                    string sBEMail = SicilCL.EPosta;
                    string sIcerik = "";

                    try
                    {
                        GMail.To.Add(sBEMail);
                        GMail.From = new MailAddress(ParamCL.Mail, ParamCL.KurumAdi, System.Text.Encoding.UTF8);
                        // The subject carries year and period; for example, Yil Y and Donem 3 give
                        // "Y Yılı 3 Dönem Maaş Bordrosu".
                        GMail.Subject = ObjeDonustur.KentString(Yil) + " Yılı " + ObjeDonustur.KentString(Donem) + " Dönem Maaş Bordrosu";
                        GMail.SubjectEncoding = System.Text.Encoding.UTF8;
                        GMail.BodyEncoding = System.Text.Encoding.UTF8;
                        GMail.IsBodyHtml = true;

                        GMail.Body = sIcerik;
                        // The generated payslip PDF is opened from the output folder and attached
                        // under its file name. The body stays empty.
                        FileStream Fs = File.OpenRead(sOutputPath+"\\"+FileName);
                 
                        GMail.Attachments.Add(new Attachment(Fs, FileName));
                        Smtp.Credentials = new NetworkCredential(ParamCL.Mail, ParamCL.Sifre);
                        Smtp.EnableSsl = false;
                        if (ParamCL.MailSSLVarmi == 1)
                            Smtp.EnableSsl = true;
                        Smtp.Port = ParamCL.Port;
                        Smtp.Host = ParamCL.Host;
                        Smtp.Send(GMail);
                        GMail.Dispose();
                        // On success MailSonuc is true. This method does not copy EPosta into the
                        // result.
                        DonusCL.MailSonuc = true;
                    }
                    catch (Exception Er)
                    {
                        // On failure MailSonuc is false and the exception message replaces the
                        // description. The PDF is still returned.
                        DonusCL.MailSonuc = false;
                        DonusCL.SonucAciklama = ObjeDonustur.KentString(Er.Message);
                    }
                    finally
                    {
                        // The finally block disposes the message and its attachments on both
                        // paths.
                        GMail.Dispose();
                    }
                }



                //SMS Mesaj işlemleri
                if (GelenCL.MesajTip == 2 || GelenCL.MesajTip == 3)
                {
                    string pBenzersizKod = ObjeDonustur.KentString(DateTime.Now.Ticks);

                    DonusCL.SmsSonuc = true;
                }
            }
            // Sonuc stays true as set by the type branch that ran.
            return DonusCL;
        }

        /// <summary>
        /// Returns the MAASTABLE row for one payslip of type 1, 2 or 3. It uses the same joins as
        /// BordroPdfOlustur but is restricted to BORDROKODU = 1, and it also selects the type's own
        /// id column. Two empty text columns are added so the table has the same columns as the one
        /// the PDF path builds.
        /// </summary>
        public DataTable BordroDataTable(int PersonelTuru,long pBordroId)
        {
            string sqlKomut = "";
            DataTable NewTable = new DataTable();
            if (PersonelTuru == 1)
            {
                sqlKomut = @"SELECT PS.BVKSICILID,  WT.PER_ISCIBIRIMSICILID,    WT.YILI, WT.DONEM,  WT.BORDROKODU , WT.BORDROADI, WT.BIRIMKODU, 
                            BR.ADI AS BIRIMADI, YD.BSLTARIHI,   YD.BTSTARIHI,  
                            WT.NORMALCALISMATUTARI,   WT.HAFTATATILTUTARI,   WT.RESMITATILTUTARI,   WT.YILLIKIZINTUTARI, WT.IKRAMIYETUTARI,
		                    WT.IKRAMIYETUTARIDEVLET,   WT.RAPORTUTARI, EVLENMEIZINTUTARI,   WT.DOGUMIZINTUTARI,   WT.OLUMIZINTUTARI,   WT.ANALIKIZINTUTARI,
		                    WT.UCRETLIIZINTUTARI,   WT.UCRETSIZIZINTUTARI,   WT.SENDIKALIZINTUTARI,   WT.FHZTUTARI,   WT.KIDEMAYLIGI,   WT.AILEYARDIMI,   WT.COCUKPARASI,
		                    WT.YARDIMTOPLAMI,   WT.KESINTITOPLAMI,   WT.INDIRIMTOPLAMI,   WT.MESAITOPLAMI,   WT.ICRATOPLAMI,   WT.NAFAKATOPLAMI,   WT.SSKGUNU,
		                    WT.SSKMATRAHI,   WT.SSKPRIMI,   WT.SSKISVEREN,   WT.FHZISVEREN,   WT.SSKEMEKLIMATRAHI,   WT.SSKEMEKLIPRIMI,   WT.SSKEMEKLIISVEREN,
 		                    WT.SSKISSIZLIKISCI,   WT.SSKISSIZLIKISVEREN, SSKGERCEKMATRAH,   WT.SSKDEVIRMATRAH,   WT.SSKEKLENENMATRAH,   WT.SSKUCRETMATRAH,
		                    WT.SSKKAZANCMATRAH,   WT.TAHAKKUK_SSK_PRIMI_KISAVADELI,   WT.TAHAKKUK_SSK_PRIMI_GSS,   WT.TAHAKKUK_SSK_PRIMI_MALYASOLUM,
		                    WT.TAHAKKUK_ISVEREN_KISAVADELI,   WT.TAHAKKUK_ISVEREN_GSS,   WT.TAHAKKUK_ISVEREN_MALYASOLUM,   WT.GVKUMULATIF,
		                    WT.GVMATRAHI,   WT.GVHESAPLANAN,   WT.AGIHESAPLANAN,   WT.GELIRVERGISI,   WT.SAKATLIKINDIRIMI,   WT.DAMGAMATRAHI,   WT.DAMGAVERGISI,
		                    WT.YASALKESINTI, OZELKESINTI,   WT.TAHAKKUK,   WT.KESINTI,   WT.ODENEN,  
		                    WT.ICRA1_4 ,WT.TEMLIKICRA , WT.NAFAKA1_4, WT.SABITNAFAKA   ,  WT.MALISORUMLULUK , WT.KEFALET  , WT.KEFALET1_4, 
		
		                    PT.NORMALCALISMAGUNU ,PT.HAFTATATILGUNU ,PT.RESMITATILGUNU, PT.YILLIKIZINGUNU, PT.IKRAMIYEGUNU,
                            PT.IKRAMIYEGUNUDEVLET, PT.RAPORGUNU,  PT.EVLENMEIZINGUNU,    PT.DOGUMIZINGUNU,   PT.OLUMIZINGUNU,
                            PT.ANALIKIZINGUNU,   PT.UCRETLIIZINGUNU,    PT.UCRETSIZIZINGUNU,   PT.SENDIKALIZINGUNU,    PT.FHZGUNU,
		                    PT.AILEYARDIMI,  PT.COCUKSAYISI_0_6  ,  PT.COCUKSAYISINORMAL  , PT.UCRETI, 
		                    PS.KURUMSICILNO, PS.TCKIMLIKNO, PS.ADI, PS.SOYADI, PS.SSKNO ,  
                            (  SELECT ADI FROM PER_UNVAN WHERE ID =  NVL(  FN_PER_SICILSONUNVAN(PS.UNVANKODU),0))  AS UNVANADI  ,
                            PT.TOPLAMCALISMAGUNU , WT.GVINDIRIMASGARIUCRET       
                        FROM  v_PER_SICIL PS  , PER_ISCIPUANTAJ PT ,PER_ISCIYILDONEM YD, V_PER_ISCIMAASTAHAKKUK WT
                        LEFT JOIN PER_BIRIM BR ON BR.ID = WT.BIRIMKODU   
                        WHERE WT.PER_ISCIBIRIMSICILID = PT.PER_ISCIBIRIMSICILID 
                            AND WT.KURUMSICILNO = PS.KURUMSICILNO 
                            AND PS.ISCIMEMUR = 1 
                            AND WT.YILI = YD.YILI
                            and WT.DONEM = YD.DONEM 
                            AND WT.BORDROKODU  =  YD.PER_ISCIBORDROID
                            AND WT.BORDROKODU = 1 
                            AND WT.PER_ISCIBIRIMSICILID = " + SqlVtIslem.SqlKolonEkle(pBordroId);
            }
            // The memur query adds the MT salary components and the PUANI aliases, as in the PDF
            // path. It selects GVINDIRIMASGARIUCRET from MT rather than from the view.
            if (PersonelTuru == 2)
            {
                sqlKomut = @" SELECT   PS.BVKSICILID , 
                        wt.PER_MEMURBIRIMSICILID,wt.YILI,wt.DONEM,wt.BORDROKODU,  BR.ADI AS BIRIMADI, YD.BSLTARIHI, YD.BTSTARIHI,  
                        wt.BIRIMKODU,wt.KURUMSICILNO, PS.TCKIMLIKNO, PS.ADI, PS.SOYADI, PS.SSKNO ,WT.BORDROADI,    
                        (  SELECT ADI FROM PER_UNVAN WHERE ID =  NVL(  FN_PER_SICILSONUNVAN(PS.PER_SICILID),0))  AS UNVANADI ,
                        PT.ISGUCLUGU as ISGUCLUGUPUANI,  PT.ISRISKIGUCLUGU as ISRISKIGUCLUGUPUANI, PT.TEMINDEISRISKI as TEMINDEISRISKIPUANI, 
		                PT.MALISORUMLULUK  as MALISORUMLULUKPUANI, PT.MAKAMTAZMINATI as MAKAMTAZMINATIPUANI, PT.GOREVTAZMINATI as GOREVTAZMINATIPUANI ,
		                PT.EKODEMEORANI as EKODEMEORANIPUANI , PT.KIDEMYILI , wt.NORMALDERECEKADEME, wt.EMEKLIDERECEKADEME, 
		                PT.NORMALEKGOSTERGE ,PT.EMEKLIEKGOSTERGE  as EMEKLIEKGOSTERGEPUANI, PT.COCUKSAYISINORMAL , PT.COCUKSAYISI_0_6 , PT.YABANCIDILGRUBU as YABANCIDILGRUBUPUANI , 
		                PT.ARAZITAZMINATI as ARAZITAZMINATIPUANI, PT.OZELHIZMETTAZMINATI as OZELHIZMETTAZMINATIPUANI , PT.CALISMAGUNU , PT.RAPORGUNU  ,
		                PT.TEMSILPUANI,  PT.ISGUVENLIGIKATSAYI, 
		                PT.KADRODERECE , PT.SOSYALDENGEPUANI, PT.BOLGETAZMINATPUANI, PT.EKOZELHIZMETTAZMINATI as EKOZELHIZMETTAZMINATIPUANI , 
                        
                        MT.AYLIKTUTAR   , MT.EMEKLIAYLIKTUTAR, MT.YANODEMETUTARI, MT.KIDEMAYLIGI, MT.TABANAYLIGI, MT.OZELHIZMETTUTARI,
		                MT.EMEKLIEKGOSTERGE,  MT.NORMALEKGOSTERGE, MT.DENGETAZMINATI, MT.MAKAMTAZMINATI, MT.GOREVTAZMINATI, MT.EKODEMETUTARI,
		                MT.BASKANODENEGI, MT.AILEYARDIMI, MT.COCUKPARASINORMAL,  MT.COCUKPARASI0_6, MT.EMEKLIKESENEGIMATRAHI, MT.EMEKLIKESENEGISAHIS,
		                MT.EMEKLIKESENEGIKURUM, MT.OZELEMEKLIKESENEGI, MT.OZELEMEKLIKESENEGIPUANI, MT.KEFALET1_4,  MT.KEFALET_AYLIK, MT.GVKUMULATIF,
		                MT.GVMATRAHI, MT.GVHESAPLANAN, MT.AGIHESAPLANAN, MT.AGIORANI, MT.GELIRVERGISI, MT.SAKATLIKINDIRIMI, MT.SENDIKAKATKITUTARI,
		                MT.RAPORKESINTISI, MT.FHZTUTARI, MT.DAMGAMATRAHI, MT.DAMGAVERGISI, MT.GSSSAGLIKPRIMISAHIS, MT.GSSSAGLIKPRIMIKURUM, MT.PEKMATRAHI,
		                MT.PEKSAHIS, MT.PEKKURUM, MT.PEKKISAVADESAHIS, MT.PEKKISAVADEKURUM, MT.PEKGENELSAGSAHIS, MT.PEKGENELSAGKURUM, MT.PEKMALYASOLUMSAHIS,
		                MT.PEKMALYASOLUMKURUM, MT.PEKAYLIKTOPLAM, MT.PEKTAZEKODEME,  MT.YASALKESINTI, MT.OZELKESINTI, MT.TAHAKKUK, MT.KESINTI, MT.ODENEN,
		                MT.ARAZITAZMINATI, MT.YABANCIDILTAZMINATI, MT.TEMLIKICRA, MT.ICRA1_4, MT.NAFAKA1_4, MT.SABITNAFAKA,
		                 MT.VEK_YANODEMETUTARI, MT.VEK_OZELHIZMETTUTARI ,  MT.VEK_EKODEMETUTARI , MT.KISIBORCU1_4   ,  MT.EKOZELHIZMETTAZMINATI   ,
		                 MT.ISGUCLUGU,  MT.ISRISKI,  MT.TEMINDEISRISKI,  MT.MALISORUMLULUK,
		                MT.TERNORGOSSAHISILKAY , MT.TERNORGOSKURUMILKAY  ,  MT.TERNORGOSSAHISDIGERAYLAR, MT.TERNORGOSKURUMDIGERAYLAR ,
		                MT.TERNOREKGOSSAHISILKAY, MT.TERNOREKGOSKURUMILKAY,  MT.TERNOREKGOSSAHISDIGERAYLAR, MT.TERNOREKGOSKURUMDIGERAYLAR,
		                MT.TERNORKIDEMSAHISILKAY , MT.TERNORKIDEMKURUMILKAY,   MT.TERNORKIDEMSAHISDIGERAYLAR , MT.TERNORKIDEMKURUMDIGERAYLAR,
		                MT.TEREMKGOSSAHISILKAY, MT.TEREMKGOSKURUMILKAY,  MT.TEREMKGOSSAHISDIGERAYLAR, MT.TEREMKGOSKURUMDIGERAYLAR,
		                MT.TEREMKEKGOSSAHISILKAY , MT.TEREMKEKGOSKURUMILKAY , MT.TEREMKEKGOSSAHISDIGERAYLAR, MT.TEREMKEKGOSKURUMDIGERAYLAR,
		                 MT.DOLUKADROVEKALETTUTARI ,MT.VEK_NORMALEKGOSTERGE, MT.BASKANYARDODENEGI, MT.TEMSILTAZMINATI , MT.ISGUVENLIGIUCRETI ,  
		                MT.MAASFARKTAZMINATI, MT.SOSYALDENGETAZMINATI ,MT.BOLGETAZMINATI ,   WT.MAASKATSAYISI, wt.TABANAYLIKKATSAYISI , wt.YANODEMEKATSAYISI, 
		                wt.FIILI_UNVAN, MT.GVINDIRIMASGARIUCRET
		                  FROM  PER_MEMURPUANTAJ Pt, V_PER_SICIL PS , PER_MemurTahakkuk MT,  PER_MEMURYILDONEM YD , V_PER_MemurMAASTAHAKKUK WT 
		                  left JOIN PER_BIRIM BR on WT.BIRIMKODU = BR.ID 
		              WHERE     wt.PER_MEMURBIRIMSICILID = PT.PER_MEMURBIRIMSICILID
    			            AND wt.PER_MEMURBIRIMSICILID = MT.PER_MEMURBIRIMSICILID
                            AND wt.KURUMSICILNO = PS.KURUMSICILNO
                            AND PS.ISCIMEMUR = 2 
                            AND WT.YILI =  YD.YILI 
                            AND wt.DONEM =  YD.DONEM 
                            AND WT.BORDROKODU =  YD.PER_MEMURBORDROID 
                           AND WT.BORDROKODU = 1 
                            AND  wt.PER_MEMURBIRIMSICILID =  " + SqlVtIslem.SqlKolonEkle(pBordroId);

            }
            // The contract query includes EKODENEKTUTARI and EKODENEKPUANI, as in the PDF path,
            // but not SEYYANENZAM or SOSYALDENGETAZMINATI.
            if (PersonelTuru == 3)
            {
                sqlKomut = @"SELECT    PS.BVKSICILID ,  WT.PER_SOZ_BIRIMSICILID,   WT.YILI, WT.DONEM,  WT.BORDROKODU , WT.BORDROADI, WT.BIRIMKODU, BR.ADI AS BIRIMADI, YD.BSLTARIHI,   YD.BTSTARIHI,  
                            WT.NORMALCALISMATUTARI,   WT.HAFTATATILTUTARI,   WT.RESMITATILTUTARI,   WT.YILLIKIZINTUTARI, WT.IKRAMIYETUTARI,
		                    WT.IKRAMIYETUTARIDEVLET,   WT.RAPORTUTARI, EVLENMEIZINTUTARI,   WT.DOGUMIZINTUTARI,   WT.OLUMIZINTUTARI,   WT.ANALIKIZINTUTARI,
		                    WT.UCRETLIIZINTUTARI,   WT.UCRETSIZIZINTUTARI,   WT.SENDIKALIZINTUTARI,   WT.FHZTUTARI,   WT.KIDEMAYLIGI,   WT.AILEYARDIMI,   WT.COCUKPARASI,
		                    WT.YARDIMTOPLAMI,   WT.KESINTITOPLAMI,   WT.INDIRIMTOPLAMI,   WT.MESAITOPLAMI,   WT.ICRATOPLAMI,   WT.NAFAKATOPLAMI,   WT.SSKGUNU,
		                    WT.SSKMATRAHI,   WT.SSKPRIMI,   WT.SSKISVEREN,   WT.FHZISVEREN,   WT.SSKEMEKLIMATRAHI,   WT.SSKEMEKLIPRIMI,   WT.SSKEMEKLIISVEREN,
 		                    WT.SSKISSIZLIKISCI,   WT.SSKISSIZLIKISVEREN, SSKGERCEKMATRAH,   WT.SSKDEVIRMATRAH,   WT.SSKEKLENENMATRAH,   WT.SSKUCRETMATRAH,
		                    WT.SSKKAZANCMATRAH,   WT.TAHAKKUK_SSK_PRIMI_KISAVADELI,   WT.TAHAKKUK_SSK_PRIMI_GSS,   WT.TAHAKKUK_SSK_PRIMI_MALYASOLUM,
		                    WT.TAHAKKUK_ISVEREN_KISAVADELI,   WT.TAHAKKUK_ISVEREN_GSS,   WT.TAHAKKUK_ISVEREN_MALYASOLUM,   WT.GVKUMULATIF,
		                    WT.GVMATRAHI,   WT.GVHESAPLANAN,   WT.AGIHESAPLANAN,   WT.GELIRVERGISI,   WT.SAKATLIKINDIRIMI,   WT.DAMGAMATRAHI,   WT.DAMGAVERGISI,
		                    WT.YASALKESINTI, OZELKESINTI,   WT.TAHAKKUK,   WT.KESINTI,   WT.ODENEN,  
		                    WT.ICRA1_4 ,WT.TEMLIKICRA , WT.NAFAKA1_4, WT.SABITNAFAKA   ,  WT.MALISORUMLULUK , WT.KEFALET  , WT.KEFALET1_4, 
		                     WT.EKODENEKTUTARI,        
		                    PT.NORMALCALISMAGUNU ,PT.HAFTATATILGUNU ,PT.RESMITATILGUNU, PT.YILLIKIZINGUNU, PT.IKRAMIYEGUNU,
                            PT.IKRAMIYEGUNUDEVLET, PT.RAPORGUNU,  PT.EVLENMEIZINGUNU,    PT.DOGUMIZINGUNU,   PT.OLUMIZINGUNU,
                            PT.ANALIKIZINGUNU,   PT.UCRETLIIZINGUNU,    PT.UCRETSIZIZINGUNU,   PT.SENDIKALIZINGUNU,    PT.FHZGUNU,
		                    PT.AILEYARDIMI,  PT.COCUKSAYISI_0_6  ,  PT.COCUKSAYISINORMAL  , PT.UCRETI, 
		                    PS.KURUMSICILNO, PS.TCKIMLIKNO, PS.ADI, PS.SOYADI, PS.SSKNO ,  
                            (  SELECT ADI FROM PER_UNVAN WHERE ID =  NVL(  FN_PER_SICILSONUNVAN(PS.UNVANKODU),0))  AS UNVANADI  ,
                            PT.TOPLAMCALISMAGUNU   ,  PT.EKODENEKPUANI, WT.GVINDIRIMASGARIUCRET        
                        FROM  v_PER_SICIL PS  , PER_SOZ_PUANTAJ PT ,PER_SOZ_YILDONEM YD, V_PER_SOZ_MAASTAHAKKUK WT
                        LEFT JOIN PER_BIRIM BR ON BR.ID = WT.BIRIMKODU   
                        WHERE WT.PER_SOZ_BIRIMSICILID = PT.PER_SOZ_BIRIMSICILID 
                            AND WT.KURUMSICILNO = PS.KURUMSICILNO 
                            AND PS.ISCIMEMUR = 3 
                            AND WT.YILI = YD.YILI
                            and WT.DONEM = YD.DONEM 
                            AND WT.BORDROKODU  =  YD.PER_SOZ_BORDROID
                             AND WT.BORDROKODU = 1 
                            AND  WT.PER_SOZ_BIRIMSICILID  =  " + SqlVtIslem.SqlKolonEkle(pBordroId);
            }

            NewTable = VtIslem.ExecuteReader(sqlKomut);
            // The table is named MAASTABLE, the same name the payslip template's data source uses.
            NewTable.TableName = "MAASTABLE";
            // QR_CODE and BARKOD are added empty so the columns line up with the table
            // BordroPdfOlustur hands to the report.
            NewTable.Columns.Add("QR_CODE", typeof(System.String));
            NewTable.Columns.Add("BARKOD", typeof(System.String));
            return NewTable;
        }


    }
}
