/*
 * Report queries about users and permissions. Each method passes the request to
 * ServisIstekIslemCI.IstekKontrol and then returns a table from RaporCI, except Kullanicilar,
 * which queries SERVISKULLANICI itself.
 */
using BelmeRo.Lib.CInterface;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CLib;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using System.Data;

namespace BelmeRo.WS.BelmeRoServis
{
    public class SrvRaporSV : ISrvRaporSV
    {
        public DataTable YetkiliKullaniciTabloNesneIle(RaporCType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.Istek);
            return RaporCI.YetkiliKullaniciTabloNesneIle(pType.Bilgi);
        }

        public DataTable KullaniciYetkiListesi(ServisIstek istek)
        {
            ServisIstekIslemCI.IstekKontrol(istek);
            return RaporCI.KullaniciYetkiListesi(istek);
        }

        public DataTable KullaniciBazindaNesne(RaporCType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.Istek);
            return RaporCI.KullaniciBazindaNesne(pType.KullaniciId);
        }
        public RaporCType Kullanicilar(RaporCType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.Istek);
            RaporCType retVal = new RaporCType();
            // Only users with TIP 1 are listed, and ADI is rebuilt as the name followed by the
            // code in parentheses, so ADI X and KODU K01 give X ( K01 ).
            DataTable dt= VtIslem.ExecuteReader("SELECT ID,KODU,ADI ||' ( ' || KODU || ' )' ADI FROM SERVISKULLANICI WHERE TIP = 1 ORDER BY ADI");
            dt.TableName = "KULLANICILAR";
            retVal.Data.Tables.Add(dt);
            return retVal;
        }


    }
}
