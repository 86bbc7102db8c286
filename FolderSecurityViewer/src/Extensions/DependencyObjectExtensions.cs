using System.Windows;
using System.Windows.Media;

namespace FolderSecurityViewer.Extensions
{
    public static class DependencyObjectExtensions
    {
        /// <summary>
        /// The nearest T up the visual tree, starting at the element itself; null when there is none.
        /// </summary>
        public static T VisualUpwardSearch<T>(this DependencyObject element)
            where T : DependencyObject
        {
            while (element != null && !(element is T))
                element = element is Visual ? VisualTreeHelper.GetParent(element) : LogicalTreeHelper.GetParent(element);
            return element as T;
        }
    }
}
