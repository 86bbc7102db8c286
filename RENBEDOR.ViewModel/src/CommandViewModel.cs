/*
 * Pairs a command with the text, icon and tooltip that views bind to; each setter hands the new
 * value and its property name to Set from NotifyChangeObject.
 */
using System.Windows.Input;
using RENBEDOR.ViewModel.Core;

namespace RENBEDOR.ViewModel
{
    public class CommandViewModel : Business.NotifyChangeObject
    {
        private readonly ICommand _command;
        private string _icon;
        private string _tip;
        private string _text;

        public ICommand Command => _command;

        public string Text
        {
            get { return _text; }

            set { Set(ref _text, value, nameof(Text)); }
        }

        public string Icon
        {
            get { return _icon; }

            // Set raises a change notification so bound menu and toolbar icons refresh.
            set { Set(ref _icon, value, nameof(Icon)); }
        }

        public string Tip
        {
            get { return _tip; }

            // nameof(Tip) keeps the notified name matching the property if it is renamed.
            set { Set(ref _tip, value, nameof(Tip)); }
        }
    }
}
