using System;

namespace WinApp.Forms
{
	/// <summary>
	/// An entry of a recently-used list: the record's id and the text shown in the menu, kept per
	/// collection (CollKey). Two entries are equal when collection and id match. Stored as JSON
	/// in the usage settings, so it has a parameterless constructor and settable properties.
	/// </summary>
	public class MruItem
	{
		public MruItem()
		{
		}

		public MruItem(string collKey, int id, string text)
		{
			CollKey = collKey;
			Id = id;
			Text = text;
		}

		public string CollKey { get; set; }

		public int Id { get; set; }

		public string Text { get; set; }

		public override bool Equals(object obj)
		{
			MruItem other = obj as MruItem;
			return other != null && other.Id == Id && string.Equals(other.CollKey, CollKey, StringComparison.Ordinal);
		}

		public override int GetHashCode()
		{
			return Id ^ (CollKey == null ? 0 : CollKey.GetHashCode());
		}

		public override string ToString()
		{
			return Text;
		}
	}
}
