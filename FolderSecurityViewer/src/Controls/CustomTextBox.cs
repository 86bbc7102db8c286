/*
 * Extends the WPF TextBox with a string Placeholder dependency property, registered once by the
 * static constructor and reached through a plain property wrapper.
 */
using System.Windows;
using System.Windows.Controls;
using PostSharp.Patterns.Diagnostics;

namespace FolderSecurityViewer.Controls
{
    public class CustomTextBox : TextBox
    {
        public static DependencyProperty PlaceholderProperty;

        public string Placeholder
        {
            // Returns null until a value is set, since the registration supplies no default value.
            get => GetValue(PlaceholderProperty) as string;
            set => SetValue(PlaceholderProperty, value);
        }

        public CustomTextBox()
        {
        }

        static CustomTextBox()
        {
            PlaceholderProperty = DependencyProperty.Register("Placeholder", typeof(string), typeof(CustomTextBox));
        }
    }
}
