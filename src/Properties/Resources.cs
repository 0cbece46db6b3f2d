/*
 * Three bitmaps are exposed from the embedded resources. Each property read looks its image up by
 * name through one shared ResourceManager, so there is no caching beyond what the manager itself
 * does.
 */
namespace PribeLix.Properties
{
    /// <summary>
    /// The images of Properties/Resources.resx (blank placeholders).
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The base name must match the embedded resource's name in this assembly; if it does not,
        /// GetObject throws MissingManifestResourceException.
        /// </summary>
        private static readonly System.Resources.ResourceManager manager =
            new System.Resources.ResourceManager("PribeLix.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// A name that is not in the resource set makes GetObject return null, and the cast passes
        /// that null through to the caller.
        /// </summary>
        internal static System.Drawing.Bitmap earth_find { get { return (System.Drawing.Bitmap)manager.GetObject("earth_find"); } }
        internal static System.Drawing.Bitmap media_play_green2 { get { return (System.Drawing.Bitmap)manager.GetObject("media_play_green2"); } }
        internal static System.Drawing.Bitmap star_yellow_add { get { return (System.Drawing.Bitmap)manager.GetObject("star_yellow_add"); } }
    }
}
