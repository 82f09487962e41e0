/*
 * Implements the tahsilat service operations of ITahsilatIslemiSV. These cover loading lookup
 * data, reading a vezne or a plate, reading a sicil's debts, summarising a day's receipts by
 * payment form or by tax type, and saving a collection. Every method builds a new response object
 * and passes the request's ServisKontrol to IstekKontrol before it reads data. Most methods stop
 * at the first failed lookup, setting IslemSonuc to true and a message naming the operation.
 * Results go back either as typed fields or as DataTables added to Data, where table order matters
 * to readers. SQL is assembled by concatenation, with SqlKolonEkle formatting each value.
 */
using System;
using System.Data;
using System.ServiceModel;
using System.Transactions;
using Tahsilat.Lib.CLib;

namespace Tahsilat.WS.TahsilatServis
{
    public partial class TahsilatIslemiSV : Tahsilat.Lib.CInterface.ITahsilatIslemiSV
    {
        #region Svc_SabitYukleme : Tahsilat Ana giriş sabit yükleme   ########################################################################################################################################

        public TahsilatIslemiType SabitYukleme(TahsilatIslemiType pType)
        {
            // Builds the start-up lookup data. The region list and the bank list become the first
            // and second tables of Data, and the tahsilat parameter list goes into
            // TahsilatParametreList.
            TahsilatIslemiType nesTahsilatIslemType = new TahsilatIslemiType();
            //******Servis isteği kontrolü
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //******

            /******* Bvk Genel Parametre ******/
            DataTable dt = new BireyKurum.WS.CIslem.BvkGenelParametreCI().Kontol();
            
            DataTable dtx = new DataTable();

            /****** Sbt Bölge-----Bolge-ID=1 ***/
            dtx = new SabitTanitimlar.WS.CIslem.SbtBolgeCI().BolgeListe(1, 0, "");
            // BolgeListe is called with 1, 0 and an empty string. Its table is added first, so it
            // sits at index 0 of Data.Tables.
            nesTahsilatIslemType.Data.Tables.Add(dtx);

            /****** Sbt Banka ******/
            dtx = new SabitTanitimlar.WS.CIslem.SbtBankaCI().ListeTable(1);
            // Banks follow at index 1. Adding another table before this line would shift the index
            // at which the banks are found.
            nesTahsilatIslemType.Data.Tables.Add(dtx);

            /****** Tahsilat Parametreleri******/
            nesTahsilatIslemType.TahsilatParametreList = new Tahsilat.WS.CIslem.TahsilatGenelParametreCI().Liste();
            

            // This method has no validation step and never sets IslemSonuc.
            return nesTahsilatIslemType;
        }
        #endregion

        #region Svc_VezneOkuKey Tahsilat Ana giriş sabit yükleme : Vezne Bilgileri  ########################################################################################################################################

        public TahsilatIslemiType VezneOkuKey(TahsilatIslemiType pType)
        {
            // Reads the vezne by pType.Vezne.Kodu and returns it as read. There is no KayitVarmi
            // check here, so the caller must look at Vezne.KayitVarmi to detect an unknown code.
            TahsilatIslemiType nesTahsilatIslemType = new TahsilatIslemiType();
            //******Servis isteği kontrolü
             BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //******
            nesTahsilatIslemType.Vezne = new Tahsilat.WS.CIslem.TahsilatVezneCI().OkuKey(pType.Vezne.Kodu);
            return nesTahsilatIslemType;
        }
        #endregion

        #region Svc_PlakaOku Plaka Bilgileri  ########################################################################################################################################

        public TahsilatIslemiType PlakaOku(TahsilatIslemiType pType)
        {
            TahsilatIslemiType nesTahsilatIslemType = new TahsilatIslemiType();
            //******Servis isteği kontrolü
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //******
            Int64 Id = new Tahsilat.WS.CIslem.TahsilatIslemiCI().PlakaVarMi(pType.Plaka1, pType.Plaka2, pType.Plaka3);
            // PlakaVarMi returns the plate's id from its three parts. Zero or below is treated as
            // no such plate, and PlakaVarmi is returned as false together with the error text.
            if (Id <= 0)
            {
                nesTahsilatIslemType.PlakaVarmi = false;
                nesTahsilatIslemType.IslemSonuc = true;
                nesTahsilatIslemType.IslemSonucAciklama = "Plaka tanımsız..(TahsilatIslemiSV.Svc_PlakaOku)";
                return nesTahsilatIslemType;
            }
            //******
            DataTable dt = new DataTable();
            // Lists the owners linked to the plate id. Each row carries SICILKODU and
            // GUZERGAHPLAKASICILID.
            dt = new Tahsilat.WS.CIslem.TahsilatIslemiCI().PlakaSicilleri(Id);
            nesTahsilatIslemType.PlakaSicilSayisi = dt.Rows.Count;
            // With exactly one owner, that row's SICILKODU and GUZERGAHPLAKASICILID are copied
            // into typed fields, so the client needs no choice. With none or several owners these
            // fields keep their defaults. For example, two rows give PlakaSicilSayisi 2 and leave
            // PlakaSicilKodu unset.
            if (nesTahsilatIslemType.PlakaSicilSayisi == 1)
            {
                nesTahsilatIslemType.PlakaSicilKodu = Convert.ToInt64(dt.Rows[0]["SICILKODU"]);
                nesTahsilatIslemType.PlakaSicilId =  Convert.ToInt64(dt.Rows[0]["GUZERGAHPLAKASICILID"]);
            }
            // The owner table goes into Data in every case that reaches this line, including the
            // single-owner case.
            nesTahsilatIslemType.Data.Tables.Add(dt);
            return nesTahsilatIslemType;
        }
        #endregion

        #region Svc_BorcOkuKey Sicile ait mükellefiyetler borçlar  ########################################################################################################################################

        public TahsilatIslemiType BorcOku(TahsilatIslemiType pType)
        {
            // First resolves the vezne and then, depending on IslemTuru, the sicil and related
            // records. When EMOBPARAMETRE exists, it posts each stored reference of the sicil to a
            // configured URL. It then works out the vezne's receipt position for the year and
            // series, and reads the debts through TahsilatIslemiCI.BorcOku. Data receives the debt
            // table first, plus a second table in one case described below.
            TahsilatIslemiType nesTahsilatIslemType = new TahsilatIslemiType();
            //******Servis isteği kontrolü
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //******
            string Sqlstr = "";
            DataTable dt = null;

            //vezne
            nesTahsilatIslemType.Vezne = new Tahsilat.WS.CIslem.TahsilatVezneCI().OkuKey(pType.Vezne.Kodu);
            // The vezne check comes first because its Id feeds the receipt-number queries and the
            // debt criteria further down.
            if (!nesTahsilatIslemType.Vezne.KayitVarmi)
            {
                nesTahsilatIslemType.IslemSonuc = true;
                nesTahsilatIslemType.IslemSonucAciklama = "Vezne kodu tanımsız..(TahsilatIslemiSV.Svc_BorcOku)";
                return nesTahsilatIslemType;
            }

            //sicil
            if (pType.IslemTuru == 1)
            {
                // IslemTuru 1 and 2 both resolve the sicil by SicilKodu with the same check. Only
                // type 1 can later add the table of debts outside the vezne's authority.
                nesTahsilatIslemType.Sicil = new  BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.SicilKodu);
                if (!nesTahsilatIslemType.Sicil.KayitVarmi)
                {
                    nesTahsilatIslemType.IslemSonuc = true;
                    nesTahsilatIslemType.IslemSonucAciklama = "Sicil kodu tanımsız..(TahsilatIslemiSV.Svc_BorcOku)";
                    return nesTahsilatIslemType;
                }
            }
            // Type 2 reads the sicil exactly as type 1 does. The subscriber code reaches the debt
            // read unchanged through AboneKodu in the criteria.
            if (pType.IslemTuru == 2)
            {
                nesTahsilatIslemType.Sicil = new  BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.SicilKodu);
                if (!nesTahsilatIslemType.Sicil.KayitVarmi)
                {
                    nesTahsilatIslemType.IslemSonuc = true;
                    nesTahsilatIslemType.IslemSonucAciklama = "Sicil kodu tanımsız..(TahsilatIslemiSV.Svc_BorcOku)";
                    return nesTahsilatIslemType;
                }
            }

