/*
 * Holds one survey attribute as three strings, isdn, surveyAtt and surveyAttValue, each a plain
 * get/set over its own backing field; EmbedSurbeyAttributeModel keeps a list of these.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace vBHXH.Models
{
	public class SurveyAttribute
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _isdn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _surveyAtt;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _surveyAttValue;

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

		public string surveyAtt
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._surveyAtt;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._surveyAtt = value;
			}
		}

		/// <summary>
		/// Stored as text whatever the value means, so any conversion is left to the reader.
		/// </summary>
		public string surveyAttValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._surveyAttValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._surveyAttValue = value;
			}
		}

		/// <summary>
		/// All three strings start as null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SurveyAttribute()
		{
		}
	}
}
