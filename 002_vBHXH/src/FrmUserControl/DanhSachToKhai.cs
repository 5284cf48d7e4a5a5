/*
 * Holds a settable list of ids and a static, id-ordered list of danhmuc_tempbaocao records,
 * fetched through the service whenever the shared cache is empty.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using nhibernateCor.Domain;

namespace vBHXH.FrmUserControl
{
	public partial class DanhSachToKhai : UserControl
	{
		public List<int> ListIdRef
		{
			get
			{
				return gno;
			}
			set
			{
				gno = value;
			}
		}

		public static List<danhmuc_tempbaocao> Lstdanhmuc_tempbaocaos
		{
			get
			{
				// An empty service result is fetched again on every read.
				if (_lstdanhmuc_tempbaocaos.Count == 0)
					_lstdanhmuc_tempbaocaos =
						_iDanhmucTempbaocaoService.GetAll_danhmuc_tempbaocao().OrderBy(x => x.id).ToList();
				return _lstdanhmuc_tempbaocaos;
			}
			set
			{
				_lstdanhmuc_tempbaocaos = value;
			}
		}
	}
}
