/*
 * A WPF value converter between a bool and one of two values of type T, given once in the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;

namespace FolderSecurityViewer.Converters
{
    /// <summary>
    /// Maps true and false to the two values given, and those values back.
    /// </summary>
    public class BooleanConverter<T> : IValueConverter
    {
        private readonly T trueValue;
        private readonly T falseValue;

        public BooleanConverter(T trueValue, T falseValue)
        {
            this.trueValue = trueValue;
            this.falseValue = falseValue;
        }

        /// <summary>
        /// Anything that is not a boxed true, including null or a string "True", converts to
        /// falseValue.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => value is bool boolean && boolean ? trueValue : falseValue;

        /// <summary>
        /// Only a value equal to trueValue gives true. falseValue, null and a value of another type
        /// all give false.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => value is T typed && EqualityComparer<T>.Default.Equals(typed, trueValue);
    }
}
