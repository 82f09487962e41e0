/*
 * Serves two report operations, each of which validates ServisKontrol first. YapilandirmaBasvuru
 * returns the object built by EMobRaporlarCI as it is. YapilandirmaBasvuruIptal deletes rows from
 * EMOBBASVURU7326 by Id.
 */
namespace EMobil.WS.EMobilServis
{
    public class EMobRaporlarSV : Lib.CInterface.IEMobRaporlarSV
    {
        public Lib.CInterface.EMobRaporlarType YapilandirmaBasvuru(Lib.CInterface.EMobRaporlarType pType)
        {
            Lib.CInterface.EMobRaporlarType TType = new Lib.CInterface.EMobRaporlarType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            return new CIslem.EMobRaporlarCI().YapilandirmaBasvuru(pType) ; 

        }

        public Lib.CInterface.EMobRaporlarType YapilandirmaBasvuruIptal(Lib.CInterface.EMobRaporlarType pType)
        {
            Lib.CInterface.EMobRaporlarType TType = new Lib.CInterface.EMobRaporlarType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Each positive Id in IptalListe is deleted with its own statement. Ids of zero or
            // below are skipped, and an empty list deletes nothing.
            foreach (int item in pType.IptalListe)
            {

                if (item  > 0)
                {

                    BelmeRo.WS.Vt.VtIslem.ExecuteScalar(" DELETE FROM  EMOBBASVURU7326 where ID = " +  BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(item));

                }

            }



            // The reply is a newly created object that carries no result from the deletions.
            return TType;

        }
    }
}
