/*
 * Role management: list roles, load one role's rights, list the selectable rights and authorised
 * users for a role id, delete rights, and write changes through RolYetkiYaz, which takes a
 * RolYetkileriDegisiklikGType and returns an int.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CLib;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;

namespace BelmeRo.Lib.CInterface
{
    [ServiceContract()]
    public interface ISrvRolSV
    {
        [OperationContract()]
        List<RolCL> Roller(ServisIstek servisKontrol);
        [OperationContract()]
        RolYetkilerimCL RolGetir(RolYetkilerimGType gType);
        [OperationContract()]
        List<RolYetkiSecCL> YetkiSecimListesi(RolYetkiSecGType gType);
        [OperationContract()]
        int RolYetkiYaz(RolYetkileriDegisiklikGType gType);
        [OperationContract()]
        void YetkiSil(RolYetkilerimGType gType);
        [OperationContract()]
        DataTable YetkiliKullaniciList(RolYetkiSecGType gType);

    }
}
