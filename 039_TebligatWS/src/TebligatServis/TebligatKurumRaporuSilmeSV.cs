/*
 * Lists and deletes rows of the SERVISRAPOR table. KayitOku returns the ACIKLAMA, ID and TUR of
 * the reports attached to a NesneId, and KayitSil removes one report by the ID such a listing
 * returns. Both methods check the request with ServisIstekIslemCI.IstekKontrol first.
 */
using System.Data;
using BelmeRo.WS.Vt;
using Tebligat.Lib.CInterface;
using Tebligat.Lib.CLib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;

namespace Tebligat.WS.TebligatServis
{
	///<summary>
	///Tebligat Kurum Raporu Silme Sinifi
	///</summary> 
	public class TebligatKurumRaporuSilmeSV 
		: ITebligatKurumRaporuSilmeSV
	{
        public KurumRaporuSilmeType KayitSil(KurumRaporuSilmeType pType)
        {
        	KurumRaporuSilmeType out1 = new KurumRaporuSilmeType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // A RaporId of zero or below skips the delete. The response is the same empty
            // KurumRaporuSilmeType whether or not a row was deleted.
            if (pType.RaporId <= 0) return out1;
            string sorgu = "";


            sorgu = "DELETE FROM SERVISRAPOR WHERE ID=" + SqlVtIslem.SqlKolonEkle(pType.RaporId);

            VtIslem.ExecuteNonQuery(sorgu);
            return out1;


        }

        public KurumRaporuSilmeType KayitOku(KurumRaporuSilmeType pType)
        {
            KurumRaporuSilmeType out1 = new  KurumRaporuSilmeType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string sorgu = "";

            // The NesneId is matched against the BUTTONID column, and the rows come back in
            // out1.Data as the table KURUMRAPORLARI.
            sorgu = @"SELECT ACIKLAMA,ID,TUR FROM SERVISRAPOR
                            WHERE BUTTONID =" + SqlVtIslem.SqlKolonEkle(pType.NesneId);

            DataTable dt =VtIslem.ExecuteReader(sorgu);
            
            dt.TableName = "KURUMRAPORLARI";

            out1.Data.Tables.Add(dt);

            return out1;
        }
	}
}
