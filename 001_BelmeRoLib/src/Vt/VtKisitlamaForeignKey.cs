/*
 * Foreign key descriptor. The constructor fixes Tur to ForeignKey, and RefTablo, TabloKolon and
 * RefKolon are made public with new. Each property reads and writes the base class's protected
 * storage, so the base always holds the values set here.
 */
using System.Data.SqlClient;
using Kent.Common;
using System.Data.OleDb;

namespace BelmeRo.Lib.Vt
{
 public sealed class VtKisitlamaForeignKey : VtKisitlama
 {
  public VtKisitlamaForeignKey()
  {
   this.Tur = VtKisitlamaTur.ForeignKey;
  }

  public new string RefTablo
  {
   get
   {
    return base.RefTablo;
   }
   set
   {
    base.RefTablo = value;
   }
  }

  public new VtKolon TabloKolon
  {
   get
   {
    return base.TabloKolon;
   }
   set
   {
    base.TabloKolon = value;
   }
  }

  public new string RefKolon
  {
   get
   {
    return base.RefKolon;
   }
   set
   {
    base.RefKolon = value;
   }
  }
 }
}
