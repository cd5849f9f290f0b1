#region Directives


using BridaFen.PelvetroSDK2.Utilities.Data.db;
#endregion

namespace BridaFen.PelvetroSDK2.Utilities.Data
{
    /// <summary>
    /// Fetches the Data factory required depending on the data base used 
    /// </summary>
    public class DataAccessFactory
    {
        /// <summary>
        /// Provides the DataAccess instance for usage
        /// </summary>
        /// <returns>Returns the interface reference DataAccess</returns>
        public static IDataManager GetDataManager()
        {
            // A new XMLAccess is created on every call. Nothing is cached or shared.
            return new XMLAccess() as IDataManager ;          
        }       
    }
}