            // Plate debts need three checks in turn: the sicil by code, the plate by its three
            // parts, and the plate-owner link by pType.PlakaSicilId. PlakaSicilId is the id
            // PlakaOku returns when a plate has one owner. PlakaId itself is only checked; the
            // criteria carry the plate parts and PlakaSicilId instead.
            if (pType.IslemTuru == 3)//Plaka borçları getir
            {
                
                //sicil
                nesTahsilatIslemType.Sicil = new  BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.SicilKodu);
                if (!nesTahsilatIslemType.Sicil.KayitVarmi)
                {
                    nesTahsilatIslemType.IslemSonuc = true;
                    nesTahsilatIslemType.IslemSonucAciklama = "Sicil kodu tanımsız..(TahsilatIslemiSV.Svc_BorcOku)";
                    return nesTahsilatIslemType;
                }
                //plaka
                Int64 PlakaId = new Tahsilat.WS.CIslem.TahsilatIslemiCI().PlakaVarMi(pType.Plaka1, pType.Plaka2,pType.Plaka3);
                if (PlakaId <= 0)
                {
                    nesTahsilatIslemType.IslemSonuc = true;
                    nesTahsilatIslemType.IslemSonucAciklama = "Plaka kodu tanımsız..(TahsilatIslemiSV.Svc_BorcOku)";
                    return nesTahsilatIslemType;
                }
                //plaka sahipleri
                if (!new Tahsilat.WS.CIslem.TahsilatIslemiCI().PlakaSicilVarMi(pType.PlakaSicilId))
                {
                    nesTahsilatIslemType.IslemSonuc = true;
                    nesTahsilatIslemType.IslemSonucAciklama = "Plaka sahipleri tanımsız..(TahsilatIslemiSV.Svc_BorcOku)";
                    return nesTahsilatIslemType;
                }

            }

            // The express vezne uses the fixed sicil with Id 1 rather than the request's
            // SicilKodu. Its beyan is then found by region, that sicil, the express-vezne beyan
            // type and the request's IslemNosu.
            if (pType.IslemTuru == 5)//Eksperes Vezne
            {

                //sicil 1 sicil id li kişi ts seciliyor.
                nesTahsilatIslemType.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(1);
                if (!nesTahsilatIslemType.Sicil.KayitVarmi)
                {
                    nesTahsilatIslemType.IslemSonuc = true;
                    nesTahsilatIslemType.IslemSonucAciklama = "Sicil Id=1 tanımsız..(TahsilatIslemiSV.Svc_BorcOku)";
                    return nesTahsilatIslemType;
                }

                //BeyanNo
                SabitTanitimlar.Lib.CLib.GelirBeyanTipleri nesGelirBeyanTipleri = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri();
                // SicilId here is 1, the record just read. It keys the beyan search together with
                // BolgeId and IslemNosu.
                Int64 SicilId = nesTahsilatIslemType.Sicil.Id;
                nesTahsilatIslemType.Beyan = new BireyKurum.WS.CIslem.BvkBeyanCI().SicilBeyanTipiOkuKey(pType.BolgeId, SicilId, nesGelirBeyanTipleri.BeyanTipi_EksprezVezne, pType.IslemNosu);
                if (!nesTahsilatIslemType.Beyan.KayitVarmi)
                {
                    nesTahsilatIslemType.IslemSonuc = true;
                    nesTahsilatIslemType.IslemSonucAciklama = "İşlem numarası tanımsız..(TahsilatIslemiSV.Svc_BorcOku)";
                    return nesTahsilatIslemType;
                }
                //
                nesTahsilatIslemType.EkspresVezne = new BireyKurum.WS.CIslem.BvkBeyanDetayEkspresVezneCI().OkuId(nesTahsilatIslemType.Beyan.Id);
                // The detail record is read by the beyan's Id. If it is missing, the call stops
                // before any debts are read.
                if (!nesTahsilatIslemType.EkspresVezne.KayitVarmi)
                {
                    nesTahsilatIslemType.IslemSonuc = true;
                    nesTahsilatIslemType.IslemSonucAciklama = "İşlem numarası detay bilgileri tanımsız..(TahsilatIslemiSV.Svc_BorcOku)";
                    return nesTahsilatIslemType;
                }
            }

			// The bank-payment post step runs only when VtTabloVarmi finds EMOBPARAMETRE.
			// Databases without that table go straight to the receipt numbers.
			BelmeRo.WS.Vt.VtIslem ERISIM = new BelmeRo.WS.Vt.VtIslem();
			if (ERISIM.VtTabloVarmi("", "EMOBPARAMETRE"))
			{
				Sqlstr = "";
				// The post URL comes from the first row of EMOBPARAMETRE. This query has no
				// filter.
				Sqlstr = " SELECT BANKAODEMEPOSTURL FROM EMOBPARAMETRE ";
				dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);

				// These three fixed values and each reference form a form-style body. For example,
				// a reference R1 yields FirmaAdi=ORNEKFIRMA&ProjeAdi=DORLEZA&IslemNo= followed by
				// IslemNO, then &SorguId=R1.
				string FirmAdi = "ORNEKFIRMA";
				string ProjeAdi = "DORLEZA";
				string IslemNO = "ISLEM_NO_PLACEHOLDER";
				string PostUrl = Kent.Common.ObjeDonustur.KentDbString(dt.Rows[0]["BANKAODEMEPOSTURL"]);

				// Selects the DORLEZAREFERANSNO values of this sicil's EMOBBANKASONUC rows with
				// SONUC 3. For IslemTuru 5 the sicil is Id 1. One post is made per row, in row
				// order.
				Sqlstr = "SELECT DORLEZAREFERANSNO FROM EMOBBANKASONUC WHERE SONUC=3 AND BVKSICILID= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(nesTahsilatIslemType.Sicil.Id);
				dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
				foreach (DataRow satir in dt.Rows)
				{
					string SorguId = Kent.Common.ObjeDonustur.KentDbString(satir["DORLEZAREFERANSNO"]);
					// Values are joined into the body exactly as read, with no conversion, so a
					// reference containing & or = is sent as is.
					string PostGonderdimiVeri = "FirmaAdi=" + FirmAdi + "&ProjeAdi=" + ProjeAdi + "&IslemNo=" + IslemNO + "&SorguId=" + SorguId;
					try
					{
						// An empty URL turns every post into a no-op while the loop still runs.
						// Any exception from a post is caught, so the remaining references and the
						// debt read continue.
						if (PostUrl.Length > 0)
						{
							string PostGetirdimiCevap = Kent.Common.KentCommon.PostGetirCevap(PostUrl, PostGonderdimiVeri);
						}
					}
					catch (Exception ex)
					{

					}

				}
			}

			//Kesilebilecek en yüksek makbuz numarası
			int Yil = Kent.Common.ObjeDonustur.KentDateYil(pType.VezneMakbuzTarihi);
            // Holds the vezne's highest receipt number for the year of VezneMakbuzTarihi and the
            // requested series. NVL makes it 0 when none exist, so a fresh series reports 0.
            Int64 VezneSonMaqus = 0;
            Sqlstr = "";
            // The year, vezne and series filters here are repeated in the next two queries. All
            // three values describe the same set of receipts only while those filters stay the
            // same.
            Sqlstr = "Select NVL(MAX(MAKBUZNO),0) AS SONMAKBUZ FROM BVKTAHSILATMAKBUZBASLIK WHERE ID > 0 " +
                        " AND YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil)+
                        " AND TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(nesTahsilatIslemType.Vezne.Id)+
                        " AND MAKBUZSERI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzSeri);
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);

            if (dt.Rows.Count > 0)
            {
                // An aggregate without GROUP BY returns exactly one row, so this loop assigns
                // once.
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    VezneSonMaqus = Kent.Common.ObjeDonustur.KentLong(dt.Rows[i]["SONMAKBUZ"]);
                }
            }
            Sqlstr = "";
            DateTime? VezneSonTarih = null;
            // Reads the latest receipt date for the same year, vezne and series. With no receipts,
            // MAX yields NULL; unlike the query above, this one has no NVL.
            Sqlstr = "Select MAX(MAKBUZTARIHI) AS SONMAKBUZTARIHI FROM BVKTAHSILATMAKBUZBASLIK WHERE ID > 0 " +
                            " AND YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                            " AND TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(nesTahsilatIslemType.Vezne.Id)+
                            " AND MAKBUZSERI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzSeri);
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    VezneSonTarih = Kent.Common.ObjeDonustur.KentDate(dt.Rows[i]["SONMAKBUZTARIHI"]);
                }
            }
            bool VezneKesecegiMakbuzSistemdeKayitlimi = false;
            Sqlstr = "";
            // Checks whether VezneMakbuzNosu, the number the vezne is about to cut, already exists
            // for that year and series. For example, a last number of 120 and a request of 121
            // finds no row and leaves the flag false. A request of 120 sets it true.
            Sqlstr = "Select ID FROM BVKTAHSILATMAKBUZBASLIK WHERE ID > 0 " +
                " AND YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                " AND TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(nesTahsilatIslemType.Vezne.Id)+
                " AND MAKBUZSERI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzSeri) +
                " AND MAKBUZNO = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzNosu);
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    Int64 MAKBUZID = Kent.Common.ObjeDonustur.KentLong(dt.Rows[i]["ID"]);
                    if (MAKBUZID > 0) VezneKesecegiMakbuzSistemdeKayitlimi = true;
                }
            }


            // The last number, the last date and the flag are returned alongside the debts.
            // BorcOku itself does not act on them.
            nesTahsilatIslemType.VezneSonKestigiMakbuzNo = VezneSonMaqus;
            nesTahsilatIslemType.VezneSonKestigiTarih = VezneSonTarih;
            nesTahsilatIslemType.VezneKesecegiMakbuzSistemdeKayitlimi = VezneKesecegiMakbuzSistemdeKayitlimi;
            //
            TahsilatBorcOkumaKriterleri nesTahsilatBorcOkumaKriterleri = new TahsilatBorcOkumaKriterleri();
            // The criteria mix request fields with ids resolved above. VezneId and the sicil come
            // from the lookups, not from the codes in the request.
            nesTahsilatBorcOkumaKriterleri.ServisKontrol = pType.ServisKontrol;
            nesTahsilatBorcOkumaKriterleri.BolgeId = pType.BolgeId;
            nesTahsilatBorcOkumaKriterleri.IslemNosu = pType.IslemNosu;
            nesTahsilatBorcOkumaKriterleri.IslemTuru = pType.IslemTuru;
            nesTahsilatBorcOkumaKriterleri.OdemeTarihi = pType.OdemeTarihi;
            nesTahsilatBorcOkumaKriterleri.VezneBorcTuru = pType.VezneBorcTuru;
            //
            nesTahsilatBorcOkumaKriterleri.VezneId = nesTahsilatIslemType.Vezne.Id;
            // Sicil.Id and Sicil.Kodu come from the record read for IslemTuru 1, 2, 3 or 5, with
            // Id 1 for type 5. For any other IslemTuru no branch above reads a sicil, so these are
            // whatever the new response object started with.
            nesTahsilatBorcOkumaKriterleri.SicilId = nesTahsilatIslemType.Sicil.Id;
            nesTahsilatBorcOkumaKriterleri.SicilKodu = nesTahsilatIslemType.Sicil.Kodu;
            nesTahsilatBorcOkumaKriterleri.AboneKodu = pType.AboneKodu;
            nesTahsilatBorcOkumaKriterleri.Plaka1 = pType.Plaka1;
            nesTahsilatBorcOkumaKriterleri.Plaka2 = pType.Plaka2;
            nesTahsilatBorcOkumaKriterleri.Plaka3 = pType.Plaka3;
            nesTahsilatBorcOkumaKriterleri.PlakaSicilId = pType.PlakaSicilId;


            //borçlar
            dt = new DataTable();
            // The debt table is added once every check has passed, and becomes the first table in
            // Data.
            dt = new  Tahsilat.WS.CIslem.TahsilatIslemiCI().BorcOku(nesTahsilatBorcOkumaKriterleri);
            nesTahsilatIslemType.Data.Tables.Add(dt);

            //parametre
            TahsilatGenelParametreCL nesTahsilatGenelParametreCL = new Tahsilat.WS.CIslem.TahsilatGenelParametreCI().OkuKey(1, 0);
            // Only EmlakBorcSekli is taken from the parameter record with keys 1 and 0. That
            // record's KayitVarmi is not consulted.
            nesTahsilatIslemType.EmlakBorcSekli = nesTahsilatGenelParametreCL.EmlakBorcSekli;

            //başlangıç tahsilat borç türü  TUMBORC  borçları getiriyorsa bu işlem yapılmıyor :) 
            if (pType.IslemTuru == 1 && pType.VezneBorcTuru != "TUMBORC")
            {
                // A second table, of debts outside the vezne's authority, is added only for
                // IslemTuru 1 when VezneBorcTuru is not TUMBORC. For example, type 1 with TUMBORC,
                // or type 3 with any value, returns the debt table alone.
                dt = new Tahsilat.WS.CIslem.TahsilatIslemiCI().VezneYetkiDisindakiBorclar(nesTahsilatBorcOkumaKriterleri);
                nesTahsilatIslemType.Data.Tables.Add(dt);
            }
            //bitiş tahsilat borç türü  TUMBORC  borçları getiriyorsa bu işlem yapılmıyor :)  

            return nesTahsilatIslemType;
        }
        #endregion

        #region Svc_VezneMakbuzIcmal Tahsilat Ana ekrandan makbuz icmallerinin gösterilmesi  ########################################################################################################################################

        public TahsilatIslemiType VezneMakbuzIcmal(TahsilatIslemiType pType)
        {
            // Builds a one-day receipt summary for one vezne. For each ODEMESEKLI from 1 to 8,
            // paired with ODEMETIPI 1 or 2, it counts uncancelled receipt headers and sums their
            // amounts. It then does the same for cancelled receipts and for all uncancelled ones:
            // 36 queries in all, each filling its own field. Nothing is returned in Data.
            TahsilatIslemiType nesTahsilatIslemType = new TahsilatIslemiType();
            //******Servis isteği kontrolü
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //******

            //vezne
            nesTahsilatIslemType.Vezne = new Tahsilat.WS.CIslem.TahsilatVezneCI().OkuId(pType.Vezne.Id);
            // The vezne is checked by Id. The queries below filter on pType.Vezne.Id, which is the
            // same value.
            if (!nesTahsilatIslemType.Vezne.KayitVarmi)
            {
                nesTahsilatIslemType.IslemSonuc = true;
                nesTahsilatIslemType.IslemSonucAciklama = "Vezne tanımsız..(TahsilatIslemiSV.Svc_VezneMakbuzIcmal)";
                return nesTahsilatIslemType;
            }

            //vezne tarihi
            if (!Kent.Common.ObjeDonustur.KentIsDate(pType.VezneMakbuzTarihi))
            {
                // A date that does not parse ends the call before any query is run.
                nesTahsilatIslemType.IslemSonuc = true;
                nesTahsilatIslemType.IslemSonucAciklama = "Vezne makbuz tarihi tanımsız..(TahsilatIslemiSV.Svc_VezneMakbuzIcmal)";
                return nesTahsilatIslemType;
            }


            //Makbuzlar icmal  Normal
            int Yil = Kent.Common.ObjeDonustur.KentDateYil(pType.VezneMakbuzTarihi);
            // Besides the exact MAKBUZTARIHI, every query also filters YILI by the year taken from
            // that date. Both conditions must describe the same day.
            string Sqlstr = "";
            DataTable dt = null;
 
            //Normal Nakit
            nesTahsilatIslemType.MakbuzNormalAdet = 0;
            // Each pair of fields is set to 0 before its queries run, so a query that returned no
            // row would leave 0.
            nesTahsilatIslemType.MakbuzNormalToplam = 0;
            // This counts headers, not amounts. ODEMESEKLI 1 with ODEMETIPI 1 fills the Normal
            // fields, and IPTALDURUMU 0 leaves out cancelled receipts. Later blocks change only
            // ODEMESEKLI and ODEMETIPI; type 2 goes to the fields ending in Kredi.
            Sqlstr = "Select NVL(COUNT(ID),0) AS ADET FROM BVKTAHSILATMAKBUZBASLIK WHERE ID > 0 " +
                        " AND YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + 
                        " AND ODEMESEKLI = 1 " +
                        " AND ODEMETIPI = 1 " +
                        " AND IPTALDURUMU = 0 ";

            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                // COUNT without GROUP BY returns a single row, so the loop assigns once. KentInt
                // converts the ADET column.
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    nesTahsilatIslemType.MakbuzNormalAdet = Kent.Common.ObjeDonustur.KentInt(dt.Rows[i]["ADET"]);
                }
            }

            // The amount joins each header to its detail rows but keeps only the row with
            // MAKBUZSATIRNOSAYAC 0, so each receipt adds one SONUCTOPLAM. For example, a receipt
            // with detail rows 0, 1 and 2 adds the value of row 0 only. NVL turns an empty sum
            // into 0.
            Sqlstr = "Select NVL(SUM(TMD.SONUCTOPLAM),0) AS TOPLAM FROM BVKTAHSILATMAKBUZBASLIK TMB, BVKTAHSILATMAKBUZDETAY TMD " +
                        " WHERE TMB.ID > 0 " +
                        " AND TMB.YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TMB.TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND TMB.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) +
                        " AND TMB.ODEMESEKLI = 1 " +
                        " AND ODEMETIPI = 1" +
                        " AND TMB.IPTALDURUMU = 0 " +
                        " AND TMD.BVKTAHSILATMAKBUZBASLIKID = TMB.ID " +
                        " AND TMD.MAKBUZSATIRNOSAYAC = 0 ";
            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    // KentDecimal converts TOPLAM for the decimal total field.
                    nesTahsilatIslemType.MakbuzNormalToplam = Kent.Common.ObjeDonustur.KentDecimal(dt.Rows[i]["TOPLAM"]);
                }
            }


            //Normal KREDİ KARTI
            nesTahsilatIslemType.MakbuzNormalAdetKredi = 0;
            // ODEMESEKLI 1 with ODEMETIPI 2 feeds MakbuzNormalAdetKredi and
            // MakbuzNormalToplamKredi. Apart from the type, the filters match the Normal block.
            nesTahsilatIslemType.MakbuzNormalToplamKredi = 0;
            // For example, two uncancelled receipts of form 1 and type 2 on the day give
            // MakbuzNormalAdetKredi 2.
            Sqlstr = "Select NVL(COUNT(ID),0) AS ADET FROM BVKTAHSILATMAKBUZBASLIK WHERE ID > 0 " +
                        " AND YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + 
                        " AND ODEMESEKLI = 1 " +
                        " AND ODEMETIPI = 2 " +
                        " AND IPTALDURUMU = 0 ";

            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    nesTahsilatIslemType.MakbuzNormalAdetKredi = Kent.Common.ObjeDonustur.KentInt(dt.Rows[i]["ADET"]);
                }
            }
            // The sum mirrors the count's filters and adds the row-0 detail rule. A change to one
            // of the two queries has to be made in the other to keep count and amount in step.
            Sqlstr = "Select NVL(SUM(TMD.SONUCTOPLAM),0) AS TOPLAM FROM BVKTAHSILATMAKBUZBASLIK TMB, BVKTAHSILATMAKBUZDETAY TMD " +
                        " WHERE TMB.ID > 0 " +
                        " AND TMB.YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TMB.TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND TMB.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) +
                        " AND TMB.ODEMESEKLI = 1 " +
                        " AND ODEMETIPI = 2" +
                        " AND TMB.IPTALDURUMU = 0 " +
                        " AND TMD.BVKTAHSILATMAKBUZBASLIKID = TMB.ID " +
                        " AND TMD.MAKBUZSATIRNOSAYAC = 0 ";
            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    nesTahsilatIslemType.MakbuzNormalToplamKredi = Kent.Common.ObjeDonustur.KentDecimal(dt.Rows[i]["TOPLAM"]);
                }
            }



