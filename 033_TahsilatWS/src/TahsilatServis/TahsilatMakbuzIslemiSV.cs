/*
 * Serves the cash-desk receipt screens: it loads lookup tables, reads a receipt with its detail
 * lines, cancels a receipt, undoes a cancellation, logs a deliberate cancellation, edits payment
 * fields and renumbers a receipt. Every public method builds a fresh response object and calls
 * IstekKontrol on the request's ServisKontrol first. It then resolves the vezne by its code and
 * the receipt header by year, vezne Id, series and number before it touches any data. When a check
 * fails, the method returns early with IslemSonuc set to true and a message in IslemSonucAciklama,
 * and the code here throws nothing of its own. Writes are SQL strings whose values go through
 * SqlKolonEkle, and each write is stamped with a log number taken from the current tick count, the
 * requesting user id and the request's system date. The cancellation paths also call
 * PesinOdemeIndirimIptali and recompute the balance of every linked tahakkuk detail.
 */
namespace Tahsilat.WS.TahsilatServis
{
    /// <summary>
    /// The class holds no fields, so each call depends only on its request and the database, and
    /// every helper object is created anew inside the call.
    /// </summary>
    public class TahsilatMakbuzIslemiSV : Tahsilat.Lib.CInterface.ITahsilatMakbuzIslemiSV
    {
        #region "Sabit Yükleme"

        /// <summary>
        /// Returns three pieces of lookup data: the bank list table, the general parameter record,
        /// and a fixed table of payment kinds. The bank table is added before ODEMESEKLI, so a
        /// client that reads the tables by index depends on this order.
        /// </summary>
        public Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType SabitYukleme(Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType pType)
        {
            Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType returnT = new Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            System.Data.DataTable DataTemp = new System.Data.DataTable();

            // The empty table created above is replaced at once, and the bank table's name comes
            // from ListeTable.
            DataTemp = new SabitTanitimlar.WS.CIslem.SbtBankaCI().ListeTable(1);
            returnT.Data.Tables.Add(DataTemp);

            // The same parameter key is read by MakbuzIptal to get its cancellation day limit, so
            // the client sees the same settings that the server enforces.
            returnT.Parametre = new Tahsilat.WS.CIslem.TahsilatGenelParametreCI().OkuKey(1, 0);

            // A new DataTable is needed here because the bank table already belongs to
            // returnT.Data, and adding that same instance a second time would fail.
            DataTemp = new System.Data.DataTable();
            DataTemp.Columns.Add("ID", typeof(int));
            DataTemp.Columns.Add("AD", typeof(string));
            // Codes 1 to 8 are exactly the OdemeSekli values that MakbuzDuzenleme accepts, so a
            // code added here must also be added to that check.
            DataTemp.Rows.Add(new object[] { 1, "Normal" });
            DataTemp.Rows.Add(new object[] { 2, "Posta Çeki" });
            DataTemp.Rows.Add(new object[] { 3, "El Makbuzu" });
            DataTemp.Rows.Add(new object[] { 4, "Mahsup" });
            DataTemp.Rows.Add(new object[] { 5, "İcra Mahsup" });
            DataTemp.Rows.Add(new object[] { 6, "Kredi Kartı" });
            DataTemp.Rows.Add(new object[] { 7, "Yevmiye" });
            DataTemp.Rows.Add(new object[] { 8, "Banka" });
            DataTemp.TableName = "ODEMESEKLI";
            returnT.Data.Tables.Add(DataTemp);

            return returnT;
        }

        #endregion "Sabit Yükleme"

        #region "Vezne Oku"

        /// <summary>
        /// Only looks up the vezne by code. It does not check KayitVarmi, so the caller must test
        /// returnT.Vezne.KayitVarmi to tell an unknown code from a found one.
        /// </summary>
        public Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType VezneOkuKey(Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType pType)
        {
            Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType returnT = new Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            returnT.Vezne = new Tahsilat.WS.CIslem.TahsilatVezneCI().OkuKey(pType.Vezne.Kodu);
            return returnT;
        }

        #endregion "Vezne Oku"

        #region "Makbuz Oku"

