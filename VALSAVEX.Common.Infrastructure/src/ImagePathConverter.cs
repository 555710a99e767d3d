/*
 * Turns a bound image file name into a BitmapImage for WPF bindings. It puts a folder prefix in
 * front of the name, taken from the converter parameter or from the ImageDirectory property
 * ("Images/" unless changed).
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace VALSAVEX.Common.Infrastructure
{
    public class ImagePathConverter : IValueConverter
    {
        private string imageDirectory = "Images/";
        public string ImageDirectory
        { get { return imageDirectory; } set { imageDirectory = value; } }

        #region IValueConverter Members

        public object Convert(object value, Type targetType,
            object parameter, CultureInfo culture)
        {
            string imagePath = "";
            // A non-null parameter replaces ImageDirectory as the prefix. For example, value
            // "logo.png" with no parameter becomes "Images/logo.png", read as a relative or
            // absolute URI.
            if (parameter!=null )
            imagePath = parameter.ToString() + (string)value;        
            else
            imagePath = ImageDirectory + (string)value;
            return new BitmapImage(new Uri(imagePath, UriKind.RelativeOrAbsolute));
             
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }

        #endregion
    }

}