//POSTA ÇEKİ
            nesTahsilatIslemType.MakbuzPostaCekiAdet = 0;
            // Posta çeki block: ODEMESEKLI 2, starting with ODEMETIPI 1.
            nesTahsilatIslemType.MakbuzPostaCekiToplam = 0;
            // Three uncancelled receipts of form 2 and type 1 give MakbuzPostaCekiAdet 3. If one
            // of them were cancelled, it would count in MakbuzIptalAdet instead.
            Sqlstr = "Select NVL(COUNT(ID),0) AS ADET FROM BVKTAHSILATMAKBUZBASLIK WHERE ID > 0 " +
                        " AND YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + 
                        " AND ODEMESEKLI = 2 " +
                        " AND ODEMETIPI = 1 " +
                        " AND IPTALDURUMU = 0 ";

            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    nesTahsilatIslemType.MakbuzPostaCekiAdet = Kent.Common.ObjeDonustur.KentInt(dt.Rows[i]["ADET"]);
                }
            }

            // Amount for form 2 and type 1, again taking only the detail row with counter 0 from
            // each receipt.
            Sqlstr = "Select NVL(SUM(TMD.SONUCTOPLAM),0) AS TOPLAM FROM BVKTAHSILATMAKBUZBASLIK TMB, BVKTAHSILATMAKBUZDETAY TMD " +
                        " WHERE TMB.ID > 0 " +
                        " AND TMB.YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TMB.TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND TMB.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) +
                        " AND TMB.ODEMESEKLI = 2 " +
                        " AND ODEMETIPI = 1" +
                        " AND TMB.IPTALDURUMU = 0 " +
                        " AND TMD.BVKTAHSILATMAKBUZBASLIKID = TMB.ID " +
                        " AND TMD.MAKBUZSATIRNOSAYAC = 0 ";
            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    nesTahsilatIslemType.MakbuzPostaCekiToplam = Kent.Common.ObjeDonustur.KentDecimal(dt.Rows[i]["TOPLAM"]);
                }
            }
             

//POSTA ÇEKİ KREDİ KARTI
            nesTahsilatIslemType.MakbuzPostaCekiAdetKredi = 0;
            // Posta çeki with ODEMETIPI 2 feeds the two PostaCeki fields ending in Kredi.
            nesTahsilatIslemType.MakbuzPostaCekiToplamKredi = 0;
            // Counts uncancelled headers of form 2 and type 2 for the vezne, year and day.
            Sqlstr = "Select NVL(COUNT(ID),0) AS ADET FROM BVKTAHSILATMAKBUZBASLIK WHERE ID > 0 " +
                        " AND YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + 
                        " AND ODEMESEKLI = 2 " +
                        " AND ODEMETIPI = 2 " +
                        " AND IPTALDURUMU = 0 ";

            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    nesTahsilatIslemType.MakbuzPostaCekiAdetKredi = Kent.Common.ObjeDonustur.KentInt(dt.Rows[i]["ADET"]);
                }
            }
            // Matching sum for form 2 and type 2. NVL gives 0 when no such receipt exists.
            Sqlstr = "Select NVL(SUM(TMD.SONUCTOPLAM),0) AS TOPLAM FROM BVKTAHSILATMAKBUZBASLIK TMB, BVKTAHSILATMAKBUZDETAY TMD " +
                        " WHERE TMB.ID > 0 " +
                        " AND TMB.YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TMB.TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND TMB.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) +
                        " AND TMB.ODEMESEKLI = 2 " +
                        " AND ODEMETIPI = 2" +
                        " AND TMB.IPTALDURUMU = 0 " +
                        " AND TMD.BVKTAHSILATMAKBUZBASLIKID = TMB.ID " +
                        " AND TMD.MAKBUZSATIRNOSAYAC = 0 ";
            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    nesTahsilatIslemType.MakbuzPostaCekiToplamKredi = Kent.Common.ObjeDonustur.KentDecimal(dt.Rows[i]["TOPLAM"]);
                }
            }

//EL MAKBUZU
            nesTahsilatIslemType.MakbuzElMakbuzuAdet = 0;
            // El makbuzu block: ODEMESEKLI 3 with ODEMETIPI 1.
            nesTahsilatIslemType.MakbuzElMakbuzuToplam = 0;
            // Counts uncancelled headers of form 3 and type 1 into MakbuzElMakbuzuAdet.
            Sqlstr = "Select NVL(COUNT(ID),0) AS ADET FROM BVKTAHSILATMAKBUZBASLIK WHERE ID > 0 " +
                        " AND YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + 
                        " AND ODEMESEKLI = 3 " +
                        " AND ODEMETIPI = 1 " +
                        " AND IPTALDURUMU = 0 ";

            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    nesTahsilatIslemType.MakbuzElMakbuzuAdet = Kent.Common.ObjeDonustur.KentInt(dt.Rows[i]["ADET"]);
                }
            }

            // Matching sum into MakbuzElMakbuzuToplam, using the same join and row-0 rule as the
            // other amount queries.
            Sqlstr = "Select NVL(SUM(TMD.SONUCTOPLAM),0) AS TOPLAM FROM BVKTAHSILATMAKBUZBASLIK TMB, BVKTAHSILATMAKBUZDETAY TMD " +
                        " WHERE TMB.ID > 0 " +
                        " AND TMB.YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TMB.TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND TMB.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) +
                        " AND TMB.ODEMESEKLI = 3 " +
                        " AND ODEMETIPI = 1" +
                        " AND TMB.IPTALDURUMU = 0 " +
                        " AND TMD.BVKTAHSILATMAKBUZBASLIKID = TMB.ID " +
                        " AND TMD.MAKBUZSATIRNOSAYAC = 0 ";
            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    nesTahsilatIslemType.MakbuzElMakbuzuToplam = Kent.Common.ObjeDonustur.KentDecimal(dt.Rows[i]["TOPLAM"]);
                }
            }
            

//EL MAKBUZU KREDİ KARTI
            nesTahsilatIslemType.MakbuzElMakbuzuAdetKredi = 0;
            // El makbuzu with ODEMETIPI 2 feeds MakbuzElMakbuzuAdetKredi and
            // MakbuzElMakbuzuToplamKredi.
            nesTahsilatIslemType.MakbuzElMakbuzuToplamKredi = 0;
            // Count for form 3 and type 2.
            Sqlstr = "Select NVL(COUNT(ID),0) AS ADET FROM BVKTAHSILATMAKBUZBASLIK WHERE ID > 0 " +
                        " AND YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + 
                        " AND ODEMESEKLI = 3 " +
                        " AND ODEMETIPI = 2 " +
                        " AND IPTALDURUMU = 0 ";
            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    nesTahsilatIslemType.MakbuzElMakbuzuAdetKredi = Kent.Common.ObjeDonustur.KentInt(dt.Rows[i]["ADET"]);
                }
            }
            // Sum for form 3 and type 2. For example, receipts whose row 0 holds 40 and 60 give
            // 100.
            Sqlstr = "Select NVL(SUM(TMD.SONUCTOPLAM),0) AS TOPLAM FROM BVKTAHSILATMAKBUZBASLIK TMB, BVKTAHSILATMAKBUZDETAY TMD " +
                        " WHERE TMB.ID > 0 " +
                        " AND TMB.YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TMB.TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND TMB.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) +
                        " AND TMB.ODEMESEKLI = 3 " +
                        " AND ODEMETIPI = 2" +
                        " AND TMB.IPTALDURUMU = 0 " +
                        " AND TMD.BVKTAHSILATMAKBUZBASLIKID = TMB.ID " +
                        " AND TMD.MAKBUZSATIRNOSAYAC = 0 ";
            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    nesTahsilatIslemType.MakbuzElMakbuzuToplamKredi = Kent.Common.ObjeDonustur.KentDecimal(dt.Rows[i]["TOPLAM"]);
                }
            }


