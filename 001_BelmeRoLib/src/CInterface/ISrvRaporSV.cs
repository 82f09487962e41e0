/*
 * Rights reports: users authorised for an object, each user's rights, and the objects per user.
 * Three of the four operations take a RaporCType.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CLib;
using System.Data;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace BelmeRo.Lib.CInterface
{
    [ServiceContract()]
    public interface ISrvRaporSV
    {
        [OperationContract()]
        DataTable YetkiliKullaniciTabloNesneIle(RaporCType pType);

        [OperationContract()]
        DataTable KullaniciYetkiListesi(ServisIstek istek);

        [OperationContract()]
        DataTable KullaniciBazindaNesne(RaporCType pType);
        [OperationContract()]
        RaporCType Kullanicilar(RaporCType pType);
    }
}