        /// <summary>
        /// Reads a receipt in three steps: it resolves the vezne, then the header through the
        /// four-part key, and then the payer record, the express-desk declaration and the detail
        /// lines flattened into a MAKBUZDETAY table.
        /// </summary>
        public Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType MakbuzOku(Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType pType)
        {
            Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType returnT = new Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            returnT.Vezne = new Tahsilat.WS.CIslem.TahsilatVezneCI().OkuKey(pType.Vezne.Kodu);

            // On an unknown vezne the response carries only Vezne and the message, with
            // MakbuzBaslik left as newly constructed, so callers must check the message or
            // KayitVarmi before they use the header.
            if ((returnT.Vezne.KayitVarmi) == false)
            {
                returnT.IslemSonuc = true;
                returnT.IslemSonucAciklama = "Vezne kodu tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzOku)";
                return returnT;
            }

            // The header key uses the vezne's database Id, not the code the client sent, so the
            // vezne lookup above must succeed before this call.
            returnT.MakbuzBaslik = new Tahsilat.WS.CIslem.BvkTahsilatCI().TahsilatMakbuzBaslikOkuKey(pType.VezneMakbuzYili, returnT.Vezne.Id, pType.VezneMakbuzSeri, pType.VezneMakbuzNosu);

            if ((returnT.MakbuzBaslik.KayitVarmi) == false)
            {
                returnT.IslemSonuc = true;
                returnT.IslemSonucAciklama = "Vezne'de bu makbuz bilgileri tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzOku)";
                return returnT;
            }

            if (returnT.MakbuzBaslik.KayitVarmi)
            {
                // Sicil and EkspresVezne are loaded by the ids stored on the header, not by any
                // value from the request.
                returnT.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(returnT.MakbuzBaslik.SicilId);

                returnT.EkspresVezne = new BireyKurum.WS.CIslem.BvkBeyanDetayEkspresVezneCI().OkuId(returnT.MakbuzBaslik.EkspresVezneBeyanId);

                System.Collections.Generic.List<Tahsilat.Lib.CLib.BvkTahsilatMakbuzDetayCL> MakbuzDetayTemp = new System.Collections.Generic.List<Tahsilat.Lib.CLib.BvkTahsilatMakbuzDetayCL>();
                MakbuzDetayTemp = new Tahsilat.WS.CIslem.BvkTahsilatCI().TahsilatMakbuzDetayList(returnT.MakbuzBaslik.Id, true);

                System.Data.DataTable DTDetay = new System.Data.DataTable();
                DTDetay.Columns.Add("SIRA", typeof(int));
                DTDetay.Columns.Add("ACIKLAMA", typeof(string));
                DTDetay.Columns.Add("VADETARIHI", typeof(string));
                DTDetay.Columns.Add("TUTAR", typeof(decimal));
                DTDetay.Columns.Add("KDV", typeof(decimal));
                DTDetay.Columns.Add("TOPLAM", typeof(decimal));
                DTDetay.Columns.Add("GECIKME", typeof(decimal));
                DTDetay.Columns.Add("SONUCTOPLAM", typeof(decimal));

                // SIRA is a 1-based position in the order the list is returned, not a stored id;
                // three detail lines get 1, 2 and 3.
                int intSira = 0;
                foreach (Tahsilat.Lib.CLib.BvkTahsilatMakbuzDetayCL r in MakbuzDetayTemp)
                {
                    intSira++;
                    // ACIKLAMA joins the line description and the amount-kind description with one
                    // space, and VADETARIHI is sent as a string, while the money columns keep
                    // their decimal values.
                    DTDetay.Rows.Add(new object[] { intSira, Kent.Common.ObjeDonustur.KentString(r.Aciklama) + " " + Kent.Common.ObjeDonustur.KentString(r.TutarSekliAciklama), Kent.Common.ObjeDonustur.KentDateString(r.VadeTarihi), r.Tutar, r.Kdv, r.Toplam, r.Gecikme, r.SonucToplam });
                }
                DTDetay.TableName = "MAKBUZDETAY";
                returnT.Data.Tables.Add(DTDetay);
            }
            return returnT;
        }

        #endregion "Makbuz Oku"

        #region "Makbuz İptal"

        /// <summary>
        /// Cancels a receipt. It requires a cancellation explanation, a known vezne and receipt,
        /// and a receipt date inside the configured day window. It then marks the header as
        /// cancelled, removes the early-payment discount cancellation records, and recomputes the
        /// balances of the linked tahakkuk details.
        /// </summary>
        public Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType MakbuzIptal(Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType pType)
        {
            Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType returnT = new Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // One log number, the current tick count as a string, is shared by every row this call
            // writes, including the rows stamped in PesinOdemeIndirimIptali, so all rows touched
            // by one cancellation carry the same value.
            string strLogIslemNo = Kent.Common.ObjeDonustur.KentString(System.DateTime.Now.Ticks);

            // The explanation is trimmed before its length is checked, so a text made only of
            // spaces counts as missing.
            if ((Kent.Common.ObjeDonustur.KentString(pType.MakbuzBaslik.IptalAciklama).Trim().Length > 0) == false)
            {
                returnT.IslemSonuc = true;
                returnT.IslemSonucAciklama = "Makbuz iptal açıklaması tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzIptal)";
                return returnT;
            }

            returnT.Vezne = new Tahsilat.WS.CIslem.TahsilatVezneCI().OkuKey(pType.Vezne.Kodu);

            if ((returnT.Vezne.KayitVarmi) == false)
            {
                returnT.IslemSonuc = true;
                returnT.IslemSonucAciklama = "Vezne kodu tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzIptal)";
                return returnT;
            }

            returnT.MakbuzBaslik = new Tahsilat.WS.CIslem.BvkTahsilatCI().TahsilatMakbuzBaslikOkuKey(pType.VezneMakbuzYili, returnT.Vezne.Id, pType.VezneMakbuzSeri, pType.VezneMakbuzNosu);

            if ((returnT.MakbuzBaslik.KayitVarmi) == false)
            {
                returnT.IslemSonuc = true;
                returnT.IslemSonucAciklama = "Vezne'de bu makbuz bilgileri tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzIptal)";
                return returnT;
            }

            //Tarih aralığı kontrolü
            Tahsilat.Lib.CLib.TahsilatGenelParametreCL TGPCustomerTemp = new Tahsilat.Lib.CLib.TahsilatGenelParametreCL();

            TGPCustomerTemp = new Tahsilat.WS.CIslem.TahsilatGenelParametreCI().OkuKey(1, 0);

            // The day difference is the request's system date minus the receipt date, converted to
            // a long. With whole dates, a system date of the 10th and a receipt date of the 3rd
            // give 7.
            long GunFarkTemp = Kent.Common.ObjeDonustur.KentLong((System.Convert.ToDateTime(Kent.Common.ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih)) - System.Convert.ToDateTime(Kent.Common.ObjeDonustur.KentDate(returnT.MakbuzBaslik.MakbuzTarihi))).TotalDays);

