using System;
using CALSANEX.Support.Resources;
using System.Drawing;
using System.IO;
using System.Drawing.Text;
using System.Drawing.Drawing2D;

namespace CALSANEX.Support
{
    /// <summary>
    /// A static class that handles graphics-related functions.
    /// </summary>
    public static class GraphicsSupport
    {
        #region Drawing

        #region Methods

        /// <summary>
        /// Draws a border around the visible clip rectangle in a graphics surface.
        /// </summary>
        /// <param name="graphics">The graphics surface being drawn on.</param>
        /// <param name="color">The border color.</param>
        public static void DrawBorder(
            Graphics graphics,
            Color color)
        {
            // The default border is one pixel wide, which the pen-based overload insets by half a
            // pixel on every side.
            DrawBorder(graphics, color, 1);
        }

        /// <summary>
        /// Draws a border around the visible clip rectangle in a graphics surface.
        /// </summary>
        /// <param name="graphics">The graphics surface being drawn on.</param>
        /// <param name="color">The border color.</param>
        /// <param name="borderWidth">The border width.</param>
        public static void DrawBorder(
            Graphics graphics,
            Color color,
            int borderWidth)
        {
            // The pen created here is handed on and never disposed by this method.
            DrawBorder(graphics, new Pen(color, borderWidth));
        }

        /// <summary>
        /// Draws a border around the visible clip rectangle in a graphics surface.
        /// </summary>
        /// <param name="graphics">The graphics surface being drawn on.</param>
        /// <param name="pen">The pen to use to draw the border.</param>
        public static void DrawBorder(
            Graphics graphics,
            Pen pen)
        {
            try
            {
                // Aliasing and offset are turned off first so the one-pixel border lands on whole
                // pixels instead of being blurred across two.
                GraphicsSupport.OptimizeForSimpleLines(graphics);

                // The border follows the visible clip, so drawing inside a clipped paint event
                // frames only the clipped area, not the whole control.
                RectangleF clipRectangle = graphics.VisibleClipBounds;

                // The rectangle is inset by half the pen width because GDI+ centres the stroke on
                // the path; a 4-pixel pen on a 100 by 50 clip at 0,0 gives 2,2 with size 96 by 46,
                // keeping the whole stroke inside the clip.
                RectangleF borderRectangle =
                    new RectangleF(
                        clipRectangle.X + (pen.Width / 2.0F),
                        clipRectangle.Y + (pen.Width / 2.0F),
                        clipRectangle.Width - pen.Width,
                        clipRectangle.Height - pen.Width);

                // Rounding to whole pixels keeps the edge crisp when the pen width is odd and the
                // inset ends in a half.
                graphics.DrawRectangle(
                    pen,
                    Rectangle.Round(borderRectangle));
            }
            catch (Exception)
            {
                // The rethrow keeps the original stack trace; the finally block still runs and
                // restores the quality settings.
                throw;
            }
            finally
            {
                // Restore required graphics settings.

                GraphicsSupport.OptimizeForGraphics(graphics);
            }
        }

        /// <summary>
        /// Draws an image, which is loaded from the specified file, onto the specified graphics surface.
        /// </summary>
        /// <param name="graphics">The graphics surface being drawn on.</param>
        /// <param name="filename">The filename of the image.</param>
        public static void DrawImage(
            Graphics graphics,
            string filename)
        {
            // Drawing at 0,0 with zero size draws the file at its own pixel size in the upper-left
            // corner.
            DrawImage(graphics, filename, 0, 0);
        }

        /// <summary>
        /// Draws an image, which is loaded from the specified file, onto the specified graphics surface.
        /// </summary>
        /// <param name="graphics">The graphics surface being drawn on.</param>
        /// <param name="filename">The filename of the image.</param>
        /// <param name="x">The x-coordinate of the upper-left corner of the image.</param>
        /// <param name="y">The y-coordinate of the upper-left corner of the image.</param>
        public static void DrawImage(
            Graphics graphics,
            string filename,
            int x,
            int y)
        {
            DrawImage(graphics, filename, x, y, true);
        }

        /// <summary>
        /// Draws an image, which is loaded from the specified file, onto the specified graphics surface.
        /// </summary>
        /// <param name="graphics">The graphics surface being drawn on.</param>
        /// <param name="filename">The filename of the image.</param>
        /// <param name="x">The x-coordinate of the upper-left corner of the image.</param>
        /// <param name="y">The y-coordinate of the upper-left corner of the image.</param>
        /// <param name="matchGraphicsResolution">True to match the vertical and horizontal resolution of the graphics; otherwise, false to leave the image's resolution alone.</param>
        public static void DrawImage(
            Graphics graphics,
            string filename,
            int x,
            int y,
            bool matchGraphicsResolution)
        {
            // A width and height of zero mean the bitmap's own dimensions are used.
            DrawImage(graphics, filename, x, y, 0, 0, matchGraphicsResolution);
        }

