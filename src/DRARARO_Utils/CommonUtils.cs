using System;
using System.Drawing;
using System.IO;
using Microsoft.Win32;

namespace DRARARO_Utils
{
    /// <summary>
    /// Images and user settings shared by the forms.
    /// </summary>
    public static class CommonUtils
    {
        public enum ImageType { Add, Delete, AddRow, DelRow }

        private const string UserKey = @"Software\SyroNix";

        /// <summary>
        /// A menu icon. The program ships no art, so each is a blank 16x16 placeholder.
        /// </summary>
        public static Image GetImage(ImageType type)
        {
            return new Bitmap(16, 16);
        }

        /// <summary>
        /// The seven nomograms E1 to E7 from the Diagrams folder beside the program; each image's Tag
        /// holds its file path.
        /// </summary>
        public static Image[] GetDiagrams()
        {
            var images = new Image[7];
            for (int i = 0; i < images.Length; i++)
            {
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Diagrams", "E" + (i + 1) + ".png");
                using (var stream = new MemoryStream(File.ReadAllBytes(path)))
                    images[i] = new Bitmap(Image.FromStream(stream));
                images[i].Tag = path;
            }
            return images;
        }

        public static object getUserAppDataRegistryValue(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(UserKey))
                return key == null ? null : key.GetValue(name);
        }

        public static void setUserAppDataRegistryValue(string name, object value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(UserKey))
                key.SetValue(name, value);
        }
    }
}
