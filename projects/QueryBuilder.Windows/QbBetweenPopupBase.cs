using System;
using System.Windows.Forms;
using Caltevan.XtraEditors;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Popup;
using System.ComponentModel;

namespace QueryBuilder.Windows
{
	/// <summary>
	/// A Query Builder popup base class used for "Between" and "Not Between" inputs.
	/// </summary>
	[DesignTimeVisible(false)]
	public class QbBetweenPopupBase : PopupContainerControl
	{
		protected SimpleButton btnOk;
		protected SimpleButton btnCancel;
        private InputData inputData;
		private string inputFormat;
		
        private int maxLength;
		private object value1 = null;
		private object value2 = null;
		private QueryBuilder.Common.InputType inputType;
		private string id;

		/// <summary>
		/// Constructs a new QbBetweenPopupBase.
		/// </summary>
		public QbBetweenPopupBase()
		{
			InitializeComponent();

      this.btnOk.Click +=new EventHandler(btnOk_Click);
      // Cancel closes without committing; OK commits via btnOk_Click.
      this.btnCancel.Click +=new EventHandler((sender, e) => closePopup(false));
		}
		
		/// <summary>
		/// Sets the scale of the Popup.
		/// </summary>
		/// <param name="dimensions">Size to set scaling to.</param>
		public void SetScale(System.Drawing.SizeF dimensions)
		{
			// Divides by 6 and 13 to turn the given dimensions into a scale factor; for example 12
			// by 26 gives a factor of 2 by 2.
			System.Drawing.SizeF scale = new System.Drawing.SizeF(dimensions.Width / 6, dimensions.Height / 13);
			this.Scale(scale);
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			closePopup(true);
		}

    /// <summary>
    /// Close the popup container form.
    /// </summary>
    private void closePopup(bool ok)
    {
			// Closing only works when the popup is hosted in a PopupContainerForm; otherwise
			// nothing happens.
			if (this.Parent == null) 
				return;

			PopupContainerForm popup = this.Parent as PopupContainerForm;
        
			if (popup == null) 
				return;

			// With an owner edit, closing goes through the edit so OK commits and Cancel discards
			// the popup result.
			if (popup.OwnerEdit != null)
			{
          	if (ok)
            {
              popup.OwnerEdit.ClosePopup();
            }
            else
            {
              popup.OwnerEdit.CancelPopup();
            }
      }
      else
      {
				// Without an owner edit the form is simply closed, and confirm and cancel act the
				// same.
				popup.Close();
			}
    }

    /// <summary>
    /// Sets or gets the input data.
    /// </summary>
    public virtual InputData InputData 
	{
	get 
	{ 
		return this.inputData;
	}
    set 
    {	
		this.inputData = value;
	}
	}

	/// <summary>
	/// Sets or gets the input format.
	/// </summary>
	public virtual string InputFormat
	{
		get 
		{ 
			return this.inputFormat;
		}
		set 
		{	
			this.inputFormat = value;
		}
	}

    /// <summary>
    /// Sets or gets the maximum allowed character length.
    /// </summary>
		public virtual int MaxLength
		{
			get 
			{ 
					return this.maxLength;
			}
			set 
			{ 
					this.maxLength = value;
			}
		}
		
		/// <summary>
		/// Sets or gets the first value in the range.
		/// </summary>
		public virtual object Value1
		{
			get 
			{ 
					// Base storage only; derived popups may read the value from their editors
					// instead.
					return this.value1; 
			}
			set 
			{ 
					this.value1 = value;
			}
		}

		/// <summary>
		/// Sets or gets the second value in the range.
		/// </summary>
		public virtual object Value2
		{
			get 
			{ 
					return this.value2; 
			}
			set 
			{ 
					this.value2 = value;
			}
		}

		/// <summary>
		/// Gets or sets the input type.
		/// </summary>
		public virtual QueryBuilder.Common.InputType InputType
		{
			get 
			{ 
					return this.inputType; 
			}
			set 
			{ 
					this.inputType = value;
			}
		}

		/// <summary>
		/// Gets or sets the ID used to identify this rule.
		/// Not used in popup, but can be used for validation in events.
		/// </summary>
		public string Id
		{
			get 
			{ 
					return this.id; 
			}
			set 
			{ 
					this.id = value;
			}
		}

    /// <summary>
    /// Formats the value(s) using the format defined by the child end user defined
    /// Popup.
    /// </summary>
    /// <param name="value">The value to format.</param>
    /// <returns>The formated value (done by the end user)</returns>
    public virtual string FormatValue1(object value)
    {
        // Base popups have no display format and return null; derived popups override this to
        // format the value.
        return null;
    }

    /// <summary>
    /// Formats the value(s) using the format defined by the child end user defined
    /// Popup.
    /// </summary>
    /// <param name="value">The value to format.</param>
    /// <returns>The formated value (done by the end user)</returns>
    public virtual string FormatValue2(object value)
    {
        // Returns null here as well; derived popups supply the formatting.
        return null;
    }

		private void InitializeComponent()
		{
			this.btnOk = new SimpleButton();
			this.btnCancel = new SimpleButton();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOk.Location = new System.Drawing.Point(72, 72);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(60, 23);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.Location = new System.Drawing.Point(137, 72);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(60, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// QbBetweenPopupBase
			// 
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.MinimumSize = new System.Drawing.Size(150, 95);
			this.Name = "QbBetweenPopupBase";
			this.Size = new System.Drawing.Size(200, 95);
			this.ResumeLayout(false);
		}
	}
}
