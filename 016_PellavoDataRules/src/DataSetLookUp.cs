using System;
using System.Data;
using System.Collections;

using Caltevan.Data.Rules;

namespace Pellavo.Data.Rules
{
  /// <summary>
  /// DataSet lookup class.
  /// </summary>
  public class DataSetLookUp : ILookupDataSet
  {
    private Hashtable _dataSets = new Hashtable();

    ///<summary>
    ///DataSet lookup constructor
    ///</summary>
    ///<param name="dataSets">Array of reference DataSet's</param>
    public DataSetLookUp(DataSet[] dataSets)
    {
      foreach (DataSet dataSet in dataSets)
      {
        _dataSets.Add(dataSet.DataSetName, dataSet);
      }
    }

    /// <summary>
    /// Get the reference table based on the name.
    /// </summary>
    /// <param name="dataSetName">The DataSet name to lookup.</param>
    /// <returns>The DataSet.</returns>
    public DataSet GetDataSet(string dataSetName)
    {
      if (_dataSets.ContainsKey(dataSetName))
      {
        return (DataSet)_dataSets[dataSetName]; 
      }
      throw new NotImplementedException(dataSetName+" - DataSet requested has not been supplied in DataSetReference constructor");
    }
  }
}
