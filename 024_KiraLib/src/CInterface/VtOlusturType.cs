/*
 * Request of ISrvVeriTabaniSV.VtOlustur, carrying only the service request.
 */
using BelmeRo.Lib.CIstek;

namespace Kira.Lib.CInterface
{
    public class VtOlusturType
    {
        public ServisIstek ServisKontrol = new ServisIstek();
    }
}
