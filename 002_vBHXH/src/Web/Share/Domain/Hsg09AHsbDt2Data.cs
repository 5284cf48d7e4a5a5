/*
 * Holds one record's fields as a data contract with a fixed Name and empty Namespace; Order
 * numbers 1 to 10 set each member's position in the serialized output.
 */
using System.Runtime.Serialization;

namespace vBHXH.Web.Share.Domain;

[DataContract(Name="Hsg09AHsbDt2Data", Namespace="")]
public class Hsg09AHsbDt2Data
{
	[DataMember(Order=1)]
	public virtual string Id { get; set; }

	[DataMember(Order=2)]
	public virtual string KyKeKhaiId { get; set; }

	[DataMember(Order=3)]
	public virtual string HoTen_HTC { get; set; }

	[DataMember(Order=4)]
	public virtual string HoTen_NTC { get; set; }

	[DataMember(Order=5)]
	public virtual string MoiQuanHe { get; set; }

	[DataMember(Order=6)]
	public virtual string SoDinhDanh { get; set; }

	[DataMember(Order=7)]
	public virtual string DiaChi { get; set; }

	/// <summary>
	/// Non-nullable bool, so it always serializes, and it is false when never set.
	/// </summary>
	[DataMember(Order=8)]
	public virtual bool HasError { get; set; }

	[DataMember(Order=9)]
	public virtual string CongTyId { get; set; }

	[DataMember(Order=10)]
	public virtual bool IsApp { get; set; }
}
