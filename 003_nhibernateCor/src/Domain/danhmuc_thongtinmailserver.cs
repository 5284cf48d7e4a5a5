/*
 * Holds an int ID and six strings. Port and EnableSSL are among those strings, so a caller that
 * needs a number or a flag must parse them itself.
 */
using System;
using System.Xml.Serialization;

namespace nhibernateCor.Domain
{
	[Serializable]
	[XmlType("danhmuc_thongtinmailserver")]
	[XmlRoot("danhmuc_thongtinmailserver")]
	public class danhmuc_thongtinmailserver
	{
		public virtual string EmailAddress { get; set; }
		public virtual string EmailServer { get; set; }
		public virtual string EnableSSL { get; set; }
		public virtual int ID { get; set; }
		public virtual string Password { get; set; }
		public virtual string Port { get; set; }
		public virtual string UserName { get; set; }
	}
}
