/*
 * Service entry points that first pass each request's ServisKontrol to
 * ServisIstekIslemCI.IstekKontrol and then hand the work to a new BireyKurumYetkiCI. BeyanTipiOku
 * puts the table from BireyKurumYetkiCI.BeyanTipiOku into a fresh result's Data set, and Kayit
 * saves the incoming object.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Data;
using System.Data.Common;
using Kent.Common;
using BelmeRo.Lib.CLib;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.CIslem;
using BireyKurum.Lib.CInterface;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.CIslem;

namespace BireyKurum.WS.BireyKurumServis
{
    public class BireyKurumYetkiSV: IBireyKurumYetkiSV
   {
    
    public BireyKurumYetkiType BeyanTipiOku(BireyKurumYetkiType pType)
	{
	
    	BireyKurumYetkiType Sonuc = new BireyKurumYetkiType();
		ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
		DataTable Dt;

		BireyKurumYetkiCI Bk = new BireyKurumYetkiCI();

		Dt = Bk.BeyanTipiOku();
		Sonuc.Data.Tables.Add(Dt);
    
    	return Sonuc;
    }

    public BireyKurumYetkiType Kayit(BireyKurumYetkiType pType)
    {
        // LogIslemNo comes from the current tick count and is written onto pType before the
        // request check, so BireyKurumYetkiCI.Kayit receives it.
        pType.LogIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
        BireyKurumYetkiType Sonuc = new BireyKurumYetkiType();
        ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);


        BireyKurumYetkiCI Bk = new BireyKurumYetkiCI();
        Bk.Kayit(pType);

        // The returned object is new and carries nothing back from the save.
        return Sonuc;
    }

    }
}
