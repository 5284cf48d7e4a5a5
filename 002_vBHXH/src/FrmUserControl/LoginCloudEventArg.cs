/*
 * Event arguments that carry one boolean Login flag to handlers.
 */
using System;

namespace vBHXH.FrmUserControl
{
	public class LoginCloudEventArg : EventArgs
	{
		public bool Login { get; set; }

		public LoginCloudEventArg()
		{
		}
	}
}
