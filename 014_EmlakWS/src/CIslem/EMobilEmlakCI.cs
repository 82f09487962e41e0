/*
 * Reads the yearly property-tax calculation rows of one declaration from the V_EMLAKBEYANHESAP
 * view and turns each database row into an EMobilEmlakHesapDetayCL. Separately, it maps two
 * numeric error codes to message text. The list method builds one SQL string and runs it through
 * VtIslem.ExecuteReader. It then converts every column with a matching ObjeDonustur KentDb* call,
 * so the select list and the row indexers must name the same columns. The two members share no
 * state: the list method is an instance method and the error lookup is static.
 */
namespace Emlak.WS.CIslem
{
    using BelmeRo.WS.Vt;
    using Emlak.Lib.CInterface;
    using Emlak.Lib.EMobil.Lib;
    using System.Collections.Generic;
    using System.Data;

    public class EMobilEmlakCI
    {
        /// <summary>
        /// Returns one item per row of the view for the given declaration id. When no row matches,
        /// the loop never runs and an empty list, not null, comes back.
        /// </summary>
        public List<EMobilEmlakHesapDetayCL> EmlakHesapDetayList(long BeyanId)
        {
            List<EMobilEmlakHesapDetayCL> list = new List<EMobilEmlakHesapDetayCL>();
            // The id goes through KentLong and SqlKolonEkle and is concatenated into the WHERE
            // clause. Some view columns are read under other property names (BINADISTANDISAALAN
            // becomes BinaDistanDisaAlani, KULLANIMTURU becomes SbtKullanimTuruAdi). Every name
            // listed here must appear again in the row indexers below, because a DataRow lookup by
            // a missing column name throws.
            string pSQL = "SELECT BVKBEYANID,YILI,IKTISAPTARIHI,BINABITISTARIHI,TAPUMUDPAFTA,TAPUMUDADA,TAPUMUDPARSEL,TAPUCILTNO,TAPUSAYFANO,TAPUBAGIMSIZBOLUMNO,BINAARSAALANI, BAGIMSIZBOLUMARSAPAY,BAGIMSIZBOLUMARSAPAYDA,\r\n                        BAGIMSIZBOLUMARSAALANI,ARSAPAY,ARSAPAYDA,BINADISTANDISAALAN,DISTANDISAPAY,DISTANDISAPAYDA,DISTANDISAALANI,KULLANIMTURU,INSAATTURU,INSAATSINIFI,ARAZITIPI,MEVKI,SBTMUAFIYET,KALORIFERVARMI,ASANSORVARMI,\r\n                        KISITLILIKBASLANGICTARIHI,KISITLILIKBITISTARIHI,ASGARIBEYANTUTARI,RAYICBEDEL,HESAPLANANVERGIMATRAHI,HESAPLANANVERGIMUAFIYETI,VERGIMATRAHI, VERGITUTARI FROM V_EMLAKBEYANHESAP V WHERE  V.BVKBEYANID= " + BelmeRo.Lib.Vt.SqlVtIslem.SqlKolonEkle(Kent.Common.ObjeDonustur.KentLong(BeyanId));
            // Sorts by YILI in descending order, so the row with the highest year value lands at
            // index 0 of the returned list.
            pSQL += " ORDER BY YILI DESC";
            DataTable table = VtIslem.ExecuteReader(pSQL);
            foreach (DataRow row in table.Rows)
            {
                // Each column goes through the ObjeDonustur converter that matches its property
                // type. Dates use KentDbDate, the heating and elevator flags use KentDbBool, areas
                // and amounts use KentDbDecimal, and the pay/payda share counts and the ada number
                // use KentDbLong.
                EMobilEmlakHesapDetayCL item = new EMobilEmlakHesapDetayCL {
                    Id = Kent.Common.ObjeDonustur.KentDbLong(row["BVKBEYANID"]),
                    Yili = Kent.Common.ObjeDonustur.KentDbInt(row["YILI"]),
                    IktisapTarihi = Kent.Common.ObjeDonustur.KentDbDate(row["IKTISAPTARIHI"]),
                    BinaBitisTarih = Kent.Common.ObjeDonustur.KentDbDate(row["BINABITISTARIHI"]),
                    TapuMudPafta = Kent.Common.ObjeDonustur.KentDbString(row["TAPUMUDPAFTA"]),
                    TapuMudAda = Kent.Common.ObjeDonustur.KentDbLong(row["TAPUMUDADA"]),
                    TapuMudParsel = Kent.Common.ObjeDonustur.KentDbString(row["TAPUMUDPARSEL"]),
                    TapuCiltNo = Kent.Common.ObjeDonustur.KentDbString(row["TAPUCILTNO"]),
                    TapuSayfaNo = Kent.Common.ObjeDonustur.KentDbString(row["TAPUSAYFANO"]),
                    TapuBagimsizBolumNo = Kent.Common.ObjeDonustur.KentDbString(row["TAPUBAGIMSIZBOLUMNO"]),
                    BinaArsaAlani = Kent.Common.ObjeDonustur.KentDbDecimal(row["BINAARSAALANI"]),
                    BagimsizArsaPay = Kent.Common.ObjeDonustur.KentDbLong(row["BAGIMSIZBOLUMARSAPAY"]),
                    BagimsizArsaPayda = Kent.Common.ObjeDonustur.KentDbLong(row["BAGIMSIZBOLUMARSAPAYDA"]),
                    BagimsizArsaAlani = Kent.Common.ObjeDonustur.KentDbDecimal(row["BAGIMSIZBOLUMARSAALANI"]),
                    ArsaPay = Kent.Common.ObjeDonustur.KentDbLong(row["ARSAPAY"]),
                    ArsaPayda = Kent.Common.ObjeDonustur.KentDbLong(row["ARSAPAYDA"]),
                    BinaDistanDisaAlani = Kent.Common.ObjeDonustur.KentDbDecimal(row["BINADISTANDISAALAN"]),
                    DistanDisaPay = Kent.Common.ObjeDonustur.KentDbLong(row["DISTANDISAPAY"]),
                    DistanDisaPayda = Kent.Common.ObjeDonustur.KentDbLong(row["DISTANDISAPAYDA"]),
                    DistanDisaAlani = Kent.Common.ObjeDonustur.KentDbDecimal(row["DISTANDISAALANI"]),
                    SbtKullanimTuruAdi = Kent.Common.ObjeDonustur.KentDbString(row["KULLANIMTURU"]),
                    SbtInsaatTuruAdi = Kent.Common.ObjeDonustur.KentDbString(row["INSAATTURU"]),
                    SbtInsaatSinifiAdi = Kent.Common.ObjeDonustur.KentDbString(row["INSAATSINIFI"]),
                    SbtAraziTipiAdi = Kent.Common.ObjeDonustur.KentDbString(row["ARAZITIPI"]),
                    Mevki = Kent.Common.ObjeDonustur.KentDbString(row["MEVKI"]),
                    MuafiyetAdi = Kent.Common.ObjeDonustur.KentDbString(row["SBTMUAFIYET"]),
                    KaloroferVarmi = Kent.Common.ObjeDonustur.KentDbBool(row["KALORIFERVARMI"]),
                    AsansorVarmi = Kent.Common.ObjeDonustur.KentDbBool(row["ASANSORVARMI"]),
                    KisitlilikBaslangicTarihi = Kent.Common.ObjeDonustur.KentDbDate(row["KISITLILIKBASLANGICTARIHI"]),
                    KisitlilikBitisTarihi = Kent.Common.ObjeDonustur.KentDbDate(row["KISITLILIKBITISTARIHI"]),
                    AsgariBeyanTutari = Kent.Common.ObjeDonustur.KentDbDecimal(row["ASGARIBEYANTUTARI"]),
                    RayicBedel = Kent.Common.ObjeDonustur.KentDbDecimal(row["RAYICBEDEL"]),
                    HesaplananVergiMatrahi = Kent.Common.ObjeDonustur.KentDbDecimal(row["HESAPLANANVERGIMATRAHI"]),
                    HesaplananVergiMuafiyeti = Kent.Common.ObjeDonustur.KentDbDecimal(row["HESAPLANANVERGIMUAFIYETI"]),
                    VergiMatrahi = Kent.Common.ObjeDonustur.KentDbDecimal(row["VERGIMATRAHI"]),
                    VergiTutari = Kent.Common.ObjeDonustur.KentDbDecimal(row["VERGITUTARI"])
                };
                // Items are appended in reader order, so the list keeps the descending YILI order
                // set in the query.
                list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// Looks up a message for a numeric error code. Only 10701 and 10711 are recognised; any
        /// other value, including zero, returns the empty string assigned at the start. The two
        /// checks are independent ifs, which gives the same result as else-if because the codes
        /// differ.
        /// </summary>
        public static string HataAciklama(int pHataKodu)
        {
            string str = "";
            if (pHataKodu == 10701)
            {
                str = "Sistem giriş hatası";
            }
            if (pHataKodu == 10711)
            {
                str = "Sicil tanımlı değil";
            }
            return str;
        }
    }
}
