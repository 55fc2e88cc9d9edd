/*
 * Builds an image frame either as a copy of another ImageBase or from a bitmap, rejecting a null
 * bitmap or one whose Type is 3 with an ImageException.
 */
using System;
using System.Runtime.CompilerServices;
using Bitmaps;
using Bootstrap;
using Errors;
using Formatting;
using Resources;

namespace Imaging.Frames
{
    internal class ImageFrame : ImageBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ImageFrame(ImageBase source) : base(source)
        {
            Bootstrapper.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ImageFrame(BitmapInfo bitmap) : base((Uri)null)
        {
            Bootstrapper.Initialize();
            if (bitmap == null)
            {
                throw new ImageException(MessageFormatter.Format(StringTable.GetString(316602), new object[0]));
            }
            if (bitmap.Type == 3)
            {
                throw new ImageException(MessageFormatter.Format(StringTable.GetString(316662), new object[0]));
            }
            // The raw height and width are stored and applied before the bitmap is loaded; the
            // scaled size then starts equal to the resulting Width and Height.
            this.imageType = 35;
            this.rawHeight = bitmap.Height;
            this.ApplyHeight(this.rawHeight);
            this.rawWidth = bitmap.Width;
            this.ApplyWidth(this.rawWidth);
            this.LoadBitmap(bitmap);
            this.scaledWidth = this.Width;
            this.scaledHeight = this.Height;
        }
    }
}
