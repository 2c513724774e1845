using System.Data;
using Caltevan.Data.Access;

namespace Pellavo.Data.Access
{
	public static class Utility
	{
		/// <summary>
		/// The parameter takes the given name, the same name the marker in SQL is made from.
		/// </summary>
		public static IDataParameter CreateParam(string name, object value, DataProviderType dpType) 
		{
			IDataParameter parameter = SqlBuilder.DbParameter(dpType);
			parameter.ParameterName = name;
			parameter.Value = value;
			return parameter;
		}
	}
}
