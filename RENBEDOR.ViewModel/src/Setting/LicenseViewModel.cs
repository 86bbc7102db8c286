/*
 * Builds the license text for a settings page and lets the user load a new license file. The
 * constructor subscribes to the license manager's change event and fills the text at once. Each
 * change event rebuilds the text, and Dispose removes the subscription.
 */
using RENBEDOR.ViewModel.Abstractions;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using System;
using System.Text;
using System.Windows.Input;

namespace RENBEDOR.ViewModel.Setting
{
  public sealed class LicenseViewModel : SettingWorkspaceViewModel
  {
    private readonly IDialogService dialogService;
    private readonly ILicenseManager licenseManager;
    private readonly ILogger<LicenseViewModel> logger;
    /// <summary>
    /// Guards the unsubscribe so that repeated Dispose calls remove the handler only once.
    /// </summary>
    private bool disposed = false;
    private string? licenseText;


    public string? LicenseText
    {
      get { return licenseText; }
      set { Set(ref licenseText, value); }
    }

    /// <summary>
    /// Read straight from the license manager with no backing field, so BindLicenseInfo raises its
    /// change notice by hand.
    /// </summary>
    public bool IsEvaluationCopy { get => licenseManager.IsEvaluationCopy; }


    private readonly ICommand selectLicenseCommand;

    public LicenseViewModel(IDialogService dialogService, ILicenseManager licenseManager, ILogger<LicenseViewModel> logger)
    {
      this.dialogService = dialogService;
      this.licenseManager = licenseManager;
      this.logger = logger;
      selectLicenseCommand = new Core.RelayCommand(SelectLicense);
      licenseManager.LicenseChanged += HandleLicenseChanged;
      BindLicenseInfo();
    }

    public ICommand SelectLicenseCommand { get => selectLicenseCommand; }

    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);

      if (disposing && !disposed)
      {
        licenseManager.LicenseChanged -= HandleLicenseChanged;

        disposed = true;
      }
    }



    private void SelectLicense(object? obj)
    {
      var openFileDialog = new OpenFileDialog
      {
        Filter = "License Files (*.lic)|*.lic"
      };

      // ShowDialog returns a nullable bool, and null is treated like Cancel.
      if (openFileDialog.ShowDialog() ?? false)
      {
        // Any exception from ChangeLicense is logged and shown to the user as a fixed message
        // rather than escaping the command.
        try
        {
          licenseManager.ChangeLicense(openFileDialog.FileName);

          dialogService.ShowMessage(Resources.ConfigurationResource.RestartRequired);
        }
        catch (Exception ex)
        {
          logger.LogError(ex, "Change license");

          dialogService.ShowMessage("Change license");
        }
      }
    }


    private void HandleLicenseChanged(object? s, EventArgs e)
    {
      BindLicenseInfo();
    }




    private void BindLicenseInfo()
    {
      var l = licenseManager.License;

      // The evaluation check comes first, so an evaluation copy shows the trial caption whatever
      // its edition is.
      if (licenseManager.IsEvaluationCopy)
      {
        LicenseText = Resources.LicenseResource.TrialEditionCaption;
      }
      else if (licenseManager.LicenseEdition == LicenseEdition.Free)
      {
        LicenseText = Resources.LicenseResource.EvaluationLicenseCaption;
      }
      else
      {
        var sb = new StringBuilder();
        var c = l.Customer;

        sb.AppendLine(c.Company);

        if (!string.IsNullOrEmpty(c.Street))
          sb.AppendLine(c.Street);

        // When both are set, city and country are joined as "City, Country"; otherwise whichever
        // one exists is written.
        if (!string.IsNullOrEmpty(c.City) && !string.IsNullOrEmpty(c.Country))
          sb.AppendFormat("{0}, {1}", c.City, c.Country);
        else if (!string.IsNullOrEmpty(c.City))
          sb.AppendLine(c.City);
        else if (!string.IsNullOrEmpty(c.Country))
          sb.AppendLine(c.Country);

        if (!string.IsNullOrEmpty(c.Phone))
          sb.AppendLine(c.Phone);

        LicenseText = sb.ToString();
      }

      RaisePropertyChanged(nameof(IsEvaluationCopy));
    }

  }
}