            // A limit of zero or less turns the window off. With a limit of 5, a difference of 7
            // is rejected and a difference of exactly 5 passes, because the comparison is strict.
            if ((TGPCustomerTemp.MakbuzIptalGunSayısı < GunFarkTemp) && (TGPCustomerTemp.MakbuzIptalGunSayısı > 0))
            {
                returnT.IslemSonuc = true;
                returnT.IslemSonucAciklama = "Makbuz Tarihi İptal Aralığında Değil";
                return returnT;
            }

            System.DateTime dtSistemTarih = System.DateTime.Now;
            // The hour, minute and second come from the server clock, while the cancellation date
            // below comes from the request's SistemTarih.
            int intSaat = System.DateTime.Now.Hour;
            int intDakika = System.DateTime.Now.Minute;
            int intSaniye = System.DateTime.Now.Second;

            string strSQLTemp = "";

            // If the receipt is already cancelled, only the explanation and the audit columns are
            // rewritten, so the first cancellation's date and time are kept. Otherwise the full
            // set of cancellation columns is written.
            if (Kent.Common.ObjeDonustur.KentInt(returnT.MakbuzBaslik.IptalDurumu) == 1)
            {
                strSQLTemp = "";
                strSQLTemp += " UPDATE BVKTAHSILATMAKBUZBASLIK SET IPTALDURUMU = 1, ";
                strSQLTemp += " SONKAYITTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + ",";
                strSQLTemp += " SONKAYITKULLANICIID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + ",";
                strSQLTemp += " LOGISLEMNO = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(strLogIslemNo) + ",";
                strSQLTemp += " IPTALACIKLAMA = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.MakbuzBaslik.IptalAciklama);
                strSQLTemp += " WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(returnT.MakbuzBaslik.Id);
                BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(strSQLTemp);
            }
            else
            {
                strSQLTemp = "";
                strSQLTemp += " UPDATE BVKTAHSILATMAKBUZBASLIK SET IPTALDURUMU = 1, ";
                strSQLTemp += " IPTALACIKLAMA = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.MakbuzBaslik.IptalAciklama) + ",";
                // IPTALTARIHI and IPTALVTTARIHI both take the request's system date.
                strSQLTemp += " IPTALTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + ",";
                strSQLTemp += " IPTALVTTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + ",";
                strSQLTemp += " IPTALSAAT = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(intSaat) + ",";
                strSQLTemp += " IPTALDAKIKA = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(intDakika) + ",";
                strSQLTemp += " IPTALSANIYE = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(intSaniye) + ",";
                strSQLTemp += " SONKAYITTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + ",";
                strSQLTemp += " SONKAYITKULLANICIID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + ",";
                strSQLTemp += " LOGISLEMNO = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(strLogIslemNo);
                strSQLTemp += " WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(returnT.MakbuzBaslik.Id);
                BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(strSQLTemp);
            }

            // The header is read again by Id, so the response shows the cancellation state that
            // was just written rather than the state from before the update.
            returnT.MakbuzBaslik = new Tahsilat.WS.CIslem.BvkTahsilatCI().TahsilatMakbuzBaslikOkuId(returnT.MakbuzBaslik.Id);

            // This runs after the header update and outside any transaction shared with it, so if
            // it fails, the header stays cancelled.
            PesinOdemeIndirimIptali(returnT.MakbuzBaslik.Id, pType.ServisKontrol, strLogIslemNo);

            // Only detail lines with BVKTAHAKKUKDETAYID above zero are linked to a tahakkuk, so
            // lines without a link are skipped when balances are recomputed.
            strSQLTemp = "SELECT BVKTAHAKKUKDETAYID FROM BVKTAHSILATMAKBUZDETAY WHERE BVKTAHAKKUKDETAYID>0 AND BVKTAHSILATMAKBUZBASLIKID=" + returnT.MakbuzBaslik.Id.ToString();

