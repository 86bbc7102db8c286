/*
 * Drives a WPF workspace that inspects one folder's access rights. It reads the folder's ACL,
 * starts a background trustee query, and runs a background comparison of ACLs against parent
 * folders. Results, progress text and a paged trustee table are exposed as bindable properties.
 * BeginScanTrustees is the entry point: it creates the trustee worker and calls StartScanAcl,
 * which needs that worker to exist and then queues Compare on the dispatcher. Worker events come
 * back through the handlers, which fill DifferentPaths, AllTrustees and the status strings;
 * ChangePage copies one page of rows, and StopScan cancels whatever is still busy.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Input;
using System.Windows.Threading;
using RENBEDOR.Business.Worker;
using RENBEDOR.Configuration;
using RENBEDOR.FileSystem.Interop;
using RENBEDOR.FileSystem.Interop.Models;
using RENBEDOR.Models;
using RENBEDOR.ViewModel.Core;
using RENBEDOR.ViewModel.Resources;
using Acl = RENBEDOR.FileSystem.Interop.Acl;

namespace RENBEDOR.ViewModel {
  public class FolderACLViewModel : WorkspaceViewModel {
    /// <summary>
    /// Cap on listed differences. Once this many paths are shown, the progress handler stops adding
    /// them and cancels the comparer, and the completion text switches to the "more than" form.
    /// </summary>
    private static readonly int MAX_DIFF_SHOWN = 1000;

    private AclComparer    _aclComparer;
    private TrusteeWorker  _trusteeWorker;

    private TrusteeWorkerResult _trusteeWorkerResult;

    private IList<AclModel> _accessControlList;
    private IList<DifferentItemViewModel> _differentPaths;

    /// <summary>
    /// Number of entries added to DifferentPaths in the current comparison. Compare resets it to
    /// zero, and it is checked against MAX_DIFF_SHOWN.
    /// </summary>
    private int    _differentItemCount;
    private string _comparisonText;
    private bool _scanningDifferences;

    private string _trusteeResultText;

    private int _currentPage;
    private int _pageSize;
    private int _totalPages;

    /// <summary>
    /// Only one of the two panels is expanded at a time. Differences start expanded and the ACL
    /// list starts collapsed.
    /// </summary>
    private bool _isAclOpen=false;
    private bool _isDifferencesOpen=true;
    private bool _isScanning;

    private ICommand _cancelScanCommand;
    private ICommand _changePageCommand;
    /// <summary>
    /// All trustee rows from the last finished trustee query, plus a table with the same schema
    /// that ChangePage refills with one page of them.
    /// </summary>
    private DataTable _allTrustees;
    private DataTable _pagedTrustees;
    private IList<int> _pageSizes;
    private bool  _aclVisible;
    private string _selectedFolderPath;

    /// <summary>
    ///   Повідомлення про перебіг опрацювання
    /// </summary>
    public string TrusteeResultText {
      get { return _trusteeResultText; }
      set {
        _trusteeResultText = value;
        RaisePropertyChanged(() => TrusteeResultText);
      }
    }

    /// <summary>
    ///   Сканування файлової системи
    /// </summary>
    public bool ScanningDifferences {
      get { return _scanningDifferences; }
      private set {
        _scanningDifferences = value;
        RaisePropertyChanged(() => ScanningDifferences);
      }
    }

    /// <summary>
    ///   Повідомлення про результат
    /// </summary>
    public string ComparisonText {
      get { return _comparisonText; }
      set {
        _comparisonText = value;
        RaisePropertyChanged(() => ComparisonText);
      }
    }

    /// <summary>
    ///   Поточна сторінка
    /// </summary>
    public int CurrentPage {
      get { return _currentPage; } 
      set {
        // Clamps the page. Zero, negative values or missing data give 1, and a value above the row
        // count is cut to the row count. The notification fires even when the stored value is
        // unchanged.
        if (value <= 0 || AllTrustees == null)
          _currentPage=1;
        else if (value > AllTrustees.Rows.Count)
          _currentPage=AllTrustees.Rows.Count;
        else
          _currentPage = value;

        RaisePropertyChanged(() => CurrentPage);
      }
    }

    /// <summary>
    ///   Розмір сторінки
    /// </summary>
    public int PageSize {
      get { return _pageSize; } 
      set {
        // Once a paged table exists, changing the size rebuilds the view from the first page.
        _pageSize = value;
        RaisePropertyChanged(() => PageSize);

        /// Оновити відображення
        if (PagedTrustees != null)
          ChangePage(0);
      }
    }

    /// <summary>
    ///  Загальна кількість сторінок 
    /// </summary>
    public int TotalPages {
      get { return _totalPages; }
      private set {
        _totalPages = value;
        RaisePropertyChanged(() => TotalPages);
      }
    }

    /// <summary>
    ///   Результат опитування довірчого середовища
    /// </summary>
    public DataTable AllTrustees {
      get { return _allTrustees; }
      // This setter raises no notification, so views see new rows only through PagedTrustees after
      // ChangePage.
      private set { _allTrustees = value; }
    }

    /// <summary>
    ///   Користувачі поточної сторінки
    /// </summary>
    public DataTable PagedTrustees {
      get { return _pagedTrustees; }
      private set { _pagedTrustees = value; }
    }

    /// <summary>
    ///   Список Acl файлу
    /// </summary>
    public IList<AclModel> AccessControlList {
      get { return _accessControlList; }

      private set {
        _accessControlList = value;
        RaisePropertyChanged(() => AccessControlList);
      }
    }

    /// <summary>
    ///   Список відмінних шляхів
    /// </summary>
    public IList<DifferentItemViewModel> DifferentPaths {
      get { return _differentPaths; }
      private set {
        _differentPaths = value;
        RaisePropertyChanged(() => DifferentPaths);
      }
    }

    /// <summary>
    ///   Доступні розміри сторінки ( при виводі результатів виконаного пошуку)
    /// </summary>
    public IList<int> PageSizes {
      get { return _pageSizes; }
      private set { _pageSizes = value; }
    }

    /// <summary>
    ///   Чи показувати список ACL
    /// </summary>
    public bool ACLVisible {
      get { return _aclVisible; }
      private set { _aclVisible = value; }
    }

    /// <summary>
    ///   Згорнути/Розгорнути ACL
    /// </summary>
    public bool IsAclOpen {
      get { return _isAclOpen; }

      set {
        _isAclOpen = value;
        RaisePropertyChanged(() => IsAclOpen);

        if (value)
        {
          // Writes the other panel's field directly rather than through its setter, so the two
          // setters never call each other. Closing this panel leaves the other one as it is.
          _isDifferencesOpen = false;
          RaisePropertyChanged(() => IsDifferencesOpen);
        }
      }
    }
    /// <summary>
    ///   Згорнути/Розгорнути Відмінності
    /// </summary>
    public bool IsDifferencesOpen {
      get { return _isDifferencesOpen; }

      set {
        _isDifferencesOpen = value;
        RaisePropertyChanged(() => IsDifferencesOpen);

        if (value)
        {
          // Mirror of IsAclOpen: opening the differences panel collapses the ACL panel through its
          // field.
          _isAclOpen = false;
          RaisePropertyChanged(() => IsAclOpen);
        }
      }
    }

    /// <summary>
    ///   Триває сканування файлової системи
    /// </summary>
    public bool IsScanning {
      get { return _isScanning; }
      set {
        _isScanning = value;
        RaisePropertyChanged(() => IsScanning);
      }
    }

    /// <summary>
    ///   Команда скасування поточного сканування 
    /// </summary>
    public ICommand CancelScanCommand {
      get {
        // Created on first access and cached, so bindings always get the same command instance.
        return _cancelScanCommand 
                ?? (_cancelScanCommand = new RelayCommand(StopScan));
      }
    }

    /// <summary>
    ///   Змінити сторінку 
    /// </summary>
    public ICommand ChangePageCommand {
      get {
        return _changePageCommand 
              ?? (_changePageCommand = new RelayCommand(ChangePage));
      }
    }


    /// <summary>
    ///   Шлях вибраного каталогу( папки)
    /// </summary>
    public string SelectedFolderPath {
      get { return _selectedFolderPath; }
      private set { _selectedFolderPath = value; }
    }


    /// <summary>
    ///   Запустити сканування ACL вибраного каталогу( папки ) 
    /// </summary>
    private void StartScanAcl() {
      try{
        Log.Instance.Debug("Сканування ACL каталогу: " + SelectedFolderPath);
        // Reads the selected folder's ACL first. A failure here goes to the catch before
        // IsScanning is set or any worker starts.
        var acl = FileManagement.GetAclView(SelectedFolderPath)
                                .ToList();
        IsScanning = true;
        /// Побудувати список ідентифікаторів
        var builder = new AclModelBuilder();
        var folderAcl = new ObservableCollection<AclModel>(
                              acl.Select(builder.Build));

        /// Проскановано ACL вибраного каталогу
        /// Перевіряти батькiвський каталог
        var parentPath = GetParentPath(SelectedFolderPath);
        // The parent's entries go through the same builder, so both lists hold AclModel values for
        // AclComparer.IsAclEqual.
        if (parentPath!=null) {
          var parentAcl = FileManagement.GetAclView(parentPath)
                                        .ToList();
          var parentFolderAcl = new ObservableCollection<AclModel>(
                                      parentAcl.Select(builder.Build));
          AclComparer.IsAclEqual(parentFolderAcl, folderAcl);
        }

        // The completion handler is attached here, after BeginScanTrustees has created the worker
        // and attached the progress handler. The worker receives the folder path as its argument.
        _trusteeWorker.RunWorkerCompleted += _trusteeWorker_RunWorkerCompleted;
        _trusteeWorker.RunWorkerAsync(SelectedFolderPath);

        // The ACL list is published only when ACLVisible is set; otherwise folderAcl is used only
        // for logging.
        if (ACLVisible)
          AccessControlList = folderAcl;

        /// Додати у лог вибрані вузли
        new Thread(LogAcl).Start(folderAcl);

        // Compare is queued on the dispatcher rather than run inline, so the comparer is created
        // and started after this method returns, while the trustee worker may already be running.
        Booter.Dispatcher.InvokeAsync(Compare);
      } 
      catch (Exception ex) {
        Log.Instance.Error(ex.Message, ex);
        // Passing a non-null argument makes StopScan add the aborted caption to the cancellation
        // text.
        StopScan(true);
        Booter.Main.ShowMessage(ex.ToString());
      }
    }

    /// <summary>
    /// Progress: Додати у лог вибрані вузли асинхронно         
    /// </summary>
    /// <param name="folderAcl"></param>
    private void LogAcl(object folderAcl) {
      // Runs on its own thread, with the collection passed as the thread argument. It builds one
      // log entry listing account, grant type, rights, inherited flag and inheritance flags for
      // every model, and writes it with a single Info call.
      var aclModels = folderAcl as ObservableCollection<AclModel>;
      var logMessage = new StringBuilder();
      logMessage.AppendFormat("Сканування ACL каталогу: {0}", SelectedFolderPath);
      logMessage.AppendLine();
 
      foreach (var aclModel in aclModels)
      {
        logMessage.AppendFormat(@"IdentityName{0}  
                                  GrantType{1}
                                  Rights{2} 
                                  Inherited{3}
                                  InheritanceFlags{4}",
                                 aclModel.Account, // IdentityReference 
                                 aclModel.Type, //GrantType
                                 aclModel.Rights, //Permissions
                                 aclModel.Inherited, //Inherited
                                 aclModel.InheritanceFlags); // InheritanceFlags


      }
      Log.Instance.Info(logMessage.ToString());
    }

    /// <summary>
    ///   Перебіг опитування довірчого середовища вибраного каталогу
    /// </summary>
    private void _trusteeWorker_ProgressChanged(object        sender, 
                                                ProgressChangedEventArgs e) {
      // Formats the worker's reported percentage into the localized caption.
      TrusteeResultText = String.Format(FolderAccessResource.LoadTrusteesCaption, e.ProgressPercentage);
    }

    /// <summary>
    ///   Обробник, опитування довірчого середовища
    /// </summary>
    ///
    private void _trusteeWorker_RunWorkerCompleted(object                        sender,
                                                   RunWorkerCompletedEventArgs e) {
      try{
        // Reading e.Result rethrows when the worker ended with an error or was cancelled. That
        // sends control to the catch, which stops the scan as aborted. A null result only clears
        // IsScanning.
        if (e.Result != null)
        {
          _trusteeWorkerResult = (TrusteeWorkerResult)e.Result;
          AllTrustees = _trusteeWorkerResult.TrusteeData;
          // ChangePage(0) recomputes TotalPages and shows the first page of the new data.
          ChangePage(0);

          TrusteeResultText = string.Format(FolderAccessResource.TrusteeResultText,
                                            _trusteeWorkerResult.RowCount,
                                            SelectedFolderPath);

          InvokeRequerySuggested();
        }
        IsScanning = false;
      } catch (Exception ex) {
        Log.Instance.Error(ex.Message, ex);
        StopScan(true);
        Booter.Main.ShowMessage(ex.ToString());
      }
    }

    /// <summary>
    ///   Обробник порівняння у батьківських каталогах
    /// </summary>
    private void _aclComparer_RunWorkerCompleted(object                        sender, 
                                                 RunWorkerCompletedEventArgs e) {
      // Runs when the comparer finishes or is cancelled, including cancellation caused by the cap.
      ScanningDifferences = false;

      // At the cap the text shows the "more than" caption above DifferencesFoundText with the count.
      // Below it, the count goes straight into DifferencesFoundText.
      ComparisonText=_differentItemCount >= MAX_DIFF_SHOWN
                      ? string.Format("{0}\n\n{1}",

                          FolderAccessResource.MoreThanCaption,
                          string.Format(FolderAccessResource.DifferencesFoundText,
                                          _differentItemCount))
                      : string.Format(FolderAccessResource.DifferencesFoundText,
                                          _differentItemCount);
    }

    /// <summary>
    ///   Прогрес порівняння ACL
    /// </summary>
    private void _aclComparer_ProgressChanged(object                  sender,
                                              ProgressChangedEventArgs e) {
      // The check comes before the add: at 999 the report is still listed, bringing the count to
      // 1000, and the next report cancels instead. So DifferentPaths never grows past
      // MAX_DIFF_SHOWN entries.
      if (_differentItemCount>=MAX_DIFF_SHOWN) 
      {
        _aclComparer.CancelAsync();
        return;
      }

      // Each progress report carries one differing path in UserState. The running text is the
      // start caption followed by the count so far; for example, the fifth report shows count 5.
      var item = (ACLComparerResult)e.UserState;
      DifferentPaths.Add(new DifferentItemViewModel(item.FullName));
      _differentItemCount++;

      ComparisonText = FolderAccessResource.StartComparisonCaption +
                       string.Format(FolderAccessResource.DifferencesFoundText,_differentItemCount);
    }

    /// <summary>
    /// Отримання батьківського шляху
    /// </summary>
    /// <param name="fullFolderPath"></param>
    private string GetParentPath(string fullFolderPath) {
      // The folder above. For example, C:\a\b gives C:\a, C:\a gives the drive root C:\, and a
      // drive root gives null, so the caller compares no parent.
      return System.IO.Path.GetDirectoryName(fullFolderPath);
    }

    /// <summary>
    /// Припинити пошук
    /// </summary>
    /// <param name="aborted"></param>
    public void StopScan(object aborted) {
      // Only workers that exist and are still busy are cancelled, so this can be called before any
      // scan, after a finished one, or on close.
      if (_aclComparer != null && _aclComparer.IsBusy) 
        _aclComparer.CancelAsync();

      if (_trusteeWorker != null && _trusteeWorker.IsBusy) 
        _trusteeWorker.CancelAsync();

      // Both status texts get the same message. Any non-null argument, such as the true passed by
      // the error handlers, adds the aborted caption, while the null passed on close leaves it
      // out.
      TrusteeResultText=ComparisonText=string.Format(FolderAccessResource.FolderScanCanceled,
                               aborted != null
                                   ? FolderAccessResource.Aborted
                                   : String.Empty);
      ScanningDifferences= false;
      IsScanning = false;
      InvokeRequerySuggested();
    }

    /// <summary>
    ///   Змінити сторінку відображення результатів користувачів
    /// </summary>
    /// <param name="page"></param>
    private void ChangePage(object page) {
      // Page codes are 1 first, 2 previous, 3 next and 4 last; null, 0 or any other value goes to
      // the first page. With no rows, nothing changes, including TotalPages.
      if (AllTrustees == null || AllTrustees.Rows.Count == 0)
        return;

      /// Загальна кількість сторінок
      int totalRecords = AllTrustees.Rows.Count;
      int pageSize = PageSize;
      // Ceiling division: 25 rows with PageSize 10 give 2 full pages plus a remainder of 5, so 3
      // pages.
      int pageCount = totalRecords / pageSize;
      if (totalRecords % pageSize > 0)
        pageCount++;
      TotalPages = pageCount;
      if (pageCount > 0) {
        var p = page == null ? 0 : Convert.ToInt32(page);
        if (p == 1)
          CurrentPage = 1;
        else if (p == 2) // Prev
        {
          // Previous on the first page, or next on the last, returns early and leaves the table as
          // it is.
          if (CurrentPage == 1)
            return;
          CurrentPage -= 1;
        } 
        else if (p == 3) // Next
        {
          if (CurrentPage == TotalPages)
            return;
          CurrentPage += 1;
        } 
        else if (p == 4)
          CurrentPage = TotalPages;
        else
          CurrentPage = 1;

        // For page 3 of size 10, max is 30 and min is 20, so the loop copies rows 20 to 24 of 25
        // and stops at the row count.
        var max = PageSize * CurrentPage;
        var min = max - PageSize;

        // DataTable.Clone copies only the schema. The first call makes an empty table with the
        // same columns, and later calls clear and reuse it.
        if (PagedTrustees == null)
          PagedTrustees = AllTrustees.Clone();
        else
          PagedTrustees.Rows.Clear();

        for (var i = min; i < max; i++) {
          if (i == AllTrustees.Rows.Count)
            break;
          PagedTrustees.Rows.Add(AllTrustees.Rows[i].ItemArray);
        }
        // The setter raises nothing and the rows were changed in place, so the notification is
        // raised here explicitly.
        RaisePropertyChanged(() => PagedTrustees);
      }
    }

    /// <summary>
    /// Closing the workspace stops any running work. The null argument keeps the aborted caption
    /// out of the message.
    /// </summary>
    private void ViewModelCloseCommand(object sender, CloseCommandEventArgs e) {
      StopScan(null);
    }

    
    /// <summary>
    /// Начато сбор информации - опитування довірчого середовища конкретного вибраного каталога 
    ///   результат RunWorkerCompletedEventHandler
    /// </summary>
    private void BeginScanTrustees() {
      SecurifyForLicense();
      // Set before anything starts; cleared by the comparer's completion handler or by StopScan.
      ScanningDifferences = true;
      try{
        // Each scan gets a new worker, so handlers attached during an earlier scan stay on the old
        // instance. StartScanAcl depends on this field being set first.
        _trusteeWorker = new TrusteeWorker();
        _trusteeWorker.CancelAsync();
        _trusteeWorker.ProgressChanged += _trusteeWorker_ProgressChanged;

        StartScanAcl();
      } 
      catch (Exception e) {
        StopScan(true);
        Log.Instance.Error(e.Message, e);
        Booter.Main.ShowMessage(e.ToString());
      }
    }

    /// <summary>
    ///   Порівняти всі ACL для даного вибраного каталогу і його батьківських каталогів
    /// </summary>
    private void Compare() {
      // Each comparison starts with a fresh list and a zero count, replacing the bound collection.
      // A new comparer then runs from SelectedFolderPath, and its events drive the progress and
      // completion handlers above.
      DifferentPaths = new ObservableCollection<DifferentItemViewModel>();
      _differentItemCount = 0;
      
      _aclComparer=new AclComparer();
      _aclComparer.ProgressChanged += _aclComparer_ProgressChanged;

      _aclComparer.RunWorkerCompleted += _aclComparer_RunWorkerCompleted;
      _aclComparer.RunWorkerAsync(SelectedFolderPath);
    }
  }
}
