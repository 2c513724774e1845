using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace QueryBuilder.Windows
{
	/// <summary>
	/// A Query Builder popup to capture a range of dates (or dates and times).
	/// </summary>
	[DesignTimeVisible(false)]
	public class QbBetweenDatePopup : QbBetweenPopupBase
	{
		private DateEdit edit1;
		private DateEdit edit2;

		/// <summary>
		/// Constructs a new QbBetweenDatePopup.
		/// </summary>
		public QbBetweenDatePopup()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Gets or sets the input type: DateTime shows and takes the time as well.
		/// </summary>
		public override QueryBuilder.Common.InputType InputType
		{
			get
			{
				return base.InputType;
			}
			set
			{
				base.InputType = value;
				string format = value == QueryBuilder.Common.InputType.DateTime ? "G" : "d";
				foreach (DateEdit edit in new[] { this.edit1, this.edit2 })
				{
					edit.Properties.DisplayFormat.FormatString = format;
					edit.Properties.EditFormat.FormatString = format;
				}
			}
		}

		/// <summary>
		/// Sets or gets the first date of the range.
		/// </summary>
		public override object Value1
		{
			get
			{
				// Validates first so a date still being typed is parsed into EditValue.
				this.edit1.DoValidate();
				return this.edit1.EditValue;
			}
			set
			{
				this.edit1.EditValue = value;
			}
		}

		/// <summary>
		/// Sets or gets the second date of the range.
		/// </summary>
		public override object Value2
		{
			get
			{
				this.edit2.DoValidate();
				return this.edit2.EditValue;
			}
			set
			{
				this.edit2.EditValue = value;
			}
		}

		public override string FormatValue1(object value)
		{
			return edit1.Properties.DisplayFormat.GetDisplayText(value);
		}

		public override string FormatValue2(object value)
		{
			return edit2.Properties.DisplayFormat.GetDisplayText(value);
		}

		private void InitializeComponent()
		{
			this.edit1 = new DateEdit();
			this.edit2 = new DateEdit();
			((ISupportInitialize)(this.edit1.Properties)).BeginInit();
			((ISupportInitialize)(this.edit2.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// edit1
			// 
			this.edit1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.edit1.Location = new System.Drawing.Point(3, 3);
			this.edit1.Name = "edit1";
			this.edit1.Size = new System.Drawing.Size(194, 20);
			this.edit1.TabIndex = 0;
			// 
			// edit2
			// 
			this.edit2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.edit2.Location = new System.Drawing.Point(3, 29);
			this.edit2.Name = "edit2";
			this.edit2.Size = new System.Drawing.Size(194, 20);
			this.edit2.TabIndex = 1;
			// 
			// QbBetweenDatePopup
			// 
			this.Controls.Add(this.edit1);
			this.Controls.Add(this.edit2);
			this.Name = "QbBetweenDatePopup";
			this.Size = new System.Drawing.Size(200, 95);
			((ISupportInitialize)(this.edit1.Properties)).EndInit();
			((ISupportInitialize)(this.edit2.Properties)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
