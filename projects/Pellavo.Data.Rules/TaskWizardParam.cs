/*
 * Holds the inputs TaskWizard reads to build and record a query over two events: the method, the
 * result entry kind and copy flags, then an ID, name, entry kind, status list and status text for
 * each event. Every property passes straight through a private get and set method to its backing
 * field with no checks. TaskWizard.ValidateParam is where empty names, zero IDs, non-positive
 * kinds and mixed feature kinds are rejected. TaskWizard.Comment trims EventName1 and EventName2
 * and writes them back, so CreateTask changes this object.
 */
namespace Pellavo.Data.Rules
{
	/// <summary>
	/// 
	/// </summary>
	public class TaskWizardParam
	{
		/// <summary>Column names of the wizard's method list (value, text and image index).</summary>
		public const string Method_ = "Method";
		public const string MethodText_ = "MethodText";
		public const string MethodImage_ = "MethodImage";

		#region result

		/// <summary>
		/// 
		/// </summary>
		public TaskWizardMethod Method
		{
			// Method picks which query CreateTask builds. Unknown fails ValidateParam, and
			// CreateTask throws ArgumentException for any value other than the four handled
			// methods.
			set { this.Method_Set(value); }
			get { return this.Method_Get(); }
		}
		private TaskWizardMethod Method_Get()
		{
			return this.method;
		}
		private void Method_Set(TaskWizardMethod value)
		{
			this.method = value;
		}
		private TaskWizardMethod method;

		/// <summary>
		/// 
		/// </summary>
		public string EventName
		{
			set { this.EventName_Set(value); }
			get { return this.EventName_Get(); }
		}
		private string EventName_Get()
		{
			return this.eventName;
		}
		private void EventName_Set(string value)
		{
			this.eventName = value;
		}
		private string eventName;

		/// <summary>
		/// 
		/// </summary>
		public EventEntryKind EntryKindRes
		{
			// EntryKindRes picks the joined table, the key column and the RecID of every result
			// row. Location and Feature both use LocID and are told apart by IsFeature 0 or 1.
			set { this.EntryKindRes_Set(value); }
			get { return this.EntryKindRes_Get(); }
		}
		private EventEntryKind EntryKindRes_Get()
		{
			return this.entryKindRes;
		}
		private void EntryKindRes_Set(EventEntryKind value)
		{
			this.entryKindRes = value;
		}
		private EventEntryKind entryKindRes;

		/// <summary>
		/// 
		/// </summary>
		public bool InclComment
		{
			// Takes effect only when AllowCopyComment accepts EntryKindRes against EntryKind1;
			// then S.ValComment is selected from the source entry, joined on event, kind and
			// RecID.
			set { this.InclComment_Set(value); }
			get { return this.InclComment_Get(); }
		}
		private bool InclComment_Get()
		{
			return this.inclComment;
		}
		private void InclComment_Set(bool value)
		{
			this.inclComment = value;
		}
		private bool inclComment;

		/// <summary>
		/// 
		/// </summary>
		public bool InclImage
		{
			// Takes effect only when EntryKindRes equals EntryKind1 and both lie between Taxon and
			// Feature.
			set { this.InclImage_Set(value); }
			get { return this.InclImage_Get(); }
		}
		private bool InclImage_Get()
		{
			return this.inclImage;
		}
		private void InclImage_Set(bool value)
		{
			this.inclImage = value;
		}
		private bool inclImage;

		#endregion

		#region event 1

		/// <summary>
		/// 
		/// </summary>
		public int EventID1
		{
			// Written into the query between single quotes as placeholder {0}, with EntryKind1 as
			// {1}.
			set { this.EventID1_Set(value); }
			get { return this.EventID1_Get(); }
		}
		private int EventID1_Get()
		{
			return this.eventID1;
		}
		private void EventID1_Set(int value)
		{
			this.eventID1 = value;
		}
		private int eventID1;

