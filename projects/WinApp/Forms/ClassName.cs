using System;

namespace WinApp.Forms
{
	/// <summary>
	/// Where the screens opened by name (ChildForm.CreateChildForm) are found: the assembly file
	/// that holds the object and taxon search forms.
	/// </summary>
	public static class ClassName
	{
		/// <summary>Assembly file of the collection object search form.</summary>
		public static readonly string CollObjectForm = typeof(ClassName).Assembly.Location;

		/// <summary>Assembly file of the taxon search form.</summary>
		public static readonly string TaxonForm = typeof(ClassName).Assembly.Location;
	}
}
