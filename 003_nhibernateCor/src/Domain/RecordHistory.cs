/*
 * Holds the history of one submitted record as a plain mutable object: keys and send data, up to
 * four result entries, then a state string and an integer process value. Every property is public
 * and virtual, so a subclass such as a proxy can override it.
 */
using System;

namespace nhibernateCor.Domain
{
    // History of a submitted record and the results returned for it
    public class RecordHistory
    {
        public virtual int rH_ID { get; set; }
        public virtual string rH_Key { get; set; }
        public virtual string rH_Code { get; set; }
        public virtual string rH_Status { get; set; }
        public virtual string rH_TimeSend { get; set; }
        /// <summary>
        /// Unlike rH_TimeSend, which is a string, this is a non-nullable DateTime, so a new object
        /// holds DateTime.MinValue until it is set.
        /// </summary>
        public virtual DateTime rH_TimeBHXH { get; set; }
        public virtual string rH_RecordNumber { get; set; }
        /// <summary>
        /// Results use four fixed slots, suffixes _1 to _4, each with time, code and status as
        /// strings; a fifth result has no slot unless properties are added.
        /// </summary>
        public virtual string rH_ResultTime_1 { get; set; }
        public virtual string rH_ResultCode_1 { get; set; }
        public virtual string rH_ResultStatus_1 { get; set; }
        public virtual string rH_ResultTime_2 { get; set; }
        public virtual string rH_ResultCode_2 { get; set; }
        public virtual string rH_ResultStatus_2 { get; set; }
        public virtual string rH_ResultTime_3 { get; set; }
        public virtual string rH_ResultCode_3 { get; set; }
        public virtual string rH_ResultStatus_3 { get; set; }
        public virtual string rH_ResultTime_4 { get; set; }
        public virtual string rH_ResultCode_4 { get; set; }
        public virtual string rH_ResultStatus_4 { get; set; }
        public virtual string rH_State { get; set; }
        public virtual int rH_Process { get; set; }

        /// <summary>
        /// The empty public parameterless constructor lets callers create the object and fill its
        /// properties afterwards.
        /// </summary>
        public RecordHistory()
        {
        }
    }
}
