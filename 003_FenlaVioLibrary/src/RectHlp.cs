/*
 * Helpers for System.Drawing rectangles: a bounding-box union that skips empty areas, rounding
 * from RectangleF, and a rounded-corner outline path.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;

namespace FenlaVio.Library
{
    public class RectHlp
    {
        /// <summary>
        /// Rectangles with zero width or height count as absent. If both are absent, NullRect comes
        /// back, and if one is, the other is returned as is. Otherwise the result spans both, e.g.
        /// (0,0,10,10) and (5,5,10,10) give (0,0,15,15).
        /// </summary>
        public static Rectangle Merge(Rectangle Rect1, Rectangle Rect2)
        {
            if (IsThin(Rect1))
            {
                if (IsThin(Rect2))
                    return NullRect;
                return Rect2;
            }
            if (IsThin(Rect2))
                return Rect1;
            int left = Math.Min(Rect1.Left, Rect2.Left);
            int right = Math.Max(Rect1.Right, Rect2.Right);
            int top = Math.Min(Rect1.Top, Rect2.Top);
            int bottom = Math.Max(Rect1.Bottom, Rect2.Bottom);
            return new Rectangle(left, top, right - left, bottom - top);
        }

        public static Rectangle Merge(Rectangle[] Rects)
        {
            // NullRect is thin, so the first non-thin rectangle simply becomes R, and an empty
            // array returns NullRect.
            Rectangle R = NullRect;
            foreach (Rectangle Rect in Rects)
                R = Merge(R, Rect);
            if (IsThin(R))
                return NullRect;
            return R;
        }

        [Obsolete("Использовать Rectangle.Round")]
        public static Rectangle FromRectangleF(RectangleF RectF)
        {
            return Rectangle.Round(RectF);
        }

        public static Rectangle[] FromRectangleF(RectangleF[] RectsF)
        {
            // Null in gives null out, and each element is rounded to the nearest integers.
            if (RectsF == null)
                return null;
            Rectangle[] Rs = new Rectangle[RectsF.Length];
            for (int i = 0; i < RectsF.Length; i++)
                Rs[i] = Rectangle.Round(RectsF[i]);
            return Rs;
        }

        public static Rectangle NullRect
        {
            get { return new Rectangle(0, 0, 0, 0); }
        }

        public static bool IsThin(Rectangle Rect)
        {
            return (Rect.Width * Rect.Height == 0);
        }

        /// <summary>
        /// Stricter than IsThin: a 5×0 rectangle is thin but not null, since only both sides being
        /// zero counts.
        /// </summary>
        public static bool IsNull(Rectangle rect)
        {
            return (rect.Width == 0 && rect.Height == 0);
        }

        /// <summary>
        /// r is the size of the box each corner's ellipse arc is drawn in, so the corner radius is
        /// half of it. The four quarter arcs run clockwise from the top-left and the path joins
        /// them with straight edges. Size.Empty gives a plain rectangle. The caller owns and
        /// disposes the returned path.
        /// </summary>
        public static GraphicsPath RoundRect(Rectangle rect, Size r)
        {
            GraphicsPath P = new GraphicsPath();
            if (!r.Equals(Size.Empty))
            {
                P.AddArc(new Rectangle(rect.Left, rect.Top, r.Width, r.Height), 180, 90);	// верхний левый угол
                P.AddArc(new Rectangle(rect.Right - r.Width, rect.Top, r.Width, r.Height), 270, 90);	// верхний правый угол
                P.AddArc(new Rectangle(rect.Right - r.Width, rect.Bottom - r.Height, r.Width, r.Height), 0, 90);	// нижний правый угол
                P.AddArc(new Rectangle(rect.Left, rect.Bottom - r.Height, r.Width, r.Height), 90, 90);	// нижний левый угол
                P.CloseFigure();
            }
            else
                P.AddRectangle(rect);
            return P;
        }
    }
}
