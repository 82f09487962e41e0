/*
 * WCF contract whose seven operations all take an EmanetRaporlariSorguKriteri and return the same
 * type, so a single object holds both the criteria and the members such as Data, Liste and
 * VergiKalemiCL.
 */
using System.ServiceModel;
using Emanet.Lib.CInterface;

namespace Emanet.Lib.CInterface
{
        [ServiceContract]

        public interface IEmanetRaporlarSV
        {
            [OperationContract]
            EmanetRaporlariSorguKriteri Islem(EmanetRaporlariSorguKriteri pType);

            [OperationContract]
            EmanetRaporlariSorguKriteri SabitYukleme(EmanetRaporlariSorguKriteri pType);

            [OperationContract]
            EmanetRaporlariSorguKriteri TahakkukListesi(EmanetRaporlariSorguKriteri pType);

            [OperationContract]
            EmanetRaporlariSorguKriteri VergiKalemiOkuKey(EmanetRaporlariSorguKriteri pType);
            [OperationContract]
            EmanetRaporlariSorguKriteri Liste(EmanetRaporlariSorguKriteri pType);

            [OperationContract]
            EmanetRaporlariSorguKriteri BakiyeListesi(EmanetRaporlariSorguKriteri pType);

            [OperationContract]
            EmanetRaporlariSorguKriteri MahsupDurumuListesi(EmanetRaporlariSorguKriteri pType);
        }
}