            System.Data.DataTable dtBVKTAHSILATMAKBUZDETAY = BelmeRo.WS.Vt.VtIslem.ExecuteReader(strSQLTemp);
            foreach (System.Data.DataRow DataRowTemp in dtBVKTAHSILATMAKBUZDETAY.Rows)
            {
                // TahakkukBakiyeHesapla is called once per linked detail row so that each balance
                // reflects the new cancellation state, and its returned string is not examined.
                string strSonuc = new BireyKurum.WS.CIslem.BvkTahakkukCI().TahakkukBakiyeHesapla(Kent.Common.ObjeDonustur.KentDbLong(DataRowTemp["BVKTAHAKKUKDETAYID"]));
            }

            return returnT;
        }

        #endregion "Makbuz İptal"



        #region "Makbuz İptal Geri Al"

        /// <summary>
        /// Reverses a cancellation. Unlike MakbuzIptal, it needs no explanation and applies no day
        /// window, and it resets the cancellation columns whatever IPTALDURUMU currently holds.
        /// Discount cancellation records that PesinOdemeIndirimIptali deleted during the
        /// cancellation are not recreated here.
        /// </summary>
        public Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType MakbuzIptalGeriAl(Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType pType)
        {
            Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType returnT = new Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string strLogIslemNo = Kent.Common.ObjeDonustur.KentString(System.DateTime.Now.Ticks);

            returnT.Vezne = new Tahsilat.WS.CIslem.TahsilatVezneCI().OkuKey(pType.Vezne.Kodu);

            if ((returnT.Vezne.KayitVarmi) == false)
            {
                returnT.IslemSonuc = true;
                returnT.IslemSonucAciklama = "Vezne kodu tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzIptalGeriAl)";
                return returnT;
            }

            returnT.MakbuzBaslik = new Tahsilat.WS.CIslem.BvkTahsilatCI().TahsilatMakbuzBaslikOkuKey(pType.VezneMakbuzYili, returnT.Vezne.Id, pType.VezneMakbuzSeri, pType.VezneMakbuzNosu);

            if ((returnT.MakbuzBaslik.KayitVarmi) == false)
            {
                returnT.IslemSonuc = true;
                returnT.IslemSonucAciklama = "Vezne'de bu makbuz bilgileri tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzIptalGeriAl)";
                return returnT;
            }

            string strSQLTemp = "";

            strSQLTemp = "";
            // The explanation and dates are set to null and the time parts to 0, which puts the
            // row back into the state the non-cancelled branch of MakbuzIptal expects.
            strSQLTemp += " UPDATE BVKTAHSILATMAKBUZBASLIK SET IPTALDURUMU = 0, ";
            strSQLTemp += " IPTALACIKLAMA = null,";
            strSQLTemp += " IPTALTARIHI = null,";
            strSQLTemp += " IPTALVTTARIHI = null,";
            strSQLTemp += " IPTALSAAT = 0,";
            strSQLTemp += " IPTALDAKIKA = 0,";
            strSQLTemp += " SONKAYITTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih);
            strSQLTemp += ", SONKAYITKULLANICIID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId);
            strSQLTemp += ", LOGISLEMNO = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(strLogIslemNo);
            strSQLTemp += ", IPTALSANIYE = 0";
            strSQLTemp += " WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(returnT.MakbuzBaslik.Id);
            BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(strSQLTemp);



            // Balances are recomputed again because the receipt's payments count toward the linked
            // tahakkuk details once more.
            strSQLTemp = "SELECT BVKTAHAKKUKDETAYID FROM BVKTAHSILATMAKBUZDETAY WHERE BVKTAHAKKUKDETAYID>0 AND BVKTAHSILATMAKBUZBASLIKID=" + returnT.MakbuzBaslik.Id.ToString();

            System.Data.DataTable dtBVKTAHSILATMAKBUZDETAY = BelmeRo.WS.Vt.VtIslem.ExecuteReader(strSQLTemp);
            foreach (System.Data.DataRow DataRowTemp in dtBVKTAHSILATMAKBUZDETAY.Rows)
            {
                string strSonuc = new BireyKurum.WS.CIslem.BvkTahakkukCI().TahakkukBakiyeHesapla(Kent.Common.ObjeDonustur.KentDbLong(DataRowTemp["BVKTAHAKKUKDETAYID"]));
            }

            return returnT;
        }

        #endregion "Makbuz İptal Geri Al"

        #region "Makbuz İptal Log"

