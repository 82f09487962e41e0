/*
 * Exposes three service operations for bank payment checks. Each one builds a new result object,
 * passes the request's ServisKontrol to IstekKontrol before any other work, and then fills one
 * part of that result. BankaListe fills it with a listed table, OkuParametre with the parameter
 * record, and BankaDogrulama with the reply to a posted query. That query goes to the URL kept in
 * the same parameter record.
 */
using Kent.Common;
using System.Data;

namespace EMobil.WS.EMobilServis
{
    public class EMobBankaOdemeKontrolSV : Lib.CInterface.IEMobBankaOdemeKontrolSV
    {
        public Lib.CInterface.EMobBankaOdemeKontrolType BankaListe(Lib.CInterface.EMobBankaOdemeKontrolType pType)
        {
            Lib.CInterface.EMobBankaOdemeKontrolType TType = new Lib.CInterface.EMobBankaOdemeKontrolType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The table from ListeTable is added to the new result's Data set, so callers read it
            // there and not from the request.
            DataTable dt = new CIslem.EMobBankaOdemeKontrolCI().ListeTable(pType);

            TType.Data.Tables.Add (dt); 
            
            return TType;

           
        }

        public Lib.CInterface.EMobBankaOdemeKontrolType OkuParametre(Lib.CInterface.EMobBankaOdemeKontrolType pType)
        {
            Lib.CInterface.EMobBankaOdemeKontrolType TType = new Lib.CInterface.EMobBankaOdemeKontrolType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            TType.ParametreClib = new CIslem.EMobParametreCI().OkuId();

            return TType;

        }

        public Lib.CInterface.EMobBankaOdemeKontrolType BankaDogrulama(Lib.CInterface.EMobBankaOdemeKontrolType pType)
        {
            Lib.CInterface.EMobBankaOdemeKontrolType TType = new Lib.CInterface.EMobBankaOdemeKontrolType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // The post target comes from the record that OkuParametre returns, so editing that
            // record changes where queries go.
            string postUrl = new CIslem.EMobParametreCI().OkuId().PostUrl;
            string FirmaAdi = "VELBEDEX";
            string ProjeAdi = "BELSOFT";
            string IslemNo = "<ISLEM_NO>";
            string response = "";
            // The request's ReferansNo is sent as the SorguId field.
            string islemno = ObjeDonustur.KentString (pType.BankaCL.ReferansNo);

            string param = "FirmaAdi=" + FirmaAdi +
"&ProjeAdi=" + ProjeAdi +
"&IslemNo=" + IslemNo +
"&SorguId=" + islemno;
            
            
            try
            {
                // If the post throws, response keeps its initial value, and that value becomes
                // IslemSonucAciklama.
                response = Kent.Common.KentCommon.PostGetirCevap(postUrl,param);
            }

            catch (System.Exception)
            {

               
            }



            TType.IslemSonucAciklama = ObjeDonustur.KentString(response);

            return TType;

        }

    }
}
