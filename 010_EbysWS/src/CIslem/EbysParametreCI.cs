/*
 * Reads and saves the settings row of EBYSPARAMETRE, which holds account credentials for external
 * services, file storage paths, numbering and approval flags, the institution's address and
 * contact details, and a logo. OkuId fills an EbysParametreBean from that row and also pulls a
 * signature logo from row 1 of EBYSEIMZAPARAMETRE. Kayit gives a new record the fixed id 1, then
 * runs the bean's GetUpdate SQL with the logo bound as a BLOB parameter. OkuKullanici returns what
 * the database function FNSIFRELE yields for a value the caller supplies, evaluated against the
 * requesting user's SERVISKULLANICI row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Ebys.Lib.CLib;
using Kent.Common;
using Oracle.DataAccess.Client;

namespace Ebys.WS.CIslem
{
    public class EbysParametreCI
    {
        public EbysParametreBean OkuId(long id)
        {
            var returnBean = new EbysParametreBean();
            // The IMZALOGO subquery always reads row 1 of EBYSEIMZAPARAMETRE, whatever id is asked
            // for, and gives NULL if that row or its logo is absent.
            var strSql ="SELECT A.*,(SELECT LOGO FROM EBYSEIMZAPARAMETRE WHERE ID=1) AS IMZALOGO FROM EBYSPARAMETRE A WHERE A.ID>0 AND A.ID= "+SqlVtIslem.SqlKolonEkle(id);

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(strSql);
            
            if (dt.Rows.Count > 0)
            {
                // ID selects one row; if several came back, the last one's values would remain.
                for (var i = 0; i < dt.Rows.Count; i++)
                {
                    returnBean.KayitVarmi = true;
                  
returnBean.SetDegisenler(returnBean.Id= dt.Rows[i]["ID"].KentDbLong());
returnBean.SetDegisenler(returnBean.TurkKepKullaniciAdi = dt.Rows[i]["TURKKEPKULLANICIADI"].KentDbString());
returnBean.SetDegisenler(returnBean.TurkKepSifresi = dt.Rows[i]["TURKKEPSIFRESI"].KentDbString());
returnBean.SetDegisenler(returnBean.TurkKepYetkiliKodu = dt.Rows[i]["TURKKEPYETKILIKODU"].KentDbString());
returnBean.SetDegisenler(returnBean.PttKepHesabi = dt.Rows[i]["PTTKEPHESABI"].KentDbString());
returnBean.SetDegisenler(returnBean.PttKepYetkiliTc = dt.Rows[i]["PTTKEPYETKILITC"].KentDbString());
returnBean.SetDegisenler(returnBean.PttKepParola = dt.Rows[i]["PTTKEPPAROLA"].KentDbString());
// Several properties do not match their column names, for example PttKepSifer from PTTKEPSIFRE,
// Faks from FAXS and DosyalariSayiAlindiktanSonraSil from DOSYALARISAYIDANSONRASIL; a new field
// must use the column name as it appears in the table.
returnBean.SetDegisenler(returnBean.PttKepSifer = dt.Rows[i]["PTTKEPSIFRE"].KentDbString());
returnBean.SetDegisenler(returnBean.DosyaKayitKonumu = dt.Rows[i]["DOSYAKAYITKONUMU"].KentDbString());
returnBean.SetDegisenler(returnBean.ArsivDosyaKayitKonumu = dt.Rows[i]["ARSIVDOSYAKAYITKONUMU"].KentDbString());
// The two logo columns are binary, so DBNull is checked explicitly and the value is cast to
// byte[]; a missing logo is stored as null rather than an empty array.
if (!Convert.IsDBNull(dt.Rows[i]["LOGO"]))
                    { returnBean.SetDegisenler(returnBean.Logo = (byte[])(dt.Rows[i]["LOGO"]));
                    }
                    else { returnBean.SetDegisenler(returnBean.Logo = null);
                    }
if (!Convert.IsDBNull(dt.Rows[i]["IMZALOGO"]))
                    { returnBean.SetDegisenler(returnBean.Imzalogo = (byte[])(dt.Rows[i]["IMZALOGO"]));
                    }
                    else { returnBean.SetDegisenler(returnBean.Imzalogo = null);
                    }
// Flag and type columns are read as long through KentDbLong, like the ids.
returnBean.SetDegisenler(returnBean.ImzaTur = dt.Rows[i]["IMZATUR"].KentDbLong());
returnBean.SetDegisenler(returnBean.EImzaDogrulamaAdresi = dt.Rows[i]["EIMZADOGRULAMAADRESI"].KentDbString());
returnBean.SetDegisenler(returnBean.KaysisKullaniciKodu = dt.Rows[i]["KAYSISKULLANICIKODU"].KentDbString());
returnBean.SetDegisenler(returnBean.KaysisKullaniciSifre = dt.Rows[i]["KAYSISKULLANICISIFRESI"].KentDbString());
returnBean.SetDegisenler(returnBean.GidenKurumIciDisiAyniNumara = dt.Rows[i]["GIDENKURUMICIDISIAYNINUMARA"].KentDbLong());
returnBean.SetDegisenler(returnBean.OlurlardaBirimOtoOnayla = dt.Rows[i]["OLURLARDABIRIMOTOMATIKONAY"].KentDbLong());
returnBean.SetDegisenler(returnBean.YazismaKodu = dt.Rows[i]["YAZISMAKODU"].KentDbLong());
returnBean.SetDegisenler(returnBean.Adres = dt.Rows[i]["ADRES"].KentDbString());
returnBean.SetDegisenler(returnBean.AdresIl = dt.Rows[i]["ADRESIL"].KentDbString());
returnBean.SetDegisenler(returnBean.AdresIlce = dt.Rows[i]["ADRESILCE"].KentDbString());
returnBean.SetDegisenler(returnBean.WebAdresi = dt.Rows[i]["WEBADRESI"].KentDbString());
returnBean.SetDegisenler(returnBean.Eposta = dt.Rows[i]["EPOSTA"].KentDbString());
returnBean.SetDegisenler(returnBean.Telefon = dt.Rows[i]["TELEFON"].KentDbString());
returnBean.SetDegisenler(returnBean.Faks = dt.Rows[i]["FAXS"].KentDbString());
returnBean.SetDegisenler(returnBean.Slogan = dt.Rows[i]["SLOGAN"].KentDbString());
returnBean.SetDegisenler(returnBean.DosyalariSayiAlindiktanSonraSil = dt.Rows[i]["DOSYALARISAYIDANSONRASIL"].KentDbLong());
returnBean.SetDegisenler(returnBean.NumaraManuelVerilsin = dt.Rows[i]["NUMARAMANUEL"].KentDbLong());
returnBean.SetDegisenler(returnBean.SadeceArsivAktif = dt.Rows[i]["SADECEARSIVAKTIF"].KentDbLong());
returnBean.SetDegisenler(returnBean.ElektronikImzadaParafOnayAktif = dt.Rows[i]["ELEKTRONIKIMZAPARAFONAYAKTIF"].KentDbLong());
returnBean.SetDegisenler(returnBean.IlkKayitKullaniciId = dt.Rows[i]["ILKKAYITKULLANICIID"].KentDbLong());
returnBean.SetDegisenler(returnBean.SonKayitKullaniciId = dt.Rows[i]["SONKAYITKULLANICIID"].KentDbLong());
returnBean.SetDegisenler(returnBean.IlkKayitTarihi= dt.Rows[i]["ILKKAYITTARIHI"].KentDbDate());
returnBean.SetDegisenler(returnBean.SonKayitTarihi= dt.Rows[i]["SONKAYITTARIHI"].KentDbDate());
returnBean.SetDegisenler(returnBean.LinkId = dt.Rows[i]["LINKID"].KentDbLong());
                }
                // The raw DataTable, including the IMZALOGO column, stays on the bean.
                returnBean.DtParametreBilgisi = dt;
            }
            return returnBean;
        }

        
        /// <summary>
        /// Works like the other save methods: the caller's bean is stamped from the request and
        /// returned as the same object, with KayitEdildimi true once the update has run.
        /// </summary>
        public EbysParametreBean Kayit(EbysParametreBean paramDefter, ServisIstek paramIstek)
        {
            var strSql = "";
            var strLog1 = "";
            var returnBean = new EbysParametreBean();
            
            if (paramDefter.KayitVarmi && paramDefter.Id > 0)
            {
                returnBean = OkuId(paramDefter.Id);
                strLog1 = returnBean.GetLog();
            }
			returnBean = new EbysParametreBean();
            returnBean = paramDefter;
            returnBean.SetDegisenler(returnBean.LinkId = paramIstek.LinkNo);
            returnBean.SetDegisenler(returnBean.SonKayitKullaniciId = paramIstek.KullaniciId);
            returnBean.SetDegisenler(returnBean.SonKayitTarihi = paramIstek.SistemTarih);
            returnBean.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            returnBean.SetDegisenlerBosalt("ILKKAYITTARIHI");
            returnBean.KayitEdildimi = false;
				
			// A new settings row always gets ID 1 (IdSabitKeyYok with value 1), so the table is meant
			// to hold a single settings record.
			if (!returnBean.KayitVarmi && ObjeDonustur.KentLong(returnBean.Id )== 0)
            {


                // IdSabitKeyYok with ColValue 1 gives the key 1 rather than a generated one.
                var kentIdRetVal = VtIslem.VtDorlezaId("EBYSPARAMETRE", new KentColumn{ColAd="ID", ColValue=1 }, KentIdIslemTuru.IdSabitKeyYok,null,
                    new List<KentColumn>() {
					new KentColumn{ColAd="ILKKAYITKULLANICIID", ColValue=paramIstek.KullaniciId},
					new KentColumn{ColAd="ILKKAYITTARIHI", ColValue=paramIstek.SistemTarih},
					new KentColumn{ColAd="SONKAYITKULLANICIID", ColValue=paramIstek.KullaniciId},
					new KentColumn{ColAd="SONKAYITTARIHI", ColValue=paramIstek.SistemTarih}
						});

                returnBean.SetDegisenler(returnBean.Id = kentIdRetVal.PkValue);
            }
			
            strSql = returnBean.GetUpdate();
            
            // The command is given a single BLOB parameter, pLOGO, holding returnBean.Logo, so the
            // image bytes travel as a bound value; a null Logo is bound as it is.
            var cmdParam = new List<OracleParameter>();
			var param = new OracleParameter();
			param.OracleDbType = OracleDbType.Blob;
			param.ParameterName = "pLOGO";
			param.Value = returnBean.Logo;                            
			cmdParam.Add(param);
            // The update runs through the static VtIslem helper, so this method opens no
            // connection of its own.
            VtIslem.ExecuteNonQuery(strSql,cmdParam);
			
            returnBean.KayitEdildimi = true;
			
            return returnBean;
        }

		/// <summary>
		/// Returns an empty string without querying when KullaniciBilgi has length 0 or 1, for
		/// example "a"; otherwise it returns FNSIFRELE's result, or an empty string if the user has
		/// no SERVISKULLANICI row.
		/// </summary>
		public string OkuKullanici(EbysParametreBean paramDefter, ServisIstek paramIstek)
		{
			var strSql = "";
			var returnKullanici = "";
			if (paramDefter.KullaniciBilgi.Length > 1)
			{
				var vtIslem = new VtBaglan();
				vtIslem.Open();
				// The value is bound as :pKullaniciBilgi and the user id is written into the text;
				// the SERVISKULLANICI row only supplies a single row for the function to run
				// against.
				strSql = "SELECT FNSIFRELE(:pKullaniciBilgi) AS SIFRE FROM SERVISKULLANICI WHERE ID=" + SqlVtIslem.SqlKolonEkle(paramIstek.KullaniciId);
				vtIslem.CmdIslem.CommandText = strSql;
				vtIslem.CmdIslem.Parameters.Add(new OracleParameter("pKullaniciBilgi", paramDefter.KullaniciBilgi));
				var dr = vtIslem.CmdIslem.ExecuteReader();
				if (dr.HasRows)
				{
					// Only the first row is read, which is enough because ID selects one user.
					if (dr.Read())
					{
                        returnKullanici = ObjeDonustur.KentString(dr["SIFRE"]);
					}
				}
				// The reader is disposed of before the connection it used is closed.
				dr.Dispose();
				dr.Close();
				vtIslem.Close();
			}

			return returnKullanici;
		}
		
		

    } 
} 
