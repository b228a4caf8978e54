/*
 * Holds the POS and log database connection strings in one process-wide object, created on the
 * first GetInstance call and shared by every later caller.
 */
namespace DrasaRia.TData
{
    /// <summary>
    /// 数据库连接信息
    /// </summary>
    public class SqlSugarHelper
    {
        private static SqlSugarHelper instance;

        /// <summary>
        /// The private constructor leaves GetInstance as the only way to get the object, so all
        /// callers read and set the same connection strings.
        /// </summary>
        private SqlSugarHelper() { }

        public static SqlSugarHelper GetInstance()
        {
            if (instance == null)
            {
                instance = new SqlSugarHelper();
            }
            return instance;
        }

        /// <summary>
        /// POS数据库连接
        /// </summary>
        public string POSConnectionString { get; set; }

        /// <summary>
        /// 日志数据库连接
        /// </summary>
        public string LogConnectionString { get; set; }
    }
}
