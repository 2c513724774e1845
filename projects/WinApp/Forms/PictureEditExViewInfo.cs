/*
 * Computes where the picture is drawn by scaling the available bounds by the zoom factor. The
 * scaled rectangle is centred on the original and then shifted by the negated XIndent and YIndent
 * pan offsets. The result goes to the base calculation.
 */
using System;
using System.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;

namespace WinApp.Forms
{
    /// <summary>
    /// View info for PictureEditEx.
    /// </summary>
    public class PictureEditExViewInfo : PictureEditViewInfo
    {
        /// <summary>
        /// Create new instance.
        /// </summary>
        /// <param name="item"></param>
        public PictureEditExViewInfo(RepositoryItem item)
            : base(item)
        {
        }

        /// <summary>
        /// Calculates the image rect.
        /// </summary>
        /// <param name="bounds">Rectangle.</param>
        protected override void CalcImageRect(Rectangle bounds)
        {
            float fFactor = ((RepositoryItemPictureEditEx)base.Item).fZoomFactor;
            int n32Xinset = ((RepositoryItemPictureEditEx)base.Item).XIndent;
            int n32Yinset = ((RepositoryItemPictureEditEx)base.Item).YIndent;
            int diffx, diffy;
            Rectangle rect = bounds;
            // Example: width 200 at factor 1.5 becomes 300, so diffx = -50 and X moves by -50
            // minus XIndent, centring the enlarged image and then panning it.
            bounds.Width = (int)System.Math.Round((double)(rect.Width * fFactor));
            diffx = (rect.Width - bounds.Width) / 2;
            bounds.X += diffx - n32Xinset;
            bounds.Height = (int)System.Math.Round((double)(rect.Height * fFactor));
            diffy = (rect.Height - bounds.Height) / 2;
            bounds.Y += diffy - n32Yinset;
            base.CalcImageRect(bounds);
        }
    }
}
