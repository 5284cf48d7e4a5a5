using System;
using vBHXH.FrmUserControl;

namespace vBHXH
{
    /// <summary>Raised by the backup screen once it knows whether the cloud sign-in worked.</summary>
    public delegate void LoginCloud(object sender, LoginCloudEventArg e);
}

namespace vBHXH.Frm.Cloud
{
    /// <summary>Raised by the cloud login form when the account is signed in.</summary>
    public delegate void LoginSuccess(EventArgs e);
}
