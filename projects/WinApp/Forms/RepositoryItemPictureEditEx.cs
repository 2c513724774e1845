/*
 * Picture-edit repository settings extended with a zoom percentage, a scroll flag and two indent
 * values, registered in the DevExpress editor registry as PictureEditEx. The static constructor
 * calls Register when the type is first used, pairing this class with PictureEditEx,
 * PictureEditExViewInfo and the standard picture painter; EditorTypeName returns the same name
 * that Register uses.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.Accessibility;

namespace WinApp.Forms
{
    public class RepositoryItemPictureEditEx : RepositoryItemPictureEdit
    {
        static RepositoryItemPictureEditEx() { Register(); }

        float zoomFactor = 1f;
        int xIndent, yIndent;

        /// <summary>
        /// Plain storage with no change notification, unlike Scrollable and ZoomFactor.
        /// </summary>
        public int XIndent { get { return xIndent; } set { xIndent = value; } }
        public int YIndent { get { return yIndent; } set { yIndent = value; } }

        public static void Register()
        {
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo("PictureEditEx",
                typeof(PictureEditEx), typeof(RepositoryItemPictureEditEx), typeof(PictureEditExViewInfo),
                new PictureEditPainter(), true, null, typeof(BaseEditAccessible)));
        }

        public RepositoryItemPictureEditEx()
            : base()
        {
            this.SizeMode = PictureSizeMode.Zoom;
        }

        /// <summary>
        /// The item must be a RepositoryItemPictureEditEx, or the casts throw; copying between
        /// BeginUpdate and EndUpdate holds change notifications until the end.
        /// </summary>
        public override void Assign(RepositoryItem item)
        {
            this.BeginUpdate();
            try
            {
                base.Assign(item);
                this.ZoomFactor = ((RepositoryItemPictureEditEx)item).ZoomFactor;
                this.Scrollable = ((RepositoryItemPictureEditEx)item).Scrollable;
            }
            finally
            {
                this.EndUpdate();
            }
        }

        bool scrollable = false;
        public bool Scrollable
        {
            get { return scrollable; }
            set
            {
                scrollable = value;
                OnPropertiesChanged();
            }
        }


        /// <summary>
        /// Only Zoom and Clip allow scrolling; setting any other mode turns Scrollable off.
        /// </summary>
        new public PictureSizeMode SizeMode
        {
            get { return base.SizeMode; }
            set
            {
                base.SizeMode = value;
                if (SizeMode != PictureSizeMode.Zoom && SizeMode != PictureSizeMode.Clip)
                    Scrollable = false;
            }
        }

        public override string EditorTypeName { get { return "PictureEditEx"; } }

        /// <summary>
        /// Exposed as a whole percent but stored as a fraction: setting 150 stores 1.5, and reading
        /// rounds 1.5 × 100 back to 150.
        /// </summary>
        public int ZoomFactor
        {
            get
            {
                return (int)System.Math.Round(zoomFactor * 100f);
            }
            set
            {
                zoomFactor = value / 100f;
                OnPropertiesChanged();
            }
        }

        /// <summary>
        /// The raw fraction, for example 1.5 when ZoomFactor is 150.
        /// </summary>
        protected internal float fZoomFactor
        {
            get { return zoomFactor; }
        }
    }
}