        /// <summary>
        /// Records a deliberate cancellation in the log and removes the receipt's early-payment
        /// discount cancellation records. It does not change IPTALDURUMU or any other column of the
        /// receipt header.
        /// </summary>
        public Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType MakbuzIptalLog(Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType pType)
        {
            Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType returnT = new Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string strLogIslemNo = Kent.Common.ObjeDonustur.KentString(System.DateTime.Now.Ticks);

            if ((Kent.Common.ObjeDonustur.KentString(pType.MakbuzBaslik.IptalAciklama).Trim().Length > 0) == false)
            {
                returnT.IslemSonuc = true;
                returnT.IslemSonucAciklama = "Makbuz iptal açıklaması tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzIptalLog)";
                return returnT;
            }

            returnT.Vezne = new Tahsilat.WS.CIslem.TahsilatVezneCI().OkuKey(pType.Vezne.Kodu);

            if ((returnT.Vezne.KayitVarmi) == false)
            {
                returnT.IslemSonuc = true;
                returnT.IslemSonucAciklama = "Vezne kodu tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzIptalLog)";
                return returnT;
            }

            returnT.MakbuzBaslik = new Tahsilat.WS.CIslem.BvkTahsilatCI().TahsilatMakbuzBaslikOkuKey(pType.VezneMakbuzYili, returnT.Vezne.Id, pType.VezneMakbuzSeri, pType.VezneMakbuzNosu);

            if ((returnT.MakbuzBaslik.KayitVarmi) == false)
            {
                returnT.IslemSonuc = true;
                returnT.IslemSonucAciklama = "Vezne'de bu makbuz bilgileri tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzIptalLog)";
                return returnT;
            }

            // A fixed prefix is put in front of the user's explanation, and the result is cut to
            // its first 250 characters, so a long explanation loses its tail and the prefix is
            // always kept.
            string strAciklama = "İşlem makbuz iptal bölümünden gerçekleştirildi.(İptal bilerek yapıldı) / " + Kent.Common.ObjeDonustur.KentString(pType.MakbuzBaslik.IptalAciklama);
            if (strAciklama.Length > 250) strAciklama = strAciklama.Substring(0, 250);
            // The log entry is keyed by year, vezne Id, series and number, the same four values
            // that locate the header.
            new Tahsilat.WS.CIslem.TahsilatIslemiCI().TahsilatLog(pType.VezneMakbuzYili, returnT.Vezne.Id, pType.VezneMakbuzSeri, pType.VezneMakbuzNosu, strAciklama, pType.ServisKontrol);

            PesinOdemeIndirimIptali(returnT.MakbuzBaslik.Id, pType.ServisKontrol, strLogIslemNo);

            return returnT;
        }

        #endregion "Makbuz İptal Log"

        #region "Makbuz Düzenleme"

