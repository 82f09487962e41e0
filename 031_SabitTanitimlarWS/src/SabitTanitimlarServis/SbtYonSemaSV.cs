/*
 * Web-service operations for the management chart itself: reading a node by id, by key, or from
 * the view by id or full code, saving, cancelling, stepping through nodes by full code, and table
 * queries. Most methods check the request's ServisKontrol and hand off to SbtYonSemaCI. Kayit and
 * IptalTable run the lower-layer call inside a TransactionScope and complete it only when no
 * message comes back. A reported problem therefore rolls back the transaction. KayitKonumlan
 * queries the V_SBTYONSEMA view directly and returns only a record id.
 */
using Kent.Common;
using SabitTanitimlar.WS.CIslem;
namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    public class SbtYonSemaSV : Lib.CInterface.ISbtYonSemaSV
    {

        /// <summary>
        /// SABITTANITIMLAR YONETIM SEMASI OKU
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtYonSemaType OkuId(Lib.CInterface.SbtYonSemaType pType)
        {
            Lib.CInterface.SbtYonSemaType xSonuc = new Lib.CInterface.SbtYonSemaType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // This is a plain read by id; OkuViewId below reads the same id through the view
            // variant of SbtYonSemaCI.
            xSonuc.YonSemaCL = new SbtYonSemaCI().OkuId(pType.YonSemaCL.Id);
            return xSonuc;
        }
        /// <summary>  
        /// SABITTANITIMLAR YONETIM SEMASI OKU VIEW ID
        /// </summary>  
        /// <param name="pType"></param>  
        /// <returns></returns>  
        public Lib.CInterface.SbtYonSemaType OkuViewId(Lib.CInterface.SbtYonSemaType pType)
        {
            Lib.CInterface.SbtYonSemaType xSonuc = new Lib.CInterface.SbtYonSemaType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            xSonuc.YonSemaCL = new SbtYonSemaCI().OkuViewId(pType.YonSemaCL.Id);
            return xSonuc;
        }

        /// <summary>
        /// SABITTANITIMLAR YONETIM SEMASI OKU VIEW TAMKODU
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtYonSemaType OkuViewTamKodu(Lib.CInterface.SbtYonSemaType pType)
        {
            Lib.CInterface.SbtYonSemaType xSonuc = new Lib.CInterface.SbtYonSemaType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The lookup uses the full code in TamKodu through the view read, not the Id.
            xSonuc.YonSemaCL = new SbtYonSemaCI().OkuViewTamKodu(pType.YonSemaCL.TamKodu);
            return xSonuc;
        }

        /// <summary>  
        /// SABITTANITIMLAR YONETIM SEMASI OKU KEY  
        /// </summary>  
        /// <param name="pType"></param>  
        /// <returns></returns>  
        public Lib.CInterface.SbtYonSemaType OkuKey(Lib.CInterface.SbtYonSemaType pType)
        {
            Lib.CInterface.SbtYonSemaType xSonuc = new Lib.CInterface.SbtYonSemaType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The whole YonSemaCL is passed, so SbtYonSemaCI.OkuKey chooses which key fields to
            // use.
            xSonuc.YonSemaCL = new SbtYonSemaCI().OkuKey(pType.YonSemaCL);
            return xSonuc;
        }

        /// <summary>
        /// SABITTANITIMLAR YONETIM SEMASI KAYIT
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtYonSemaType Kayit(Lib.CInterface.SbtYonSemaType pType)
        {
            Lib.CInterface.SbtYonSemaType xSonuc = new Lib.CInterface.SbtYonSemaType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Work done by SbtYonSemaCI.Kayit inside this scope is committed only if Complete is
            // reached before the scope is disposed.
            using (System.Transactions.TransactionScope xTS = new System.Transactions.TransactionScope())
            {
                xSonuc.YonSemaCL = new SbtYonSemaCI().Kayit(pType.YonSemaCL, pType.ServisKontrol);
                // A non-empty SonucAciklama means the save reported a problem. The scope is
                // disposed without Complete, which rolls the transaction back, and the response
                // still carries the returned YonSemaCL with its message.
                if (xSonuc.YonSemaCL.SonucAciklama.Length > 0)
                {
                    xTS.Dispose();
                    return xSonuc;
                }

                // Complete marks the transaction for commit when the using block disposes the
                // scope.
                xTS.Complete();
            }
            return xSonuc;
        }

        /// <summary>
        /// SABITTANITIMLAR YONETIM SEMASI IPTAL
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtYonSemaType Iptal(Lib.CInterface.SbtYonSemaType pType)
        {
            Lib.CInterface.SbtYonSemaType xSonuc = new Lib.CInterface.SbtYonSemaType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Cancel runs without a transaction scope here. A non-empty message sets IslemSonuc to
            // true along with the text.
            string xKontrol = new SbtYonSemaCI().Iptal(pType.YonSemaCL.Id, pType.ServisKontrol);
            if (xKontrol.Length > 0)
            {
                xSonuc.IslemSonuc = true;
                xSonuc.IslemSonucAciklama = xKontrol;
            }
            return xSonuc;
        }

        /// <summary>
        /// SABITTANITIMLAR YONETIM SEMASI KAYIT KONUMLAN
        /// </summary>
        /// <param name="pKomut"></param>
        /// <param name="pTamKodu"></param>
        /// <param name="pType"></param>
        /// <returns></returns>
        public long KayitKonumlan(string pKomut, string pTamKodu, Lib.CInterface.SbtYonSemaType pType)
        {
            string xKodu = "";
            long xKayitID = 0;
            Lib.CInterface.SbtYonSemaType xSonuc = new Lib.CInterface.SbtYonSemaType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string xSQL = "";
            // Each command builds a MIN or MAX over TAMKODU. First and last take the extreme value
            // of the whole view, previous takes the largest code below pTamKodu, and next takes
            // the smallest code above it. For example, with codes 10, 20 and 30 and pTamKodu 20,
            // KAYITONCEKI yields 10 and KAYITSONRAKI yields 30.
            if (pKomut == "KAYITILK")
            {
                xSQL = "Select MIN(TAMKODU) AS KODU FROM V_SBTYONSEMA  ";
            }

            if (pKomut == "KAYITONCEKI")
            {
                xSQL = "Select MAX(TAMKODU) AS KODU FROM V_SBTYONSEMA \r\n" +
                        "                         WHERE TAMKODU < " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pTamKodu);
            }

            if (pKomut == "KAYITSONRAKI")
            {
                xSQL = "Select MIN(TAMKODU) AS KODU FROM V_SBTYONSEMA \r\n" +
                        "                         WHERE  TAMKODU  > " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(pTamKodu);
            }

            if (pKomut == "KAYITSON")
            {
                xSQL = "Select MAX(TAMKODU) AS KODU FROM V_SBTYONSEMA  ";
            }

            // The chosen code is turned back into a row. The second query fetches the ID whose
            // TAMKODU equals that code, and KentLong converts the scalar into the id that is
            // returned.
            xKodu = ObjeDonustur.KentString(BelmeRo.WS.Vt.VtIslem.ExecuteScalar(xSQL));
            xSQL = "Select ID FROM V_SBTYONSEMA \r\n" +
                    "                         WHERE  TAMKODU =" + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(xKodu);
            xKayitID = ObjeDonustur.KentLong(BelmeRo.WS.Vt.VtIslem.ExecuteScalar(xSQL));
            return xKayitID;
        }

        /// <summary>
        /// SABITTANITIMLAR YONETIM SEMASI TABLE
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtYonSemaType YonSemaTable(Lib.CInterface.SbtYonSemaType pType)
        {
            Lib.CInterface.SbtYonSemaType xSonuc = new Lib.CInterface.SbtYonSemaType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // YonSemaCL serves as the filter object for the table query, and the resulting table
            // is added to Data.
            System.Data.DataTable xDT = new SbtYonSemaCI().YonSemaTable(pType.YonSemaCL);
            xSonuc.Data.Tables.Add(xDT);
            return xSonuc;
        }

        /// <summary>
        /// SABITTANITIMLAR YONETIM SEMASI IPTAL TABLE
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtYonSemaType IptalTable(Lib.CInterface.SbtYonSemaType pType)
        {
            Lib.CInterface.SbtYonSemaType xSonuc = new Lib.CInterface.SbtYonSemaType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The cancel runs inside a scope. A non-empty string sets IslemSonuc to false with the
            // text and disposes the scope without Complete, which rolls the cancel back. An empty
            // string reaches Complete and commits.
            using (System.Transactions.TransactionScope xTS = new System.Transactions.TransactionScope())
            {
                string xSonucStr = new SbtYonSemaCI().IptalTable(pType.YonSemaCL, pType.ServisKontrol);
                if (xSonucStr.Length > 0)
                {
                    xSonuc.IslemSonuc = false;
                    xSonuc.IslemSonucAciklama = xSonucStr;
                    xTS.Dispose();
                    return xSonuc;
                }

                xTS.Complete();
            };
            return xSonuc;
        }
    }
}
