/*
 * Holds one organization's record as plain state: seven strings, a synchronized flag, a creation
 * time, an optional update time and a decimal size. Each value sits behind a get/set property over
 * its own backing field, with no validation. Every property is virtual, so a subclass can override
 * any accessor to add behaviour, while this class itself only stores and returns values.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace vBHXH.Models
{
	public class OrganizationInformation
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _id;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _orgId;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _orgName;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _taxCode;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _unitCode;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _budgetCode;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _updater;

		/// <summary>
		/// Defaults to false until it is set.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _isSynchronized;

		/// <summary>
		/// A non-nullable DateTime: if it is never assigned, it stays at default(DateTime), the
		/// minimum value, rather than being absent.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime _createTime;

		/// <summary>
		/// Nullable, so null can mark that no update time was ever set, which CreateTime cannot
		/// express.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _updateTime;

		/// <summary>
		/// A decimal keeps exact base-ten values; it defaults to 0.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal _appSize;

		public virtual string Id
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._id;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._id = value;
			}
		}

		public virtual string OrgId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._orgId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._orgId = value;
			}
		}

		public virtual string OrgName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._orgName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._orgName = value;
			}
		}

		public virtual string TaxCode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._taxCode;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._taxCode = value;
			}
		}

		public virtual string UnitCode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._unitCode;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._unitCode = value;
			}
		}

		public virtual string BudgetCode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._budgetCode;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._budgetCode = value;
			}
		}

		public virtual string Updater
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._updater;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._updater = value;
			}
		}

		/// <summary>
		/// Matches isSynchronized on Synchronize in name and type, as AppSize matches appSize;
		/// nothing in this class reads or writes that model.
		/// </summary>
		public virtual bool IsSynchronized
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._isSynchronized;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._isSynchronized = value;
			}
		}

		public virtual DateTime CreateTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._createTime;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._createTime = value;
			}
		}

		public virtual DateTime? UpdateTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._updateTime;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._updateTime = value;
			}
		}

		public virtual decimal AppSize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._appSize;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._appSize = value;
			}
		}

		/// <summary>
		/// Sets nothing: the strings stay null, IsSynchronized false, AppSize 0 and UpdateTime
		/// null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public OrganizationInformation()
		{
		}
	}
}
