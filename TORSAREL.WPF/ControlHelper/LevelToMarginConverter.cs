/*
 * Turns an integer tree level into a left indent of 15 units per level; for example, level 2 gives
 * Thickness(30,0,0,0). The value must be a boxed int, and converting back is not supported.
 */
using System;
using System.Windows.Data;
using System.Windows;

namespace TORSAREL.WPF.ControlHelper
{
    public class LevelToMarginConverter : IValueConverter
    {
        private const double c_IndentSize = 15;

        public object Convert(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            return new Thickness((int)o * c_IndentSize, 0, 0, 0);
        }

        public object ConvertBack(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
