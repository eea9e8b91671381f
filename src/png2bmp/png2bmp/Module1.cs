using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace png2bmp
{
    [global::Microsoft.VisualBasic.CompilerServices.StandardModule]
    internal sealed class Module1
    {
        [STAThread]
        public static void Main()
        {
            string[] array = Strings.Split(FileSystem.CurDir(), Conversions.ToString(Path.DirectorySeparatorChar), -1, CompareMethod.Binary);
            string text = array[checked(array.Length - 1)];
            int num = 0;
            while (true)
            {
                if (!File.Exists(FileSystem.CurDir() + Conversions.ToString(Path.DirectorySeparatorChar) + text + Conversions.ToString(Strings.Chr(65 + num)) + ".png"))
                {
                    Console.WriteLine("" + FileSystem.CurDir() + Conversions.ToString(Path.DirectorySeparatorChar) + text + Conversions.ToString(Strings.Chr(65 + num)) + ".png doesn't exist");
                }
                else
                {
                    FileStream stream = new FileStream(FileSystem.CurDir() + Conversions.ToString(Path.DirectorySeparatorChar) + text + Conversions.ToString(Strings.Chr(65 + num)) + ".png", FileMode.Open, FileAccess.Read);
                    Bitmap bitmap = new Bitmap(stream);
                    new ImageConverter();
                    if (File.Exists(FileSystem.CurDir() + Conversions.ToString(Path.DirectorySeparatorChar) + text + Conversions.ToString(Strings.Chr(65 + num)) + ".bmp"))
                    {
                        File.Delete(FileSystem.CurDir() + Conversions.ToString(Path.DirectorySeparatorChar) + text + Conversions.ToString(Strings.Chr(65 + num)) + ".bmp");
                    }
                    bitmap.Save(FileSystem.CurDir() + Conversions.ToString(Path.DirectorySeparatorChar) + text + Conversions.ToString(Strings.Chr(65 + num)) + ".bmp", ImageFormat.Bmp);
                    bitmap.Dispose();
                    stream.Close();
                }
                checked
                {
                    num++;
                    if (num > 9)
                    {
                        break;
                    }
                }
            }
        }
    }
}
