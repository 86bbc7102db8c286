namespace RENBEDOR.ViewModel.Abstractions
{
    /// <summary>
    /// The customer a licence is issued to.
    /// </summary>
    public interface ILicenseCustomer
    {
        string Company { get; }

        string Street { get; }

        string City { get; }

        string Country { get; }

        string Phone { get; }
    }
}