        /// <summary>
        /// Draws an image, which is loaded from the specified file, onto the specified graphics surface.
        /// </summary>
        /// <param name="graphics">The graphics surface being drawn on.</param>
        /// <param name="filename">The filename of the image.</param>
        /// <param name="x">The x-coordinate of the upper-left corner of the image.</param>
        /// <param name="y">The y-coordinate of the upper-left corner of the image.</param>
        /// <param name="width">The width of the image.</param>
        /// <param name="height">The height of the image.</param>
        public static void DrawImage(
            Graphics graphics,
            string filename,
            int x,
            int y,
            int width,
            int height)
        {
            DrawImage(graphics, filename, x, y, width, height, true);
        }

        /// <summary>
        /// Draws an image, which is loaded from the specified file, onto the specified graphics surface.
        /// </summary>
        /// <param name="graphics">The graphics surface being drawn on.</param>
        /// <param name="filename">The filename of the image.</param>
        /// <param name="x">The x-coordinate of the upper-left corner of the image.</param>
        /// <param name="y">The y-coordinate of the upper-left corner of the image.</param>
        /// <param name="width">The width of the image.</param>
        /// <param name="height">The height of the image.</param>
        /// <param name="matchGraphicsResolution">True to match the vertical and horizontal resolution of the graphics; otherwise, false to leave the image's resolution alone.</param>
        public static void DrawImage(
            Graphics graphics,
            string filename,
            int x,
            int y,
            int width,
            int height,
            bool matchGraphicsResolution)
        {
            // Every failure, including the checks below, is wrapped in a GraphicsSupportException
            // that names the file, so callers catch one exception type.
            try
            {
                // A null or empty name is rejected before any file access is attempted.
                if (string.IsNullOrEmpty(filename))
                {
                    throw new ArgumentException(Resources.GraphicsSupport.FilenameNotSpecifiedException);
                }

                // Checking existence first gives a readable resource message instead of the
                // generic error the Bitmap constructor raises.
                if (!File.Exists(filename))
                {
                    throw new FileNotFoundException(Resources.GraphicsSupport.FileNotFoundException);
                }

                // The bitmap is disposed as soon as it is drawn, which releases the lock GDI+
                // keeps on the file while the image is open.
                using (Bitmap bitmap = new Bitmap(filename))
                {
                    // Unlike the line and text methods, this does not restore settings afterwards;
                    // the surface is left in the high-quality state.
                    OptimizeForGraphics(graphics);

                    // Matching the surface DPI stops GDI+ from scaling an image whose stored
                    // resolution differs from the screen, so one image pixel maps to one device
                    // pixel.
                    if (matchGraphicsResolution)
                    {
                        bitmap.SetResolution(graphics.DpiX, graphics.DpiY);
                    }

                    // Zero is the marker for "use the natural size"; any other value, even a
                    // negative one, is passed straight to GDI+.
                    if (width == 0)
                    {
                        width = bitmap.Width;
                    }

                    if (height == 0)
                    {
                        height = bitmap.Height;
                    }

                    graphics.DrawImage(bitmap, x, y, width, height);
                }
            }
            catch (Exception exception)
            {
                // The original exception is kept as the inner exception so its type and stack are
                // not lost behind the formatted message.
                throw new GraphicsSupportException(
                    string.Format(
                        Resources.GraphicsSupport.DrawImageFileException,
                        filename,
                        exception.Message),
                    exception);
            }
        }

        /// <summary>
        /// Draws an image, which is loaded from the specified file, onto the specified graphics surface.
        /// </summary>
        /// <param name="graphics">The graphics surface being drawn on.</param>
        /// <param name="bitmap">The bitmap to draw.</param>
        public static void DrawImage(
            Graphics graphics,
            Bitmap bitmap)
        {
            // The bitmap overloads mirror the file overloads but leave disposal of the bitmap to
            // the caller.
            DrawImage(graphics, bitmap, 0, 0);
        }

        /// <summary>
        /// Draws an image, which is loaded from the specified file, onto the specified graphics surface.
        /// </summary>
        /// <param name="graphics">The graphics surface being drawn on.</param>
        /// <param name="bitmap">The bitmap to draw.</param>
        /// <param name="x">The x-coordinate of the upper-left corner of the image.</param>
        /// <param name="y">The y-coordinate of the upper-left corner of the image.</param>
        public static void DrawImage(
            Graphics graphics,
            Bitmap bitmap,
            int x,
            int y)
        {
            DrawImage(graphics, bitmap, x, y, true);
        }

