using System.Data;
using Caltevan.Data.Access;

namespace Pellavo.Data.Access
{
	public static class Utility
	{
		/// <summary>
		/// The given name gets a "p" prefix, so "pTaxonID" becomes "ppTaxonID". It must still match
		/// the name used for the marker in SQL.
		/// </summary>
		public static IDataParameter CreateParam(string name, object value, DataProviderType dpType) 
		{
			IDataParameter parameter = SqlBuilder.DbParameter(dpType);
			parameter.ParameterName = "p" + name;
			parameter.Value = value;
			return parameter;
		}
	}
}
