// Stand-in for the DevExpress card view (DevExpress.XtraGrid.Views.Card.CardView): a column view
// whose records the grid control shows one per line (a thin variant of the grid view), with the
// card settings kept for the designer.
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Card
{
    public class CardOptionsView
    {
        public bool ShowCardCaption { get; set; } = true;
        public bool ShowCardExpandButton { get; set; } = true;
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; } = ShowFilterPanelMode.Default;
        public bool ShowQuickCustomizeButton { get; set; } = true;
    }

    public class CardOptionsPrint
    {
        public bool PrintCardCaption { get; set; } = true;
    }

    public class CardViewAppearances
    {
        public AppearanceObject EmptySpace { get; } = new AppearanceObject();
        public AppearanceObject FieldCaption { get; } = new AppearanceObject();
    }

    public class CardView : ColumnView
    {
        public CardView()
        {
            Appearance = new CardViewAppearances();
            OptionsView = new CardOptionsView();
            OptionsPrint = new CardOptionsPrint();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CardViewAppearances Appearance { get; private set; }
        public CardOptionsView OptionsView { get; private set; }
        public CardOptionsPrint OptionsPrint { get; private set; }

        public int CardInterval { get; set; } = 10;
        public int CardWidth { get; set; } = 200;
        public int FocusedCardTopFieldIndex { get; set; }
        public ScrollVisibility VertScrollVisibility { get; set; } = ScrollVisibility.Auto;

        /// <summary>The card shown first: setting it scrolls that record into view.</summary>
        [Browsable(false)]
        public int TopLeftCardIndex
        {
            get { return IsShown ? GridControl.GetTopRowIndex(this) : 0; }
            set { if (IsShown) GridControl.SetTopRowIndex(this, value); }
        }
    }
}
