/*
 * Runs png2bmp's entry point by reflection in a fresh temp folder named "tile", with console
 * output captured. The folder holds tileA.png and tileC.png, each with a red and a blue pixel, and
 * a stale tileC.bmp. The test then checks that both PNGs became BMPs with the same pixels, that
 * tileA.png is not held open, that no tileB.bmp appears, and that a "doesn't exist" line names
 * tileB.png. The current directory and Console.Out are restored in finally, even if Main throws.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using Xunit;

namespace png2bmp.Tests
{
    public class Module1Tests
    {
        [Fact]
        public void SavesEachPngOfTheFolderAsBmpAndReportsTheMissingOnes()
        {
            // The random parent folder keeps runs apart, and the last line deletes it together
            // with "tile".
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "tile");
            Directory.CreateDirectory(dir);
            foreach (string letter in new[] { "A", "C" })
            {
                using (Bitmap png = new Bitmap(2, 1))
                {
                    png.SetPixel(0, 0, Color.Red);
                    png.SetPixel(1, 0, Color.Blue);
                    png.Save(Path.Combine(dir, "tile" + letter + ".png"), ImageFormat.Png);
                }
            }
            // This text file is not a valid bitmap, so the later pixel check on tileC.bmp passes
            // only if the program overwrites it.
            File.WriteAllText(Path.Combine(dir, "tileC.bmp"), "old");
            string oldDir = Directory.GetCurrentDirectory();
            TextWriter oldOut = Console.Out;
            StringWriter output = new StringWriter();
            try
            {
                Directory.SetCurrentDirectory(dir);
                Console.SetOut(output);
                // Invoke with null parameters works only for a Main that takes no arguments.
                Assembly.Load("png2bmp").EntryPoint.Invoke(null, null);
            }
            finally
            {
                Console.SetOut(oldOut);
                Directory.SetCurrentDirectory(oldDir);
            }

            foreach (string letter in new[] { "A", "C" })
            {
                using (Bitmap bmp = new Bitmap(Path.Combine(dir, "tile" + letter + ".bmp")))
                {
                    Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(0, 0).ToArgb());
                    Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(1, 0).ToArgb());
                }
            }
            // Opening with FileShare.None throws if the file is still open with an incompatible
            // share mode, so this empty block checks that the handle was released.
            using (new FileStream(Path.Combine(dir, "tileA.png"), FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
            }
            Assert.False(File.Exists(Path.Combine(dir, "tileB.bmp")));
            Assert.Contains(Path.Combine(dir, "tileB.png") + " doesn't exist", output.ToString());
            Directory.Delete(Path.GetDirectoryName(dir), true);
        }
    }
}
