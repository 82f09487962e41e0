/*
 * Carries the fields of one document lookup result with no logic; every property is an
 * auto-property starting at its type's default.
 */
using System;

namespace Ebys.Lib.EMobil.Lib
{
    /// <summary>
    /// A signed document found by its verification code, for mobile display.
    /// </summary>
    public class EMobilEbysBelgeDogrulamaCL
    {
        #region PROPERTY
        public Int64 Id
        {
            get;
            set;
        }
        /// <summary>
        /// Nullable, so a result without a date stays null.
        /// </summary>
        public DateTime? BelgeTarihi
        {
            get;
            set;
        }
        public String BelgeSayisi
        {
            get;
            set;
        }
        public String KurumAdi
        {
            get;
            set;
        }
        public String Konusu
        {
            get;
            set;
        }
        /// <summary>
        /// Starts false until a caller sets it; nothing here ties it to the other properties.
        /// </summary>
        public Boolean BelgeVarMi
        {
            get;
            set;
        }
        #endregion
    }
}
