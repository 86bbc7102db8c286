/*
 * Edits SQLite database settings by copying a configuration's data source and encryption flag into
 * bindable properties, then writing the edited values back into that same configuration object on
 * request.
 */
using RENBEDOR.Configuration.Database;
using PostSharp.Patterns.Diagnostics;
using System.ComponentModel.DataAnnotations;

namespace RENBEDOR.ViewModel.Setting

{
    public class DatabaseSQLiteViewModel : DatabaseTypeViewModel
    {
        #region 字段

        private string _dataSource;
        private bool _encrypted;
        /// <summary>
        /// GetConfig writes into and returns this instance, so callers share the object passed to
        /// the constructor.
        /// </summary>
        private SQLiteConfiguration Config { get; }

        #endregion

        public DatabaseSQLiteViewModel(SQLiteConfiguration config)
        {
            Config = config;
            // Fills the properties from the configuration so the view starts with its stored
            // values.
            SetConfig(config);
        }

        #region 属性

        public string DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                // Raises the notification even when the value is unchanged.
                RaisePropertyChanged(() => DataSource);
            }
        }

        public bool Encrypted
        {
            get => _encrypted;
            set
            {
                if (_encrypted == value) return;
                _encrypted = value;
                RaisePropertyChanged(() => Encrypted);
            }
        }

        #endregion

        public override BaseConfiguration GetConfig()
        {
            Config.DataSource = DataSource;
            Config.Encrypted = Encrypted;
            return Config;
        }

        public override void SetConfig(BaseConfiguration config)
        {
            // Any other configuration type is ignored and the current values stay.
            if (config is SQLiteConfiguration configuration)
            {
                DataSource = configuration.DataSource;
                Encrypted = configuration.Encrypted;
            }
        }
    }
}
