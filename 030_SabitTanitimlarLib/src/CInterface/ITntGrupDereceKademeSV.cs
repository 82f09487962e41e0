/*
 * WCF contract with four operations on SbtGrupDereceKademeType; each takes one object and returns
 * another instance of that type.
 */
using BelmeRo.Lib;

namespace SabitTanitimlar.Lib.CInterface
{
    [System.ServiceModel.ServiceContractAttribute()]
    public interface ITntGrupDereceKademeSV
    {
        /// <summary>
        /// WCF names the operation after the method, so the lowercase cbYukle is the name on the
        /// wire and renaming it breaks existing clients.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        SbtGrupDereceKademeType cbYukle(SbtGrupDereceKademeType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtGrupDereceKademeType DataYukle(SbtGrupDereceKademeType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtGrupDereceKademeType Kayit(SbtGrupDereceKademeType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtGrupDereceKademeType Iptal(SbtGrupDereceKademeType pType);
    }
}
