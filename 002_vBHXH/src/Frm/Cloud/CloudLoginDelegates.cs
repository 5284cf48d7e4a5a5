using System;

namespace vBHXH.Frm.Cloud
{
    /// <summary>Raised by the cloud login form when the account is signed in.</summary>
    public delegate void LoginSuccess(EventArgs e);
}
