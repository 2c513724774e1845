/*
 * Map markers, tooltips and label placement for a WinForms map control built on GMap.NET.
 * GMapMarkerEx adds descriptive fields to a marker. Its subclasses draw a fixed bitmap or a drawn
 * cross centered on the marker's position. MapLabel.PlaceLabels gathers the markers inside a view
 * area, wraps each in a MarkerLabel and runs an AForge genetic algorithm. In it, each
 * LabelChromosome gene picks one candidate label rectangle for the marker at the same index, and
 * LabelFitnessFunction scores the picks by how much they overlap. The winning picks are written
 * back as tooltip offsets, which GMapToolTipEx.OnRender uses to draw each box with a connector
 * line.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Pellavo.Data.Rules;
using GMap.NET;
using AForge.Genetic;
using GMap.NET.ObjectModel;
using Caltevan.Windows.Forms;

namespace GMap.NET.WindowsForms
{
    /// <summary>
    /// Marker base that carries extra data alongside its position: an original coordinate, an edit
    /// flag, an object type and key, three text variants and a number. The properties below read
    /// and write their fields directly, with no checks.
    /// </summary>
    [System.CLSCompliant(false)]
    public class GMapMarkerEx : GMapMarker
    {
        /// <summary>
        /// Starts as a default PointLatLng, not as a copy of the position passed to the
        /// constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private PointLatLng orgCoord = new PointLatLng();
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool isEditable = false;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private MapObjectType objectType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private object objectKey = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string shortText;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string mediumText;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string longText;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string number;

        public GMapMarkerEx(PointLatLng p) : base(p)
        {
        }

        public PointLatLng OrgCoord
        {
            get
            {
                return this.orgCoord;
            }
            set
            {
                this.orgCoord = value;
            }
        }

        public bool IsEditable
        {
            get
            {
                return this.isEditable;
            }
            set
            {
                this.isEditable = value;
            }
        }

        public MapObjectType ObjectType
        {
            get
            {
                return this.objectType;
            }
            set
            {
                this.objectType = value;
            }
        }

        public object ObjectKey
        {
            get
            {
                return this.objectKey;
            }
            set
            {
                this.objectKey = value;
            }
        }

        public string ShortText
        {
            get
            {
                return this.shortText;
            }
            set
            {
                this.shortText = value;
            }
        }

        public string MediumText
        {
            get
            {
                return this.mediumText;
            }
            set
            {
                this.mediumText = value;
            }
        }

        public string LongText
        {
            get
            {
                return this.longText;
            }
            set
            {
                this.longText = value;
            }
        }

        public string Number
        {
            get
            {
                return this.number;
            }
            set
            {
                this.number = value;
            }
        }
    }

    /// <summary>
    /// Tooltip drawn as a filled, bordered box offset from the marker, with a line from the
    /// marker's tooltip anchor to the nearer side of the box.
    /// </summary>
    [System.CLSCompliant(false)]
    public class GMapToolTipEx : GMapToolTip
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private static readonly Brush defaultBackground;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private static readonly Font defaultFont;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private static readonly Pen defaultBorder;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private static readonly Brush defaultForeground;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private static readonly StringFormat defaultFormat;

        public static readonly Point DefaultOffset;
        public static readonly Size DefaultTextPadding;

        /// <summary>
        /// Runs once per process. Every tooltip instance gets references to these same brush, pen
        /// and font objects, so disposing or changing one of them affects all tooltips.
        /// </summary>
        static GMapToolTipEx()
        {
            defaultBackground = new SolidBrush(Color.FromArgb(222, SystemColors.Info));
            defaultFont = BaseForm.BaseFont;
            defaultBorder = SystemPens.WindowText;
            defaultForeground = SystemBrushes.WindowText;
            defaultFormat = new StringFormat();

            // Places the box 14 pixels right of the anchor and 24 pixels higher than it would
            // otherwise sit. MapLabel.PlaceLabels replaces Offset per marker.
            DefaultOffset = new Point(14, -24);
            DefaultTextPadding = new Size(4, 4);

            DefaultFormat.Alignment = StringAlignment.Near;
            DefaultFormat.LineAlignment = StringAlignment.Center;
        }

        public GMapToolTipEx(GMapMarker marker) : base(marker)
        {
            Fill = defaultBackground;
            Font = defaultFont;
            Stroke = defaultBorder;
            Foreground = defaultForeground;

            Offset = DefaultOffset;
            TextPadding = DefaultTextPadding;
        }

        /// <summary>
        /// Sizes the box from the measured text plus padding, with its bottom edge on the anchor's
        /// Y before the offset is applied. Example: anchor (100,200), text 60x16, padding 4x4 gives
        /// (100,184,64,20). The default offset moves it to (114,160,64,20), and the connector runs
        /// from (100,200) to (114,170).
        /// </summary>
        public override void OnRender(Graphics g)
        {
            Size d = g.MeasureString(Marker.ToolTipText, Font).ToSize();
            Rectangle rect = new Rectangle(Marker.ToolTipPosition.X, Marker.ToolTipPosition.Y - d.Height, d.Width + TextPadding.Width, d.Height + TextPadding.Height);
            rect.Offset(Offset.X, Offset.Y);

            // When the box starts at or right of the anchor, the line meets the left edge's
            // midpoint. When the offset puts the box to the left, the line meets the right edge's
            // midpoint instead, so it does not cross the box.
            if (rect.X >= Marker.ToolTipPosition.X)
            {
                g.DrawLine(Stroke, Marker.ToolTipPosition.X, Marker.ToolTipPosition.Y, rect.X, rect.Y + rect.Height / 2);
            }
            else
            {
                g.DrawLine(Stroke, Marker.ToolTipPosition.X, Marker.ToolTipPosition.Y, rect.Right, rect.Top + rect.Height / 2);
            }

            g.FillRectangle(Fill, rect);
            g.DrawRectangle(Stroke, rect);
            // Shrinks the rectangle by one pixel on each side horizontally, so the text is laid
            // out inside the border just drawn.
            rect.Inflate(-1, 0);
            g.DrawString(Marker.ToolTipText, Font, Foreground, rect, Format);
        }
    }

    /// <summary>
    /// Genetic-algorithm chromosome with one gene per MarkerLabel. Each gene is used as an index
    /// into that marker's Label collection, so it chooses which candidate rectangle the label
    /// occupies.
    /// </summary>
    [System.CLSCompliant(false)]
    public class LabelChromosome : ShortArrayChromosome
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private List<MarkerLabel> markerLabels;

        /// <summary>
        /// Passes 7 to the base constructor as the gene maximum. The genes are used directly as
        /// Label indexes, so every value Mutate can produce must be a valid index there.
        /// </summary>
        public LabelChromosome(List<MarkerLabel> markerLabels, int length) : base(length, 7)
        {
            this.markerLabels = markerLabels;
        }

        /// <summary>
        /// Copies the genes through the base class but shares the same MarkerLabel list, so every
        /// clone refers to the same markers.
        /// </summary>
        protected LabelChromosome(LabelChromosome source) : base(source)
        {
            this.markerLabels = source.markerLabels;
        }

        /// <summary>
        /// The gene count equals the marker count, which OverlapArea in the fitness function
        /// requires.
        /// </summary>
        public override IChromosome CreateNew()
        {
            return new LabelChromosome(markerLabels, markerLabels.Count);
        }

        public override IChromosome Clone()
        {
            return new LabelChromosome(this);
        }

        /// <summary>
        /// Left empty, so new chromosomes get no random genes from this class; variation comes from
        /// Crossover and Mutate.
        /// </summary>
        public override void Generate()
        {
        }

        /// <summary>
        /// Overwrites genes in the partner chromosome, not in this one. For each pair of markers
        /// j&lt;i, if this chromosome's label i is clear both of the partner's label j and of
        /// marker j's area, this chromosome's choices for i and j are copied into the partner.
        /// </summary>
        public override void Crossover(IChromosome pair)
        {
            LabelChromosome p = pair as LabelChromosome;

            // Does nothing when the partner is not a LabelChromosome or has a different gene
            // count.
            if ((p != null) && (p.length == this.length))
            {
                int i, j;

                int c = this.markerLabels.Count;

                for (i = 0; i < c; i++)
                {
                    Rectangle markerLabel = this.markerLabels[i].Label[this.Value[i]];

                    for (j = 0; j < i; j++)
                    {
                        var secondLabel = this.markerLabels[j].Label[p.Value[j]];

                        // The partner's gene j read here may already have been overwritten earlier
                        // in the same loop, so later comparisons see the partly updated partner.
                        if (!markerLabel.IntersectsWith(secondLabel) && !markerLabel.IntersectsWith(this.markerLabels[j].Marker.LocalArea))
                        {
                            p.Value[i] = this.Value[i];
                            p.Value[j] = this.Value[j];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new gene array instead of editing in place. Conflicts are judged against the
        /// current genes, while changes go only to the copy.
        /// </summary>
        public override void Mutate()
        {
            int i, j;

            ushort[] newVal = new ushort[this.Value.Length];
            Value.CopyTo(newVal, 0);
            int c = this.markerLabels.Count;

            for (i = 0; i < c; i++)
            {
                Rectangle label = this.markerLabels[i].Label[this.Value[i]];

                for (j = 0; j < i; j++)
                {
                    var secondLabel = this.markerLabels[j].Label[this.Value[j]];

                    // A label that overlaps any earlier label or earlier marker area gets a new
                    // random gene. Break stops after the first conflict, so each gene is rerolled
                    // at most once here. Example: with three markers, if label 2 hits label 0,
                    // only newVal[2] changes.
                    if (label.IntersectsWith(secondLabel) || label.IntersectsWith(this.markerLabels[j].Marker.LocalArea))
                    {
                        newVal[i] = (ushort)rand.Next(maxValue);
                        break;
                    }
                }
            }

            // After the conflict pass, one random position always gets a random value. This draw
            // includes maxValue itself, while the reroll above excludes it.
            int num = rand.Next(this.length);
            newVal[num] = (ushort)(rand.Next((int)(this.maxValue + 1)));
            // Replacing the backing array at the end keeps every comparison above based on the
            // genes as they stood before mutation.
            this.val = newVal;
        }
    }

    /// <summary>
    /// Scores a LabelChromosome from 1 downward by the area its chosen labels overlap, scaled by a
    /// fixed total computed once from the marker list.
    /// </summary>
    [System.CLSCompliant(false)]
    public class LabelFitnessFunction : IFitnessFunction
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private List<MarkerLabel> markerLabels;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int fitnessOptimum;

        public LabelFitnessFunction(List<MarkerLabel> markerLabels)
        {
            this.markerLabels = markerLabels;

            //marker area expense is 50 times greater than overlapping expense
            int c = markerLabels.Count;

            // The total uses each marker's first candidate rectangle, Label[0]. Example: two
            // markers with 40x10 labels and 13x13 areas give (400 + 169*50) * 2 = 17700.
            for (int i = 0; i < c; i++)
            {
                Rectangle markerLabel = markerLabels[i].Label[0];
                Rectangle markerArea = markerLabels[i].Marker.LocalArea;
                fitnessOptimum += markerLabel.Width*markerLabel.Height + (markerArea.Width*markerArea.Height*50);
            }
        }

        /// <summary>
        /// Zero overlap gives exactly 1, the value PlaceLabels stops on. Overlap larger than the
        /// total gives a negative score. Example with the total above: 100 px of label overlap plus
        /// 25 px over a marker costs 100 + 1250 = 1350, so fitness is 1 - 1350/17700 ≈ 0.924.
        /// </summary>
        public double Evaluate(IChromosome chromosome)
        {
            return 1 - ((double)OverlapArea(chromosome) / this.fitnessOptimum);
        }

        /// <summary>
        /// Returns the chromosome's own string form.
        /// </summary>
        public static object Translate(IChromosome chromosome)
        {
            return chromosome.ToString();
        }

        /// <summary>
        /// The cast throws for any chromosome that is not a LabelChromosome.
        /// </summary>
        private int OverlapArea(IChromosome chromosome)
        {
            int i, j;
            int area = 0;
            ushort[] value = ((LabelChromosome) chromosome).Value;

            // Guards the index use below: every gene must pair with exactly one MarkerLabel.
            if (value.Length != this.markerLabels.Count)
            {
                throw new ArgumentException(Resource.InvalidMarkerLabelCount);
            }

            int c = this.markerLabels.Count;

            for (i = 0; i < c; i++)
            {
                Rectangle markerLabel = this.markerLabels[i].Label[value[i]];

                //check for overlaps with other labels and store the area of intersected regions
                for (j = 0; j < i; j++)
                {
                    var secondLabel = this.markerLabels[j].Label[value[j]];

                    // Each pair is counted once, with j<i. Label i is checked only against the
                    // areas of earlier markers, so a label's overlap with a later marker's area is
                    // not counted.
                    area += CalcIntersectArea(markerLabel, secondLabel) +
                            (CalcIntersectArea(markerLabel, this.markerLabels[j].Marker.LocalArea)*50);
                }
            }

            return area;
        }

        /// <summary>
        /// Rectangles that do not meet give an empty intersection and cost 0. Touching edges give a
        /// zero width or height, so the product is also 0.
        /// </summary>
        private static int CalcIntersectArea(Rectangle first, Rectangle second)
        {
            Rectangle intersectArea = Rectangle.Intersect(first, second);

            if (intersectArea.IsEmpty)
            {
                return 0;
            }

            return intersectArea.Width*intersectArea.Height;
        }
    }

    /// <summary>
    /// Entry point that picks a non-overlapping label position for each visible marker and stores
    /// it as the marker's tooltip offset.
    /// </summary>
    [System.CLSCompliant(false)]
    public static class MapLabel
    {
        /// <summary>
        /// Returns false when the marker count cap cut off markers inside the view area, and true
        /// otherwise.
        /// </summary>
        public static bool PlaceLabels(RectLatLng viewarea, ObservableCollectionThreadSafe<GMapMarker> markers,
            int maxLabels)
        {
            List<MarkerLabel> markerLabels = new List<MarkerLabel>();
            bool isAllMarkersDisplayed = true;

            foreach (GMapMarker marker in markers)
            {
                if (viewarea.Contains(marker.Position))
                {
                    // The check runs before the add, so the list can reach 101 entries, and the
                    // loop stops at the next marker in view after that. It also stops once
                    // maxLabels entries have been collected.
                    if (markerLabels.Count > 100 || markerLabels.Count >= maxLabels)
                    {
                        isAllMarkersDisplayed = false;
                        break;
                    }
                    var label = new MarkerLabel(marker);
                    markerLabels.Add(label);
                }
            }

            // With one or no labels, nothing can overlap, so no search runs and no offsets are
            // changed.
            if (markerLabels.Count <= 1) return isAllMarkersDisplayed;

            // Population size equals the label count, capped at 100. Each individual has one gene
            // per label.
            Population population = new Population(markerLabels.Count > 100 ? 100 : markerLabels.Count,
                                                   new LabelChromosome(markerLabels, markerLabels.Count),
                                                   new LabelFitnessFunction(markerLabels),
                                                   new EliteSelection());
            population.CrossoverRate = 0.7;
            population.MutationRate = 0.4;

            // The epoch count caps the run length. Stagnation counts epochs since the last
            // improvement. Negative counts epochs whose best score so far is still below zero.
            int epoch = 0, stagnation = 0, negative = 0;
            // Starting far below any normal score means the first epoch normally counts as an
            // improvement.
            double bestFitness = -999d;
            LabelChromosome best;

            // Stops after 51 epochs, after 10 epochs in a row without improvement, after 6 epochs
            // with a negative best, or when a layout with no overlap is found. An improvement
            // resets stagnation to 0, and the increment below turns it into 1.
            do
            {
                // run one epoch of genetic algorithm
                population.RunEpoch();

                best = population.BestChromosome as LabelChromosome;
                if (best.Fitness > bestFitness)
                {
                    bestFitness = best.Fitness;
                    stagnation = 0;
                }

                if (bestFitness < 0)
                    negative++;

                epoch++;
                stagnation++;
            }
            while (epoch <= 50 && stagnation <= 10 && negative <= 5 && bestFitness != 1);

            // The genes applied come from the best chromosome of the final epoch.
            ushort[] value = best.Value;

            for (int j = 0; j < markerLabels.Count; j++)
            {
                var marker = markerLabels[j].Marker;
                var selectedMask = markerLabels[j].Label[value[j]];

                // GMapToolTipEx.OnRender places the box's top at ToolTipPosition.Y minus the text
                // height plus Offset.Y. Adding TextSize.Height here cancels that subtraction.
                // Example: anchor (100,200), candidate (120,150), height 16 gives offset (20,-34),
                // and the box lands at (120, 200-16-34) = (120,150) when the heights match.
                marker.ToolTip.Offset = new Point(selectedMask.X - marker.ToolTipPosition.X, selectedMask.Y - marker.ToolTipPosition.Y + markerLabels[j].TextSize.Height);
            }

            return isAllMarkersDisplayed;
        }
    }

    /// <summary>
    /// Base for square bitmap markers. The 13x13 size with offset (-6,-6), from integer division,
    /// centers the image on the position.
    /// </summary>
    [System.CLSCompliant(false)]
    public class MarkerBox : GMapMarkerEx
	{
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private static Size size = new Size(13, 13);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private static Point offset = new Point(-size.Width / 2, -size.Height / 2);

		public MarkerBox(GMap.NET.PointLatLng p) : base(p) 
        {
            Size = size;
            Offset = offset;
		}

        /// <summary>
        /// Draws the bitmap at its own pixel size at LocalPosition, which already includes Offset,
        /// so no extra centering is done here.
        /// </summary>
        protected void DrawMarker(Graphics g, Bitmap marker)
        {
            // draw direct via offset
            g.DrawImageUnscaled(marker, LocalPosition.X, LocalPosition.Y); 
		}
    }

    /// <summary>
    /// Each color subclass holds one static bitmap, created from its resource when the class is
    /// first used and shared by all its instances.
    /// </summary>
    [System.CLSCompliant(false)]
    public class MarkerBoxBlack : MarkerBox
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] static private Bitmap bmMarker = new Bitmap(MapMarkers.boxBlack);

        public MarkerBoxBlack(PointLatLng p) : base(p)
        {
        }

        public override void OnRender(Graphics g)
        {
            DrawMarker(g, bmMarker);
        }
    }

    [System.CLSCompliant(false)]
    public class MarkerBoxBlue : MarkerBox
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] static private Bitmap bmMarker = new Bitmap(MapMarkers.boxBlue);

        public MarkerBoxBlue(PointLatLng p) : base(p)
        {
        }

        public override void OnRender(Graphics g)
        {
            DrawMarker(g, bmMarker);
        }
    }

    /// <summary>
    /// Same pattern as the other box colors; only the bitmap resource differs.
    /// </summary>
    [System.CLSCompliant(false)]
    public class MarkerBoxGreen : MarkerBox
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] static private Bitmap bmMarker = new Bitmap(MapMarkers.boxGreen);

        public MarkerBoxGreen(PointLatLng p)
            : base(p)
        {
        }

        public override void OnRender(Graphics g)
        {
            DrawMarker(g, bmMarker);
        }
    }

    [System.CLSCompliant(false)]
    public class MarkerBoxOrange : MarkerBox
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] static private Bitmap bmMarker = new Bitmap(MapMarkers.boxOrange);

        public MarkerBoxOrange(PointLatLng p)
            : base(p)
        {
        }

        public override void OnRender(Graphics g)
        {
            DrawMarker(g, bmMarker);
        }
    }

    /// <summary>
    /// Same pattern as the other box colors; only the bitmap resource differs.
    /// </summary>
    [System.CLSCompliant(false)]
    public class MarkerBoxRed : MarkerBox
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] static private Bitmap bmMarker = new Bitmap(MapMarkers.boxRed);

        public MarkerBoxRed(PointLatLng p)
            : base(p)
        {
        }

        public override void OnRender(Graphics g)
        {
            DrawMarker(g, bmMarker);
        }
    }

    [System.CLSCompliant(false)]
    public class MarkerBoxWhite : MarkerBox
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] static private Bitmap bmMarker = new Bitmap(MapMarkers.boxWhite);

        public MarkerBoxWhite(PointLatLng p)
            : base(p)
        {
        }

        public override void OnRender(Graphics g)
        {
            DrawMarker(g, bmMarker);
        }
    }

    [System.CLSCompliant(false)]
    public class MarkerBoxYellow : MarkerBox
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] static private Bitmap bmMarker = new Bitmap(MapMarkers.boxYellow);

        public MarkerBoxYellow(PointLatLng p)
            : base(p)
        {
        }

        public override void OnRender(Graphics g)
        {
            DrawMarker(g, bmMarker);
        }
    }

    /// <summary>
    /// Marker drawn with GDI+ instead of a bitmap: a translucent white fill, a red cross and a
    /// yellow ellipse outline in a 20x20 box centered on the position.
    /// </summary>
    [System.CLSCompliant(false)]
    public class MarkerCrossRed : GMapMarkerEx
    {
        protected static Pen PenCross;
        protected static Pen PenCircle;
        protected static SolidBrush BrushCircle;

        public MarkerCrossRed(PointLatLng p)
            : base(p)
        {
            // The static pens and brush are created lazily by the first instance and then shared
            // by all instances, including those of subclasses.
            if (MarkerCrossRed.PenCross == null)
            {
                MarkerCrossRed.PenCross = new Pen(Brushes.Red, 2); 
            }
            
            if (MarkerCrossRed.PenCircle == null)
            {
                MarkerCrossRed.PenCircle = new Pen(Brushes.Yellow, 2); 
            }

            if (MarkerCrossRed.BrushCircle == null)
            {
                MarkerCrossRed.BrushCircle = new SolidBrush(Color.FromArgb(140, Color.White));
            }

            // Offset (-10,-10) puts the center of the 20x20 box on the marker position.
            Size = new Size(20, 20);
            Offset = new Point(-Size.Width / 2, -Size.Height / 2);
        }

        /// <summary>
        /// p1 and p2 are the top and bottom centers of the box, and p3 and p4 the left and right
        /// middles. The two cross lines join each pair.
        /// </summary>
        public override void OnRender(Graphics g)
        {
            Point p1, p2, p3, p4;

            p1 = new Point(LocalPosition.X, LocalPosition.Y);
            p1.Offset(10, 0);
            p2 = new Point(LocalPosition.X, LocalPosition.Y);
            p2.Offset(10, 20);
            p3 = new Point(LocalPosition.X, LocalPosition.Y);
            p3.Offset(0, 10);
            p4 = new Point(LocalPosition.X, LocalPosition.Y);
            p4.Offset(20, 10);

            // The fill is drawn first, so the cross and the outline stay visible on top of it.
            g.FillEllipse(BrushCircle, p3.X, p2.Y, p4.X - p3.X, p1.Y - p2.Y);
            g.DrawLine(PenCross, p1.X, p1.Y, p2.X, p2.Y);
            g.DrawLine(PenCross, p3.X, p3.Y, p4.X, p4.Y);
            g.DrawEllipse(PenCircle, p3.X, p2.Y, p4.X - p3.X, p1.Y - p2.Y);
        }
    }

    /// <summary>
    /// Base for diamond bitmap markers. The 14x15 size with offset (-7,-7) centers the image on the
    /// position.
    /// </summary>
    [System.CLSCompliant(false)]
    public class MarkerDiamond : GMapMarkerEx
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private static Size size = new Size(14, 15);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private static Point offset = new Point(-size.Width / 2, -size.Height / 2);

        public MarkerDiamond(GMap.NET.PointLatLng p) : base(p) 
        {
            Size = size;
            Offset = offset;
		}

        /// <summary>
        /// Draws the bitmap unscaled at LocalPosition, in the same way as MarkerBox.
        /// </summary>
        protected void DrawMarker(Graphics g, Bitmap marker)
        {
            // draw direct via offset
            g.DrawImageUnscaled(marker, LocalPosition.X, LocalPosition.Y); 
		}
    }

    /// <summary>
    /// Each diamond color subclass shares one static bitmap across its instances and draws it
    /// through MarkerDiamond.DrawMarker.
    /// </summary>
    [System.CLSCompliant(false)]
    public class MarkerDiamondBlack : MarkerDiamond
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] static private Bitmap bmMarker = new Bitmap(MapMarkers.diamondBlack);

        public MarkerDiamondBlack(PointLatLng p)
            : base(p)
        {
        }

        public override void OnRender(Graphics g)
        {
            DrawMarker(g, bmMarker);
        }
    }

    [System.CLSCompliant(false)]
    public class MarkerDiamondBlue : MarkerDiamond
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] static private Bitmap bmMarker = new Bitmap(MapMarkers.diamondBlue);

        public MarkerDiamondBlue(PointLatLng p) : base(p) 
        {
        }

        public override void OnRender(Graphics g)
        {
            DrawMarker(g, bmMarker);
        }
    }

    [System.CLSCompliant(false)]
    public class MarkerDiamondGreen : MarkerDiamond
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] static private Bitmap bmMarker = new Bitmap(MapMarkers.diamondGreen);

        public MarkerDiamondGreen(PointLatLng p)
            : base(p)
        {
        }

        public override void OnRender(Graphics g)
        {
            DrawMarker(g, bmMarker);
        }
    }

    [System.CLSCompliant(false)]
    public class MarkerDiamondOrange : MarkerDiamond
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] static private Bitmap bmMarker = new Bitmap(MapMarkers.diamondOrange);

        public MarkerDiamondOrange(PointLatLng p)
            : base(p)
        {
        }

        public override void OnRender(Graphics g)
        {
            DrawMarker(g, bmMarker);
        }
    }

    [System.CLSCompliant(false)]
    public class MarkerDiamondRed : MarkerDiamond
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] static private Bitmap bmMarker = new Bitmap(MapMarkers.diamondRed);

        public MarkerDiamondRed(PointLatLng p)
            : base(p)
        {
        }

        public override void OnRender(Graphics g)
        {
            DrawMarker(g, bmMarker);
        }
    }

    [System.CLSCompliant(false)]
    public class MarkerDiamondWhite : MarkerDiamond
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] static private Bitmap bmMarker = new Bitmap(MapMarkers.diamondWhite);

        public MarkerDiamondWhite(PointLatLng p)
            : base(p)
        {
        }

        public override void OnRender(Graphics g)
        {
            DrawMarker(g, bmMarker);
        }
    }

    [System.CLSCompliant(false)]
    public class MarkerDiamondYellow : MarkerDiamond
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] static private Bitmap bmMarker = new Bitmap(MapMarkers.diamondYellow);

        public MarkerDiamondYellow(PointLatLng p)
            : base(p)
        {
        }

        public override void OnRender(Graphics g)
        {
            DrawMarker(g, bmMarker);
        }
    }

    /// <summary>
    /// Base for dot bitmap markers, with the same 13x13 size and centering offset as MarkerBox.
    /// </summary>
    [System.CLSCompliant(false)]
    public class MarkerDot : GMapMarkerEx
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private static Size size = new Size(13, 13);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private static Point offset = new Point(-size.Width / 2, -size.Height / 2);

        public MarkerDot(GMap.NET.PointLatLng p) : base(p) 
        {
            Size = size;
            Offset = offset;
		}

        protected void DrawMarker(Graphics g, Bitmap marker)
        {
            // draw direct via offset
            g.DrawImageUnscaled(marker, LocalPosition.X, LocalPosition.Y); 
		}
    }

    /// <summary>
    /// Each dot color subclass shares one static bitmap across its instances and draws it through
    /// MarkerDot.DrawMarker.
    /// </summary>
    [System.CLSCompliant(false)]
    public class MarkerDotBlack : MarkerDot
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] static private Bitmap bmMarker = new Bitmap(MapMarkers.dotBlack);

        public MarkerDotBlack(PointLatLng p)
            : base(p)
        {
        }

        public override void OnRender(Graphics g)
        {
            DrawMarker(g, bmMarker);
        }
    }

    [System.CLSCompliant(false)]
    public class MarkerDotBlue : MarkerDot
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] static private Bitmap bmMarker = new Bitmap(MapMarkers.dotBlue);

        public MarkerDotBlue(PointLatLng p) : base(p) 
        {
        }

        public override void OnRender(Graphics g)
        {
            DrawMarker(g, bmMarker);
        }
    }

    [System.CLSCompliant(false)]
    public class MarkerDotGreen : MarkerDot
    {
        /// <summary>
        /// Unlike the other colors, this bitmap field is public, so other code can reach the shared
        /// image that every instance draws.
        /// </summary>
        static public Bitmap bmMarker = new Bitmap(MapMarkers.dotGreen);

        public MarkerDotGreen(PointLatLng p) : base(p) 
        {
        }

        public override void OnRender(Graphics g)
        {
            DrawMarker(g, bmMarker);
        }
    }

    [System.CLSCompliant(false)]
    public class MarkerDotOrange : MarkerDot
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] static private Bitmap bmMarker = new Bitmap(MapMarkers.dotOrange);

        public MarkerDotOrange(PointLatLng p)
            : base(p)
        {
        }

        public override void OnRender(Graphics g)
        {
            DrawMarker(g, bmMarker);
        }
    }

    [System.CLSCompliant(false)]
    public class MarkerDotRed : MarkerDot
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] static private Bitmap bmMarker = new Bitmap(MapMarkers.dotRed);

        public MarkerDotRed(PointLatLng p)
            : base(p)
        {
        }

        public override void OnRender(Graphics g)
        {
            DrawMarker(g, bmMarker);
        }
    }

    [System.CLSCompliant(false)]
    public class MarkerDotWhite : MarkerDot
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] static private Bitmap bmMarker = new Bitmap(MapMarkers.dotWhite);

        public MarkerDotWhite(PointLatLng p)
            : base(p)
        {
        }

        public override void OnRender(Graphics g)
        {
            DrawMarker(g, bmMarker);
        }
    }

    /// <summary>
    /// Same pattern as the other dot colors; only the bitmap resource differs.
    /// </summary>
    [System.CLSCompliant(false)]
    public class MarkerDotYellow : MarkerDot
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] static private Bitmap bmMarker = new Bitmap(MapMarkers.dotYellow);

        public MarkerDotYellow(PointLatLng p)
            : base(p)
        {
        }

        public override void OnRender(Graphics g)
        {
            DrawMarker(g, bmMarker);
        }
    }
}
