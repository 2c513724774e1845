/*
 * Map markers that each draw one fixed bitmap at a geographic point, plus a helper that works out
 * where a marker's tooltip label could go around it. Several base classes each set a pixel Size
 * and Offset in their constructor and provide DrawMarker, which paints a bitmap at the marker's
 * LocalPosition. Each colour or symbol subclass holds a single static bitmap built from a
 * MapMarkers resource and hands it to DrawMarker from OnRender. MarkerLabel stands apart: it
 * measures the tooltip text once and fills eight candidate label rectangles around a box at the
 * tooltip position, which CalculateLabels can move later.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Pellavo.Data.Rules;
namespace GMap.NET.WindowsForms
{
	/// <summary>
	/// Holds the geometry for placing a marker's tooltip label: a box around the tooltip anchor,
	/// the measured text size, the padded label size and eight candidate rectangles. Text and font
	/// are read only in the constructor, so later changes to the tooltip text are not reflected
	/// here.
	/// </summary>
	[System.CLSCompliant(false)]
	public class MarkerLabel
	{
		public GMapMarker Marker;
		/// <summary>
		/// Unpadded text size; the top placements and middle-bottom use its height rather than the
		/// padded height.
		/// </summary>
		public Size TextSize;
		/// <summary>
		/// TextSize plus the tooltip padding, width to width and height to height; every rectangle
		/// in Label has exactly this size.
		/// </summary>
		public Size LabelSize;
		/// <summary>
		/// Box centred on the tooltip position, twice the absolute default offset in each
		/// direction; CalculateLabels moves it in place.
		/// </summary>
		public Rectangle MarkerRect;

		/// <summary>
		/// One candidate per index, where the side is chosen by horizontal[i] and vertical[i]; the
		/// array is allocated once and overwritten on every CalculateLabels call.
		/// </summary>
		public Rectangle[] Label = new Rectangle[8];

		public MarkerLabel(GMapMarker marker)
		{
			this.Marker = marker;

			// Absolute values turn a negative component into a positive half-size; for example
			// (-10, -10) becomes (10, 10), giving a 20 by 20 box.
			Point   offset = GMapToolTipEx.DefaultOffset;
			offset.X = Math.Abs(offset.X);
			offset.Y = Math.Abs(offset.Y);

			Point   position = marker.ToolTipPosition;

			// With position (100, 100) and half-size (10, 10) this gives the box (90, 90, 20, 20),
			// centred on the position.
			MarkerRect = new Rectangle(position.X - offset.X, position.Y - offset.Y, offset.X * 2, offset.Y * 2);
			TextSize = MeasureString(this.Marker.ToolTipText, marker.ToolTip.Font);
			LabelSize = TextSize + Marker.ToolTip.TextPadding;

			// An empty offset leaves MarkerRect where it was just placed, so this call only fills
			// Label for the starting position.
			CalculateLabels(Point.Empty);
		}

		/// <summary>
		/// Read together with vertical by index: 0 right-top, 1 right-bottom, 2 right-middle, 3
		/// left-top, 4 left-bottom, 5 left-middle, 6 middle-top, 7 middle-bottom. Here 1 means
		/// right, -1 left, 0 centred.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly int[] horizontal = new int[] { 1, 1, 1, -1, -1, -1, 0, 0 };

		/// <summary>
		/// -1 means above, 1 below, 0 middle; the pair (0, 0) never occurs, so the
		/// centred-horizontal branch only handles top and bottom.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly int[] vertical = new int[] { -1, 1, 0, -1, 1, 0, -1, 1 };

		/// <summary>
		/// Moves MarkerRect and recomputes all eight candidates. Rectangle.Offset changes the field
		/// in place, so the shift adds up across calls and callers pass a movement delta, not a
		/// position; calling with (5, 0) twice moves the box 10 pixels right.
		/// </summary>
		public void CalculateLabels(Point offset)
		{
			MarkerRect.Offset(offset);
			// Vertical centre by integer division; for box (90, 90, 20, 20) this is 100.
			int my = MarkerRect.Top + MarkerRect.Height / 2;

			for (int i = 0; i <= 7; i++)
			{
				// Top-left corner of the candidate; every pair in the tables sets both coordinates
				// before it is used.
				Point   p = new Point();

				if (horizontal[i] == 1)  // right
				{
					// The label's left edge touches the box's right edge, x = 110 for the example
					// box.
					p.X = MarkerRect.Right;

					if (vertical[i] == -1)  // top
					{
						// Raised by the unpadded text height while the label is LabelSize tall, so
						// its bottom lies padding-height below the box top. With TextSize (50, 14)
						// and padding (10, 6), LabelSize is (60, 20) and this candidate is (110,
						// 76), spanning y 76 to 96.
						p.Y = MarkerRect.Top - TextSize.Height;
					}
					else if (vertical[i] == 1)  // bottom
					{
						p.Y = MarkerRect.Bottom;
					}
					else if (vertical[i] == 0)  // middle
					{
						// Shifts right by height minus width: zero for a square box, 10 pixels for
						// a box 20 wide and 30 high.
						p.X += MarkerRect.Height - MarkerRect.Width;
						// Centred on the box's middle using the padded height: 100 - 20 / 2 = 90.
						p.Y = my - LabelSize.Height / 2;
					}
				}
				else if (horizontal[i] == -1)  // left
				{
					// The label's right edge touches the box's left edge: 90 - 60 = 30 in the
					// example.
					p.X = MarkerRect.Left - LabelSize.Width;

					if (vertical[i] == -1)  // top
					{
						p.Y = MarkerRect.Top - TextSize.Height;
					}
					else if (vertical[i] == 1)  // bottom
					{
						p.Y = MarkerRect.Bottom;
					}
					else if (vertical[i] == 0)  // middle
					{
						// Mirror of the right-middle shift, moving left by the same
						// height-minus-width amount.
						p.X -= MarkerRect.Height - MarkerRect.Width;
						p.Y = my - LabelSize.Height / 2;
					}
				}
				else if (horizontal[i] == 0)  // middle
				{
					// The label's left edge sits at the box's horizontal centre, so the label
					// extends rightwards from it: x = 90 + 20 / 2 = 100.
					p.X = MarkerRect.Left + MarkerRect.Width / 2;

					if (vertical[i] == -1) // top
					{
						p.Y = MarkerRect.Top - TextSize.Height;
					}
					else if (vertical[i] == 1)  // bottom
					{
						// Below the box plus half the text height: 110 + 14 / 2 = 117 with the
						// example sizes.
						p.Y = MarkerRect.Bottom + TextSize.Height / 2;
					}
				}

				Label[i] = new Rectangle(p, LabelSize);
			}
		}

		/// <summary>
		/// Measures text with a screen-wide Graphics from FromHwnd(IntPtr.Zero), so no control or
		/// form is needed, and the using block disposes it on each call. ToSize drops the
		/// fractional part, so 49.7 by 14.2 becomes 49 by 14.
		/// </summary>
		public static Size MeasureString(string Text, Font Font)
		{
			using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
			{
				SizeF size = g.MeasureString(Text, Font);

				return size.ToSize();
			}
		}
	}

	#region // -> MarkerPict
	/// <summary>
	/// Base for 20 by 20 symbol markers. Its offset is minus half the size, (-10, -10), the centre
	/// of the box. It overrides no OnRender itself; each subclass supplies the bitmap.
	/// </summary>
	[System.CLSCompliant(false)]
	public class MarkerPict : GMapMarkerEx
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Size markerSize = new Size(20, 20);
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Point markerOffset = new Point(-markerSize.Width / 2, -markerSize.Height / 2);

		public MarkerPict(GMap.NET.PointLatLng p) : base(p)
		{
			// Size and Point are structs, so each marker gets its own copy of the shared static
			// values.
			this.Size = markerSize;
			this.Offset = markerOffset;
		}
		/// <summary>
		/// DrawImageUnscaled draws the bitmap at its own size at LocalPosition without stretching
		/// it to Size, so the painted area follows the bitmap's dimensions.
		/// </summary>
		protected void DrawMarker(System.Drawing.Graphics g, System.Drawing.Bitmap marker)
		{
			g.DrawImageUnscaled((System.Drawing.Image)marker, this.LocalPosition.X, this.LocalPosition.Y);
		}
	}
	#endregion

	#region // -> MarkerPictBench
	/// <summary>
	/// Each symbol subclass only picks a bitmap; size, offset and drawing come from MarkerPict.
	/// </summary>
	[System.CLSCompliant(false)]
	public class MarkerPictBench : MarkerPict
	{
		public MarkerPictBench(GMap.NET.PointLatLng p) : base(p)
		{
		}

		/// <summary>
		/// Static readonly: the Bitmap is built from the resource once for the class and is shared
		/// by all its instances.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Bitmap markerImage = new Bitmap(MapMarkers.pictBench);
		/// <summary>
		/// Every render reuses the cached bitmap, so no image is created per frame.
		/// </summary>
		public override void OnRender(Graphics g)
		{
			DrawMarker(g, markerImage);
		}
	}
	#endregion

	#region // -> MarkerPictCafe
	/// <summary>
	/// Same arrangement as the other symbol classes, drawing the cafe resource.
	/// </summary>
	[System.CLSCompliant(false)]
	public class MarkerPictCafe : MarkerPict
	{
		public MarkerPictCafe(GMap.NET.PointLatLng p) : base(p)
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Bitmap markerImage = new Bitmap(MapMarkers.pictCafe);
		public override void OnRender(Graphics g)
		{
			DrawMarker(g, markerImage);
		}
	}
	#endregion

	#region // -> MarkerPictEating
	/// <summary>
	/// Symbol class for the eating resource; inherits the 20 by 20 centred placement.
	/// </summary>
	[System.CLSCompliant(false)]
	public class MarkerPictEating : MarkerPict
	{
				public MarkerPictEating(GMap.NET.PointLatLng p) : base(p)
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Bitmap markerImage = new Bitmap(MapMarkers.pictEating);
		public override void OnRender(Graphics g)
		{
			DrawMarker(g, markerImage);
		}
	}
	#endregion

	#region // -> MarkerPictInfo
	[System.CLSCompliant(false)]
	public class MarkerPictInfo : MarkerPict
	{
		public MarkerPictInfo(GMap.NET.PointLatLng p) : base(p)
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Bitmap markerImage = new Bitmap(MapMarkers.pictInfo);
		public override void OnRender(Graphics g)
		{
			DrawMarker(g, markerImage);
		}
	}
	#endregion

	#region // -> MarkerPictMemorial
	/// <summary>
	/// Symbol class for the memorial resource, with no behaviour beyond the choice of bitmap.
	/// </summary>
	[System.CLSCompliant(false)]
	public class MarkerPictMemorial : MarkerPict
	{
				public MarkerPictMemorial(GMap.NET.PointLatLng p) : base(p)
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Bitmap markerImage = new Bitmap(MapMarkers.pictMemorial);
		public override void OnRender(Graphics g)
		{
			DrawMarker(g, markerImage);
		}
	}
	#endregion

	#region // -> MarkerPictMuseum
	[System.CLSCompliant(false)]
	public class MarkerPictMuseum : MarkerPict
	{
		public MarkerPictMuseum(GMap.NET.PointLatLng p) : base(p)
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Bitmap markerImage = new Bitmap(MapMarkers.pictMuseum);
		public override void OnRender(Graphics g)
		{
			DrawMarker(g, markerImage);
		}
	}
	#endregion

	#region // -> MarkerPictParking
	/// <summary>
	/// Symbol class for the parking resource; its bitmap is shared across all parking markers.
	/// </summary>
	[System.CLSCompliant(false)]
	public class MarkerPictParking : MarkerPict
	{
				public MarkerPictParking(GMap.NET.PointLatLng p) : base(p)
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Bitmap markerImage = new Bitmap(MapMarkers.pictParking);
		public override void OnRender(Graphics g)
		{
			DrawMarker(g, markerImage);
		}
	}
	#endregion

	#region // -> MarkerPictPicnic
	[System.CLSCompliant(false)]
	public class MarkerPictPicnic : MarkerPict
	{
		public MarkerPictPicnic(GMap.NET.PointLatLng p) : base(p)
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Bitmap markerImage = new Bitmap(MapMarkers.pictPicnic);
		public override void OnRender(Graphics g)
		{
			DrawMarker(g, markerImage);
		}
	}
	#endregion

	#region // -> MarkerPictShop
	/// <summary>
	/// Symbol class for the shop resource, drawn through MarkerPict.DrawMarker.
	/// </summary>
	[System.CLSCompliant(false)]
	public class MarkerPictShop : MarkerPict
	{
				public MarkerPictShop(GMap.NET.PointLatLng p) : base(p)
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Bitmap markerImage = new Bitmap(MapMarkers.pictShop);
		public override void OnRender(Graphics g)
		{
			DrawMarker(g, markerImage);
		}
	}
	#endregion

	#region // -> MarkerPictStatue
	[System.CLSCompliant(false)]
	public class MarkerPictStatue : MarkerPict
	{
		public MarkerPictStatue(GMap.NET.PointLatLng p) : base(p)
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Bitmap markerImage = new Bitmap(MapMarkers.pictStatue);
		public override void OnRender(Graphics g)
		{
			DrawMarker(g, markerImage);
		}
	}
	#endregion

	#region // -> MarkerPictToilet
	/// <summary>
	/// Symbol class for the toilet resource, centred on its point like the other symbols.
	/// </summary>
	[System.CLSCompliant(false)]
	public class MarkerPictToilet : MarkerPict
	{
				public MarkerPictToilet(GMap.NET.PointLatLng p) : base(p)
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Bitmap markerImage = new Bitmap(MapMarkers.pictToilet);
		public override void OnRender(Graphics g)
		{
			DrawMarker(g, markerImage);
		}
	}
	#endregion

	#region // -> MarkerPictView
	[System.CLSCompliant(false)]
	public class MarkerPictView : MarkerPict
	{
		public MarkerPictView(GMap.NET.PointLatLng p) : base(p)
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Bitmap markerImage = new Bitmap(MapMarkers.pictView);
		public override void OnRender(Graphics g)
		{
			DrawMarker(g, markerImage);
		}
	}
	#endregion

	#region // -> MarkerPictWalk
	/// <summary>
	/// Symbol class for the walk resource.
	/// </summary>
	[System.CLSCompliant(false)]
	public class MarkerPictWalk : MarkerPict
	{
				public MarkerPictWalk(GMap.NET.PointLatLng p) : base(p)
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Bitmap markerImage = new Bitmap(MapMarkers.pictWalk);
		public override void OnRender(Graphics g)
		{
			DrawMarker(g, markerImage);
		}
	}
	#endregion

	#region // -> MarkerPictWater
	/// <summary>
	/// Symbol class for the water resource.
	/// </summary>
	[System.CLSCompliant(false)]
	public class MarkerPictWater : MarkerPict
	{
		public MarkerPictWater(GMap.NET.PointLatLng p) : base(p)
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Bitmap markerImage = new Bitmap(MapMarkers.pictWater);
		public override void OnRender(Graphics g)
		{
			DrawMarker(g, markerImage);
		}
	}
	#endregion

	#region // -> MarkerPin
	/// <summary>
	/// Base for 12 by 20 pin images. Offset (-6, -20) is minus half the width and minus the full
	/// height, which is the bottom-centre of the box.
	/// </summary>
	[System.CLSCompliant(false)]
	public class MarkerPin : GMapMarkerEx
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Size markerSize = new Size(12, 20);
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Point markerOffset = new Point(-6, -20);

		public MarkerPin(GMap.NET.PointLatLng p) : base(p)
		{
					this.Size = markerSize;
					this.Offset = markerOffset;
		}
		/// <summary>
		/// Same drawing as the other bases: the bitmap is painted unscaled at LocalPosition.
		/// </summary>
		protected void DrawMarker(System.Drawing.Graphics g, System.Drawing.Bitmap marker)
		{
			g.DrawImageUnscaled((System.Drawing.Image)marker, this.LocalPosition.X, this.LocalPosition.Y);
		}
	}
	#endregion

	#region // -> MarkerPinBlue
	/// <summary>
	/// Derives from MarkerTear, so its Size, Offset and DrawMarker come from there; those values
	/// are the same as MarkerPin's (12 by 20, offset (-6, -20)).
	/// </summary>
	[System.CLSCompliant(false)]
	public class MarkerPinBlue : MarkerTear
	{
		public MarkerPinBlue(GMap.NET.PointLatLng p) : base(p)
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Bitmap markerImage = new Bitmap(MapMarkers.pinBlue);
		public override void OnRender(Graphics g)
		{
			DrawMarker(g, markerImage);
		}
	}
	#endregion

	#region // -> MarkerPinGreen
	/// <summary>
	/// Same MarkerTear base and pin geometry as the other pin colours, with the green resource.
	/// </summary>
	[System.CLSCompliant(false)]
	public class MarkerPinGreen : MarkerTear
	{
				public MarkerPinGreen(GMap.NET.PointLatLng p) : base(p)
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Bitmap markerImage = new Bitmap(MapMarkers.pinGreen);
		public override void OnRender(Graphics g)
		{
			DrawMarker(g, markerImage);
		}
	}
	#endregion

	#region // -> MarkerPinOrange
	[System.CLSCompliant(false)]
	public class MarkerPinOrange : MarkerTear
	{
				public MarkerPinOrange(GMap.NET.PointLatLng p) : base(p)
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Bitmap markerImage = new Bitmap(MapMarkers.pinOrange);
		public override void OnRender(Graphics g)
		{
			DrawMarker(g, markerImage);
		}
	}
	#endregion

	#region // -> MarkerPinRed
	/// <summary>
	/// Pin colour class on MarkerTear; only the bitmap differs from its siblings.
	/// </summary>
	[System.CLSCompliant(false)]
	public class MarkerPinRed : MarkerTear
	{
		public MarkerPinRed(GMap.NET.PointLatLng p) : base(p)
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Bitmap markerImage = new Bitmap(MapMarkers.pinRed);
		public override void OnRender(Graphics g)
		{
			DrawMarker(g, markerImage);
		}
	}
	#endregion

	#region // -> MarkerPinWhite
	[System.CLSCompliant(false)]
	public class MarkerPinWhite : MarkerTear
	{
		public MarkerPinWhite(GMap.NET.PointLatLng p) : base(p)
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Bitmap markerImage = new Bitmap(MapMarkers.pinWhite);
		public override void OnRender(Graphics g)
		{
			DrawMarker(g, markerImage);
		}
	}
	#endregion

	#region // -> MarkerPinYellow
	[System.CLSCompliant(false)]
	public class MarkerPinYellow : MarkerTear
	{
		public MarkerPinYellow(GMap.NET.PointLatLng p) : base(p)
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Bitmap markerImage = new Bitmap(MapMarkers.pinYellow);
		public override void OnRender(Graphics g)
		{
			DrawMarker(g, markerImage);
		}
	}
	#endregion

	#region // -> MarkerPoint
	/// <summary>
	/// Base for 13 by 13 point images. Integer division gives -13 / 2 = -6 because C# truncates
	/// toward zero, so the box reaches 6 pixels left and up from the offset point and 7 right and
	/// down.
	/// </summary>
	[System.CLSCompliant(false)]
	public class MarkerPoint : GMapMarkerEx
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Size markerSize = new Size(13, 13);
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Point markerOffset = new Point(-markerSize.Width / 2, -markerSize.Height / 2);

		public MarkerPoint(GMap.NET.PointLatLng p) : base(p)
		{
					this.Size = markerSize;
					this.Offset = markerOffset;
		}
		protected void DrawMarker(System.Drawing.Graphics g, System.Drawing.Bitmap marker)
		{
			g.DrawImageUnscaled((System.Drawing.Image)marker, this.LocalPosition.X, this.LocalPosition.Y);
		}
	}
	#endregion

	#region // -> MarkerPointBlue
	/// <summary>
	/// Colour variant on MarkerPoint; each colour keeps its own static bitmap.
	/// </summary>
	[System.CLSCompliant(false)]
	public class MarkerPointBlue : MarkerPoint
	{
		public MarkerPointBlue(GMap.NET.PointLatLng p) : base(p)
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Bitmap markerImage = new Bitmap(MapMarkers.pointBlue);
		public override void OnRender(Graphics g)
		{
			DrawMarker(g, markerImage);
		}
	}
	#endregion

	#region // -> MarkerPointGreen
	/// <summary>
	/// Point colour class that inherits the 13 by 13 size and the -6 offset.
	/// </summary>
	[System.CLSCompliant(false)]
	public class MarkerPointGreen : MarkerPoint
	{
				public MarkerPointGreen(GMap.NET.PointLatLng p) : base(p)
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Bitmap markerImage = new Bitmap(MapMarkers.pointGreen);
		public override void OnRender(Graphics g)
		{
			DrawMarker(g, markerImage);
		}
	}
	#endregion

	#region // -> MarkerPointOrange
	[System.CLSCompliant(false)]
	public class MarkerPointOrange : MarkerPoint
	{
				public MarkerPointOrange(GMap.NET.PointLatLng p) : base(p)
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Bitmap markerImage = new Bitmap(MapMarkers.pointOrange);
		public override void OnRender(Graphics g)
		{
			DrawMarker(g, markerImage);
		}
	}
	#endregion

	#region // -> MarkerPointRed
	[System.CLSCompliant(false)]
	public class MarkerPointRed : MarkerPoint
	{
		public MarkerPointRed(GMap.NET.PointLatLng p) : base(p)
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Bitmap markerImage = new Bitmap(MapMarkers.pointRed);
		public override void OnRender(Graphics g)
		{
			DrawMarker(g, markerImage);
		}
	}
	#endregion

	#region // -> MarkerRing
	/// <summary>
	/// Base for 12 by 12 ring images; an even size, so the offset of -6 is exactly half the size.
	/// </summary>
	[System.CLSCompliant(false)]
	public class MarkerRing : GMapMarkerEx
	{

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Size markerSize = new Size(12, 12);
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Point markerOffset = new Point(-markerSize.Width / 2, -markerSize.Height / 2);

		public MarkerRing(GMap.NET.PointLatLng p) : base(p)
		{
					this.Size = markerSize;
					this.Offset = markerOffset;
		}
		protected void DrawMarker(System.Drawing.Graphics g, System.Drawing.Bitmap marker)
		{
			g.DrawImageUnscaled((System.Drawing.Image)marker, this.LocalPosition.X, this.LocalPosition.Y);
		}
	}
	#endregion

	#region // -> MarkerRingBlack
	/// <summary>
	/// Ring colour classes differ only in which static bitmap OnRender passes to DrawMarker.
	/// </summary>
	[System.CLSCompliant(false)]
	public class MarkerRingBlack : MarkerRing
	{

		public MarkerRingBlack(GMap.NET.PointLatLng p) : base(p)
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Bitmap markerImage = new Bitmap(MapMarkers.ringBlack);
		public override void OnRender(Graphics g)
		{
			DrawMarker(g, markerImage);
		}
	}
	#endregion

	#region // -> MarkerRingBlue
	/// <summary>
	/// Ring colour class using MarkerRing's size and centred offset.
	/// </summary>
	[System.CLSCompliant(false)]
	public class MarkerRingBlue : MarkerRing
	{
		public MarkerRingBlue(GMap.NET.PointLatLng p) : base(p)
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Bitmap markerImage = new Bitmap(MapMarkers.ringBlue);
		public override void OnRender(Graphics g)
		{
			DrawMarker(g, markerImage);
		}
	}
	#endregion

	#region // -> MarkerRingGreen
	[System.CLSCompliant(false)]
	public class MarkerRingGreen : MarkerRing
	{
				public MarkerRingGreen(GMap.NET.PointLatLng p) : base(p)
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Bitmap markerImage = new Bitmap(MapMarkers.ringGreen);
		public override void OnRender(Graphics g)
		{
			DrawMarker(g, markerImage);
		}
	}
	#endregion

	#region // -> MarkerRingOrange
	[System.CLSCompliant(false)]
	public class MarkerRingOrange : MarkerRing
	{
				public MarkerRingOrange(GMap.NET.PointLatLng p) : base(p)
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Bitmap markerImage = new Bitmap(MapMarkers.ringOrange);
		public override void OnRender(Graphics g)
		{
			DrawMarker(g, markerImage);
		}
	}
	#endregion

	#region // -> MarkerRingRed
	[System.CLSCompliant(false)]
	public class MarkerRingRed : MarkerRing
	{
				public MarkerRingRed(GMap.NET.PointLatLng p) : base(p)
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Bitmap markerImage = new Bitmap(MapMarkers.ringRed);
		public override void OnRender(Graphics g)
		{
			DrawMarker(g, markerImage);
		}
	}
	#endregion

	#region // -> MarkerTear
	/// <summary>
	/// Base for 12 by 20 tear images with the same size and bottom-centre offset as MarkerPin. Both
	/// the tear colour classes and the pin colour classes build on it.
	/// </summary>
	[System.CLSCompliant(false)]
	public class MarkerTear : GMapMarkerEx
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Size markerSize = new Size(12, 20);
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Point markerOffset = new Point(-6, -20);

		public MarkerTear(GMap.NET.PointLatLng p) : base(p)
		{
					this.Size = markerSize;
					this.Offset = markerOffset;
		}
		protected void DrawMarker(System.Drawing.Graphics g, System.Drawing.Bitmap marker)
		{
			g.DrawImageUnscaled((System.Drawing.Image)marker, this.LocalPosition.X, this.LocalPosition.Y);
		}
	}
	#endregion

	#region // -> MarkerTearBlue
	/// <summary>
	/// Tear colour classes only choose a bitmap; placement comes from MarkerTear.
	/// </summary>
	[System.CLSCompliant(false)]
	public class MarkerTearBlue : MarkerTear
	{
		public MarkerTearBlue(GMap.NET.PointLatLng p) : base(p)
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Bitmap markerImage = new Bitmap(MapMarkers.tearBlue);
		public override void OnRender(Graphics g)
		{
			DrawMarker(g, markerImage);
		}
	}
	#endregion

	#region // -> MarkerTearGreen
	/// <summary>
	/// Tear colour class sharing one green bitmap among all its instances.
	/// </summary>
	[System.CLSCompliant(false)]
	public class MarkerTearGreen : MarkerTear
	{
				public MarkerTearGreen(GMap.NET.PointLatLng p) : base(p)
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Bitmap markerImage = new Bitmap(MapMarkers.tearGreen);
		public override void OnRender(Graphics g)
		{
			DrawMarker(g, markerImage);
		}
	}
	#endregion

	#region // -> MarkerTearOrange
	[System.CLSCompliant(false)]
	public class MarkerTearOrange : MarkerTear
	{
				public MarkerTearOrange(GMap.NET.PointLatLng p) : base(p)
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Bitmap markerImage = new Bitmap(MapMarkers.tearOrange);
		public override void OnRender(Graphics g)
		{
			DrawMarker(g, markerImage);
		}
	}
	#endregion

	#region // -> MarkerTearRed
	/// <summary>
	/// Tear colour class using the red resource, drawn unscaled through MarkerTear.DrawMarker.
	/// </summary>
	[System.CLSCompliant(false)]
	public class MarkerTearRed : MarkerTear
	{
		public MarkerTearRed(GMap.NET.PointLatLng p) : base(p)
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Bitmap markerImage = new Bitmap(MapMarkers.tearRed);
		public override void OnRender(Graphics g)
		{
			DrawMarker(g, markerImage);
		}
	}
	#endregion

	#region // -> MarkerTearWhite
	[System.CLSCompliant(false)]
	public class MarkerTearWhite : MarkerTear
	{
				public MarkerTearWhite(GMap.NET.PointLatLng p) : base(p)
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Bitmap markerImage = new Bitmap(MapMarkers.tearWhite);
		public override void OnRender(Graphics g)
		{
			DrawMarker(g, markerImage);
		}
	}
	#endregion

	#region // -> MarkerTearYellow
	/// <summary>
	/// Tear colour class using the yellow resource; its bitmap is created once for the class.
	/// </summary>
	[System.CLSCompliant(false)]
	public class MarkerTearYellow : MarkerTear
	{
		public MarkerTearYellow(GMap.NET.PointLatLng p) : base(p)
		{
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static readonly Bitmap markerImage = new Bitmap(MapMarkers.tearYellow);
		public override void OnRender(Graphics g)
		{
			DrawMarker(g, markerImage);
		}
	}
	#endregion

}
