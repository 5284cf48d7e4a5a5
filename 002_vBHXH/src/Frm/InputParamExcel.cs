/*
 * Declares the callback signature FrmOptionCloud raises on OK, and a mutable holder pairing a
 * name, an integer position and an InputTypeExcel value, with no validation.
 */
namespace vBHXH.Frm
{
	public delegate void OptionCloud(object sender, OptionCloudEventArg e);
	public class InputParamExcel
	{
		private string ten;
		private int viTri;
		private InputTypeExcel thuocTinh;
		public string Ten
		{
			get
			{
				return ten;
			}
			set
			{
				this.ten = value;
			}
		}
		public int ViTri
		{
			get
			{
				return viTri;
			}
			set
			{
				this.viTri = value;
			}
		}
		public InputTypeExcel ThuocTinh
		{
			get
			{
				return thuocTinh;
			}
			set
			{
				this.thuocTinh = value;
			}
		}
	}

}
