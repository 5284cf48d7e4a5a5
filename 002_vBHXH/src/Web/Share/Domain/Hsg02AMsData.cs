/*
 * Holds one record's fields as a data contract whose Name and empty Namespace fix the serialized
 * element names, whatever the class is called; each member's Order sets its position in the
 * serialized output.
 */
using System;
using System.Runtime.Serialization;

namespace vBHXH.Web.Share.Domain;

[DataContract(Name="Hsg02AMsData", Namespace="")]
public class Hsg02AMsData
{
	[DataMember(Order=1)]
	public virtual string Id { get; set; }

	[DataMember(Order=2)]
	public virtual string TenDonVi { get; set; }

	[DataMember(Order=3)]
	public virtual string MaDonVi { get; set; }

	[DataMember(Order=4)]
	public virtual string DiaChi { get; set; }

	[DataMember(Order=5)]
	public virtual string KyKeKhaiId { get; set; }

	/// <summary>
	/// Nullable, so a serialized record may carry no value here; TongSoSo below follows the same
	/// rule.
	/// </summary>
	[DataMember(Order=6)]
	public virtual DateTime? NgayLap { get; set; }

	[DataMember(Order=7)]
	public virtual string DonVi { get; set; }

	[DataMember(Order=8)]
	public virtual string MaCCQL { get; set; }

	[DataMember(Order=9)]
	public virtual string MaSoBuu { get; set; }

	[DataMember(Order=10)]
	public virtual string So { get; set; }

	[DataMember(Order=11)]
	public virtual int? TongSoSo { get; set; }

	[DataMember(Order=12)]
	public virtual string CongTyId { get; set; }

	[DataMember(Order=13)]
	public virtual bool IsApp { get; set; }
}
