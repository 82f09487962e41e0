/*
 * Returns, inside a function object, SQL that is an ALTER TABLE adding a nullable NUMBER(18)
 * column EBYSEVRAKTURID to DORLEZADOC.EBYSDOSYALAR.
 */
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class Fn_EvrakTurColumEkleme : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var fnEbysArsivKonumHiyerarsi = new VtFunction
            {
                ObjeAd = "FN_EBYSARSIVKONUMHIYARASI",

            };

            fnEbysArsivKonumHiyerarsi.Sql += 
                @"ALTER TABLE DORLEZADOC.EBYSDOSYALAR
                ADD EBYSEVRAKTURID NUMBER(18);";
            return fnEbysArsivKonumHiyerarsi;
        }
    }
}
