/*
 * Lets the user pick a JPG or PNG, writes a downscaled JPEG copy under a GUID name in the temp
 * folder, and later reads that copy into bytes and deletes it. SelectImage and
 * GetImageFilenameResizedForLocalUse produce the temp path; ConvertImage consumes it.
 */
using System.Configuration;
using System.IO;
using System;
using System.Windows;
using ImageResizer;

namespace Axis.WPF.Common.Helpers
{
    public class CaptureImageHelper
    {
        private static void BuildImage(string fileName, string fullPath, int width, int height)
        {
            // The image is scaled to fit within width by height, keeping its aspect ratio, and
            // saved as JPEG whatever the source format.
            var settings = new ResizeSettings
            {
                MaxWidth = width,
                MaxHeight = height,
                Format = "jpg"
            };
            ImageBuilder.Current.Build(fileName, fullPath, settings);
        }

        private static string GetCustomerImageFilename()
        {
             return GetCustomerImageFilename(Guid.NewGuid() + ".jpg");
        }

        private static string GetCustomerImageFilename(string filename)
        {
            return Path.Combine(Path.GetTempPath(), filename);
        }

        public static string GetImageFilenameResizedForLocalUse(string imageFilename, int width = 0, int height = 0)
        {
            var newFilename = GetCustomerImageFilename();

            // A width or height of 0 means use the config value: with neither key set, a call with
            // no sizes fits the image within 150 by 150.
            if (width == 0)
                width = GetCustomerImageDimension("CustomerImageMaxWidth");

            if (height == 0)
                height = GetCustomerImageDimension("CustomerImageMaxHeight");

            BuildImage(imageFilename, newFilename, width, height);

            return newFilename;
        }

        private static int GetCustomerImageDimension(string appKey)
        {
            // a default value of 150 is helpful for unit testing and if the key is accidentally removed from the config
            if (ConfigurationManager.AppSettings[appKey] == null)
                return 150;
            // A value that is not an integer makes int.Parse throw.
            return int.Parse(ConfigurationManager.AppSettings[appKey]);
        }

        public static byte[] ConvertImage(string strFn)
        {
            FileInfo fi = new FileInfo(strFn);
            FileStream fs = new FileStream(strFn, FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] imgdata = new byte[System.Convert.ToInt32(fi.Length)];
            fs.Read(imgdata, 0, System.Convert.ToInt32(fi.Length));
            fs.Close();
            // The file is deleted after reading, so each temp path can be converted only once.
            fi.Delete();

            return imgdata;
        }

        public static string SelectImage()
        {
            var dialog = OpenImageDialog();
            // A cancelled dialog gives an empty string, which callers must test for before calling
            // ConvertImage.
            return dialog == null ? string.Empty :
                GetImageFilenameResizedForLocalUse(dialog.FileName);
        }

        private static Microsoft.Win32.OpenFileDialog OpenImageDialog()
        {
            var dialog = new Microsoft.Win32.OpenFileDialog
            {
                DefaultExt = ".jpg",
                Filter = "Image files (*.JPG;*.PNG)|*.JPG;*.PNG"
            };
            // ShowDialog returns a nullable bool; only true, meaning the user confirmed a file,
            // keeps the dialog.
            return dialog.ShowDialog() == true ? dialog : null;
        }

    }
}
