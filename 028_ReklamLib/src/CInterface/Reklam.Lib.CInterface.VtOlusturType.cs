/*
 * Carries only a ServisIstek, created on construction, as the input of ISrvVeriTabaniSV.VtOlustur.
 */
using BelmeRo.Lib.CIstek;
using System.Xml.Serialization;

namespace Reklam.Lib.CInterface
{
    public class VtOlusturType
    {
        public VtOlusturType()
        {
            ServisKontrol = new ServisIstek();
        }
        public ServisIstek ServisKontrol = new ServisIstek();
    }
}
