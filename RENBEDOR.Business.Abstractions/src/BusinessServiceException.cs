/*
 * Exception types with no added members, so only parameterless construction exists.
 */
using System;

namespace RENBEDOR.Business.Abstractions
{
    [Serializable]
    public class BusinessServiceException : Exception
    {
    }


    /// <summary>
    /// Derives from BusinessServiceException, so catching that base type also catches this.
    /// </summary>
    [Serializable]
    public class PermissionTaskExecutionException : BusinessServiceException 
    { }
}
