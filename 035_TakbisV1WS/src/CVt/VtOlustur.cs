/*
 * Builds the module's database objects: GetVtHazirla lists four table definitions, and
 * GetVtOlustur opens a connection, passes each definition to VtIslem, runs the module entry insert
 * from ModObje and closes the connection.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;

namespace TakbisV1.WS.CVt
{
    public class VtOlustur : IVtOlustur
    {
        /// <summary>
        /// A new list is built on every read; TAKBISMAHALLE is listed before
        /// TAKBISADAPARSELBILGILER, whose foreign key references it.
        /// </summary>
        public List<VtObje> GetVtHazirla
        {
            get
            {
                var textSql = new List<VtObje>
                                  {
                                      new VtServisTakbisLog().DorlezaVtObje(),
                                      new VtTakbisGenelParametre().DorlezaVtObje(),
                                      new VtTakbisMahalle().DorlezaVtObje(),
                                      new VtTakbisAdaParselBilgi().DorlezaVtObje()
                                  };
                return textSql;
            }
        }

        public string GetVtOlustur()
        {
            // Starting from null works because string concatenation treats null as empty, so the
            // result is just the joined messages.
            string metin = null;
            var lVtBaglan = new VtBaglan();
            lVtBaglan.Open();
            var lVtIslem = new VtIslem();
            foreach (var item in GetVtHazirla)
            {
                metin += lVtIslem.VtObjeOlustur(item);
            }
            metin += VtIslem.ExecuteNonQueryWithException(new ModulObje.ModObje().SqlInsert);
            lVtBaglan.Close();
            return metin;
        }
    }
}
