/*
 * Browses the current forest. The constructor reads the forest once, keeps its domain names and
 * uses the forest name as the title. The user picks a domain into SelectedDomain, and
 * DomainChangeCommand copies it to CurrentDomain, which only that command sets.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using RENBEDOR.AdServices.AbstractionLayer.Abstractions;
using RENBEDOR.ViewModel.Core;

namespace RENBEDOR.ViewModel.AdBrowser
{
    /// <summary>
    /// Browses the domains of the current forest and the principals in them.
    /// </summary>
    public class ADBrowserViewModel : WorkspaceViewModel
    {
        private string selectedDomain;
        private string currentDomain;
        private PrincipalViewModel selectedPrincipal;

        public ADBrowserViewModel(IActiveDirectoryAbstractionService activeDirectory)
        {
            // The forest is read in the constructor, so the service call runs when the view model
            // is created and the list is not refreshed afterwards.
            var forest = activeDirectory.GetCurrentForest();
            // ToList stores the names now, so GetDomains is enumerated only once.
            Domains = forest.GetDomains().Select(domain => domain.Name).ToList();
            DisplayName = forest.Name;
            // There is no predicate, so the command can always run; with no domain selected it
            // sets CurrentDomain to null.
            DomainChangeCommand = new RelayCommand(_ => CurrentDomain = SelectedDomain);
        }

        public IList<string> Domains { get; }

        public string SelectedDomain
        {
            get => selectedDomain;
            set => Set(ref selectedDomain, value);
        }

        public string CurrentDomain
        {
            get => currentDomain;
            private set => Set(ref currentDomain, value);
        }

        public ICommand DomainChangeCommand { get; }

        public PrincipalViewModel SelectedPrincipal
        {
            get => selectedPrincipal;
            set => Set(ref selectedPrincipal, value);
        }
    }
}
