// Stand-in for the DevExpress card view layout (DevExpress.XtraGrid.Views.Card.ViewInfo): the
// on-screen layout of a card view, read from the grid control that shows it.
using DevExpress.XtraGrid.Views.Base.ViewInfo;

namespace DevExpress.XtraGrid.Views.Card.ViewInfo
{
    public class CardViewInfo : BaseViewInfo
    {
        public CardViewInfo(CardView view) : base(view) { }

        public new CardView View { get { return (CardView)base.View; } }
    }
}
