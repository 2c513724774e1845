/*
 * Defines the enumerations that classify exchange jobs, their sources, statuses, item types and
 * update kinds. It also defines two marker attributes that tag ExJobSourceType members: PDA
 * carries Inbox and the other four sources carry Import.
 */
using System;

namespace Pellavo.Data.Rules
{
	public enum ExJobKindType
	{
		Unknown = 0,
		Import = 1,
		Export = 2
	}

	public enum ExJobSourceType
	{
		[Import]
		Unknown = 0,
		[Import]
		TextFile = 1,
		[Inbox]
		PDA = 2,
		[Import]
		XlsxFile = 3,
		[Import]
		GIS = 4
	}

	public enum ExJobStatusType
	{
		Ready = 0,
		Accepted = 1,
		Error = 2,
		Rejected = 3,
		Accepted_partly = 4
	}

	public enum ExItemType
	{
		Unknown = 0,
		Accession = 1,
		Item = 2,
		Image = 3,
		Task = 4,
		Task_Entry = 5,
		Inspection = 6,
		Inspection_Entry = 7
	}

	public enum ExItemStatusType
	{
		None = 0,
		Accepted = 1,
		Error = 2,
		Rejected = 3
	}

	public enum ExUpdKindType
	{
		None = 0,
		Add = 1,
		Update = 2,
		Delete = 3
	}

	/// <summary>
	/// Has no members and can only be applied to fields such as enum members, so code can only test
	/// whether it is present.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class InboxAttribute : Attribute
	{}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class ImportAttribute : Attribute
	{}
}
