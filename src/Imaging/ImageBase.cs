using System;
using System.IO;
using Codes;
using PdfObjects;
using Metrics;

namespace Imaging
{
    /// <summary>
    /// An image to place on a page: its pixel size, its scaled size in points, its position, and
    /// for a JPEG its bytes as they go into the PDF.
    /// </summary>
    internal class ImageBase
    {
        protected int imageType;
        protected float rawHeight;
        protected float rawWidth;
        protected float scaledWidth;
        protected float scaledHeight;
        protected float absoluteX;
        protected float absoluteY;
        protected int dpiX;
        protected int dpiY;
        protected int components;
        protected int bitsPerComponent;
        protected bool stencil;
        protected byte[] rawData;
        protected Uri url;
        private float right;
        private float top;

        /// <summary>
        /// Copies every field. With null the image keeps all defaults: zero sizes and no data.
        /// </summary>
        public ImageBase(ImageBase image)
        {
            if (image == null)
            {
                return;
            }
            imageType = image.imageType;
            rawHeight = image.rawHeight;
            rawWidth = image.rawWidth;
            scaledWidth = image.scaledWidth;
            scaledHeight = image.scaledHeight;
            absoluteX = image.absoluteX;
            absoluteY = image.absoluteY;
            dpiX = image.dpiX;
            dpiY = image.dpiY;
            components = image.components;
            bitsPerComponent = image.bitsPerComponent;
            stencil = image.stencil;
            // Copies the array reference, so both images share one byte array.
            rawData = image.rawData;
            url = image.url;
            right = image.right;
            top = image.top;
        }

        public ImageBase(Uri url)
        {
            this.url = url;
        }

        /// <summary>
        /// Reads a JPEG: its size, components and bits from the frame header, its resolution from
        /// the JFIF header (72 dots per inch where that header or its unit is missing).
        /// </summary>
        public static ImageBase GetInstance(Stream stream)
        {
            // The whole stream is buffered, since these bytes go into the PDF as they are.
            MemoryStream copy = new MemoryStream();
            stream.CopyTo(copy);
            byte[] data = copy.ToArray();
            // A JPEG starts with 0xFF 0xD8, and 4 bytes are needed to read the first marker after
            // it.
            if (data.Length < 4 || data[0] != 0xFF || data[1] != 0xD8)
            {
                throw new IOException("not a JPEG image");
            }
            ImageBase image = new ImageBase((Uri)null);
            image.imageType = 32;
            image.rawData = data;
            // 72 stays unless a JFIF header with unit 1 or 2 comes before the frame header.
            image.dpiX = 72;
            image.dpiY = 72;
            int pos = 2;
            while (true)
            {
                // Each segment must start with 0xFF and leave room for marker and length. Running
                // off the end throws.
                if (pos + 4 > data.Length || data[pos] != 0xFF)
                {
                    throw new IOException("JPEG frame header not found");
                }
                int marker = data[pos + 1];
                // Extra 0xFF fill bytes before a marker are skipped one at a time.
                if (marker == 0xFF)
                {
                    pos++;
                    continue;
                }
                // Big-endian length that counts its own two bytes but not the marker.
                int length = (data[pos + 2] << 8) | data[pos + 3];
                int body = pos + 4;
                // JFIF APP0 layout: "JFIF\0", two version bytes, the unit, then X and Y density of
                // two bytes each.
                if (marker == 0xE0 && length >= 14 && body + 12 <= data.Length
                    && data[body] == 'J' && data[body + 1] == 'F' && data[body + 2] == 'I' && data[body + 3] == 'F' && data[body + 4] == 0)
                {
                    int unit = data[body + 7];
                    int x = (data[body + 8] << 8) | data[body + 9];
                    int y = (data[body + 10] << 8) | data[body + 11];
                    // Unit 1 is dots per inch. Unit 0 gives only an aspect ratio and keeps the 72
                    // default.
                    if (unit == 1)
                    {
                        image.dpiX = x;
                        image.dpiY = y;
                    }
                    else if (unit == 2)
                    {
                        // Dots per centimetre to dots per inch, rounded: 118 × 2.54 = 299.72, plus
                        // 0.5 → 300.
                        image.dpiX = (int)(x * 2.54f + 0.5f);
                        image.dpiY = (int)(y * 2.54f + 0.5f);
                    }
                }
                else if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                {
                    if (body + 6 > data.Length)
                    {
                        throw new IOException("JPEG frame header cut short");
                    }
                    // Frame header: sample precision, then height and width as big-endian 16-bit
                    // values, then the component count.
                    image.bitsPerComponent = data[body];
                    image.rawHeight = (data[body + 1] << 8) | data[body + 2];
                    image.rawWidth = (data[body + 3] << 8) | data[body + 4];
                    image.components = data[body + 5];
                    // Width and Height start at the pixel size, and so do the scaled sizes, at one
                    // pixel per point.
                    image.ApplyHeight(image.rawHeight);
                    image.ApplyWidth(image.rawWidth);
                    image.scaledWidth = image.Width;
                    image.scaledHeight = image.Height;
                    // Returns at the first frame header, so later segments are never read.
                    return image;
                }
                // Next marker. For example, pos 2 with length 16 gives body 6 and a next pos of
                // 20.
                pos = body + length - 2;
            }
        }

