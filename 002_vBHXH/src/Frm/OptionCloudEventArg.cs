/*
 * Event data whose Cloud flag is true when FrmOptionCloud's second option was checked.
 */
using System;

namespace vBHXH.Frm
{
	public class OptionCloudEventArg : EventArgs
	{
		private bool cloud;
		public bool Cloud
		{
			get
			{
				return cloud;
			}
			set
			{
				this.cloud = value;
			}
		}
	}

}
