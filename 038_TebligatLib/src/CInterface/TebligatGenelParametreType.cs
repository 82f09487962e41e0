/*
 * Serializable wrapper for a BvkTebligatGenelParametreCL, a RaporFormatCL named Icerik, a
 * ServisIstek and a result flag with text. The constructor recreates the parameter and request
 * objects, while Icerik keeps its initializer instance.
 */
using BelmeRo.Lib.CIstek;
using System;
using Tebligat.Lib.CLib;
using BelmeRo.Lib.CLib;

namespace Tebligat.Lib.CInterface
{
    [Serializable]
    public class TebligatGenelParametreType
    {
        public ServisIstek ServisKontrol = new ServisIstek();
        public BvkTebligatGenelParametreCL GenelParametre = new BvkTebligatGenelParametreCL();
        public BelmeRo.Lib.CLib.RaporFormatCL Icerik = new BelmeRo.Lib.CLib.RaporFormatCL();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public TebligatGenelParametreType()
        {
            GenelParametre = new BvkTebligatGenelParametreCL();
            ServisKontrol = new ServisIstek();
        }
    }
}
