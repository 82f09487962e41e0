/*
 * WCF contract whose RaporTablo and SabitYukleme exchange RapGenelAnalizSorguKriteri, while
 * TahakkukAnaliz exchanges RapGenelAnalizTahakkukSorguKriteri; each operation returns the same
 * type it receives.
 */
using System.ServiceModel;
using System.ServiceModel.Web;


namespace Reklam.Lib.CInterface
{
    [ServiceContract]
    public interface IReklamRapGenelAnalizSV
    {
        [OperationContract]
        RapGenelAnalizSorguKriteri RaporTablo(RapGenelAnalizSorguKriteri kriter);
        [OperationContract]
        RapGenelAnalizSorguKriteri SabitYukleme(RapGenelAnalizSorguKriteri pType);
        [OperationContract]
        RapGenelAnalizTahakkukSorguKriteri TahakkukAnaliz(RapGenelAnalizTahakkukSorguKriteri pType);

    }
}
