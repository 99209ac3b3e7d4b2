using System.Drawing;
using System.Reflection;

namespace ElneRio.Properties
{
    /// <summary>
    /// The images the designers use; Resources/*.png are blank placeholders for the missing art.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Load(string name)
        {
            return new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("ElneRio.Resources." + name + ".png"));
        }

        internal static Bitmap ikonasynchro
        {
            get { return Load("ikonasynchro"); }
        }

        internal static Bitmap tlo_presta_wfmag
        {
            get { return Load("tlo_presta_wfmag"); }
        }
    }
}
