/*
 * Checks every bitmap in the controls library's resources against the size written at the end of
 * its property name, and checks that the histogram cross cursor loads at 32 by 32.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using ObnoLix.Controls.Properties;
using Xunit;

namespace ObnoLix.Tests
{
    public class ControlsTests
    {
        [Fact]
        public void EveryResourceLoadsAtItsNamedSize()
        {
            PropertyInfo[] piBitmaps = typeof(Resources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(piResource => piResource.PropertyType == typeof(Bitmap)).ToArray();
            // Exactly 21 bitmap properties must be found, so adding or removing one means changing
            // this count.
            Assert.Equal(21, piBitmaps.Length);
            foreach (PropertyInfo piBitmap in piBitmaps)
            {
                Size szBitmap = ((Bitmap)piBitmap.GetValue(null)).Size;
                Assert.EndsWith("_" + szBitmap.Width + "x" + szBitmap.Height, piBitmap.Name);
            }
            using (Cursor curCross = new Cursor(new MemoryStream(Resources.HistogramCross)))
                Assert.Equal(new Size(32, 32), curCross.Size);
        }
    }
}
