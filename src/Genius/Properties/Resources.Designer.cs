// PLACEHOLDER (lead): compiles only; the start helper replaces it with Resources.resx and its designer class.
using System.Drawing;

namespace Genius.Properties
{
    internal class Resources
    {
        internal static Bitmap IconAdd => new Bitmap(1, 1);
        internal static Bitmap IconAnnotation => new Bitmap(1, 1);
        internal static Bitmap IconFiles => new Bitmap(1, 1);
        internal static Bitmap IconGeneral => new Bitmap(1, 1);
        internal static Bitmap IconInterface => new Bitmap(1, 1);
        internal static Bitmap IconLicense => new Bitmap(1, 1);
        internal static Bitmap IconProject => new Bitmap(1, 1);
        internal static Bitmap MicrosoftTeams_image__14_ => new Bitmap(1, 1);
        internal static Bitmap almerex_logo_simple => new Bitmap(1, 1);
        internal static Bitmap entfernen => new Bitmap(1, 1);
    }
}
