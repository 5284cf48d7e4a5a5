/*
 * Holds one flat record of 25 serializable properties for data-contract serialization, with no
 * logic of its own. Each property's explicit Order sets its position in the serialized form, so
 * the wire layout doesn't depend on declaration order or member names.
 */
using System;
using System.Runtime.Serialization;
namespace vBHXH.Web.Share.Domain;

/// <summary>
/// The fixed Name and empty Namespace keep the serialized element name and namespace stable even if
/// the class is renamed or moved.
/// </summary>
[DataContract(Name = "HsgHsb13DtData", Namespace = "")]
public class HsgHsb13DtData {
	/// <summary>
	/// Every property is virtual, so a subclass or runtime proxy can override it.
	/// </summary>
	[DataMember(Order = 1)]
	public virtual string Id { get; set; }

	[DataMember(Order = 2)]
	public virtual string KyKeKhaiId { get; set; }

	[DataMember(Order = 3)]
	public virtual string HoTen { get; set; }

	/// <summary>
	/// Nullable dates let an absent value stay null instead of DateTime.MinValue.
	/// </summary>
	[DataMember(Order = 4)]
	public virtual DateTime? NgaySinh { get; set; }

	[DataMember(Order = 5)]
	public virtual string SoDinhDanh { get; set; }

	[DataMember(Order = 6)]
	public virtual string Loai { get; set; }

	[DataMember(Order = 7)]
	public virtual string SDT { get; set; }

	[DataMember(Order = 8)]
	public virtual string SoCMND { get; set; }

	[DataMember(Order = 9)]
	public virtual DateTime? NgayCap { get; set; }

	[DataMember(Order = 10)]
	public virtual string NoiCap { get; set; }

	[DataMember(Order = 11)]
	public virtual string DiaChi { get; set; }

	[DataMember(Order = 12)]
	public virtual string SoTheBHYT { get; set; }

	/// <summary>
	/// The UQ-suffixed members, orders 13 to 21, repeat the earlier person fields in the same
	/// sequence and add NoiDungUQ and ThoiHanUQ.
	/// </summary>
	[DataMember(Order = 13)]
	public virtual string HoTenUQ { get; set; }

	[DataMember(Order = 14)]
	public virtual DateTime? NgaySinhUQ { get; set; }

	[DataMember(Order = 15)]
	public virtual string SDTUQ { get; set; }

	[DataMember(Order = 16)]
	public virtual string SoCMNDUQ { get; set; }

	[DataMember(Order = 17)]
	public virtual DateTime? NgayCapUQ { get; set; }

	[DataMember(Order = 18)]
	public virtual string NoiCapUQ { get; set; }

	[DataMember(Order = 19)]
	public virtual string DiaChiUQ { get; set; }

	[DataMember(Order = 20)]
	public virtual string NoiDungUQ { get; set; }

	[DataMember(Order = 21)]
	public virtual string ThoiHanUQ { get; set; }

	/// <summary>
	/// These four non-nullable bools default to false when a payload omits them.
	/// </summary>
	[DataMember(Order = 22)]
	public virtual bool Selected { get; set; }

	[DataMember(Order = 23)]
	public virtual bool HasError { get; set; }

	[DataMember(Order = 24)]
	public virtual string CongTyId { get; set; }

	[DataMember(Order = 25)]
	public virtual bool IsApp { get; set; }
}