        /// <summary>
        /// Draws an image, which is loaded from the specified file, onto the specified graphics surface.
        /// </summary>
        /// <param name="graphics">The graphics surface being drawn on.</param>
        /// <param name="bitmap">The bitmap to draw.</param>
        /// <param name="x">The x-coordinate of the upper-left corner of the image.</param>
        /// <param name="y">The y-coordinate of the upper-left corner of the image.</param>
        /// <param name="matchGraphicsResolution">True to match the vertical and horizontal resolution of the graphics; otherwise, false to leave the image's resolution alone.</param>
        public static void DrawImage(
            Graphics graphics,
            Bitmap bitmap,
            int x,
            int y,
            bool matchGraphicsResolution)
        {
            DrawImage(graphics, bitmap, x, y, 0, 0, matchGraphicsResolution);
        }

        /// <summary>
        /// Draws an image, which is loaded from the specified file, onto the specified graphics surface.
        /// </summary>
        /// <param name="graphics">The graphics surface being drawn on.</param>
        /// <param name="bitmap">The bitmap to draw.</param>
        /// <param name="x">The x-coordinate of the upper-left corner of the image.</param>
        /// <param name="y">The y-coordinate of the upper-left corner of the image.</param>
        /// <param name="width">The width of the image.</param>
        /// <param name="height">The height of the image.</param>
        public static void DrawImage(
            Graphics graphics,
            Bitmap bitmap,
            int x,
            int y,
            int width,
            int height)
        {
            DrawImage(graphics, bitmap, x, y, width, height, true);
        }

        /// <summary>
        /// Draws an image, which is loaded from the specified file, onto the specified graphics surface.
        /// </summary>
        /// <param name="graphics">The graphics surface being drawn on.</param>
        /// <param name="bitmap">The bitmap to draw.</param>
        /// <param name="x">The x-coordinate of the upper-left corner of the image.</param>
        /// <param name="y">The y-coordinate of the upper-left corner of the image.</param>
        /// <param name="width">The width of the image.</param>
        /// <param name="height">The height of the image.</param>
        /// <param name="matchGraphicsResolution">True to match the vertical and horizontal resolution of the graphics; otherwise, false to leave the image's resolution alone.</param>
        public static void DrawImage(
            Graphics graphics,
            Bitmap bitmap,
            int x,
            int y,
            int width,
            int height,
            bool matchGraphicsResolution)
        {
            // Unlike the file overload, nothing here is wrapped, so exceptions from GDI+ reach the
            // caller unchanged.
            OptimizeForGraphics(graphics);

            if (matchGraphicsResolution)
            {
                // This changes the caller's bitmap resolution permanently, not just for this one
                // draw.
                bitmap.SetResolution(graphics.DpiX, graphics.DpiY);
            }

            if (width == 0)
            {
                width = bitmap.Width;
            }

            if (height == 0)
            {
                height = bitmap.Height;
            }

            graphics.DrawImage(bitmap, x, y, width, height);
        }

        #endregion

        #endregion

        #region String Handling

        #region Properties

        /// <summary>
        /// Gets the string format for a centered string.
        /// </summary>
        /// <value>The string format for a centered string.</value>
        public static StringFormat StringAlignmentCenter
        {
            // A new StringFormat is built on every read, so callers may change the returned object
            // without affecting other callers.
            get
            {
                return new StringFormat { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center };
            }
        }

