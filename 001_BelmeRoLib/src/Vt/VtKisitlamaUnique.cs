/*
 * Unique constraint descriptor. Tur is fixed to Unique, and only TabloKolon is made public,
 * through a hiding property over the base storage.
 */
using System.Data.SqlClient;
using Kent.Common;
using System.Data.OleDb;

namespace BelmeRo.Lib.Vt
{
 public sealed class VtKisitlamaUnique : VtKisitlama
 {
  public VtKisitlamaUnique()
  {
   this.Tur = VtKisitlamaTur.Unique;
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
 }
}
