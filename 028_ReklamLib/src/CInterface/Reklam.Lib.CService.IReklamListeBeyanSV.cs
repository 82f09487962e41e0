/*
 * WCF contract of four operations that each take and return BeyanListesiType. Three name the
 * parameter gType and one names it pType. WCF uses parameter names as message element names, so
 * renaming any of them changes the wire format.
 */
using BelmeRo.Lib.CIstek;
using System.ServiceModel;
using System.ServiceModel.Web;


namespace Reklam.Lib.CInterface
{
    [ServiceContract]
    public interface IReklamListeBeyanSV
    {
        [OperationContract]
        BeyanListesiType Liste(BeyanListesiType gType);
        [OperationContract]
        BeyanListesiType SicilDoldur(BeyanListesiType gType);
        [OperationContract]
        BeyanListesiType SabitYukleme(BeyanListesiType gType);
        [OperationContract]
        BeyanListesiType BeyanOku(BeyanListesiType pType);
    }
}
