/*
 * Describes the system's objects, such as modules, menus, forms and buttons, and turns one
 * module's list of them into an Oracle PL/SQL block that replaces that module's rows. SqlInsert
 * runs IdKontrol first, so a duplicate or misnamed id throws a FaultException before any SQL text
 * is built. DorlezaNesneTur gives id and name pairs for NesneTur's values 1 to 7.
 */
using Kent.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.ServiceModel;

namespace BelmeRo.Lib.DorlezaNesne
{
    /// <summary>
    /// One object row; SqlInsert reads TurDetayKod only when TurId is Form, and a SiraNo of 0 lets
    /// it derive the order from the object's position.
    /// </summary>
    [Serializable()]
    public class DorlezaNesneCL
    {
        public Int64 Id { get; set; }
        public long ParentId { get; set; }
        public NesneTur TurId { get; set; }
        public string Ad { get; set; }
        public string Aciklama { get; set; }
        public object TurDetayKod { get; set; }
        public int SiraNo { get; set; }
    }

    [Serializable()]
    public class DorlezaNesneleri
    {
        public string Versiyon { get; set; }
        public List<DorlezaNesneCL> Nesneler { get; set; }
        public int ModulId { get; set; }
        public int SiraNo { get; set; }

        /// <summary>
        /// Builds a PL/SQL block that deletes this module's objects, inserts every object in one
        /// INSERT ALL, then commits.
        /// </summary>
        public string SqlInsert
        {
            get
            {
                IdKontrol();
                string strSql = "BEGIN" + Environment.NewLine;
                // Deleting every row the view lists for this ModulId first means the block
                // replaces the module's objects rather than adding to them.
                strSql += "DELETE FROM SERVISKENTNESNE WHERE ID  IN (" + Environment.NewLine;
                strSql += string.Format("SELECT ID FROM V_SERVISKENTNESNE WHERE MODULID = {0});", ModulId) + Environment.NewLine;

                strSql += "INSERT ALL" + Environment.NewLine;
                string prm_insert = null;
                int sira = 0;
                foreach (var item in Nesneler)
                {
                    string DetayKod = "NULL";
                    // Only forms get a detail code: TurDetayKod must hold a FormTipi, and null
                    // becomes 2, the value of FormTipi.Islem; every other kind writes SQL NULL.
                    if ((short)item.TurId == (short)NesneTur.Form)
                    {
                        if (item.TurDetayKod != null)
                            DetayKod = ((short)((FormTipi)item.TurDetayKod)).ToString();
                        else
                            DetayKod = "2";
                    }
                    // The first item always takes the list's SiraNo, and later items keep their
                    // own SiraNo or, when it is 0, take SiraNo plus their index. With SiraNo 10
                    // and items numbered 0, 0 and 7, the rows get 10, 11 and 7.
                    sira = sira == 0 ? SiraNo : item.SiraNo == 0 ? SiraNo + Nesneler.IndexOf(item) : item.SiraNo;

                    prm_insert += " INTO SERVISKENTNESNE (ID, PARENTID, TURID, AD,ACIKLAMA, TURDETAYKOD,SIRANO) VALUES " +
                    string.Format("({0},{1},{2},{3},{4},{5},{6})", item.Id, item.ParentId, (short)item.TurId
                    , ObjeDonustur.KentNull(item.Ad)
                    , ObjeDonustur.KentNull(item.Aciklama)
                    , DetayKod
                    , sira) + Environment.NewLine;
                }
                strSql += prm_insert;

                // Oracle's INSERT ALL needs a closing subquery; dual yields one row, so each INTO
                // clause inserts once.
                strSql += "SELECT * FROM dual;" + Environment.NewLine;
                strSql += "commit;" + Environment.NewLine;
                strSql += "END;";
                return strSql;
            }
        }

        private void IdKontrol()
        {
            foreach (var item in this.Nesneler)
            {
                var tekrarliList = Nesneler.Where(p => p.Id == item.Id).ToList();
                if (tekrarliList.Count > 1)
                    throw new FaultException(string.Format("Sistemde tanımlı id mevcut. ({0})", item.Id));

                // The first three digits of the id must equal the module id: ModulId 101 accepts
                // Id 101005 and rejects 102005.
                var stId = item.Id.ToString().Substring(0, 3);
                if (stId != ModulId.ToString())
                    throw new FaultException(string.Format("Id isimlendirmesi hatalı. ({0})", item.Id));
            }
        }

    }

    public class DorlezaNesneTur
    {
        public List<DorlezaNesneTur> DorlezaNesneTurleri()
        {
            List<DorlezaNesneTur> list =
            new List<DorlezaNesneTur>()
            {
                new DorlezaNesneTur() {Id = 1 , Ad = "MODUL"},
                new DorlezaNesneTur() {Id = 2 , Ad = "MENÜ"},
                new DorlezaNesneTur() {Id = 3 , Ad = "FORM"},
                new DorlezaNesneTur() {Id = 4 , Ad = "BUTON"},
                new DorlezaNesneTur() {Id = 5 , Ad = "KAYIT BUTON"},
                new DorlezaNesneTur() {Id = 6 , Ad = "GRUP"},
                new DorlezaNesneTur() {Id = 7 , Ad = "KULLANICI"}
            };
            return list;
        }


        public short Id { get; set; }
        public string Ad { get; set; }
    }

}
