/*
 * Holds a numeric error code and its description as a plain data object. The constructor sets the
 * code to 0 and the text to an empty string, so neither starts out null.
 */
using System.Xml.Serialization;
using System.Net.Sockets;
using System.Net;                  //WebClient için
using System.IO;                   //cihaz(Streem) ile ilgili
using System.Text;                 //EnCoding.UTF8 kullanımı için
using System.Diagnostics;          //Ping Kontrolü ve Stopwatch Süre için 
using System.Globalization;        //ToLower gibi 
using System.Security.Cryptography;
using System.Runtime.Serialization.Json;


namespace BelmeRo.Lib.EMobil.Lib
{
 public class EMobilHataCL
 {
  public int HataKodu { get; set; }
  public string HataAciklama { get; set; }

  public EMobilHataCL()
  {
   HataKodu = 0;
   HataAciklama = "";
  }
 }
}
