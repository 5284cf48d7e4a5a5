/*
 * Serializable data contract with string identifiers, integer fields, boolean flags and two
 * nullable timestamps, with no behaviour of its own. DataContractSerializer writes the members in
 * the sequence set by each Order value.
 */
using System;
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace vBHXH.Web.Share.Domain
{
	/// <summary>
	/// The empty Namespace leaves the contract's XML elements without a namespace.
	/// </summary>
	[DataContract(Name = "KyKeKhaiData", Namespace="")]
	public class KyKeKhaiData
	{
		[DataMember(Order = 1)]
		public virtual System.String Id { get; set; }

		[DataMember(Order = 2)]
		public virtual System.String CongTyId { get; set; }

		[DataMember(Order = 3)]
		public virtual System.Int32 MaThuTuc { get; set; }

		[DataMember(Order = 4)]
		public virtual System.Int32 TrangThai { get; set; }

		[DataMember(Order = 5)]
		public virtual System.Int32 Nam { get; set; }

		[DataMember(Order = 6)]
		public virtual System.Int32 Thang { get; set; }

		[DataMember(Order = 7)]
		public virtual System.Int32 Dot { get; set; }

		[DataMember(Order = 8)]
		public virtual System.Boolean Selected { get; set; }

		/// <summary>
		/// Only the two timestamps can be absent; the other value-typed members default to zero or
		/// false.
		/// </summary>
		[DataMember(Order = 9)]
		public virtual System.Nullable<DateTime> CreateTime { get; set; }

		[DataMember(Order = 10)]
		public virtual System.Nullable<DateTime> UpdateTime { get; set; }

		[DataMember(Order = 11)]
		public virtual System.Boolean IsApp { get; set; }

		[DataMember(Order = 12)]
		public virtual System.Int32 IdRef { get; set; }
  }
}
