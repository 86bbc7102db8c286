/*
 * Extends a WPF TextBox with two dependency properties, a button list and a placeholder string,
 * registered once in the static constructor.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace FolderSecurityViewer.Controls;
public class CommandTextBox: TextBox {
    public static DependencyProperty ButtonsProperty;
    public static DependencyProperty PlaceholderProperty;

    public CommandTextBox() {
        // Gives each instance its own list. The registration sets no default, so without this
        // Buttons would read null.
        Buttons = new List<ButtonBase>();
    }

    static CommandTextBox() {
        ButtonsProperty = DependencyProperty.Register("Buttons", typeof(List<ButtonBase>), typeof(CommandTextBox));
        PlaceholderProperty = DependencyProperty.Register("Placeholder", typeof(string), typeof(CommandTextBox));
    }

    public List<ButtonBase> Buttons {
        // The as cast returns null if a binding stores anything other than a List of ButtonBase.
        get { return GetValue(ButtonsProperty) as List<ButtonBase>; }
        set { SetValue(ButtonsProperty, value); }
    }
    public string Placeholder {
        get { return GetValue(PlaceholderProperty) as string; }
        set { SetValue(PlaceholderProperty, value); }
    }
}
