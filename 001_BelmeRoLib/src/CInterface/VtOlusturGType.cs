/*
 * Database-creation request for ISrvVeriTabaniSV.VtOlustur, carrying only the request context.
 */
using BelmeRo.Lib.CIstek;

namespace BelmeRo.Lib.CInterface
{
    [System.Serializable()]
    public class VtOlusturGType
    {
        public ServisIstek Istek { get; set; }
    }
}