        /// <summary>
        /// Edits the payment fields of an existing receipt. The dates, the payment kind and an
        /// optional bank are checked before the vezne and the receipt are looked up, so a bad input
        /// is rejected without any database reads for the receipt.
        /// </summary>
        public Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType MakbuzDuzenleme(Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType pType)
        {
            Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType returnT = new Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string strLogIslemNo = Kent.Common.ObjeDonustur.KentString(System.DateTime.Now.Ticks);

            if ((Kent.Common.ObjeDonustur.KentIsDate(pType.MakbuzBaslik.MakbuzTarihi)) == false)
            {
                returnT.IslemSonuc = true;
                returnT.IslemSonucAciklama = "Makbuz tarihi tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzDuzenleme)";
                return returnT;
            }

            if ((Kent.Common.ObjeDonustur.KentIsDate(pType.MakbuzBaslik.OdemeTarihi)) == false)
            {
                returnT.IslemSonuc = true;
                returnT.IslemSonucAciklama = "Ödeme tarihi tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzDuzenleme)";
                return returnT;
            }

            // The accepted codes are the eight rows of the ODEMESEKLI table that SabitYukleme
            // builds, so any other value, including 0, is rejected.
            if ((pType.MakbuzBaslik.OdemeSekli != 1)
                && (pType.MakbuzBaslik.OdemeSekli != 2)
                && (pType.MakbuzBaslik.OdemeSekli != 3)
                && (pType.MakbuzBaslik.OdemeSekli != 4)
                && (pType.MakbuzBaslik.OdemeSekli != 5)
                && (pType.MakbuzBaslik.OdemeSekli != 6)
                && (pType.MakbuzBaslik.OdemeSekli != 7)
                && (pType.MakbuzBaslik.OdemeSekli != 8))
            {
                returnT.IslemSonuc = true;
                returnT.IslemSonucAciklama = "Ödeme şekli tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzDuzenleme)";
                return returnT;
            }

            // The bank is checked only when BankaId is above zero; zero or a negative value means
            // no bank, and the update below then writes null.
            if (Kent.Common.ObjeDonustur.KentLong(pType.MakbuzBaslik.BankaId) > 0)
            {
                SabitTanitimlar.Lib.CLib.SbtBankaCL SbtBankatTemp = new SabitTanitimlar.WS.CIslem.SbtBankaCI().OkuId(pType.MakbuzBaslik.BankaId);
                if ((SbtBankatTemp.KayitVarmi) == false)
                {
                    returnT.IslemSonuc = true;
                    returnT.IslemSonucAciklama = "Banka kodu tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzDuzenleme)";
                    return returnT;
                }
            }

            returnT.Vezne = new Tahsilat.WS.CIslem.TahsilatVezneCI().OkuKey(pType.Vezne.Kodu);

            if ((returnT.Vezne.KayitVarmi) == false)
            {
                returnT.IslemSonuc = true;
                returnT.IslemSonucAciklama = "Vezne kodu tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzDuzenleme)";
                return returnT;
            }

            returnT.MakbuzBaslik = new Tahsilat.WS.CIslem.BvkTahsilatCI().TahsilatMakbuzBaslikOkuKey(pType.VezneMakbuzYili, returnT.Vezne.Id, pType.VezneMakbuzSeri, pType.VezneMakbuzNosu);

            if ((returnT.MakbuzBaslik.KayitVarmi) == false)
            {
                returnT.IslemSonuc = true;
                returnT.IslemSonucAciklama = "Vezne'de bu makbuz bilgileri tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzDuzenleme)";
                return returnT;
            }

            string strSQLTemp = "";
            strSQLTemp = "";
            strSQLTemp += " UPDATE BVKTAHSILATMAKBUZBASLIK SET ";
            strSQLTemp += " MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.MakbuzBaslik.MakbuzTarihi) + ",";
            strSQLTemp += " ODEMETARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.MakbuzBaslik.OdemeTarihi) + ",";
            strSQLTemp += " ODEMENO = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.MakbuzBaslik.OdemeNo) + ",";

            // This branch mirrors the bank check above, so a receipt can be switched from a bank
            // payment to a non-bank payment by sending a BankaId of 0.
            if (Kent.Common.ObjeDonustur.KentLong(pType.MakbuzBaslik.BankaId) > 0)
            {
                strSQLTemp += " SBTBANKAID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.MakbuzBaslik.BankaId) + ",";
            }
            else
            {
                strSQLTemp += " SBTBANKAID = null,";
            }

            strSQLTemp += " ODEMESEKLI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.MakbuzBaslik.OdemeSekli) + ",";
            strSQLTemp += " ODEMETIPI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.MakbuzBaslik.OdemeTipi) + ",";
            strSQLTemp += " LOGISLEMNO = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(strLogIslemNo) + ",";
            strSQLTemp += " SONKAYITKULLANICIID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + ",";
            strSQLTemp += " SONKAYITTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih);
            strSQLTemp += " WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(returnT.MakbuzBaslik.Id);
            BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(strSQLTemp);

            // The header is reread so that the response holds the stored values after the update.
            returnT.MakbuzBaslik = new Tahsilat.WS.CIslem.BvkTahsilatCI().TahsilatMakbuzBaslikOkuId(returnT.MakbuzBaslik.Id);

            return returnT;
        }

        #endregion "Makbuz Düzenleme"

        #region "Makbuz Değistirme"

        /// <summary>
        /// Moves a receipt to a new series and number within the same year and vezne, keeping its
        /// Id, so the detail rows that point to that Id stay attached.
        /// </summary>
        public Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType MakbuzDegistirme(Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType pType)
        {
            Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType returnT = new Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string strLogIslemNo = Kent.Common.ObjeDonustur.KentString(System.DateTime.Now.Ticks);

            returnT.Vezne = new Tahsilat.WS.CIslem.TahsilatVezneCI().OkuKey(pType.Vezne.Kodu);

            if ((returnT.Vezne.KayitVarmi) == false)
            {
                returnT.IslemSonuc = true;
                returnT.IslemSonucAciklama = "Vezne kodu tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzDegistirme)";
                return returnT;
            }

            // The new series must contain at least one character other than a space.
            if ((pType.VezneYeniMakbuzSeri.Trim().Length > 0) == false)
            {
                returnT.IslemSonuc = true;
                returnT.IslemSonucAciklama = "Yeni makbuz seri tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzDuzenleme)";
                return returnT;
            }

            // The new number must be greater than zero, so 0 or a negative value is rejected.
            if ((Kent.Common.ObjeDonustur.KentLong(pType.VezneYeniMakbuzNosu) > 0) == false)
            {
                returnT.IslemSonuc = true;
                returnT.IslemSonucAciklama = "Yeni makbuz nosu tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzDuzenleme)";
                return returnT;
            }

            // The new key is checked before the old one, and an existing receipt there blocks the
            // change. If the new series and number equal the current ones, this lookup finds the
            // receipt itself and the request is rejected.
            returnT.MakbuzBaslik = new Tahsilat.WS.CIslem.BvkTahsilatCI().TahsilatMakbuzBaslikOkuKey(pType.VezneMakbuzYili, returnT.Vezne.Id, pType.VezneYeniMakbuzSeri, pType.VezneYeniMakbuzNosu);

            if (returnT.MakbuzBaslik.KayitVarmi)
            {
                returnT.IslemSonuc = true;
                returnT.IslemSonucAciklama = "Vezne'de yeni oluşacak makbuz bilgileri mevcut..(TahsilatMakbuzIslemiSV.Svc_MakbuzDegistirme)";
                return returnT;
            }

            returnT.MakbuzBaslik = new Tahsilat.WS.CIslem.BvkTahsilatCI().TahsilatMakbuzBaslikOkuKey(pType.VezneMakbuzYili, returnT.Vezne.Id, pType.VezneMakbuzSeri, pType.VezneMakbuzNosu);

            if ((returnT.MakbuzBaslik.KayitVarmi) == false)
            {
                returnT.IslemSonuc = true;
                returnT.IslemSonucAciklama = "Vezne'de bu makbuz bilgileri tanımsız..(TahsilatMakbuzIslemiSV.Svc_MakbuzDegistirme)";
                return returnT;
            }

            // The Id is kept in a local variable because the update and the final reread both use
            // it, and the old series and number no longer locate the row after the update.
            long lngBaslikIdTemp = returnT.MakbuzBaslik.Id;

            string strSQLTemp = "";
            strSQLTemp = "";
            strSQLTemp += " UPDATE BVKTAHSILATMAKBUZBASLIK SET ";
            strSQLTemp += " MAKBUZSERI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneYeniMakbuzSeri) + ",";
            strSQLTemp += " MAKBUZNO = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneYeniMakbuzNosu) + ",";
            strSQLTemp += " LOGISLEMNO = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(strLogIslemNo) + ",";
            strSQLTemp += " SONKAYITKULLANICIID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + ",";
            strSQLTemp += " SONKAYITTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih);
            strSQLTemp += " WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(lngBaslikIdTemp);
            BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(strSQLTemp);

            // The row is read by Id, not by key, because its key has just changed.
            returnT.MakbuzBaslik = new Tahsilat.WS.CIslem.BvkTahsilatCI().TahsilatMakbuzBaslikOkuId(lngBaslikIdTemp);

            return returnT;
        }

