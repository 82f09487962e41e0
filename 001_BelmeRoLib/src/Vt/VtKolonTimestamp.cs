/*
 * TIMESTAMP column descriptor. It publishes the base class's TimeStampTip and TimeStampZone as
 * plain pass-through properties, and no range is enforced on either short value.
 */
using System;
using System.Data.SqlClient;
using Kent.Common;
using System.Data.OleDb;

namespace BelmeRo.Lib.Vt
{
 public sealed class VtKolonTimestamp : VtKolon
 {
  public VtKolonTimestamp()
  {
   this.Tur = VeriTip.TIMESTAMP;
  }

  public new Int16 TimeStampTip
  {
   get
   {
    return base.TimeStampTip;
   }
   set
   {
    base.TimeStampTip = value;
   }
  }

  public new Int16 TimeStampZone
  {
   get
   {
    return base.TimeStampZone;
   }
   set
   {
    base.TimeStampZone = value;
   }
  }
 }
}
