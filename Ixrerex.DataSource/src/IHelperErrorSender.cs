/*
 * Abstracts reporting an exception together with its ErrorParams, which network specifications
 * receive.
 */
using System;

namespace Ixrerex.DataSource
{
    public interface IHelperErrorSender
    {
        void SendError(ErrorParams errorParams, Exception e);
    }
}
