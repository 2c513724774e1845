namespace Pellavo.Report
{
    /// <summary>  
    /// Representa objetos que pueden trabajar con campos combinados.
    /// </summary> 
    public interface IMergeData
    {
        /// <summary>
        /// Ejecuta el proceso de combinación de datos.
        /// </summary>
        /// <param name="mergeDoc">Archivo de plantilla con campos.</param>
        /// <param name="mergeData">Archivo de datos separados por delimitador.</param> 
        /// <param name="printFile">Indica si el archivo puede ser impreso.</param> 
        void PerformMerge(string mergeDoc, string mergeData, bool printFile); 
    }
}
