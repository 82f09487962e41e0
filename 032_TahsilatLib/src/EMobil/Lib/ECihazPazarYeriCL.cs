/*
 * Pairs a PazarYeriId with its PazarYeriAdi, starting at zero and an empty string.
 * ECihazPazarYeriTahsilatType keeps a list of these.
 */
using GenThk.Lib.EMobil.Lib;

namespace Tahsilat.Lib.EMobil.Lib
{
    public class ECihazPazarYeriCL
    {
        public long PazarYeriId { get; set; }
        public string PazarYeriAdi { get; set; }


        public ECihazPazarYeriCL()
        {
            PazarYeriId = 0;
            PazarYeriAdi = "";
        }
    }


}
