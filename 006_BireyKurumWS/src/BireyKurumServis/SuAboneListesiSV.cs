/*
 * Passes a report request, after the ServisKontrol check, to AboneListeCI.AboneListe and returns
 * the single resulting table in a new RaporBvkAboneType.
 */
using System.Data;
using BireyKurum.WS.CIslem;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using System.Transactions;
using Kent.Common;
using BireyKurum.Lib.CLib;
using BireyKurum.Lib.CInterface;


namespace BireyKurum.WS.BireyKurumServis
{
    public class SuAboneListesiSV : ISuAboneListesiSV
    {

        public RaporBvkAboneType AboneListe(RaporBvkAboneType paramIslem)
        {
            RaporBvkAboneType oType = new RaporBvkAboneType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            DataTable dt = new AboneListeCI().AboneListe(paramIslem);

            // No table name is set here, so the table keeps the name AboneListe gave it.
            oType.Data.Tables.Add(dt);

            return oType;
        }



    }
}
