/*
 * Maps a task's completion status to a brush, one colour per CompleteStatus member, running from
 * dark red at ZeroPercent to dark green at HundredPercent. It converts in one direction only.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using TodoList.Common;

namespace TodoList.Converter
{
    public class CompleteColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Parses the value's text, so both an int and a numeric string are accepted;
            // non-numeric text throws FormatException and a null value throws
            // NullReferenceException.
            int status = Int32.Parse(value.ToString());
            // AliceBlue is the fallback for any number that matches no CompleteStatus member.
            SolidColorBrush returnValue = Brushes.AliceBlue;

            switch (status)
            {
                case (int)CompleteStatus.ZeroPercent:
                    returnValue = Brushes.DarkRed;
                    break;
                case (int)CompleteStatus.TwentyFivePercent:
                    returnValue = Brushes.Red;
                    break;
                case (int)CompleteStatus.FiftyPercent:
                    returnValue = Brushes.Orange;
                    break;
                case (int)CompleteStatus.SeventyFivePercent:
                    returnValue = Brushes.Yellow;
                    break;
                case (int)CompleteStatus.HundredPercent:
                    returnValue = Brushes.DarkGreen;
                    break;
            }

            return returnValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
