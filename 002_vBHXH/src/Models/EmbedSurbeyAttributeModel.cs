/*
 * Holds the values of one embedded survey as plain state: eleven string properties and a list of
 * SurveyAttribute items. Each property reads or writes its own private backing field, with no
 * checks, no conversion and no link to any other field. The constructor sets nothing, so every
 * string and the list start as null, and callers must assign listSurveyAtt before adding to it.
 */
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace vBHXH.Models
{
	public class EmbedSurbeyAttributeModel
	{
		/// <summary>
		/// Backing fields are hidden from the debugger's variable view, so each value shows once,
		/// through its property, rather than twice.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _source;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _serviceName;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _elmId;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _identification;

		/// <summary>
		/// Kept separate from the isdn on each SurveyAttribute; no code here copies or compares the
		/// two.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _isdn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _surveyName;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _forCampaign;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _bussinessId;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _surveyType;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _channelSurvey;

		/// <summary>
		/// Stored as text rather than a bool, so any string is accepted as given, including null or
		/// empty.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _active;

		/// <summary>
		/// The setter stores the reference it is given, so this model and the caller share one
		/// list, and later changes made by either are seen by both.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private List<SurveyAttribute> _listSurveyAtt;

		public string source
		{
			// NoInlining keeps each accessor a real method call that the JIT will not inline, so
			// it still shows in stack traces and profiles; the same holds for every accessor in
			// this class.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._source;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._source = value;
			}
		}

		public string serviceName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._serviceName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._serviceName = value;
			}
		}

		public string elmId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._elmId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._elmId = value;
			}
		}

		public string identification
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._identification;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._identification = value;
			}
		}

		public string isdn
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._isdn;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._isdn = value;
			}
		}

		public string surveyName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._surveyName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._surveyName = value;
			}
		}

		public string forCampaign
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._forCampaign;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._forCampaign = value;
			}
		}

		public string bussinessId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._bussinessId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._bussinessId = value;
			}
		}

		public string surveyType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._surveyType;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._surveyType = value;
			}
		}

		public string channelSurvey
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._channelSurvey;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._channelSurvey = value;
			}
		}

		public string active
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._active;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._active = value;
			}
		}

		public List<SurveyAttribute> listSurveyAtt
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._listSurveyAtt;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._listSurveyAtt = value;
			}
		}

		/// <summary>
		/// Leaves all twelve fields at null, so a new instance carries no data until its properties
		/// are set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EmbedSurbeyAttributeModel()
		{
		}
	}
}
