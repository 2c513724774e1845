using System;

namespace WinApp.Forms
{
	/// <summary>
	/// A first-level country division (Country1Div) as an item of the division combo box.
	/// </summary>
	public class Division1Item
	{
		public Division1Item(object id, object name, object official)
		{
			this.Id = id;
			this.Name = Convert.ToString(name);
		}

		/// <summary>Division id (Div1ID); DBNull for typed text.</summary>
		public object Id { get; private set; }

		public string Name { get; private set; }

		/// <summary>Text shown in the combo box and written to the division name.</summary>
		public string Display { get { return this.Name; } }

		public override string ToString()
		{
			return this.Display;
		}
	}
}
