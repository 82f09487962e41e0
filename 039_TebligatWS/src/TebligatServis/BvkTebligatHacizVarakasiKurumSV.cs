/*
 * Exposes the HacizVarakasiKurum institution records. Islem passes a command string to
 * BvkTebligatHacizVarakasiKurumCI: KAYIT saves, OKUID reads by Id and IPTALKURUM calls IptalKurum.
 * OkuKurumlar queries the BVKTEBHACIZKURUM table directly for one KurumTipi. Both methods run
 * ServisIstekIslemCI.IstekKontrol on the request first, and Islem returns null for an unknown
 * command.
 */
using System;
using System.Data;

using Tebligat.Lib.CInterface;
using Tebligat.WS.CIslem;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using Kent.Common;

namespace Tebligat.WS.TebligatServis
{
	///<summary>
	///Bvk Haciz Varakasý Kurum Sinifi
	///</summary> 
	public class BvkTebligatHacizVarakasiKurumSV 
		: IBvkTebligatHacizVarakasiKurumSV
	{

        public TebligatHacizVarakasiKurumType Islem(string komut, TebligatHacizVarakasiKurumType pType)
        {
            TebligatHacizVarakasiKurumType out1 = new TebligatHacizVarakasiKurumType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            String strLogIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            // The log number is stamped before the command is known, so pType.HacizVarakasiKurum
            // must be non-null for every command, OKUID and IPTALKURUM included. If it is null,
            // this line throws NullReferenceException.
            pType.HacizVarakasiKurum.LogIslemNo = strLogIslemNo; pType.HacizVarakasiKurum.SetDegisenler(pType.HacizVarakasiKurum.LogIslemNo);

            if (komut == "KAYIT")
            {
                out1.HacizVarakasiKurum = new BvkTebligatHacizVarakasiKurumCI().Kayit(pType.HacizVarakasiKurum, pType.ServisKontrol);
                // The outcome flag is raised only when Kayit reports a non-empty SonucAciklama,
                // and that text is copied to IslemSonucAciklama; a null SonucAciklama would throw
                // here.
                if (out1.HacizVarakasiKurum.SonucAciklama.Length > 0)
                {
                    out1.IslemSonuc = true;
                    out1.IslemSonucAciklama = out1.HacizVarakasiKurum.SonucAciklama;
                }

                return out1;
            }
            if (komut == "OKUID")
            {
                // OKUID and IPTALKURUM use only the incoming Id and ServisKontrol. Their result
                // comes back in HacizVarakasiKurum, and IslemSonuc is left unset.
                out1.HacizVarakasiKurum = new BvkTebligatHacizVarakasiKurumCI().OkuId(pType.HacizVarakasiKurum.Id, pType.ServisKontrol);

                return out1;
            }
            if (komut == "IPTALKURUM")
            {
                out1.HacizVarakasiKurum = new BvkTebligatHacizVarakasiKurumCI().IptalKurum(pType.HacizVarakasiKurum.Id, pType.ServisKontrol);

                return out1;
            }

            return null;
        }

         /// <summary>
         /// Returns every institution of the requested KurumTipi as a table named DATA. The request
         /// is checked first, as in Islem.
         /// </summary>
         public DataTable OkuKurumlar(TebligatHacizVarakasiKurumType pType)
         {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            TebligatHacizVarakasiKurumType paramcl = new TebligatHacizVarakasiKurumType(); 
            DataTable dt = new DataTable();

             string kom ="";

                 // Rows with ID 0 or below are excluded. The KurumTipi value passes through
                 // SqlVtIslem.SqlKolonEkle before it is appended to the statement.
                 kom= "Select * FROM " + "BVKTEBHACIZKURUM" + " WHERE ID>0 AND KURUMTIPI =  " + SqlVtIslem.SqlKolonEkle(pType.HacizVarakasiKurum.KurumTipi);
             dt = BelmeRo.WS.Vt.VtIslem.ExecuteReader(kom);
               
             dt.TableName = "DATA";
           paramcl.Data.Tables.Add(dt);
                  

               
               return dt;
            
         }
	}
}
