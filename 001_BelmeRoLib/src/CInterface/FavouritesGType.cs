/*
 * Requests for favourite forms: one form id for add and delete, or a list of ids for update.
 */
using System.Collections.Generic;
using Kent.Common;
using System.ServiceModel;
using System.Data.SqlClient;
using BelmeRo.Lib.CIstek;

namespace BelmeRo.Lib.CInterface
{
    [System.Serializable()]
    public class FavouritesGType
    {
        public ServisIstek Istek { get; set; }
        public long FormId { get; set; }
    }

    [System.Serializable()]
    public class FavouritesListGType
    {
        /// <summary>
        /// Starts FormId as an empty list, so ids can be added at once.
        /// </summary>
        public FavouritesListGType() { this.FormId = new List<long>(); }
        public ServisIstek Istek { get; set; }
        public List<long> FormId { get; set; }
    }
}