        /// <summary>The image as a PDF image XObject, its JPEG bytes as they are.</summary>
        internal virtual PageContentBase ToXObject()
        {
            PageContentBase xObject = new PageContentBase(rawData);
            xObject.SetEntry(new SymbolCode("Type"), new SymbolCode("XObject"));
            xObject.SetEntry(new SymbolCode("Subtype"), new SymbolCode("Image"));
            xObject.SetEntry(new SymbolCode("Width"), new IntegerToken((int)rawWidth));
            xObject.SetEntry(new SymbolCode("Height"), new IntegerToken((int)rawHeight));
            // 1 component is gray, 4 is CMYK, and any other count is RGB.
            xObject.SetEntry(new SymbolCode("ColorSpace"), new SymbolCode(components == 1 ? "DeviceGray" : components == 4 ? "DeviceCMYK" : "DeviceRGB"));
            xObject.SetEntry(new SymbolCode("BitsPerComponent"), new IntegerToken(bitsPerComponent));
            // DCTDecode lets the PDF hold the JPEG bytes without re-encoding them.
            xObject.SetEntry(new SymbolCode("Filter"), new SymbolCode("DCTDecode"));
            return xObject;
        }

        public virtual void SetAbsolutePosition(float x, float y)
        {
            absoluteX = x;
            absoluteY = y;
        }

        public virtual float GetAbsoluteX()
        {
            return absoluteX;
        }

        public virtual float GetAbsoluteY()
        {
            return absoluteY;
        }

        /// <summary>
        /// Scales from Width and Height, not the current scaled size, so 50 twice still gives half:
        /// 800 → 400.
        /// </summary>
        public virtual void ScalePercent(float percent)
        {
            scaledWidth = Width * percent / 100f;
            scaledHeight = Height * percent / 100f;
        }

        public virtual int GetDpiX()
        {
            return dpiX;
        }

        public virtual float GetScaledWidth()
        {
            return scaledWidth;
        }

        public virtual float GetScaledHeight()
        {
            return scaledHeight;
        }

        /// <summary>
        /// Sets only the width and leaves the height, so the aspect ratio can change.
        /// </summary>
        public virtual void ScaleAbsoluteWidth(float width)
        {
            scaledWidth = width;
        }

        public virtual void ScaleAbsoluteHeight(float height)
        {
            scaledHeight = height;
        }

        public virtual bool IsStencil()
        {
            return stencil;
        }

        public virtual int GetBitsPerComponent()
        {
            return bitsPerComponent;
        }

        /// <summary>
        /// Width and Height are the values set through ApplyWidth and ApplyHeight.
        /// </summary>
        public float Width
        {
            get { return right; }
        }

        public float Height
        {
            get { return top; }
        }

        protected void ApplyHeight(float value)
        {
            top = value;
        }

        protected void ApplyWidth(float value)
        {
            right = value;
        }

        protected void LoadBitmap(Bitmaps.BitmapInfo bitmap) { throw new System.NotSupportedException(); }
        protected int hVSFgt039O;
        protected int hYHFBj3xCx;
        protected int O6ZF7GMp47;
        protected byte[] OMnF83mUFh;
    }
}