//MAHSUP
            nesTahsilatIslemType.MakbuzMahsupAdet = 0;
            // Mahsup block: ODEMESEKLI 4 with ODEMETIPI 1.
            nesTahsilatIslemType.MakbuzMahsupToplam = 0;
            // Counts uncancelled headers of form 4 and type 1 into MakbuzMahsupAdet.
            Sqlstr = "Select NVL(COUNT(ID),0) AS ADET FROM BVKTAHSILATMAKBUZBASLIK WHERE ID > 0 " +
                        " AND YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + 
                        " AND ODEMESEKLI = 4 " +
                        " AND ODEMETIPI = 1 " +
                        " AND IPTALDURUMU = 0 ";

            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    nesTahsilatIslemType.MakbuzMahsupAdet = Kent.Common.ObjeDonustur.KentInt(dt.Rows[i]["ADET"]);
                }
            }
            // Matching sum into MakbuzMahsupToplam.
            Sqlstr = "Select NVL(SUM(TMD.SONUCTOPLAM),0) AS TOPLAM FROM BVKTAHSILATMAKBUZBASLIK TMB, BVKTAHSILATMAKBUZDETAY TMD " +
                        " WHERE TMB.ID > 0 " +
                        " AND TMB.YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TMB.TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND TMB.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) +
                        " AND TMB.ODEMESEKLI = 4 " +
                        " AND ODEMETIPI = 1" +
                        " AND TMB.IPTALDURUMU = 0 " +
                        " AND TMD.BVKTAHSILATMAKBUZBASLIKID = TMB.ID " +
                        " AND TMD.MAKBUZSATIRNOSAYAC = 0 ";
            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    nesTahsilatIslemType.MakbuzMahsupToplam = Kent.Common.ObjeDonustur.KentDecimal(dt.Rows[i]["TOPLAM"]);
                }
            }


//MAHSUP KREDİ KARTI
            nesTahsilatIslemType.MakbuzMahsupAdetKredi = 0;
            // Mahsup with ODEMETIPI 2 feeds the Mahsup fields ending in Kredi.
            nesTahsilatIslemType.MakbuzMahsupToplamKredi = 0;
            // Count for form 4 and type 2.
            Sqlstr = "Select NVL(COUNT(ID),0) AS ADET FROM BVKTAHSILATMAKBUZBASLIK WHERE ID > 0 " +
                        " AND YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + 
                        " AND ODEMESEKLI = 4 " +
                        " AND ODEMETIPI = 2 " +
                        " AND IPTALDURUMU = 0 ";
            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    nesTahsilatIslemType.MakbuzMahsupAdetKredi = Kent.Common.ObjeDonustur.KentInt(dt.Rows[i]["ADET"]);
                }
            }
            // Sum for form 4 and type 2, with the same row-0 detail rule.
            Sqlstr = "Select NVL(SUM(TMD.SONUCTOPLAM),0) AS TOPLAM FROM BVKTAHSILATMAKBUZBASLIK TMB, BVKTAHSILATMAKBUZDETAY TMD " +
                        " WHERE TMB.ID > 0 " +
                        " AND TMB.YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TMB.TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND TMB.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) +
                        " AND TMB.ODEMESEKLI = 4 " +
                        " AND ODEMETIPI = 2" +
                        " AND TMB.IPTALDURUMU = 0 " +
                        " AND TMD.BVKTAHSILATMAKBUZBASLIKID = TMB.ID " +
                        " AND TMD.MAKBUZSATIRNOSAYAC = 0 ";
            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    nesTahsilatIslemType.MakbuzMahsupToplamKredi = Kent.Common.ObjeDonustur.KentDecimal(dt.Rows[i]["TOPLAM"]);
                }
            }


//İCRA MAHSUP
            nesTahsilatIslemType.MakbuzIcraMahsupAdet = 0;
            // İcra mahsup block: ODEMESEKLI 5 with ODEMETIPI 1.
            nesTahsilatIslemType.MakbuzIcraMahsupToplam = 0;
            // Counts uncancelled headers of form 5 and type 1 into MakbuzIcraMahsupAdet.
            Sqlstr = "Select NVL(COUNT(ID),0) AS ADET FROM BVKTAHSILATMAKBUZBASLIK WHERE ID > 0 " +
                        " AND YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + 
                        " AND ODEMESEKLI = 5 " +
                        " AND ODEMETIPI = 1 " +
                        " AND IPTALDURUMU = 0 ";

            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    nesTahsilatIslemType.MakbuzIcraMahsupAdet = Kent.Common.ObjeDonustur.KentInt(dt.Rows[i]["ADET"]);
                }
            }
            // Matching sum into MakbuzIcraMahsupToplam.
            Sqlstr = "Select NVL(SUM(TMD.SONUCTOPLAM),0) AS TOPLAM FROM BVKTAHSILATMAKBUZBASLIK TMB, BVKTAHSILATMAKBUZDETAY TMD " +
                        " WHERE TMB.ID > 0 " +
                        " AND TMB.YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TMB.TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND TMB.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) +
                        " AND TMB.ODEMESEKLI = 5 " +
                        " AND ODEMETIPI = 1" +
                        " AND TMB.IPTALDURUMU = 0 " +
                        " AND TMD.BVKTAHSILATMAKBUZBASLIKID = TMB.ID " +
                        " AND TMD.MAKBUZSATIRNOSAYAC = 0 ";
            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    nesTahsilatIslemType.MakbuzIcraMahsupToplam = Kent.Common.ObjeDonustur.KentDecimal(dt.Rows[i]["TOPLAM"]);
                }
            }

//İCRA MAHSUP KREDİ KARTI
            nesTahsilatIslemType.MakbuzIcraMahsupAdetKredi = 0;
            // İcra mahsup with ODEMETIPI 2 feeds the IcraMahsup fields ending in Kredi.
            nesTahsilatIslemType.MakbuzIcraMahsupToplamKredi = 0;
            // Count for form 5 and type 2.
            Sqlstr = "Select NVL(COUNT(ID),0) AS ADET FROM BVKTAHSILATMAKBUZBASLIK WHERE ID > 0 " +
                        " AND YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + 
                        " AND ODEMESEKLI = 5 " +
                        " AND ODEMETIPI = 2 " +
                        " AND IPTALDURUMU = 0 ";
            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    nesTahsilatIslemType.MakbuzIcraMahsupAdetKredi = Kent.Common.ObjeDonustur.KentInt(dt.Rows[i]["ADET"]);
                }
            }
            // Sum for form 5 and type 2.
            Sqlstr = "Select NVL(SUM(TMD.SONUCTOPLAM),0) AS TOPLAM FROM BVKTAHSILATMAKBUZBASLIK TMB, BVKTAHSILATMAKBUZDETAY TMD " +
                        " WHERE TMB.ID > 0 " +
                        " AND TMB.YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TMB.TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND TMB.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) +
                        " AND TMB.ODEMESEKLI = 5 " +
                        " AND ODEMETIPI = 2" +
                        " AND TMB.IPTALDURUMU = 0 " +
                        " AND TMD.BVKTAHSILATMAKBUZBASLIKID = TMB.ID " +
                        " AND TMD.MAKBUZSATIRNOSAYAC = 0 ";
            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    nesTahsilatIslemType.MakbuzIcraMahsupToplamKredi = Kent.Common.ObjeDonustur.KentDecimal(dt.Rows[i]["TOPLAM"]);
                }
            }


//KREDİ KARTI
            nesTahsilatIslemType.MakbuzKrediKartiAdet = 0;
            // Kredi kartı block: ODEMESEKLI 6 with ODEMETIPI 1. The form code here is separate
            // from the ODEMETIPI 2 split used for every Kredi field.
            nesTahsilatIslemType.MakbuzKrediKartiToplam = 0;
            // Counts uncancelled headers of form 6 and type 1 into MakbuzKrediKartiAdet.
            Sqlstr = "Select NVL(COUNT(ID),0) AS ADET FROM BVKTAHSILATMAKBUZBASLIK WHERE ID > 0 " +
                        " AND YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + 
                        " AND ODEMESEKLI = 6 " +
                        " AND ODEMETIPI = 1 " +
                        " AND IPTALDURUMU = 0 ";

            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    nesTahsilatIslemType.MakbuzKrediKartiAdet = Kent.Common.ObjeDonustur.KentInt(dt.Rows[i]["ADET"]);
                }
            }
            // Matching sum into MakbuzKrediKartiToplam.
            Sqlstr = "Select NVL(SUM(TMD.SONUCTOPLAM),0) AS TOPLAM FROM BVKTAHSILATMAKBUZBASLIK TMB, BVKTAHSILATMAKBUZDETAY TMD " +
                        " WHERE TMB.ID > 0 " +
                        " AND TMB.YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TMB.TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND TMB.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) +
                        " AND TMB.ODEMESEKLI = 6 " +
                        " AND ODEMETIPI = 1" +
                        " AND TMB.IPTALDURUMU = 0 " +
                        " AND TMD.BVKTAHSILATMAKBUZBASLIKID = TMB.ID " +
                        " AND TMD.MAKBUZSATIRNOSAYAC = 0 ";
            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    nesTahsilatIslemType.MakbuzKrediKartiToplam = Kent.Common.ObjeDonustur.KentDecimal(dt.Rows[i]["TOPLAM"]);
                }
            }


//KREDİ KARTI KREDİ KARTI
            nesTahsilatIslemType.MakbuzKrediKartiAdetKredi = 0;
            // Form 6 together with ODEMETIPI 2 feeds MakbuzKrediKartiAdetKredi and
            // MakbuzKrediKartiToplamKredi.
            nesTahsilatIslemType.MakbuzKrediKartiToplamKredi = 0;
            // Count for form 6 and type 2.
            Sqlstr = "Select NVL(COUNT(ID),0) AS ADET FROM BVKTAHSILATMAKBUZBASLIK WHERE ID > 0 " +
                        " AND YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) +
                        " AND ODEMESEKLI = 6 " +
                        " AND ODEMETIPI = 2 " +
                        " AND IPTALDURUMU = 0 ";

            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    nesTahsilatIslemType.MakbuzKrediKartiAdetKredi = Kent.Common.ObjeDonustur.KentInt(dt.Rows[i]["ADET"]);
                }
            }
            // Sum for form 6 and type 2.
            Sqlstr = "Select NVL(SUM(TMD.SONUCTOPLAM),0) AS TOPLAM FROM BVKTAHSILATMAKBUZBASLIK TMB, BVKTAHSILATMAKBUZDETAY TMD " +
                        " WHERE TMB.ID > 0 " +
                        " AND TMB.YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TMB.TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND TMB.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) +
                        " AND TMB.ODEMESEKLI = 6 " +
                        " AND ODEMETIPI = 2" +
                        " AND TMB.IPTALDURUMU = 0 " +
                        " AND TMD.BVKTAHSILATMAKBUZBASLIKID = TMB.ID " +
                        " AND TMD.MAKBUZSATIRNOSAYAC = 0 ";
            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    nesTahsilatIslemType.MakbuzKrediKartiToplamKredi = Kent.Common.ObjeDonustur.KentDecimal(dt.Rows[i]["TOPLAM"]);
                }
            }


//YEVMİYE
            nesTahsilatIslemType.MakbuzYevmiyeAdet = 0;
            // Yevmiye block: ODEMESEKLI 7 with ODEMETIPI 1.
            nesTahsilatIslemType.MakbuzYevmiyeToplam = 0;
            // Counts uncancelled headers of form 7 and type 1 into MakbuzYevmiyeAdet.
            Sqlstr = "Select NVL(COUNT(ID),0) AS ADET FROM BVKTAHSILATMAKBUZBASLIK WHERE ID > 0 " +
                        " AND YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + 
                        " AND ODEMESEKLI = 7 " +
                        " AND ODEMETIPI = 1 " +
                        " AND IPTALDURUMU = 0 ";

            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    nesTahsilatIslemType.MakbuzYevmiyeAdet = Kent.Common.ObjeDonustur.KentInt(dt.Rows[i]["ADET"]);
                }
            }
            // Matching sum into MakbuzYevmiyeToplam.
            Sqlstr = "Select NVL(SUM(TMD.SONUCTOPLAM),0) AS TOPLAM FROM BVKTAHSILATMAKBUZBASLIK TMB, BVKTAHSILATMAKBUZDETAY TMD " +
                        " WHERE TMB.ID > 0 " +
                        " AND TMB.YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TMB.TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND TMB.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) +
                        " AND TMB.ODEMESEKLI = 7 " +
                        " AND ODEMETIPI = 1" +
                        " AND TMB.IPTALDURUMU = 0 " +
                        " AND TMD.BVKTAHSILATMAKBUZBASLIKID = TMB.ID " +
                        " AND TMD.MAKBUZSATIRNOSAYAC = 0 ";
            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    nesTahsilatIslemType.MakbuzYevmiyeToplam = Kent.Common.ObjeDonustur.KentDecimal(dt.Rows[i]["TOPLAM"]);
                }
            }

