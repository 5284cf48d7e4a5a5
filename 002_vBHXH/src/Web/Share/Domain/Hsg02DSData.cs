/*
 * Holds one row's fields as a data contract with a fixed Name and empty Namespace; Order numbers 1
 * to 14 set each member's position on the wire, so renumbering them changes the serialized layout.
 */
using System;
using System.Runtime.Serialization;

namespace vBHXH.Web.Share.Domain;

[DataContract(Name="Hsg02DSData", Namespace="")]
public class Hsg02DSData
{
	[DataMember(Order=1)]
	public virtual string Id { get; set; }

	[DataMember(Order=2)]
	public virtual string KyKeKhaiId { get; set; }

	[DataMember(Order=3)]
	public virtual string HoTen { get; set; }

	/// <summary>
	/// A plain int rather than a nullable, so it always serializes with a value, which is zero when
	/// never set.
	/// </summary>
	[DataMember(Order=4)]
	public virtual int ChiCoNamSinh { get; set; }

	[DataMember(Order=5)]
	public virtual DateTime? NgaySinh { get; set; }

	[DataMember(Order=6)]
	public virtual string SoSoBHXH { get; set; }

	[DataMember(Order=7)]
	public virtual int? SoToRoi { get; set; }

	[DataMember(Order=8)]
	public virtual string TuThang { get; set; }

	[DataMember(Order=9)]
	public virtual string DenThang { get; set; }

	[DataMember(Order=10)]
	public virtual string GhiChu { get; set; }

	[DataMember(Order=11)]
	public virtual bool HasError { get; set; }

	[DataMember(Order=12)]
	public virtual bool Selected { get; set; }

	[DataMember(Order=13)]
	public virtual string CongTyId { get; set; }

	[DataMember(Order=14)]
	public virtual bool IsApp { get; set; }
}