        /// <summary>
        /// Gets the string format for a right-aligned string.
        /// </summary>
        /// <value>The string format for a right-aligned string.</value>
        public static StringFormat StringAlignmentRight
        {
            // Far alignment puts the text against the right edge in left-to-right layouts,
            // vertically centred.
            get
            {
                return new StringFormat { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Far };
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Draws a string using anti-aliased text.
        /// </summary>
        /// <param name="graphics">The graphics surface being drawn on.</param>
        /// <param name="text">The text to draw.</param>
        /// <param name="font">The font to use.</param>
        /// <param name="x">The x-coordinate of the string.</param>
        /// <param name="y">The y-coordinate of the string.</param>
        public static void DrawString(
            Graphics graphics,
            string text,
            Font font,
            int x,
            int y)
        {
            // Text drawn without a colour is black.
            DrawString(graphics, text, font, Color.Black, x, y);
        }

        /// <summary>
        /// Draws a string using anti-aliased text.
        /// </summary>
        /// <param name="graphics">The graphics surface being drawn on.</param>
        /// <param name="text">The text to draw.</param>
        /// <param name="font">The font to use.</param>
        /// <param name="color">The color of the text.</param>
        /// <param name="x">The x-coordinate of the string.</param>
        /// <param name="y">The y-coordinate of the string.</param>
        public static void DrawString(
            Graphics graphics,
            string text,
            Font font,
            Color color,
            int x,
            int y)
        {
            try
            {
                // Optimize the graphics for text rendering.

                GraphicsSupport.OptimizeForText(graphics);

                // Measure the actual size of the string.

                RectangleF maximumMeasureRectangle = new RectangleF(0, 0, 1000, 100);
                // Near alignment on both axes keeps the measured bounds starting from the top-left
                // of the layout box.
                StringFormat stringFormat = new StringFormat();

                stringFormat.Alignment = StringAlignment.Near;
                stringFormat.LineAlignment = StringAlignment.Near;
                // A single range over the whole text yields one region whose bounds show where the
                // first glyph actually starts.
                stringFormat.SetMeasurableCharacterRanges(new CharacterRange[] { new CharacterRange(0, text.Length) });

                // Text longer than 1000 by 100 pixels is measured only within that box, so very
                // long strings are clipped during measurement.
                Region[] stringRegions = graphics.MeasureCharacterRanges(text, font, maximumMeasureRectangle, stringFormat);
                // The X of these bounds is the blank lead-in GDI+ puts before the first glyph;
                // subtracting it from x makes the ink begin exactly at x, for example 3 pixels of
                // padding at x = 10 draws from 7.
                RectangleF actualStringSize = stringRegions[0].GetBounds(graphics);

                // Adjust the actual size of the string.

                graphics.DrawString(text, font, new SolidBrush(color), x - actualStringSize.X, y, stringFormat);
            }
            catch (Exception)
            {
                // The rethrow keeps the stack trace while the finally block puts the surface back
                // to high-quality settings.
                throw;
            }
            finally
            {
                // Restore required graphics settings.

                GraphicsSupport.OptimizeForGraphics(graphics);
            }
        }

        /// <summary>
        /// Draws a string using anti-aliased text.
        /// </summary>
        /// <param name="graphics">The graphics surface being drawn on.</param>
        /// <param name="text">The text to draw.</param>
        /// <param name="font">The font to use.</param>
        /// <param name="color">The color of the text.</param>
        /// <param name="rectangle">The rectangle in which the text is drawn.</param>
        public static void DrawString(
            Graphics graphics,
            string text,
            Font font,
            Color color,
            Rectangle rectangle)
        {
            // Text drawn into a rectangle without a format is centred both ways.
            DrawString(graphics, text, font, color, rectangle, GraphicsSupport.StringAlignmentCenter);
        }

        /// <summary>
        /// Draws a string using anti-aliased text.
        /// </summary>
        /// <param name="graphics">The graphics surface being drawn on.</param>
        /// <param name="text">The text to draw.</param>
        /// <param name="font">The font to use.</param>
        /// <param name="color">The color of the text.</param>
        /// <param name="rectangle">The rectangle in which the text is drawn.</param>
        /// <param name="stringFormat">The string format.</param>
        public static void DrawString(
            Graphics graphics,
            string text,
            Font font,
            Color color,
            Rectangle rectangle,
            StringFormat stringFormat)
        {
            try
            {
                // Optimize the graphics for text rendering.

                GraphicsSupport.OptimizeForText(graphics);

                // Draw the text.

                graphics.DrawString(text, font, new SolidBrush(color), rectangle, stringFormat);
            }
            catch (Exception)
            {
                // The rethrow preserves the stack; the finally block still restores the surface
                // settings.
                throw;
            }
            finally
            {
                // Restore required graphics settings.

                GraphicsSupport.OptimizeForGraphics(graphics);
            }
        }

        /// <summary>
		/// Measures a string using the generic typographic format.
		/// </summary>
		/// <param name="value">The string to measure.</param>
		/// <param name="fontFamilyName">The name of the registered font family to use to measure the string.</param>
        /// <param name="fontSize">The size of the font to use.</param>
		/// <returns>The size of the string.</returns>
		public static SizeF MeasureString(
			string value,
			string fontFamilyName,
            float fontSize)
		{
			// A bad family name or a zero or negative size fails in the Font constructor and is
			// wrapped like any other measuring failure.
			try
			{
                // This font is created for each call and never disposed.
                Font font = new Font(fontFamilyName, fontSize);
				return MeasureStringInternal(value, font);
			}
			catch (Exception exception)
			{
				throw new GraphicsSupportException(
					string.Format(
						Resources.GraphicsSupport.MeasureStringException,
						value,
						fontFamilyName,
						exception.Message),
					exception);
			}
        }

        /// <summary>
		/// Measures a string using the generic typographic format.
		/// </summary>
		/// <param name="value">The string to measure.</param>
		/// <param name="font">The font to use to measure the string.</param>
		/// <returns>The size of the string.</returns>
		public static SizeF MeasureString(
			string value,
            Font font)
		{
			try
			{
                return MeasureStringInternal(value, font);
			}
			catch (Exception exception)
			{
                // The font is checked for null here only so that the error message can still be
                // built when a null font caused the failure.
                string fontFamilyName = font == null ? "null" : font.Name;

				throw new GraphicsSupportException(
					string.Format(
						Resources.GraphicsSupport.MeasureStringException,
						value,
						fontFamilyName,
						exception.Message),
					exception);
			}
		}

		/// <summary>
		/// Measuring runs against a screen-based surface, so results are in screen pixels whatever
		/// surface the text is drawn on later.
		/// </summary>
		private static SizeF MeasureStringInternal(
			string value,
			Font font)
		{
			// A zero handle gives a Graphics for the desktop, which lets measuring work without
			// any control or bitmap.
			using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
			{
				// Use document-level units.

				graphics.PageUnit = GraphicsUnit.Pixel;

				// Anti-alias text in the static graphics.

				graphics.TextRenderingHint = TextRenderingHint.AntiAlias;

				// Get the size of the string.

				return graphics.MeasureString(value, font, int.MaxValue, StringFormat.GenericTypographic);
			}
		}

        /// <summary>
        /// Truncates a string using the generic typographic format.
        /// </summary>
        /// <param name="value">The string to truncate.</param>
        /// <param name="fontFamilyName">The name of the registered font family to use to measure the string.</param>
        /// <param name="fontSize">The size of the font to use to measure the string.</param>
        /// <returns>The truncated string that fits the specified size.</returns>
        public static string TruncateString(
            string value,
            string fontFamilyName,
            float fontSize,
            float maximumWidth)
        {
            try
            {
                // This font is created for each call and never disposed.
                Font font = new Font(fontFamilyName, fontSize);
                return TruncateStringInternal(value, font, maximumWidth);
            }
            catch (Exception exception)
            {
                throw new GraphicsSupportException(
                    string.Format(
                        Resources.GraphicsSupport.TruncateStringException,
                        value,
                        fontFamilyName,
                        exception.Message),
                    exception);
            }
        }

        /// <summary>
        /// Truncates a string using the generic typographic format.
        /// </summary>
        /// <param name="value">The string to truncate.</param>
        /// <param name="font">The font to use to measure the string.</param>
        /// <returns>The truncated string that fits the specified size.</returns>
        public static string TruncateString(
            string value,
            Font font,
            float maximumWidth)
        {
            try
            {
                return TruncateStringInternal(value, font, maximumWidth);
            }
            catch (Exception exception)
            {
                // The font may be null here, and the error message is built with a placeholder in
                // that case.
                string fontFamilyName = font == null ? "null" : font.Name;

                throw new GraphicsSupportException(
                    string.Format(
                        Resources.GraphicsSupport.TruncateStringException,
                        value,
                        fontFamilyName,
                        exception.Message),
                    exception);
            }
        }

        /// <summary>
        /// Each loop step measures again, so a string of n characters that does not fit can cost up
        /// to n measurements.
        /// </summary>
        private static string TruncateStringInternal(
            string value,
            Font font,
            float maximumWidth)
        {
            // A string that already fits comes back unchanged without any ellipsis.
            if (MeasureStringInternal(value, font).Width <= maximumWidth)
            {
                return value;
            }
            else
            {
                // Walk backwards, truncating the letter of the string. Measure the string 
                // after each truncation and return it once it fits. Once we're within one 
                // character of our string, force a compare to make sure that it's still 
                // truncated. Add ellipses so it's obvious that it's been truncated.

                for (int index = value.Length; index > 0; index--)
                {
                    // An empty character array trims only whitespace, so the ellipsis never
                    // follows a trailing space; "Hello world" cut to six characters becomes
                    // "Hello..." and not "Hello ...".
                    string output = string.Format("{0}...", value.Substring(0, index).TrimEnd(new char[] { }));

                    if (MeasureStringInternal(output, font).Width <= maximumWidth)
                    {
                        return output;
                    }
                }

                // When even one character plus the ellipsis is too wide, only the ellipsis is
                // returned, which may itself still be too wide.
                return "...";
            }
        }

        #		endregion

        #endregion

        #region Graphics Optimization

        #region Graphics Engine

        /// <summary>
        /// Creates a high-quality graphics engine from a bitmap.
        /// </summary>
        /// <param name="bitmap">The bitmap to create the graphics from.</param>
        /// <returns>A high-quality graphics object configured from a bitmap.</returns>
        public static Graphics CreateHighQualityGraphics(
            Bitmap bitmap)
        {
            // The caller owns the returned Graphics and must dispose it before the bitmap is used
            // elsewhere.
            Graphics graphics = Graphics.FromImage(bitmap);

            // The settings applied here match the ones every drawing method restores when it
            // finishes.
            GraphicsSupport.OptimizeForGraphics(graphics);

            return graphics;
        }

        /// <summary>
        /// Optimizes a graphics engine for high-quality graphics.
        /// </summary>
        /// <param name="graphics">The graphics engine to optimize.</param>
        public static void OptimizeForGraphics(
            Graphics graphics)
        {
            // Set the compositing quality, interpolation mode, and the pixel offset mode to favor quality.
            // Set the smoothing mode to anti-alias to soften the jagged edges of objects.

            graphics.CompositingQuality = CompositingQuality.HighQuality;
            // Bicubic interpolation gives the smoothest result when images are scaled, at more
            // cost than bilinear.
            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Every drawing method's finally block calls this, so after any helper returns, the
            // surface is back in this state.
            graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
        }

        /// <summary>
        /// Optimizes a graphics engine for simple lines (e.g. non-rounded rectangles).
        /// </summary>
        /// <param name="graphics">The graphics engine to optimize.</param>
        public static void OptimizeForSimpleLines(
            Graphics graphics)
        {
            // Set the compositing quality, interpolation mode, pixel offset mode, and 
            // smoothing mode to defaults to favor perfectly straight lines.

            graphics.CompositingQuality = CompositingQuality.Default;
            // Bilinear stays cheaper for any image drawn while this mode is set; straight lines do
            // not depend on it.
            graphics.InterpolationMode = InterpolationMode.Bilinear;
            graphics.PixelOffsetMode = PixelOffsetMode.Default;
            // With no anti-aliasing, horizontal and vertical one-pixel lines stay one pixel wide
            // instead of spreading into two grey rows.
            graphics.SmoothingMode = SmoothingMode.None;
        }

        /// <summary>
        /// Optimizes a graphics engine for smooth lines (e.g. rounded rectangles).
        /// </summary>
        /// <param name="graphics">The graphics engine to optimize.</param>
        public static void OptimizeForSmoothLines(
            Graphics graphics)
        {
            // Set the smoothing mode to anti-alias so that lines are smooth.

            graphics.CompositingQuality = CompositingQuality.Default;
            // Only smoothing differs from the defaults here, so curved edges are blended while
            // everything else is left plain.
            graphics.InterpolationMode = InterpolationMode.Default;
            graphics.PixelOffsetMode = PixelOffsetMode.Default;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
        }

        /// <summary>
        /// Optimizes a graphics engine for text rendering.
        /// </summary>
        /// <param name="graphics">The graphics engine to optimize.</param>
        public static void OptimizeForText(
            Graphics graphics)
        {
            // Set the smoothing mode to turn anti-aliasing off, which is necessary for text.
            // Set the text rendering hint to anti-alias with grid-fitting, which is smooth.

            graphics.CompositingQuality = CompositingQuality.AssumeLinear;
            // Linear compositing and no smoothing avoid blending that would blur text, which
            // ClearType handles on its own.
            graphics.InterpolationMode = InterpolationMode.Default;
            graphics.PixelOffsetMode = PixelOffsetMode.None;
            graphics.SmoothingMode = SmoothingMode.None;
            graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
        }

        #endregion

        #region Drawing

        #region Methods

        /// <summary>
        /// Draws a line from one point to another within a graphics surface.
        /// </summary>
        /// <param name="graphics">The graphics surface being drawn on.</param>
        /// <param name="color">The line color.</param>
        /// <param name="x1">The x-coordinate of the first point.</param>
        /// <param name="y1">The y-coordinate of the first point.</param>
        /// <param name="x2">The x-coordinate of the second point.</param>
        /// <param name="y2">The y-coordinate of the second point.</param>
        public static void DrawLine(
            Graphics graphics,
            Color color,
            int x1,
            int y1,
            int x2,
            int y2)
        {
            // A line drawn without a thickness is one pixel wide.
            DrawLine(graphics, color, x1, y1, x2, y2, 1);
        }

        /// <summary>
        /// Draws a line from one point to another within a graphics surface.
        /// </summary>
        /// <param name="graphics">The graphics surface being drawn on.</param>
        /// <param name="color">The line color.</param>
        /// <param name="x1">The x-coordinate of the first point.</param>
        /// <param name="y1">The y-coordinate of the first point.</param>
        /// <param name="x2">The x-coordinate of the second point.</param>
        /// <param name="y2">The y-coordinate of the second point.</param>
        /// <param name="thickness">The line thickness.</param>
        public static void DrawLine(
            Graphics graphics,
            Color color,
            int x1,
            int y1,
            int x2,
            int y2,
            int thickness)
        {
            // The pen created here is never disposed by this method.
            DrawLine(graphics, new Pen(color, thickness), x1, y1, x2, y2);
        }

        /// <summary>
        /// Draws a line from one point to another within a graphics surface.
        /// </summary>
        /// <param name="graphics">The graphics surface being drawn on.</param>
        /// <param name="pen">The line pen.</param>
        /// <param name="x1">The x-coordinate of the first point.</param>
        /// <param name="y1">The y-coordinate of the first point.</param>
        /// <param name="x2">The x-coordinate of the second point.</param>
        /// <param name="y2">The y-coordinate of the second point.</param>
        public static void DrawLine(
            Graphics graphics,
            Pen pen,
            int x1,
            int y1,
            int x2,
            int y2)
        {
            try
            {
                // If the line is horizontal or vertical and has no anchored caps then make
                // it simple to get straight lines.

                if (((x1 == x2) || (y1 == y2)) && (pen.StartCap == LineCap.NoAnchor && pen.EndCap == LineCap.NoAnchor))
                {
                    GraphicsSupport.OptimizeForSimpleLines(graphics);
                }
                else // Otherwise make it smooth for things like arrows (start cap/end cap).
                {
                    GraphicsSupport.OptimizeForGraphics(graphics);
                }

                graphics.DrawLine(
                    pen,
                    x1,
                    y1,
                    x2,
                    y2);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Restore required graphics settings.

                GraphicsSupport.OptimizeForGraphics(graphics);
            }
        }

        /// <summary>
        /// Draws a rounded rectangle within a graphics surface.
        /// </summary>
        /// <param name="graphics">The graphics surface being drawn on.</param>
        /// <param name="color">The border color.</param>
        /// <param name="rectangle">The rectangle to draw.</param>
        public static void DrawRoundedRectangle(
            Graphics graphics,
            Color color,
            Rectangle rectangle)
        {
            // The default rounded rectangle uses a 1-pixel border and a 3-pixel corner radius.
            DrawRoundedRectangle(graphics, color, rectangle, 1, 3);
        }

        /// <summary>
        /// Draws a rounded rectangle within a graphics surface.
        /// </summary>
        /// <param name="graphics">The graphics surface being drawn on.</param>
        /// <param name="color">The border color.</param>
        /// <param name="rectangle">The rectangle to draw.</param>
        /// <param name="borderThickness">The thickness of the border.</param>
        /// <param name="cornerRadius">The corner radius.</param>
        public static void DrawRoundedRectangle(
            Graphics graphics,
            Color color,
            Rectangle rectangle,
            int borderThickness,
            int cornerRadius)
        {
            try
            {
                // Make the curves on the corners smooth.

                GraphicsSupport.OptimizeForSmoothLines(graphics);

                // Ensure that these objects are disposed after creating the rounded rectangle.

                using (GraphicsPath path = GetRoundedRectanglePath(rectangle, cornerRadius))
                {
                    using (Pen pen = new Pen(color, borderThickness))
                    {
                        // The path and pen are disposed once the draw finishes, even when drawing
                        // throws.
                        graphics.DrawPath(pen, path);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Restore required graphics settings.

                GraphicsSupport.OptimizeForGraphics(graphics);
            }
        }

        /// <summary>
        /// Fills a rounded rectangle of the specified color within a graphics surface.
        /// </summary>
        /// <param name="graphics">The graphics surface being drawn on.</param>
        /// <param name="color">The color of the rectangle.</param>
        /// <param name="rectangle">The rectangle to draw.</param>
        public static void FillRoundedRectangle(
            Graphics graphics,
            Color color,
            Rectangle rectangle)
        {
            // The default fill uses the same 3-pixel corner radius as the drawn outline.
            FillRoundedRectangle(graphics, color, rectangle, 3);
        }

        /// <summary>
        /// Fills a rounded rectangle of the specified color within a graphics surface.
        /// </summary>
        /// <param name="graphics">The graphics surface being drawn on.</param>
        /// <param name="color">The color of the rectangle.</param>
        /// <param name="rectangle">The rectangle to draw.</param>
        /// <param name="cornerRadius">The corner radius.</param>
        public static void FillRoundedRectangle(
            Graphics graphics,
            Color color,
            Rectangle rectangle,
            int cornerRadius)
        {
            try
            {
                // Make the curves on the corners smooth.

                GraphicsSupport.OptimizeForSmoothLines(graphics);

                // Ensure that these objects are disposed after creating the rounded rectangle.

                using (GraphicsPath path = GetRoundedRectanglePath(rectangle, cornerRadius))
                {
                    using (SolidBrush brush = new SolidBrush(color))
                    {
                        graphics.FillPath(brush, path);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Restore required graphics settings.

                GraphicsSupport.OptimizeForGraphics(graphics);
            }
        }

        /// <summary>
        /// The caller owns and must dispose the returned path.
        /// </summary>
        private static GraphicsPath GetRoundedRectanglePath(
            Rectangle rectangle,
            int cornerRadius)
        {
            // Each corner arc sits in a square whose side is twice the radius; a radius of 3 gives
            // 6 by 6 squares, so the rectangle needs to be at least that wide and tall or the arcs
            // overlap.
            int diameter = cornerRadius * 2;
            Size size = new Size(diameter, diameter);
            // The first corner square starts at the top-left of the rectangle.
            Rectangle edges = new Rectangle(rectangle.Location, size);

            GraphicsPath path = new GraphicsPath();
            // Arcs are added clockwise from top-left so that GDI+ joins each one to the next with
            // a straight edge.
            path.AddArc(edges, 180, 90);

            // The square is moved along one axis at a time, so the order of these steps fixes
            // which corner each arc lands on.
            edges.X = rectangle.Right - diameter;
            path.AddArc(edges, 270, 90);

            edges.Y = rectangle.Bottom - diameter;
            path.AddArc(edges, 0, 90);

            edges.X = rectangle.Left;
            path.AddArc(edges, 90, 90);

            // Closing the figure adds the last left-hand edge from bottom-left back up to the
            // start.
            path.CloseFigure();

            return path;
        }

        #endregion

        #endregion

        #region Rectangle

        #region Drawing

        #region Methods

        /// <summary>
        /// Draws a rectangle within a graphics surface.
        /// </summary>
        /// <param name="graphics">The graphics surface being drawn on.</param>
        /// <param name="color">The border color.</param>
        /// <param name="rectangle">The rectangle to draw.</param>
        public static void DrawRectangle(
            Graphics graphics,
            Color color,
            Rectangle rectangle)
        {
            // A rectangle drawn without a width gets a one-pixel border.
            DrawRectangle(graphics, color, 1, rectangle);
        }

        /// <summary>
        /// Draws a rectangle within a graphics surface.
        /// </summary>
        /// <param name="graphics">The graphics surface being drawn on.</param>
        /// <param name="color">The border color.</param>
        /// <param name="borderWidth">The border width.</param>
        /// <param name="rectangle">The rectangle to draw.</param>
        public static void DrawRectangle(
            Graphics graphics,
            Color color,
            int borderWidth,
            Rectangle rectangle)
        {
            // The pen created here is never disposed by this method.
            DrawRectangle(graphics, new Pen(color, borderWidth), rectangle);
        }

        /// <summary>
        /// Draws a rectangle within a graphics surface.
        /// </summary>
        /// <param name="graphics">The graphics surface being drawn on.</param>
        /// <param name="pen">The pen to draw with.</param>
        /// <param name="rectangle">The rectangle to draw.</param>
        public static void DrawRectangle(
            Graphics graphics,
            Pen pen,
            Rectangle rectangle)
        {
            try
            {
                // Unlike DrawBorder, the rectangle is not inset, so a wide pen spreads half its
                // width outside the given bounds.
                GraphicsSupport.OptimizeForSimpleLines(graphics);

                graphics.DrawRectangle(
                    pen,
                    rectangle);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Restore required graphics settings.

                GraphicsSupport.OptimizeForGraphics(graphics);
            }
        }

        /// <summary>
        /// Fills a rectangle of the specified color within a graphics surface.
        /// </summary>
        /// <param name="graphics">The graphics surface being drawn on.</param>
        /// <param name="color">The color of the rectangle.</param>
        /// <param name="rectangle">The rectangle to draw.</param>
        public static void FillRectangle(
            Graphics graphics,
            Color color,
            Rectangle rectangle)
        {
            try
            {
                // Aliasing is turned off so the filled edges meet whole pixels without a soft
                // border.
                GraphicsSupport.OptimizeForSimpleLines(graphics);

                using (SolidBrush brush = new SolidBrush(color))
                {
                    graphics.FillRectangle(brush, rectangle);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Restore required graphics settings.

                GraphicsSupport.OptimizeForGraphics(graphics);
            }
        }

        #endregion

        #endregion

        #endregion

        #endregion
    }
}
