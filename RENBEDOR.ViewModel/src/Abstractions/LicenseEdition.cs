/*
 * Five editions with Free first, so an unset value reads as Free.
 */
namespace RENBEDOR.ViewModel.Abstractions
{
    public enum LicenseEdition
    {
        Free,
        Trial,
        Standard,
        Company,
        Enterprise
    }
}
