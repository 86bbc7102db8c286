/*
 * The values read from a checked licence: the user check result, customer, evaluation flag,
 * edition and expiry date.
 */
using System;

namespace RENBEDOR.ViewModel.Abstractions
{
    /// <summary>
    /// A checked licence.
    /// </summary>
    public interface IFolderSecurityViewerLicenseWrapper
    {
        bool? UserCheck { get; }

        ILicenseCustomer Customer { get; }

        bool IsEvaluationCopy { get; }

        string Edition { get; }

        DateTime ExpirationDate { get; }
    }
}
