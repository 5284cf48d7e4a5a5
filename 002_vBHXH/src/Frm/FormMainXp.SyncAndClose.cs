/*
 * Starts the sync step and tears down the loading and connecting objects, closing, disposing and
 * clearing each field.
 */
using System.Windows.Forms;
using vBHXH.Base;
using nhibernateCor;

namespace vBHXH.Frm
{
    public partial class FormMainXp : BaseForm
    {
        private void StartProcessSync()
        {
            SyncDataHSNS();
        }

        private void CloseFrmLoading()
        {
            // _loading must be set before each call, since this method leaves it null.
            _loading.Close();
            _loading.Dispose();
            _loading = null;
        }
        private void CloseConnect()
        {
            _connecting.Close();
            _connecting.Dispose();
            _connecting = null;
        }
    }
}
