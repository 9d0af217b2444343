using System.Drawing;
using System.Windows.Forms;

namespace ObdaVik.WinForm
{
    public static class BlankImages
    {
        /// <summary>
        /// Gives an image list its stored images, or, when the resources hold none (the images are
        /// not shipped), as many blank images as the designer names, so that its keys and indexes
        /// stay valid.
        /// </summary>
        public static void Load(ImageList list, object stream, int count)
        {
            ImageListStreamer images = stream as ImageListStreamer;
            if (images != null)
            {
                list.ImageStream = images;
                return;
            }
            for (int i = 0; i < count; i++)
            {
                list.Images.Add(new Bitmap(list.ImageSize.Width, list.ImageSize.Height));
            }
        }
    }
}
