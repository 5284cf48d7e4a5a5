using System;

namespace vBHXH.Frm.Cloud
{
    /// <summary>Raised by Login once the cloud account is signed in.</summary>
    public delegate void LoginSuccess(EventArgs e);
}
