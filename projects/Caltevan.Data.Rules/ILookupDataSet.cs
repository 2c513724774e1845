/*
 * Lets callers fetch a DataSet by name from any implementing source.
 */
using System.Data;

namespace Caltevan.Data.Rules
{
	public interface ILookupDataSet
	{
		DataSet GetDataSet(string dataSetName);
	}
}
