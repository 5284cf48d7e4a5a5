/*
 * Data contract for a department, carrying its code, name, company and MaPbCha, plus helpers that
 * turn it into display text and a key.
 */
using System.Runtime.Serialization;

namespace vBHXH.Web.Share.Domain
{
    [DataContract(Namespace = "")]
    public class PhongBanData
    {
        [DataMember(Order = 1)]
        public virtual string Ma { get; set; }
        [DataMember(Order = 2)]
        public virtual string Ten { get; set; }
        [DataMember(Order = 3)]
        public virtual string CongTyId { get; set; }
        [DataMember(Order = 4)]
        public virtual string MaPbCha { get; set; }
        [DataMember(Order = 5)]
        public virtual bool Selected { get; set; }

        #region Methods

        public string GetCustomDisplay()
        {
            // Builds "Ma - Ten": for example, Ma "PB01" and Ten "Sales" give "PB01 - Sales". A
            // null Ma becomes empty text, giving " - Sales".
            return
                Ma + " - " + Ten + "";
        }

        /// <summary>
        /// Hiển thị ra combo
        /// </summary>
        public string GetDisplay()
        {
            return Ten;
        }

        /// <summary>
        /// The key is Ma, so GetKey and SetKey read and write the same property.
        /// </summary>
        public string GetKey()
        {
            return Ma;
        }

        public void SetKey(string key)
        {
            Ma = key;
        }

        #endregion
    }
}
