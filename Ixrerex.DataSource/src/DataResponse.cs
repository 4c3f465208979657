/*
 * Wraps query results as an item list, a status code and paging data, returned by every
 * specification and repository query.
 */
using System.Collections.Generic;

namespace Ixrerex.DataSource
{
    public enum DataResponseStatusCode
    {
        /// <summary>
        /// Success is zero, so a default DataResponseStatus reads as success.
        /// </summary>
        Success = 0,
        NoData,
        NoConnection,
        UnknownError
    }

    public struct DataResponseStatus
    {
        public DataResponseStatusCode Code;
    }

    public struct DataResponse<T>
    {
        public IList<T> Data;

        public DataResponseStatus Status;

        public Pagination Pagination;
    }
}
