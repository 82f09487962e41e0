/*
 * Plain data holder for one EMobilKurum record, with no behaviour of its own. It carries Id, Kodu
 * and Adi, a Sifre string, three Vezne settings, two Yetki integers, a user id and a link id, and
 * first-save and last-save stamps. Property initializers give every string an empty value, every
 * number zero and both dates null, so a new instance never returns a null string. KayitVarMi
 * starts false.
 */
using System;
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
 public class EMobilKurumCL
 {
  public bool KayitVarMi { get; set; } = false;

  public long Id { get; set; } = 0;

  public long Kodu { get; set; } = 0;

  public string Adi { get; set; } = "";

  public string Sifre { get; set; } = "";

  public long VezneId { get; set; } = 0;
  public string VezneMakbuzSeri { get; set; } = "";
  public int VezneOdemeSekli { get; set; } = 0;

  public int YetkiTahsilat { get; set; } = 0;
  public int YetkiTahakkuk { get; set; } = 0;

  public long KullaniciId { get; set; } = 0;

  public long LinkId { get; set; } = 0;
  public long IlkKayitKullaniciId { get; set; } = 0;
  public DateTime? IlkKayitTarihi { get; set; } = null;
  public long SonKayitKullaniciId { get; set; } = 0;
  public DateTime? SonKayitTarihi { get; set; } = null;

  public EMobilKurumCL()
  {
   // Id already starts at 0 from its initializer, so this assignment only repeats that value.
   Id = 0;
  }
 }
}