//YEVMİYE KREDİ KARTI
            nesTahsilatIslemType.MakbuzYevmiyeAdetKredi = 0;
            // Yevmiye with ODEMETIPI 2 feeds the Yevmiye fields ending in Kredi.
            nesTahsilatIslemType.MakbuzYevmiyeToplamKredi = 0;
            // Count for form 7 and type 2.
            Sqlstr = "Select NVL(COUNT(ID),0) AS ADET FROM BVKTAHSILATMAKBUZBASLIK WHERE ID > 0 " +
                        " AND YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) +
                        " AND ODEMESEKLI = 7 " +
                        " AND ODEMETIPI = 2 " +
                        " AND IPTALDURUMU = 0 ";

            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    nesTahsilatIslemType.MakbuzYevmiyeAdetKredi = Kent.Common.ObjeDonustur.KentInt(dt.Rows[i]["ADET"]);
                }
            }
            // Sum for form 7 and type 2.
            Sqlstr = "Select NVL(SUM(TMD.SONUCTOPLAM),0) AS TOPLAM FROM BVKTAHSILATMAKBUZBASLIK TMB, BVKTAHSILATMAKBUZDETAY TMD " +
                        " WHERE TMB.ID > 0 " +
                        " AND TMB.YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TMB.TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND TMB.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) +
                        " AND TMB.ODEMESEKLI = 7 " +
                        " AND ODEMETIPI = 2" +
                        " AND TMB.IPTALDURUMU = 0 " +
                        " AND TMD.BVKTAHSILATMAKBUZBASLIKID = TMB.ID " +
                        " AND TMD.MAKBUZSATIRNOSAYAC = 0 ";
            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    nesTahsilatIslemType.MakbuzYevmiyeToplamKredi = Kent.Common.ObjeDonustur.KentDecimal(dt.Rows[i]["TOPLAM"]);
                }
            }

//BANKA İSLEMİ
            nesTahsilatIslemType.MakbuzBankaAdet = 0;
            // Banka block: ODEMESEKLI 8 with ODEMETIPI 1. This is the last payment form summarised
            // separately.
            nesTahsilatIslemType.MakbuzBankaToplam = 0;
            // Counts uncancelled headers of form 8 and type 1 into MakbuzBankaAdet.
            Sqlstr = "Select NVL(COUNT(ID),0) AS ADET FROM BVKTAHSILATMAKBUZBASLIK WHERE ID > 0 " +
                        " AND YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + 
                        " AND ODEMESEKLI = 8 " +
                        " AND ODEMETIPI = 1 " +
                        " AND IPTALDURUMU = 0 ";

            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    nesTahsilatIslemType.MakbuzBankaAdet = Kent.Common.ObjeDonustur.KentInt(dt.Rows[i]["ADET"]);
                }
            }
            // Matching sum into MakbuzBankaToplam.
            Sqlstr = "Select NVL(SUM(TMD.SONUCTOPLAM),0) AS TOPLAM FROM BVKTAHSILATMAKBUZBASLIK TMB, BVKTAHSILATMAKBUZDETAY TMD " +
                        " WHERE TMB.ID > 0 " +
                        " AND TMB.YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TMB.TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND TMB.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) +
                        " AND TMB.ODEMESEKLI = 8 " +
                        " AND ODEMETIPI = 1" +
                        " AND TMB.IPTALDURUMU = 0 " +
                        " AND TMD.BVKTAHSILATMAKBUZBASLIKID = TMB.ID " +
                        " AND TMD.MAKBUZSATIRNOSAYAC = 0 ";
            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    nesTahsilatIslemType.MakbuzBankaToplam = Kent.Common.ObjeDonustur.KentDecimal(dt.Rows[i]["TOPLAM"]);
                }
            }


//BANKA İSLEMİ KREDİ KARTI
            nesTahsilatIslemType.MakbuzBankaAdetKredi = 0;
            // Banka with ODEMETIPI 2 feeds MakbuzBankaAdetKredi and MakbuzBankaToplamKredi.
            nesTahsilatIslemType.MakbuzBankaToplamKredi = 0;
            // Count for form 8 and type 2.
            Sqlstr = "Select NVL(COUNT(ID),0) AS ADET FROM BVKTAHSILATMAKBUZBASLIK WHERE ID > 0 " +
                        " AND YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) +
                        " AND ODEMESEKLI = 8 " +
                        " AND ODEMETIPI = 2 " +
                        " AND IPTALDURUMU = 0 ";

            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    nesTahsilatIslemType.MakbuzBankaAdetKredi = Kent.Common.ObjeDonustur.KentInt(dt.Rows[i]["ADET"]);
                }
            }
            // Sum for form 8 and type 2.
            Sqlstr = "Select NVL(SUM(TMD.SONUCTOPLAM),0) AS TOPLAM FROM BVKTAHSILATMAKBUZBASLIK TMB, BVKTAHSILATMAKBUZDETAY TMD " +
                        " WHERE TMB.ID > 0 " +
                        " AND TMB.YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TMB.TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND TMB.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) +
                        " AND TMB.ODEMESEKLI = 8 " +
                        " AND ODEMETIPI = 2" +
                        " AND TMB.IPTALDURUMU = 0 " +
                        " AND TMD.BVKTAHSILATMAKBUZBASLIKID = TMB.ID " +
                        " AND TMD.MAKBUZSATIRNOSAYAC = 0 ";
            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    nesTahsilatIslemType.MakbuzBankaToplamKredi = Kent.Common.ObjeDonustur.KentDecimal(dt.Rows[i]["TOPLAM"]);
                }
            }


//İPTAL MAKYBUZLAR
            nesTahsilatIslemType.MakbuzIptalAdet = 0;
            // Cancelled receipts are summarised without any ODEMESEKLI or ODEMETIPI filter.
            nesTahsilatIslemType.MakbuzIptalToplam = 0;
            // IPTALDURUMU 1 selects cancelled headers of any payment form. For example, one
            // cancelled Banka receipt and one cancelled Normal receipt give MakbuzIptalAdet 2.
            Sqlstr = "Select NVL(COUNT(ID),0) AS ADET FROM BVKTAHSILATMAKBUZBASLIK WHERE ID > 0 " +
                        " AND YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + 
                        " AND IPTALDURUMU = 1 ";

            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    nesTahsilatIslemType.MakbuzIptalAdet = Kent.Common.ObjeDonustur.KentInt(dt.Rows[i]["ADET"]);
                }
            }

            // The cancelled amount uses the same row-0 detail rule as the other sums.
            Sqlstr = "Select NVL(SUM(TMD.SONUCTOPLAM),0) AS TOPLAM FROM BVKTAHSILATMAKBUZBASLIK TMB, BVKTAHSILATMAKBUZDETAY TMD " +
                        " WHERE TMB.ID > 0 " +
                        " AND TMB.YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TMB.TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND TMB.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) +
                        " AND TMB.IPTALDURUMU = 1 " +
                        " AND TMD.BVKTAHSILATMAKBUZBASLIKID = TMB.ID " +
                        " AND TMD.MAKBUZSATIRNOSAYAC = 0 ";
            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    nesTahsilatIslemType.MakbuzIptalToplam = Kent.Common.ObjeDonustur.KentDecimal(dt.Rows[i]["TOPLAM"]);
                }
            }


