/*
 * Converts a fixed series of PNG images in the current directory to BMP files. The base name is
 * the last part of the working directory's path, so for a directory named "maps" it tries
 * mapsA.png through mapsJ.png and writes each one as a .bmp beside it. Missing files are reported
 * on the console and skipped, so all ten letters are always checked.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Microsoft.VisualBasic;

namespace png2bmp
{
    [global::Microsoft.VisualBasic.CompilerServices.StandardModule]
    internal sealed class Module1
    {
        [STAThread]
        public static void Main()
        {
            string[] folders = Strings.Split(FileSystem.CurDir(), Path.DirectorySeparatorChar.ToString(), -1, CompareMethod.Binary);
            string folderName = folders[checked(folders.Length - 1)];
            int letterIndex = 0;
            while (true)
            {
                // Chr(65 + letterIndex) gives the letter suffix, for example 0 gives "A" and 9
                // gives "J".
                if (!File.Exists(FileSystem.CurDir() + Path.DirectorySeparatorChar + folderName + Strings.Chr(65 + letterIndex) + ".png"))
                {
                    Console.WriteLine(FileSystem.CurDir() + Path.DirectorySeparatorChar + folderName + Strings.Chr(65 + letterIndex) + ".png doesn't exist");
                }
                else
                {
                    FileStream stream = new FileStream(FileSystem.CurDir() + Path.DirectorySeparatorChar + folderName + Strings.Chr(65 + letterIndex) + ".png", FileMode.Open, FileAccess.Read);
                    Bitmap bitmap = new Bitmap(stream);
                    // Any existing .bmp is removed first so the output always replaces it.
                    if (File.Exists(FileSystem.CurDir() + Path.DirectorySeparatorChar + folderName + Strings.Chr(65 + letterIndex) + ".bmp"))
                    {
                        File.Delete(FileSystem.CurDir() + Path.DirectorySeparatorChar + folderName + Strings.Chr(65 + letterIndex) + ".bmp");
                    }
                    bitmap.Save(FileSystem.CurDir() + Path.DirectorySeparatorChar + folderName + Strings.Chr(65 + letterIndex) + ".bmp", ImageFormat.Bmp);
                    // The bitmap is disposed before the stream is closed, because a Bitmap built
                    // from a stream needs that stream open for as long as the bitmap lives.
                    bitmap.Dispose();
                    stream.Close();
                }
                checked
                {
                    letterIndex++;
                    // The loop stops after index 9, so letters run from A through J.
                    if (letterIndex > 9)
                    {
                        break;
                    }
                }
            }
        }
    }
}