        #endregion "Makbuz Değistirme"

        #region "Peşin Ödeme Kontrol"

        /// <summary>
        /// Finds the tahakkuk cancellation headers of this receipt that are marked as early-payment
        /// penalty discounts and that point to a penalty detail, together with all of their detail
        /// rows. It deletes the details first and then the headers. Each delete is preceded by an
        /// update that stamps the row with this call's log number, user and date inside the same
        /// transaction scope.
        /// </summary>
        private void PesinOdemeIndirimIptali(long pMakbuzBaslikId, BelmeRo.Lib.CIstek.ServisIstek pIstek, string pLogIslemNo)
        {
            System.Data.DataTable DTTahAkkSil = null;
            string strSqlTemp = "";
            // A header id is added once for each of its detail rows, so the list can hold
            // duplicates. In the second pass the first visit deletes the header and the later
            // visits read it as missing and skip it.
            System.Collections.Generic.List<long> LngTahIptalBaslikIdList = new System.Collections.Generic.List<long>();

            // The join returns one row per detail, so a header with no detail rows is never
            // selected and is left in place.
            strSqlTemp = " SELECT B.ID AS TAHAKKUKIPTALBASLIKID, D.ID AS TAHAKKUKIPTALDETAYID " +
            " FROM BVKTAHAKKUKIPTALBASLIK B, BVKTAHAKKUKIPTALDETAY D " +
            " WHERE B.CEZAPESINODEMEINDIRIMI = 1 " +

            " AND B.BVKTAHAKKUKDETAYIDPESINODMCEZA > 0 " +

            " AND B.BVKTAHSILATMAKBUZBASLIKIDPOC = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pMakbuzBaslikId) +

            " AND D.BVKTAHAKKUKIPTALBASLIKID = B.ID " +
            " ORDER BY D.ID";

            DTTahAkkSil = null;
            DTTahAkkSil = BelmeRo.WS.Vt.VtIslem.ExecuteReader(strSqlTemp);
            long LngBaslikIdTemp = 0;
            long LngDetayIdTemp = 0;

            if (DTTahAkkSil.Rows.Count > 0)
            {
                for (int i = 0; i < DTTahAkkSil.Rows.Count; i++)
                {
                    LngBaslikIdTemp = Kent.Common.ObjeDonustur.KentLong(DTTahAkkSil.Rows[i]["TAHAKKUKIPTALBASLIKID"]);
                    LngDetayIdTemp = Kent.Common.ObjeDonustur.KentLong(DTTahAkkSil.Rows[i]["TAHAKKUKIPTALDETAYID"]);

                    LngTahIptalBaslikIdList.Add(LngBaslikIdTemp);

                    // The detail is read again before it is touched, and the row is skipped if it
                    // no longer exists.
                    BireyKurum.Lib.CLib.BvkTahakkukIptalDetayCL BvkTahakkukIptalDetayLoadTemp = new BireyKurum.WS.CIslem.BvkTahakkukIptalCI().TahakkukIptalDetayOkuId(LngDetayIdTemp);
                    if (BvkTahakkukIptalDetayLoadTemp.KayitVarmi)
                    {

                        // Complete is reached only when both the stamping update and the delete
                        // succeed. If either throws, the scope is disposed without Complete and
                        // neither change is committed.
                        using (System.Transactions.TransactionScope ts = new System.Transactions.TransactionScope())
                        {

                        // Detay tablosundaki UPDATE kolonları güncellenmesi - peşin ödeme indiriminin iptalinden doğan güncelleme
                        try
                    {
                        // The row is stamped with this call's log number, user and system date
                        // right before it is deleted, in the same scope, so the last write to the
                        // row carries the cancellation's audit values.
                        strSqlTemp = string.Format(@"UPDATE BVKTAHAKKUKIPTALDETAY
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(LngDetayIdTemp),
                            BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pLogIslemNo),
                            BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pIstek.KullaniciId),
                            BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pIstek.SistemTarih));
                        BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(strSqlTemp);
                    }
                    catch (Oracle.DataAccess.Client.OracleException)
                    {
                    // The Oracle exception is rethrown unchanged, so it leaves the scope before
                    // Complete and reaches the public method's caller.
                    throw;
                    }

                    // Alt detay tablosundaki kayıt silinmesi - peşin ödeme indiriminin iptalinden doğan silme
                    try
                    {
                        strSqlTemp = " DELETE FROM BVKTAHAKKUKIPTALDETAY"
                        + " WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(LngDetayIdTemp);
                        BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(strSqlTemp);
                    }
                    catch (Oracle.DataAccess.Client.OracleException)
                    {
                    throw;
                    }

                    ts.Complete();

                        }
                    }

                }
            }
            // Headers are handled only after every detail has been processed, so a header's detail
            // rows are gone before the header itself is deleted. Each header uses its own scope,
            // so the two passes are not atomic with each other.
            if (LngTahIptalBaslikIdList.Count > 0)
            {
                foreach (long itmTahIptalLW in LngTahIptalBaslikIdList)
                {
                    BireyKurum.Lib.CLib.BvkTahakkukIptalBaslikCL BvkTahakkukIptalBaslikLoadTemp = new BireyKurum.WS.CIslem.BvkTahakkukIptalCI().TahakkukIptalBaslikOkuId(itmTahIptalLW);
                    if (BvkTahakkukIptalBaslikLoadTemp.KayitVarmi)
                    {
                        using (System.Transactions.TransactionScope ts = new System.Transactions.TransactionScope())
                        {

                        // Başlık tablosundaki Update kolonları güncellenmesi - peşin ödeme indiriminin iptalinden doğan güncelleme
                        try
                    {
                        // This is the same stamp-then-delete order as for the details, here
                        // applied to the cancellation header row.
                        strSqlTemp = string.Format(@"UPDATE BVKTAHAKKUKIPTALBASLIK
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(itmTahIptalLW),
                            BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pLogIslemNo),
                            BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pIstek.KullaniciId),
                            BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pIstek.SistemTarih));
                        BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(strSqlTemp);
                    }
                    catch (Oracle.DataAccess.Client.OracleException)
                    {
                    throw;
                    }

                    // Başlık tablosundaki kayıt silinmesi - peşin ödeme indiriminin iptalinden doğan silme
                    try
                    {
                        strSqlTemp = " DELETE FROM BVKTAHAKKUKIPTALBASLIK"
                        + " WHERE ID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(itmTahIptalLW);
                        BelmeRo.WS.Vt.VtIslem.ExecuteNonQuery(strSqlTemp);
                    }
                    catch (Oracle.DataAccess.Client.OracleException)
                    {
                    throw;
                    }

                    ts.Complete();

                        }
                    }
                }
            }
        }
        #endregion

        #region "Kurum Rapor Oku"

        /// <summary>
        /// Reads the report definition stored for the request's ButtonId and returns it in
        /// RaporFormatType.Rapor.
        /// </summary>
        public Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType KurumRaporOku(Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType pType)
        {
            Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType returnT = new Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            returnT.RaporFormatType.Rapor = new BelmeRo.WS.CIslem.RaporFormatCI().RaporOkuKey(pType.RaporFormatType.Rapor.ButtonId, 0);
            return returnT;
        }

        #endregion "Kurum Rapor Oku"

        #region "Kurum Rapor Yaz"

        /// <summary>
        /// Saves the report definition sent by the client through RaporKayit, passing the request's
        /// ServisKontrol along, and returns whatever RaporKayit gives back.
        /// </summary>
        public Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType KurumRaporYaz(Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType pType)
        {
            Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType returnT = new Tahsilat.Lib.CInterface.TahsilatMakbuzIslemiType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            returnT.RaporFormatType.Rapor = new BelmeRo.WS.CIslem.RaporFormatCI().RaporKayit(pType.RaporFormatType.Rapor, pType.ServisKontrol);
            return returnT;
        }

        #endregion "Kurum Rapor Yaz"
    }
}