//KESİLEN MAKYBUZLAR
            nesTahsilatIslemType.MakbuzToplamAdet = 0;
            // Kesilen covers every uncancelled receipt of the day, whatever its payment form.
            nesTahsilatIslemType.MakbuzToplam = 0;
            // This count also includes receipts whose ODEMESEKLI or ODEMETIPI lies outside the
            // sixteen pairs above, so it can exceed the sum of the sixteen Adet fields.
            Sqlstr = "Select NVL(COUNT(ID),0) AS ADET FROM BVKTAHSILATMAKBUZBASLIK WHERE ID > 0 " +
                        " AND YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + 
                        " AND IPTALDURUMU = 0 ";

            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    nesTahsilatIslemType.MakbuzToplamAdet = Kent.Common.ObjeDonustur.KentInt(dt.Rows[i]["ADET"]);
                }
            }

            // The total amount over the same set of receipts, using the row-0 detail rule.
            Sqlstr = "Select NVL(SUM(TMD.SONUCTOPLAM),0) AS TOPLAM FROM BVKTAHSILATMAKBUZBASLIK TMB, BVKTAHSILATMAKBUZDETAY TMD " +
                        " WHERE TMB.ID > 0 " +
                        " AND TMB.YILI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Yil) +
                        " AND TMB.TAHSVEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +
                        " AND TMB.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) +
                        " AND TMB.IPTALDURUMU = 0 " +
                        " AND TMD.BVKTAHSILATMAKBUZBASLIKID = TMB.ID " +
                        " AND TMD.MAKBUZSATIRNOSAYAC = 0 ";
            dt = null;
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    nesTahsilatIslemType.MakbuzToplam = Kent.Common.ObjeDonustur.KentDecimal(dt.Rows[i]["TOPLAM"]);
                }
            }


            // By this point every count and total field has been set.
            return nesTahsilatIslemType;
        }
        #endregion


        #region Svc_VezneMakbuzVergiTuruIcmal Tahsilat Ana ekrandan makbuz icmallerinin gösterilmesi  ########################################################################################################################################

        /// <summary>
        /// Sums one vezne's uncancelled receipt lines for a day per VERGITURU, 1 through 12, as one
        /// row in the table VEZNETURUTOPLAMLAR. The validation checks the receipt date given in
        /// the request.
        /// </summary>
        public TahsilatIslemiType VezneMakbuzVergiTuruIcmal(TahsilatIslemiType pType)
        {
            // Validation matches VezneMakbuzIcmal, including the operation name in the messages.
            // The vezne is read by Id and the date must parse.
            TahsilatIslemiType nesTahsilatIslemType = new TahsilatIslemiType();
            //******Servis isteği kontrolü
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //******

            //vezne
            nesTahsilatIslemType.Vezne = new Tahsilat.WS.CIslem.TahsilatVezneCI().OkuId(pType.Vezne.Id);
            if (!nesTahsilatIslemType.Vezne.KayitVarmi)
            {
                nesTahsilatIslemType.IslemSonuc = true;
                nesTahsilatIslemType.IslemSonucAciklama = "Vezne tanımsız..(TahsilatIslemiSV.Svc_VezneMakbuzIcmal)";
                return nesTahsilatIslemType;
            }

            //vezne tarihi
            if (!Kent.Common.ObjeDonustur.KentIsDate(pType.VezneMakbuzTarihi))
            {
                nesTahsilatIslemType.IslemSonuc = true;
                nesTahsilatIslemType.IslemSonucAciklama = "Vezne makbuz tarihi tanımsız..(TahsilatIslemiSV.Svc_VezneMakbuzIcmal)";
                return nesTahsilatIslemType;
            }


            //Makbuzlar icmal  Normal
            string Sqlstr = "";

            //vergi turu 1
            //vergi turu 2
            //ceza
            //vergi turu 3
            //avans
            //vergi turu 4
            //adiemanet
            //vergi turu 5
            //carigelirleri
            //vergi turu 6
            //kisiborcu
            //vergi turu 7
            //ucret
            //vergi turu 8
            //harç
            //vergi turu 9
            //altyapi
            //vergi turu 10
            //otopark
            //vergi turu 11
            //hal           
            Sqlstr = "";

            // Twelve CTEs are built, one per VERGITURU from 1 to 12. Each sums SONUCTOPLAM over
            // uncancelled lines of V_BVKTAHSILATMAKBUZDETAY for the vezne and the day. Unlike
            // VezneMakbuzIcmal, there is no YILI filter and no row-0 rule. The CRLF pieces only
            // break the SQL text into lines.
            Sqlstr ="WITH VERGI AS (SELECT SUM(M.SONUCTOPLAM) TOPLAM"+ 
                            "\r\n"+
                            " FROM V_BVKTAHSILATMAKBUZDETAY M"+
                            "\r\n"+
                            " WHERE M.VERGITURU=1"+
                            "\r\n"+
                            " AND M.IPTALDURUMU=0"+ 
                            "\r\n"+
                            " AND M.VEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id);

            // A VezneOdemeSekli of 0 or less means all payment forms. A positive value adds the
            // same ODEMESEKLI filter to each of the twelve CTEs, so every column is filtered
            // alike.
            if (pType.VezneOdemeSekli > 0)
            {
                Sqlstr += "AND M.ODEMESEKLI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneOdemeSekli);
            }

            // Each step closes the previous CTE with the date filter and "),", then opens the
            // next. The date condition comes last so the optional filter can be placed before it.
            Sqlstr += " AND M.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi)+ "),"+
                        "\r\n"+
                    "CEZA AS (SELECT SUM(M.SONUCTOPLAM) TOPLAM"+
                            "\r\n"+
                            " FROM V_BVKTAHSILATMAKBUZDETAY M"+
                            "\r\n"+
                            " WHERE M.VERGITURU=2"+
                            "\r\n"+
                            " AND M.IPTALDURUMU=0"+
                            "\r\n"+
                            " AND M.VEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id);
            if (pType.VezneOdemeSekli > 0)
            {
                Sqlstr += "AND M.ODEMESEKLI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneOdemeSekli);
            }

            Sqlstr += " AND M.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + "),"+
                    "\r\n"+
                    "AVANS AS (SELECT SUM(M.SONUCTOPLAM) TOPLAM"+
                            "\r\n"+
                            " FROM V_BVKTAHSILATMAKBUZDETAY M"+
                            "\r\n"+
                            " WHERE M.VERGITURU=3"+
                            "\r\n"+
                            " AND M.IPTALDURUMU=0"+
                            "\r\n"+
                            " AND M.VEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id);
            if (pType.VezneOdemeSekli > 0)
            {
                Sqlstr += "AND M.ODEMESEKLI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneOdemeSekli);
            }

            Sqlstr +=" AND M.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi)+ "),"+
                    "\r\n"+
                    "ADIEMANET AS (SELECT SUM(M.SONUCTOPLAM) TOPLAM"+
                            "\r\n"+
                            " FROM V_BVKTAHSILATMAKBUZDETAY M"+
                            "\r\n"+
                            " WHERE M.VERGITURU=4"+
                            "\r\n"+
                            " AND M.IPTALDURUMU=0"+
                            "\r\n"+
                            " AND M.VEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id);
            if (pType.VezneOdemeSekli > 0)
            {
                Sqlstr += " AND M.ODEMESEKLI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneOdemeSekli);
            }

            // CTE names match VERGITURU values: VERGI 1, CEZA 2, AVANS 3, ADIEMANET 4, CARIGELIRI
            // 5, KISIBORCU 6, UCRET 7, HARC 8, ALTYAPI 9, OTOPARK 10, HAL 11, KANUNIPAYLAR 12. The
            // result columns carry the same names.
            Sqlstr += " AND M.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + "),"+
                     "\r\n"+
                    "CARIGELIRI AS (SELECT SUM(M.SONUCTOPLAM) TOPLAM"+
                            "\r\n"+
                            " FROM V_BVKTAHSILATMAKBUZDETAY M"+
                            "\r\n"+
                            " WHERE M.VERGITURU=5"+
                            "\r\n"+
                            " AND M.IPTALDURUMU=0"+
                            "\r\n"+
                            " AND M.VEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id);

            if (pType.VezneOdemeSekli > 0)
            {
                Sqlstr += " AND M.ODEMESEKLI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneOdemeSekli);
            }

            Sqlstr +=" AND M.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + "),"+
                    "\r\n"+
                    "KISIBORCU AS (SELECT SUM(M.SONUCTOPLAM) TOPLAM"+
                            "\r\n"+
                            " FROM V_BVKTAHSILATMAKBUZDETAY M"+
                            "\r\n"+
                            " WHERE M.VERGITURU=6"+
                            "\r\n"+
                            " AND M.IPTALDURUMU=0"+
                            "\r\n"+
                            " AND M.VEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id);

            if (pType.VezneOdemeSekli > 0)
            {
                Sqlstr += " AND M.ODEMESEKLI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneOdemeSekli);
            }

            Sqlstr += " AND M.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + "),"+
                    "\r\n"+
                    "UCRET AS (SELECT SUM(M.SONUCTOPLAM) TOPLAM"+
                            "\r\n"+
                            " FROM V_BVKTAHSILATMAKBUZDETAY M"+
                            "\r\n"+
                            " WHERE M.VERGITURU=7"+
                            "\r\n"+
                            " AND M.IPTALDURUMU=0"+
                            "\r\n"+
                            " AND M.VEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id);

            if (pType.VezneOdemeSekli > 0)
            {
                Sqlstr += " AND M.ODEMESEKLI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneOdemeSekli);
            }

            Sqlstr +=" AND M.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + "),"+
                    "\r\n"+
                    "HARC AS (SELECT SUM(M.SONUCTOPLAM) TOPLAM"+
                            "\r\n"+
                            " FROM V_BVKTAHSILATMAKBUZDETAY M"+
                            "\r\n"+
                            " WHERE M.VERGITURU=8"+
                            "\r\n"+
                            " AND M.IPTALDURUMU=0"+
                            "\r\n"+
                            " AND M.VEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id);

            if (pType.VezneOdemeSekli > 0)
            {
                Sqlstr += "AND M.ODEMESEKLI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneOdemeSekli);
            }

            // The date filter compares MAKBUZTARIHI for equality with the formatted request date,
            // so a single day is summed.
            Sqlstr += " AND M.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + "),"+
                    "\r\n"+
                    "ALTYAPI AS (SELECT SUM(M.SONUCTOPLAM) TOPLAM"+
                            "\r\n"+
                            " FROM V_BVKTAHSILATMAKBUZDETAY M"+
                            "\r\n"+
                            " WHERE M.VERGITURU=9"+
                            "\r\n"+
                            " AND M.IPTALDURUMU=0"+
                            "\r\n"+
                            " AND M.VEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id);

            if (pType.VezneOdemeSekli > 0)
            {
                Sqlstr += "AND M.ODEMESEKLI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneOdemeSekli);
            }

            Sqlstr +=" AND M.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + "),"+
                    "\r\n"+
                    "OTOPARK AS (SELECT SUM(M.SONUCTOPLAM) TOPLAM"+
                            "\r\n"+
                            " FROM V_BVKTAHSILATMAKBUZDETAY M"+
                            "\r\n"+
                            " WHERE M.VERGITURU=10"+
                            "\r\n"+
                            " AND M.IPTALDURUMU=0"+
                            "\r\n"+
                            " AND M.VEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id);

            if (pType.VezneOdemeSekli > 0)
            {
                Sqlstr += " AND M.ODEMESEKLI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneOdemeSekli);
            }

            Sqlstr +=" AND M.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + "),"+ 
                    "\r\n"+
                    "HAL AS (SELECT SUM(M.SONUCTOPLAM) TOPLAM"+
                            "\r\n"+
                            " FROM V_BVKTAHSILATMAKBUZDETAY M"+
                            "\r\n"+
                            " WHERE M.VERGITURU=11"+
                            "\r\n"+
                            " AND M.IPTALDURUMU=0"+
                            "\r\n"+
                            " AND M.VEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id);

            if (pType.VezneOdemeSekli > 0)
            {
                Sqlstr += "AND M.ODEMESEKLI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneOdemeSekli);
            }

            // KANUNIPAYLAR, VERGITURU 12, is the last CTE. It is closed with ")" alone because the
            // main SELECT follows.
            Sqlstr += " AND M.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi)+ "),"+
                    "\r\n"+
                    "KANUNIPAYLAR AS (SELECT SUM(M.SONUCTOPLAM) TOPLAM"+
                            "\r\n"+
                            "FROM V_BVKTAHSILATMAKBUZDETAY M"+
                            "\r\n"+
                            "WHERE M.VERGITURU=12"+
                            "\r\n"+
                            "AND M.IPTALDURUMU=0"+
                            "\r\n"+
                            " AND M.VEZNEID = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id);


            if (pType.VezneOdemeSekli > 0)
            {
                Sqlstr += "AND M.ODEMESEKLI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneOdemeSekli);
            }

            // Each CTE is an aggregate without GROUP BY, so it yields one row even when nothing
            // matches, with TOPLAM NULL. The comma join of twelve one-row CTEs is therefore one
            // row, and NVL turns each NULL into 0. For example, VERGITURU 1 lines of 100 and 50
            // and nothing else give VERGI 150 and 0 in the other eleven columns.
            Sqlstr +=" AND M.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + ")"+
                    "\r\n"+
                    "\r\n"+
                    "SELECT NVL(V.TOPLAM,0) VERGI,NVL(C.TOPLAM,0) CEZA,NVL(A.TOPLAM,0) AVANS,NVL(AE.TOPLAM,0) ADIEMANET,"+
                             "\r\n"+
                            "NVL(CG.TOPLAM,0) CARIGELIRI,NVL(KB.TOPLAM,0) KISIBORCU,NVL(U.TOPLAM,0) UCRET,NVL(H.TOPLAM,0) HARC,"+
                            "\r\n"+
                            " NVL(AY.TOPLAM,0) ALTYAPI,NVL(O.TOPLAM,0) OTOPARK,NVL(HAL.TOPLAM,0) HAL,NVL(KP.TOPLAM,0) KANUNIPAYLAR"+
                            "\r\n"+
                            "FROM VERGI V,CEZA C,AVANS A,ADIEMANET AE,CARIGELIRI CG,KISIBORCU KB,UCRET U,HARC H,ALTYAPI AY,OTOPARK O,HAL,KANUNIPAYLAR KP";

            DataTable dt = new DataTable();
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            // The table is named VEZNETURUTOPLAMLAR, the same name and columns
            // VezneMakbuzVergiTuruKasaIcmal uses. It is the only table in Data.
            dt.TableName = "VEZNETURUTOPLAMLAR";
            nesTahsilatIslemType.Data.Tables.Add(dt);

            return nesTahsilatIslemType;
        }
        #endregion


        #region Svc_TahsilatKayit Tahsilat Ana ekrandan faturaların tahsil edilmesi  ########################################################################################################################################

        public TahsilatIslemiType TahsilatKayit(TahsilatIslemiType pType)
        {
            // The transaction timeout is one minute, raised to ten minutes when more than 1000
            // debts are selected. For example, 1000 keeps one minute and 1001 gets ten.
            TimeSpan ts = new TimeSpan(0, 1, 0);
            if (pType.TahsilatBorcSecilenler.Count > 1000) ts = new TimeSpan(0, 10, 0);
            TahsilatIslemiType nesTahsilatIslemType = new TahsilatIslemiType();
            //******Servis isteği kontrolü
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //******
            string LogIslemNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);
            //vezne
            nesTahsilatIslemType.Vezne = new Tahsilat.WS.CIslem.TahsilatVezneCI().OkuKey(pType.Vezne.Kodu);
            // The vezne is read here by code, whereas the summaries read it by Id.
            if (!nesTahsilatIslemType.Vezne.KayitVarmi)
            {
                nesTahsilatIslemType.IslemSonuc = true;
                nesTahsilatIslemType.IslemSonucAciklama = "Vezne kodu tanımsız..(TahsilatIslemiSV.Svc_TahsilatKayit)";
                return nesTahsilatIslemType;
            }
            //******sicil kontrol
            nesTahsilatIslemType.Sicil = new  BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.SicilKodu);
            // The sicil is read by SicilKodu for every IslemTuru, including type 5, where it is
            // later replaced.
            if (!nesTahsilatIslemType.Sicil.KayitVarmi)
            {
                nesTahsilatIslemType.IslemSonuc = true;
                nesTahsilatIslemType.IslemSonucAciklama = "Sicil tanımlı değil(TahsilatIslemiSV.Svc_TahsilatKayit)";
                return nesTahsilatIslemType;
            }
            //****

            Int64 AboneId = 0;
            // For IslemTuru 2, the subscriber must exist in SUABONETANITIMI with SBTBOLGEID 1 and
            // the given ABONEKODU. Its ID becomes the header's AboneId; other types keep AboneId
            // 0.
            if (pType.IslemTuru == 2)
            {
                //******Abone kontrol
                string Sqlstr = "Select ID FROM SUABONETANITIMI "+
                            " WHERE ID > 0 "+
                                  " AND SBTBOLGEID = " + 1 +
                                  " AND ABONEKODU = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.AboneKodu);
                DataTable dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);

                if (dt.Rows.Count == 0)
                {
                    nesTahsilatIslemType.IslemSonuc = true;
                    nesTahsilatIslemType.IslemSonucAciklama = "Abone tanımlı değil(TahsilatIslemiSV.Svc_TahsilatKayit)";
                    return nesTahsilatIslemType;
                }
                // If several rows match, the first row's ID is used.
                AboneId = Kent.Common.ObjeDonustur.KentLong(dt.Rows[0]["ID"]);
            }

            //****Odeme Tipi kontrol

            if (Kent.Common.ObjeDonustur.KentInt(pType.VezneOdemeTipi) <= 0)
            {
                // The payment type must convert to a positive int. This check runs before the
                // express-vezne branch, so a zero type stops type 5 as well.
                nesTahsilatIslemType.IslemSonuc = true;
                nesTahsilatIslemType.IslemSonucAciklama = "Ödeme tipi tanımlı değil";
                return nesTahsilatIslemType;
            }

            //Ekspres Vezne
            if (pType.IslemTuru == 5)
            {
                // For the express vezne, the region given in BolgeId must exist. The beyan and its
                // detail record are then read in the same order as in BorcOku.
                SabitTanitimlar.Lib.CLib.SbtBolgeCL nesSbtBolgeCL = new SabitTanitimlar.WS.CIslem.SbtBolgeCI().OkuId(pType.BolgeId);
                if (!nesSbtBolgeCL.KayitVarmi)
                {
                    nesTahsilatIslemType.IslemSonuc = true;
                    nesTahsilatIslemType.IslemSonucAciklama = "Bölge tanımlı değil(TahsilatIslemiSV.Svc_TahsilatKayit)";
                    return nesTahsilatIslemType;
                }

                //BeyanNo
                Int64 SicilId = nesTahsilatIslemType.Sicil.Id;
                SabitTanitimlar.Lib.CLib.GelirBeyanTipleri nesGelirBeyanTipleri = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri();
                nesTahsilatIslemType.Beyan = new BireyKurum.WS.CIslem.BvkBeyanCI().SicilBeyanTipiOkuKey(pType.BolgeId, SicilId, nesGelirBeyanTipleri.BeyanTipi_EksprezVezne, pType.IslemNosu);
                if (!nesTahsilatIslemType.Beyan.KayitVarmi)
                {
                    nesTahsilatIslemType.IslemSonuc = true;
                    nesTahsilatIslemType.IslemSonucAciklama = "İşlem numarası tanımsız..(TahsilatIslemiSV.Svc_TahsilatKayit)";
                    return nesTahsilatIslemType;
                }
                //
                nesTahsilatIslemType.EkspresVezne = new BireyKurum.WS.CIslem.BvkBeyanDetayEkspresVezneCI().OkuId(nesTahsilatIslemType.Beyan.Id);
                if (!nesTahsilatIslemType.EkspresVezne.KayitVarmi)
                {
                    nesTahsilatIslemType.IslemSonuc = true;
                    nesTahsilatIslemType.IslemSonucAciklama = "İşlem numarası detay bilgileri tanımsız..(TahsilatIslemiSV.Svc_TahsilatKayit)";
                    return nesTahsilatIslemType;
                }
                // The sicil is replaced by a new object holding only Id 1. The header's SicilId
                // and Sicil therefore point to that fixed sicil and carry no fields from the
                // record read by code.
                nesTahsilatIslemType.Sicil = new BireyKurum.Lib.CLib.BvkSicilCL();
                nesTahsilatIslemType.Sicil.Id = 1;
            }
            //Ekspres Vezne

            TahsilatKayitMakbuzBaslik nesTahsilatKayitMakbuzBaslik = new TahsilatKayitMakbuzBaslik();
            // The header's year comes from VezneMakbuzTarihi, not from OdemeTarihi.
            nesTahsilatKayitMakbuzBaslik.TahsilatYili = Kent.Common.ObjeDonustur.KentDateYil(pType.VezneMakbuzTarihi);
            nesTahsilatKayitMakbuzBaslik.MakbuzKesilirmi = "H";
            nesTahsilatKayitMakbuzBaslik.MakbuzNoNasilOlussun = "VEZNEMAKBUZBASLIKSON";

            // A VezneMakbuzKesilirmi of 1 switches MakbuzKesilirmi to E and clears
            // MakbuzNoNasilOlussun. Any other value keeps H and VEZNEMAKBUZBASLIKSON, and
            // TahsilatIslemiCI.TahsilatKayit decides their effect.
            if (pType.VezneMakbuzKesilirmi == 1)
            {
                nesTahsilatKayitMakbuzBaslik.MakbuzKesilirmi = "E";
                nesTahsilatKayitMakbuzBaslik.MakbuzNoNasilOlussun = "";
            }
            nesTahsilatKayitMakbuzBaslik.OdemeSekli = pType.VezneOdemeSekli;
            nesTahsilatKayitMakbuzBaslik.OdemeTipi = pType.VezneOdemeTipi;
            nesTahsilatKayitMakbuzBaslik.KesilecekSeri = pType.VezneMakbuzSeri;
            nesTahsilatKayitMakbuzBaslik.MakbuzTarihi = Kent.Common.ObjeDonustur.KentDate(pType.VezneMakbuzTarihi);
            nesTahsilatKayitMakbuzBaslik.OdemeTarihi = Kent.Common.ObjeDonustur.KentDate(pType.OdemeTarihi);
            nesTahsilatKayitMakbuzBaslik.OdemeNo = pType.VezneOdemeNosu;
            nesTahsilatKayitMakbuzBaslik.BankaId = pType.VezneBankaOdemeId;
            nesTahsilatKayitMakbuzBaslik.BankaTahsilatIslemNo = "";
            nesTahsilatKayitMakbuzBaslik.MakbuzMesaji = pType.MakbuzMesaji;
            nesTahsilatKayitMakbuzBaslik.EkspresVezneIslemNosu = pType.IslemNosu;
            nesTahsilatKayitMakbuzBaslik.EkspresVezneBeyanId = 0;
            // EkspresVezneBeyanId stays 0 unless the express-vezne record has a positive BeyanId.
            // For IslemTuru 5 that record was read above.
            if (nesTahsilatIslemType.EkspresVezne.BeyanId > 0)
                nesTahsilatKayitMakbuzBaslik.EkspresVezneBeyanId = nesTahsilatIslemType.EkspresVezne.BeyanId;
            nesTahsilatKayitMakbuzBaslik.AboneId = AboneId;
            nesTahsilatKayitMakbuzBaslik.SicilId = nesTahsilatIslemType.Sicil.Id;
            nesTahsilatKayitMakbuzBaslik.VezneId = nesTahsilatIslemType.Vezne.Id;
            nesTahsilatKayitMakbuzBaslik.VezneAdi = nesTahsilatIslemType.Vezne.Adi;
            nesTahsilatKayitMakbuzBaslik.Sicil = nesTahsilatIslemType.Sicil;
            //****************************************************
            TahsilatKayitSonuc nesTahsilatKayitSonuc = new TahsilatKayitSonuc();
            // RequiresNew opens a transaction of its own, separate from any ambient one, with the
            // timeout chosen at the top. Work that enlists in it commits together at Complete or
            // rolls back together.
            using (TransactionScope TScope = new TransactionScope(TransactionScopeOption.RequiresNew, ts))
            {
                //****
                nesTahsilatKayitMakbuzBaslik.LogIslemNo = LogIslemNo;
                // LogIslemNo, the tick count of DateTime.Now as text taken once per call, is set
                // on the header before the save. The selected debts and ServisKontrol are passed
                // along with it.
                nesTahsilatKayitSonuc = new Tahsilat.WS.CIslem.TahsilatIslemiCI().TahsilatKayit(nesTahsilatKayitMakbuzBaslik, pType.TahsilatBorcSecilenler, pType.ServisKontrol);
                //****
                if (nesTahsilatKayitSonuc.HataKodu > 0)
                {
                    // A positive HataKodu disposes the scope without Complete, which rolls back
                    // the enlisted work. The error text from TahsilatKayit goes back to the
                    // client.
                    nesTahsilatIslemType.IslemSonuc = true;
                    nesTahsilatIslemType.IslemSonucAciklama = nesTahsilatKayitSonuc.HataAciklama;
                    TScope.Dispose();
                    return nesTahsilatIslemType;
                }
                // Complete only marks the work for commit. The commit happens when the using block
                // disposes the scope.
                TScope.Complete();
            }

            nesTahsilatIslemType.HesaplananMakbuzSeri = pType.VezneMakbuzSeri;
            nesTahsilatIslemType.HesaplananIlkMakbuzNosu = nesTahsilatKayitSonuc.IlkMakbuzNo;
            nesTahsilatIslemType.HesaplananSonMakbuzNosu = nesTahsilatKayitSonuc.SonMakbuzNo;
            nesTahsilatIslemType.HesaplananMakbuzToplami = nesTahsilatKayitSonuc.MakbuzlarinToplami;
            nesTahsilatIslemType.HesaplananMakbuzNosu = 0;
            // A single receipt number is reported only when the first and last numbers match. For
            // example, Ilk 250 and Son 250 give 250, while Ilk 250 and Son 252 give 0, leaving the
            // range fields.
            if (nesTahsilatKayitSonuc.IlkMakbuzNo == nesTahsilatKayitSonuc.SonMakbuzNo)
                nesTahsilatIslemType.HesaplananMakbuzNosu = nesTahsilatKayitSonuc.SonMakbuzNo;
            //vezne
            nesTahsilatIslemType.Vezne = new Tahsilat.WS.CIslem.TahsilatVezneCI().OkuKey(pType.Vezne.Kodu);
            // This second vezne read runs after the commit, so it returns the stored state after
            // the save. An error here does not undo the saved collection.
            if (!nesTahsilatIslemType.Vezne.KayitVarmi)
            {
                nesTahsilatIslemType.IslemSonuc = true;
                nesTahsilatIslemType.IslemSonucAciklama = "Vezne kodu tanımsız..(TahsilatIslemiSV.Svc_TahsilatKayit)";
                return nesTahsilatIslemType;
            }

            return nesTahsilatIslemType;
        }
        #endregion


        #region Svc_VezneMakbuzVergiTuruKasaIcmal Tahsilat Ana ekrandan makbuz icmallerinin gösterilmesi  ########################################################################################################################################

        public TahsilatIslemiType VezneMakbuzVergiTuruKasaIcmal(TahsilatIslemiType pType)
        {
            // Produces the same twelve-column VERGITURU summary as VezneMakbuzVergiTuruIcmal, but
            // over every vezne that shares a kasa with the requested one through
            // TAHSKASAVEZNEYETKI. For example, if vezne 7 is in kasa 2 and kasa 2 also links
            // veznes 8 and 9, lines of 7, 8 and 9 are summed. A vezne in no kasa gives an empty
            // VEZNELER and 0 in all twelve columns.
            TahsilatIslemiType nesTahsilatIslemType = new TahsilatIslemiType();
            //******Servis isteği kontrolü
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            //******

            //vezne
            nesTahsilatIslemType.Vezne = new Tahsilat.WS.CIslem.TahsilatVezneCI().OkuId(pType.Vezne.Id);
            if (!nesTahsilatIslemType.Vezne.KayitVarmi)
            {
                nesTahsilatIslemType.IslemSonuc = true;
                nesTahsilatIslemType.IslemSonucAciklama = "Vezne tanımsız..(TahsilatIslemiSV.Svc_VezneMakbuzIcmal)";
                return nesTahsilatIslemType;
            }

            //vezne tarihi
            if (!Kent.Common.ObjeDonustur.KentIsDate(pType.VezneMakbuzTarihi))
            {
                nesTahsilatIslemType.IslemSonuc = true;
                nesTahsilatIslemType.IslemSonucAciklama = "Vezne makbuz tarihi tanımsız..(TahsilatIslemiSV.Svc_VezneMakbuzIcmal)";
                return nesTahsilatIslemType;
            }


            //Makbuzlar icmal  Normal
            string Sqlstr = "";

            //vergi turu 1
            //vergi turu 2
            //ceza
            //vergi turu 3
            //avans
            //vergi turu 4
            //adiemanet
            //vergi turu 5
            //carigelirleri
            //vergi turu 6
            //kisiborcu
            //vergi turu 7
            //ucret
            //vergi turu 8
            //harç
            //vergi turu 9
            //altyapi
            //vergi turu 10
            //otopark
            //vergi turu 11
            //hal           
            Sqlstr = "";

            // VEZNELER lists each vezne once even if the vezne is reachable through several
            // kasas, so joining on it adds that vezne's lines only once.
            Sqlstr = "WITH KASA AS(SELECT TAHSKASAID"+
                            "\r\n"+
                            "FROM TAHSKASAVEZNEYETKI"+
                            "\r\n"+
                            "WHERE TAHSVEZNEID="+ BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.Vezne.Id) +"),"+
                        "\r\n"+        
                        "VEZNELER AS(SELECT DISTINCT T.TAHSVEZNEID"+
                            "\r\n"+
                            "FROM TAHSKASAVEZNEYETKI T,KASA K "+
                            "\r\n"+
                            "WHERE T.TAHSKASAID=K.TAHSKASAID ),"+
                        "\r\n"+
                        "\r\n"+
                        "VERGI AS (SELECT SUM(M.SONUCTOPLAM) TOPLAM"+
                            "\r\n"+
                            "FROM V_BVKTAHSILATMAKBUZDETAY M, VEZNELER V "+
                            "\r\n"+
                            "WHERE V.TAHSVEZNEID=M.VEZNEID "+
                            "\r\n"+
                            "AND M.VERGITURU=1 "+
                            "\r\n"+
                            "AND M.VEZNEID IS NOT NULL "+
                            "\r\n"+
                            "AND M.IPTALDURUMU=0";

            // The optional payment-form filter works as in VezneMakbuzVergiTuruIcmal. It is added
            // to all twelve CTEs so the columns stay comparable.
            if (pType.VezneOdemeSekli > 0)
            {
                Sqlstr += " AND M.ODEMESEKLI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneOdemeSekli);
            }

            // Each CTE joins the view to VEZNELER on VEZNEID, so a line counts once for each
            // matching VEZNELER row.
            Sqlstr += " AND M.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + "),"+
                    "\r\n"+
                    "CEZA AS (SELECT SUM(M.SONUCTOPLAM) TOPLAM"+
                            "\r\n"+
                            "FROM V_BVKTAHSILATMAKBUZDETAY M, VEZNELER V "+
                            "\r\n"+
                            "WHERE V.TAHSVEZNEID=M.VEZNEID "+
                            "\r\n"+
                            "AND M.VERGITURU=2 "+
                            "\r\n"+
                            "AND M.VEZNEID IS NOT NULL "+
                            "\r\n"+
                            "AND M.IPTALDURUMU=0";
            if (pType.VezneOdemeSekli > 0)
            {
                Sqlstr += " AND M.ODEMESEKLI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneOdemeSekli);
            }

            Sqlstr += " AND M.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + "),"+
                        "\r\n"+
                        "AVANS AS (SELECT SUM(M.SONUCTOPLAM) TOPLAM"+
                            "\r\n"+
                            "FROM V_BVKTAHSILATMAKBUZDETAY M, VEZNELER V "+
                            "\r\n"+
                            "WHERE V.TAHSVEZNEID=M.VEZNEID "+
                            "\r\n"+
                            "AND M.VERGITURU=3 "+
                            "\r\n"+
                            "AND M.VEZNEID IS NOT NULL "+
                            "\r\n"+
                            "AND M.IPTALDURUMU=0";
            if (pType.VezneOdemeSekli > 0)
            {
                Sqlstr += " AND M.ODEMESEKLI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneOdemeSekli);
            }

            Sqlstr += " AND M.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + "),"+
                        "\r\n"+
                        "ADIEMANET AS (SELECT SUM(M.SONUCTOPLAM) TOPLAM"+
                            "\r\n"+
                            "FROM V_BVKTAHSILATMAKBUZDETAY M, VEZNELER V "+
                            "\r\n"+
                            "WHERE V.TAHSVEZNEID=M.VEZNEID "+
                            "\r\n"+
                            "AND M.VERGITURU=4 "+
                            "\r\n"+
                            "AND M.VEZNEID IS NOT NULL "+
                            "\r\n"+
                            "AND M.IPTALDURUMU=0";
            if (pType.VezneOdemeSekli > 0)
            {
                Sqlstr += " AND M.ODEMESEKLI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneOdemeSekli);
            }

            Sqlstr += " AND M.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + "),"+
                        "\r\n"+
                        "CARIGELIRI AS (SELECT SUM(M.SONUCTOPLAM) TOPLAM"+
                            "\r\n"+
                            "FROM V_BVKTAHSILATMAKBUZDETAY M, VEZNELER V "+
                            "\r\n"+
                            "WHERE V.TAHSVEZNEID=M.VEZNEID "+
                            "\r\n"+
                            "AND M.VERGITURU=5 "+
                            "\r\n"+
                            "AND M.VEZNEID IS NOT NULL "+
                            "\r\n"+
                            "AND M.IPTALDURUMU=0";

            if (pType.VezneOdemeSekli > 0)
            {
                Sqlstr += " AND M.ODEMESEKLI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneOdemeSekli);
            }

            Sqlstr += " AND M.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + "),"+
                        "\r\n"+
                        "KISIBORCU AS (SELECT SUM(M.SONUCTOPLAM) TOPLAM"+
                            "\r\n"+
                            "FROM V_BVKTAHSILATMAKBUZDETAY M, VEZNELER V "+
                            "\r\n"+
                            "WHERE V.TAHSVEZNEID=M.VEZNEID "+
                            "\r\n"+
                            "AND M.VERGITURU=6 "+
                            "\r\n"+
                            "AND M.VEZNEID IS NOT NULL "+
                            "\r\n"+
                            "AND M.IPTALDURUMU=0";

            if (pType.VezneOdemeSekli > 0)
            {
                Sqlstr += " AND M.ODEMESEKLI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneOdemeSekli);
            }

            Sqlstr += " AND M.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + "),"+
                        "\r\n"+
                        "UCRET AS (SELECT SUM(M.SONUCTOPLAM) TOPLAM"+
                            "\r\n"+
                            "FROM V_BVKTAHSILATMAKBUZDETAY M, VEZNELER V "+
                            "\r\n"+
                            "WHERE V.TAHSVEZNEID=M.VEZNEID "+
                            "\r\n"+
                            "AND M.VERGITURU=7 "+
                            "\r\n"+
                            "AND M.VEZNEID IS NOT NULL "+
                            "\r\n"+
                            "AND M.IPTALDURUMU=0";

            if (pType.VezneOdemeSekli > 0)
            {
                Sqlstr += " AND M.ODEMESEKLI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneOdemeSekli);
            }

            Sqlstr += " AND M.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + "),"+
                        "\r\n"+
                        "HARC AS (SELECT SUM(M.SONUCTOPLAM) TOPLAM"+
                            "\r\n"+
                            "FROM V_BVKTAHSILATMAKBUZDETAY M, VEZNELER V "+
                            "\r\n"+
                            "WHERE V.TAHSVEZNEID=M.VEZNEID "+
                            "\r\n"+
                            "AND M.VERGITURU=8 "+
                            "\r\n"+
                            "AND M.VEZNEID IS NOT NULL "+
                            "\r\n"+
                            "AND M.IPTALDURUMU=0";

            if (pType.VezneOdemeSekli > 0)
            {
                Sqlstr += " AND M.ODEMESEKLI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneOdemeSekli);
            }

            // ALTYAPI, OTOPARK and HAL list the IPTALDURUMU and VEZNEID conditions in the reverse
            // order; the filtering is the same.
            Sqlstr += " AND M.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + "),"+
                        "\r\n"+
                        "ALTYAPI AS (SELECT SUM(M.SONUCTOPLAM) TOPLAM"+
                            "\r\n"+
                            "FROM V_BVKTAHSILATMAKBUZDETAY M, VEZNELER V "+
                            "\r\n"+
                            "WHERE V.TAHSVEZNEID=M.VEZNEID "+
                            "\r\n"+
                            "AND M.VERGITURU=9 "+
                            "\r\n"+
                            "AND M.IPTALDURUMU=0"+
                            "\r\n"+
                            "AND M.VEZNEID IS NOT NULL";

            if (pType.VezneOdemeSekli > 0)
            {
                Sqlstr += " AND M.ODEMESEKLI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneOdemeSekli);
            }

            Sqlstr += " AND M.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + "),"+
                        "\r\n"+
                        "OTOPARK AS (SELECT SUM(M.SONUCTOPLAM) TOPLAM"+
                            "\r\n"+
                            "FROM V_BVKTAHSILATMAKBUZDETAY M, VEZNELER V "+
                            "\r\n"+
                            "WHERE V.TAHSVEZNEID=M.VEZNEID "+
                            "\r\n"+
                            "AND M.VERGITURU=10"+
                            "\r\n"+
                            "AND M.IPTALDURUMU=0 "+
                            "\r\n"+
                            "AND M.VEZNEID IS NOT NULL";

            if (pType.VezneOdemeSekli > 0)
            {
                Sqlstr += " AND M.ODEMESEKLI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneOdemeSekli);
            }

            Sqlstr += " AND M.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + "),"+
                        "\r\n"+
                        "HAL AS (SELECT SUM(M.SONUCTOPLAM) TOPLAM"+
                            "\r\n"+
                            "FROM V_BVKTAHSILATMAKBUZDETAY M, VEZNELER V "+
                            "\r\n"+
                            "WHERE V.TAHSVEZNEID=M.VEZNEID "+
                            "\r\n"+
                            "AND M.VERGITURU=11"+
                            "\r\n"+
                            "AND M.IPTALDURUMU=0"+
                            "\r\n"+
                            "AND M.VEZNEID IS NOT NULL";

            if (pType.VezneOdemeSekli > 0)
            {
                Sqlstr += " AND M.ODEMESEKLI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneOdemeSekli);
            }

            Sqlstr += " AND M.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + "),"+
                        "\r\n"+
                        "KANUNIPAYLAR AS (SELECT SUM(M.SONUCTOPLAM) TOPLAM"+
                            "\r\n"+
                            "FROM V_BVKTAHSILATMAKBUZDETAY M, VEZNELER V "+
                            "\r\n"+
                            "WHERE V.TAHSVEZNEID=M.VEZNEID "+
                            "\r\n"+
                            "AND M.VERGITURU=12"+
                            "\r\n"+
                            "AND M.VEZNEID IS NOT NULL"+
                            "\r\n"+
                            "AND M.IPTALDURUMU=0";

            if (pType.VezneOdemeSekli > 0)
            {
                Sqlstr += " AND M.ODEMESEKLI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneOdemeSekli);
            }

            // The closing SELECT matches the single-vezne version column for column. Each one-row
            // CTE joins into one result row, with NVL giving 0 for empty sums.
            Sqlstr += " AND M.MAKBUZTARIHI = " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pType.VezneMakbuzTarihi) + ")"+
                        "\r\n"+
                        "\r\n"+
                        "SELECT NVL(V.TOPLAM,0) VERGI,NVL(C.TOPLAM,0) CEZA,NVL(A.TOPLAM,0) AVANS,NVL(AE.TOPLAM,0) ADIEMANET,"+
                                "\r\n"+
                                "NVL(CG.TOPLAM,0) CARIGELIRI,NVL(KB.TOPLAM,0) KISIBORCU,NVL(U.TOPLAM,0) UCRET,NVL(H.TOPLAM,0) HARC,"+
                                "\r\n"+
                                "NVL(AY.TOPLAM,0) ALTYAPI,NVL(O.TOPLAM,0) OTOPARK,NVL(HAL.TOPLAM,0) HAL,NVL(KP.TOPLAM,0) KANUNIPAYLAR"+
                                "\r\n"+
                                "FROM VERGI V,CEZA C,AVANS A,ADIEMANET AE,CARIGELIRI CG,KISIBORCU KB,UCRET U,HARC H,ALTYAPI AY,OTOPARK O,HAL,KANUNIPAYLAR KP";

            DataTable dt = new DataTable();
            dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstr);
            // Uses the same table name, VEZNETURUTOPLAMLAR, as the single-vezne summary, so both
            // results have the same shape.
            dt.TableName = "VEZNETURUTOPLAMLAR";
            nesTahsilatIslemType.Data.Tables.Add(dt);

            return nesTahsilatIslemType;
        }
        #endregion

    }
}