		/// <summary>
		/// 
		/// </summary>
		public string EventName1
		{
			// Used only for the task comment. Comment calls Trim on it, so it must not be null
			// when rows are found; if either trimmed name is empty, the new event gets an empty
			// comment.
			set { this.EventName1_Set(value); }
			get { return this.EventName1_Get(); }
		}
		private string EventName1_Get()
		{
			return this.eventName1;
		}
		private void EventName1_Set(string value)
		{
			this.eventName1 = value;
		}
		private string eventName1;

		/// <summary>
		/// 
		/// </summary>
		public EventEntryKind EntryKind1
		{
			set { this.EntryKind1_Set(value); }
			get { return this.EntryKind1_Get(); }
		}
		private EventEntryKind EntryKind1_Get()
		{
			return this.entryKind1;
		}
		private void EntryKind1_Set(EventEntryKind value)
		{
			this.entryKind1 = value;
		}
		private EventEntryKind entryKind1;

		/// <summary>
		/// 
		/// </summary>
		public string EntryStatus1
		{
			// A comma-separated list of status values. StatusWhere trims each item, strips outer
			// single quotes and doubles inner ones, so " 1, 'x' " becomes IN ('1','x'). Null or
			// blank adds no filter.
			set { this.EntryStatus1_Set(value); }
			get { return this.EntryStatus1_Get(); }
		}
		private string EntryStatus1_Get()
		{
			return this.entryStatus1;
		}
		private void EntryStatus1_Set(string value)
		{
			this.entryStatus1 = value;
		}
		private string entryStatus1;

		/// <summary>
		/// 
		/// </summary>
		public string EntryStatusText1
		{
			// Only printed in the comment; the query never reads it.
			set { this.EntryStatusText1_Set(value); }
			get { return this.EntryStatusText1_Get(); }
		}
		private string EntryStatusText1_Get()
		{
			return this.entryStatusText1;
		}
		private void EntryStatusText1_Set(string value)
		{
			this.entryStatusText1 = value;
		}
		private string entryStatusText1;

		#endregion

		#region event 2

		/// <summary>
		/// 
		/// </summary>
		public int EventID2
		{
			// Fills placeholders {2} and {3}. Union and Difference also select event 2 rows
			// directly, with event 1 as the excluded side in Difference's second half.
			set { this.EventID2_Set(value); }
			get { return this.EventID2_Get(); }
		}
		private int EventID2_Get()
		{
			return this.eventID2;
		}
		private void EventID2_Set(int value)
		{
			this.eventID2 = value;
		}
		private int eventID2;

		/// <summary>
		/// 
		/// </summary>
		public string EventName2
		{
			set { this.EventName2_Set(value); }
			get { return this.EventName2_Get(); }
		}
		private string EventName2_Get()
		{
			return this.eventName2;
		}
		private void EventName2_Set(string value)
		{
			this.eventName2 = value;
		}
		private string eventName2;

		/// <summary>
		/// 
		/// </summary>
		public EventEntryKind EntryKind2
		{
			set { this.EntryKind2_Set(value); }
			get { return this.EntryKind2_Get(); }
		}
		private EventEntryKind EntryKind2_Get()
		{
			return this.entryKind2;
		}
		private void EntryKind2_Set(EventEntryKind value)
		{
			this.entryKind2 = value;
		}
		private EventEntryKind entryKind2;

		/// <summary>
		/// 
		/// </summary>
		public string EntryStatus2
		{
			set { this.EntryStatus2_Set(value); }
			get { return this.EntryStatus2_Get(); }
		}
		private string EntryStatus2_Get()
		{
			return this.entryStatus2;
		}
		private void EntryStatus2_Set(string value)
		{
			this.entryStatus2 = value;
		}
		private string entryStatus2;

		/// <summary>
		/// 
		/// </summary>
		public string EntryStatusText2
		{
			set { this.EntryStatusText2_Set(value); }
			get { return this.EntryStatusText2_Get(); }
		}
		private string EntryStatusText2_Get()
		{
			return this.entryStatusText2;
		}
		private void EntryStatusText2_Set(string value)
		{
			this.entryStatusText2 = value;
		}
		private string entryStatusText2;

		#endregion
	}
}
