using System;

namespace WinApp.Forms
{
	/// <summary>
	/// A second-level country division (Country2Div) with its first-level division, as an item of
	/// the division combo box.
	/// </summary>
	public class Division2Item
	{
		public Division2Item(object value1, object name1, object value2, object name2, object official)
		{
			this.Value1 = value1;
			this.Name1 = Convert.ToString(name1);
			this.Value2 = value2;
			this.Name2 = Convert.ToString(name2);
		}

		/// <summary>First-level division id (Div1ID).</summary>
		public object Value1 { get; private set; }

		public string Name1 { get; private set; }

		/// <summary>Second-level division id (Div2ID).</summary>
		public object Value2 { get; private set; }

		public string Name2 { get; private set; }

		/// <summary>Text shown in the combo box and written to the division name.</summary>
		public string Display { get { return this.Name2; } }

		public override string ToString()
		{
			return this.Display;
		}
	}
}
