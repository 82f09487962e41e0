/*
 * Request types for role rights, set out like the user ones: select by role id, load by RolCL, or
 * write a change set.
 */
using System.Collections.Generic;
using Kent.Common;
using System.ServiceModel;
using System.Data;
using System.Data.SqlClient;
using BelmeRo.Lib.CIstek;

namespace BelmeRo.Lib.CInterface
{
    public class RolYetkiSecGType
    {
        public ServisIstek Istek { get; set; }
        public int RolId { get; set; }
    }

    public class RolYetkilerimGType
    {
        public ServisIstek Istek { get; set; }
        public CLib.RolCL RolBilgisi { get; set; }
    }

    /// <summary>
    /// Changes arrive as three id lists for deletes, inserts and updates; none is created here, so
    /// each stays null unless the sender fills it.
    /// </summary>
    public class RolYetkileriDegisiklikGType
    {
        public ServisIstek Istek { get; set; }
        public CLib.RolCL Rol { get; set; }
        public List<long> DeleteList { get; set; }
        public List<long> InsertList { get; set; }
        public List<long> UpdateList { get; set; }
        public DataTable DataYetki { get; set; }
        public string Sql { get; set; }
    }
}
