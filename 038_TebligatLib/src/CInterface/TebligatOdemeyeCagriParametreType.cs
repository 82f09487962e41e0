/*
 * Serializable wrapper for a BvkTebligatOdemeyeCagriParametreCL with a ServisIstek, an aramaYil
 * value and a result flag with text. The constructor recreates the parameter and request objects
 * and leaves the plain fields at their defaults.
 */
using BelmeRo.Lib.CIstek;
using System;
using Tebligat.Lib.CLib;

namespace Tebligat.Lib.CInterface
{
    [Serializable]
    public class TebligatOdemeyeCagriParametreType
    {
        public ServisIstek ServisKontrol = new ServisIstek();
        public BvkTebligatOdemeyeCagriParametreCL OdemeyeCagriParametre = new BvkTebligatOdemeyeCagriParametreCL();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public long aramaYil = 0L;

        public TebligatOdemeyeCagriParametreType()
        {
            OdemeyeCagriParametre = new BvkTebligatOdemeyeCagriParametreCL();
            ServisKontrol = new ServisIstek();
        }
    }
}
