/*
 * Plain data holder for one record-history row, with an int identifier, string fields, one
 * DateTime, four fixed result slots and an int field, and no behaviour of its own.
 */
using System;

namespace nhibernateCor.Domain
{
    /// <summary>
    /// Every property is virtual, so a runtime-generated subclass can override each accessor.
    /// </summary>
    public class vBHXH_RecordHistory
    {
        public virtual int RH_ID { get; set; }
        public virtual String RH_Key { get; set; }
        public virtual String RH_Code { get; set; }
        public virtual String RH_Status { get; set; }
        public virtual String RH_TimeSend { get; set; }
        /// <summary>
        /// Unlike RH_TimeSend, which is a string, this is a non-nullable DateTime, so it holds
        /// DateTime.MinValue until set.
        /// </summary>
        public virtual DateTime RH_TimeBHXH { get; set; }
        public virtual String RH_RecordNumber { get; set; }
        /// <summary>
        /// Results sit in four numbered slots, each with a time, a code and a status string, not in
        /// a collection, so a fifth result has no place here.
        /// </summary>
        public virtual String RH_ResultTime_1 { get; set; }
        public virtual String RH_ResultCode_1 { get; set; }
        public virtual String RH_ResultStatus_1 { get; set; }
        public virtual String RH_ResultTime_2 { get; set; }
        public virtual String RH_ResultCode_2 { get; set; }
        public virtual String RH_ResultStatus_2 { get; set; }
        public virtual String RH_ResultTime_3 { get; set; }
        public virtual String RH_ResultCode_3 { get; set; }
        public virtual String RH_ResultStatus_3 { get; set; }
        public virtual String RH_ResultTime_4 { get; set; }
        public virtual String RH_ResultCode_4 { get; set; }
        public virtual String RH_ResultStatus_4 { get; set; }
        public virtual String RH_State { get; set; }
        /// <summary>
        /// As an int it reads 0 until assigned.
        /// </summary>
        public virtual int RH_Process { get; set; }
    }
}
