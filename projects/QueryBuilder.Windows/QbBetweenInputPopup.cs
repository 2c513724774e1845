/*
 * Provides a popup for entering the two bounds of a range, with two stacked InputEdit fields added
 * alongside the OK and Cancel buttons that the base popup supplies. Setting InputData, InputFormat
 * or MaxLength stores the value and copies it to both editors, so the two bounds are set up alike.
 * Reading a bound validates its editor first and returns an empty-string result as null.
 */
using System.Windows.Forms;
using Caltevan.XtraEditors;
using System.ComponentModel;

namespace QueryBuilder.Windows
{
	/// <summary>
	/// A Query Builder popup to capture text input.
	/// </summary>
	[DesignTimeVisible(false)]
	public class QbBetweenInputPopup : QbBetweenPopupBase
	{
		private InputData inputData;
		private int maxLength;
		private InputEdit edit1;
		private InputEdit edit2;
		private string inputFormat = string.Empty;
		
		/// <summary>
		/// Constructs a new QbBetweenInputPopup.
		/// </summary>
		public QbBetweenInputPopup()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Sets or gets the input data.
		/// </summary>
		public override InputData InputData
		{
			get 
			{ 
				return this.inputData;
			}
			set 
			{	
				this.inputData = value;
				// Both editors get the same setting so the lower and upper bounds accept input the
				// same way.
				this.edit1.Properties.InputData = this.inputData;
				this.edit2.Properties.InputData = this.inputData;
			}
		}
		
		/// <summary>
		/// Sets or gets the input format.
		/// </summary>
		public override string InputFormat
		{
			get 
			{ 
				return this.inputFormat;
			}
			set 
			{	
				this.inputFormat = value;
				this.edit1.Properties.InputFormat = this.inputFormat;
				this.edit2.Properties.InputFormat = this.inputFormat;
			} 
		}

        /// <summary>
        /// Sets or gets the maximum allowed character length.
        /// </summary>
        public override int MaxLength
		{
			get 
			{ 
				return this.maxLength; 
			}
			set 
			{	
				this.maxLength = value;
                this.edit1.Properties.MaxLength = this.maxLength;
                this.edit2.Properties.MaxLength = this.maxLength;
            }
		}
		
		/// <summary>
		/// Sets or gets the first value in the range.
		/// </summary>
		public override object Value1
		{
			get 
			{
				// Validation runs before EditValue is read, and any value whose ToString() is
				// empty, such as "", comes back as null, so a blank field reads as no bound.
				this.edit1.DoValidate(); 
                object result = this.edit1.EditValue;
                return result != null && result.ToString() == string.Empty ? null : result;
			}
			set 
			{ 
				this.edit1.EditValue = value;
			}
		}

		/// <summary>
		/// Sets or gets the second value in the range.
		/// </summary>
		public override object Value2
		{
			get 
			{
				this.edit2.DoValidate(); 
                object result = this.edit2.EditValue;
                return result != null && result.ToString() == string.Empty ? null : result;
			}
			set 
			{ 
				this.edit2.EditValue = value;
			}
		}

        public override string FormatValue1(object value)
        {
            // Formatting goes through edit1's properties, so it uses whatever InputFormat was last
            // pushed to that editor.
            return edit1.Properties.FormatOutput(value);
        }

        public override string FormatValue2(object value)
        {
            return edit2.Properties.FormatOutput(value);
        }

		/// <summary>
		/// The editors sit at y=3 and y=29, which leaves 6 px between two 20 px fields, above the
		/// base class's buttons at y=72.
		/// </summary>
		private void InitializeComponent()
		{
			this.edit1 = new InputEdit();
			this.edit2 = new InputEdit();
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
			// QbBetweenInputPopup
			// 
			this.Controls.Add(this.edit1);
			this.Controls.Add(this.edit2);
			this.Name = "QbBetweenInputPopup";
			this.Size = new System.Drawing.Size(200, 95);
			((ISupportInitialize)(this.edit1.Properties)).EndInit();
			((ISupportInitialize)(this.edit2.Properties)).EndInit();
			this.ResumeLayout(false);
		}
    }
}
