using System;

namespace CatalogDB.Database
{
    /// <summary>
    /// NoDataException, is thrown when the sql statement does not retrieve data. Normally a template error.
    /// </summary>
    public class NoDataException : Exception
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="innerException"></param>
        public NoDataException(String sql, Exception innerException)
            : base(sql, innerException)
        {
        }

        /// <summary>
        /// get exception object info
        /// </summary>
        public override String Message
        {
            get
            {
                // The constructor's SQL text is shown in quotes after a fixed prefix; the driver's
                // own error stays available as the inner exception.
                return "No data retrieved by SQL statement \""
                        + base.Message +
                        "\"";
            }
        }
    }

    /// <summary>
    /// CatalogDbException, is thrown when some 'internal' error happens in the catalog database module
    /// </summary>
    public class CatalogDbException : Exception
    {
        /// <summary>
        /// constructor
        /// </summary>
        public CatalogDbException(String msg, Exception innerException)
            : base(msg, innerException)
        {
        }

        /// <summary>
        /// get exception object info
        /// </summary>
        public override String Message
        {
            get
            {
                // The prefix marks failures raised by this module; the original exception is kept
                // as the inner exception.
                return "Catalog database error: \""
                        + base.Message +
                        "\"";

            }
        }

    }
}
