/*
 * Lets the user place a drawing frame's title block at one of eight positions, shown as a
 * three-by-three grid of radio buttons with no middle-centre button. UpdateView copies the title
 * block's HAlign and VAlign into the matching button, and UpdateData writes the checked button
 * back into both values. The buttons' handlers are attached only when the control loads. The
 * _updating flag stops UpdateView's own button changes from being written back as if the user had
 * made them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValdeVan.EvviVan.DrawingFrame.Base;
using HorizontalAlignment = ValdeVan.EvviVan.DrawingFrame.Base.HorizontalAlignment;

namespace ValdeVan.EvviVan.DrawingFrame.Controls
{
	/// <summary>
	/// Implements a user control on the drawing frame properties to set the title block location property
	/// inside a DrawingFrame.
	/// </summary>
	public class TabTitleBlockLocationControl : UserControl
	{
		#region Member variables
		/// <summary>
		/// Set while UpdateView checks a button, because setting Checked raises CheckedChanged.
		/// While it is set, OnControlValueChanged skips UpdateData, so the frame is not rewritten
		/// from a half-updated view.
		/// </summary>
		private bool _updating = false;
		#endregion

		#region Properties
		/// <summary>
		/// The frame whose TitleBlock alignment is shown and edited; while it is null, UpdateView
		/// and UpdateData return without doing anything.
		/// </summary>
		public FTDrawingFrame DrawingFrame { get; set; }
		#endregion

		#region Constructors, initialization and cleanup
		public TabTitleBlockLocationControl()
		{
			InitializeComponent();
			GalriVia.SharedResources.TranslateControls(this);
			InitializeControls();
		}

		private void InitializeControls()
		{

		}

		/// <summary>
		/// Called from Load rather than the constructor, so the Checked = true that
		/// InitializeComponent puts on the bottom-right button raises no handler.
		/// </summary>
		private void HookUpEvents()
		{
			this.radioButtonTopLeft.CheckedChanged += new System.EventHandler(this.OnControlValueChanged);
			this.radioButtonTopCenter.CheckedChanged += new System.EventHandler(this.OnControlValueChanged);
			this.radioButtonTopRight.CheckedChanged += new System.EventHandler(this.OnControlValueChanged);
			this.radioButtonMiddleLeft.CheckedChanged += new System.EventHandler(this.OnControlValueChanged);
			this.radioButtonMiddleRight.CheckedChanged += new System.EventHandler(this.OnControlValueChanged);
			this.radioButtonBottomLeft.CheckedChanged += new System.EventHandler(this.OnControlValueChanged);
			this.radioButtonBottomCenter.CheckedChanged += new System.EventHandler(this.OnControlValueChanged);
			this.radioButtonBottomRight.CheckedChanged += new System.EventHandler(this.OnControlValueChanged);
		}

		private void TabTitleBlockLocationControl_Load(object sender, EventArgs e)
		{
			HookUpEvents();
		}
		#endregion

		#region Event handlers
		/// <summary>
		/// A click raises CheckedChanged on the button being cleared as well as on the one being
		/// checked, so this can run more than once for a single choice.
		/// </summary>
		private void OnControlValueChanged(object sender, EventArgs e)
		{
			if (!_updating)
			{
				UpdateData();
				UpdateView();
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Setting one button's Checked clears the others in the group box. Centre with VAlign
		/// middle has no button of its own, so it falls to the else branch and checks bottom
		/// centre. Any HAlign other than left, center or right lands in default and shows bottom
		/// right.
		/// </summary>
		public void UpdateView()
		{
			try
			{
				if (DrawingFrame == null)
					return;

				_updating = true;

				switch(DrawingFrame.TitleBlock.HAlign)
				{
					case HorizontalAlignment.left:
						if (DrawingFrame.TitleBlock.VAlign == VerticalAlignment.top)
							radioButtonTopLeft.Checked = true;
						else if (DrawingFrame.TitleBlock.VAlign == VerticalAlignment.middle)
							radioButtonMiddleLeft.Checked = true;
						else
							radioButtonBottomLeft.Checked = true;
						break;
					case HorizontalAlignment.center:
						if (DrawingFrame.TitleBlock.VAlign == VerticalAlignment.top)
							radioButtonTopCenter.Checked = true;
						else
							radioButtonBottomCenter.Checked = true;
						break;
					case HorizontalAlignment.right:
						if (DrawingFrame.TitleBlock.VAlign == VerticalAlignment.top)
							radioButtonTopRight.Checked = true;
						else if (DrawingFrame.TitleBlock.VAlign == VerticalAlignment.middle)
							radioButtonMiddleRight.Checked = true;
						else
							radioButtonBottomRight.Checked = true;
						break;
					default:
						radioButtonBottomRight.Checked = true;
						break;
				}
			}
			catch (Exception)
			{ }

			// Reached after the switch or after a caught exception, so a failure while checking a
			// button does not leave the guard set. The early return for a null frame exits before
			// the flag was ever set.
			_updating = false;
		}

		/// <summary>
		/// The eight tests are independent, so with one checked button exactly one pair of
		/// assignments runs. No button yields a centre/middle pair. For example,
		/// radioButtonMiddleRight checked gives right and middle.
		/// </summary>
		public void UpdateData()
		{
			try
			{
				if (DrawingFrame == null)
					return;

				if (this.radioButtonTopLeft.Checked)
				{
					DrawingFrame.TitleBlock.HAlign = HorizontalAlignment.left;
					DrawingFrame.TitleBlock.VAlign = VerticalAlignment.top;
				}
				if (this.radioButtonTopCenter.Checked)
				{
					DrawingFrame.TitleBlock.HAlign = HorizontalAlignment.center;
					DrawingFrame.TitleBlock.VAlign = VerticalAlignment.top;
				}
				if (this.radioButtonTopRight.Checked)
				{
					DrawingFrame.TitleBlock.HAlign = HorizontalAlignment.right;
					DrawingFrame.TitleBlock.VAlign = VerticalAlignment.top;
				}
				if (this.radioButtonMiddleLeft.Checked)
				{
					DrawingFrame.TitleBlock.HAlign = HorizontalAlignment.left;
					DrawingFrame.TitleBlock.VAlign = VerticalAlignment.middle;
				}
				if (this.radioButtonMiddleRight.Checked)
				{
					DrawingFrame.TitleBlock.HAlign = HorizontalAlignment.right;
					DrawingFrame.TitleBlock.VAlign = VerticalAlignment.middle;
				}
				if (this.radioButtonBottomLeft.Checked)
				{
					DrawingFrame.TitleBlock.HAlign = HorizontalAlignment.left;
					DrawingFrame.TitleBlock.VAlign = VerticalAlignment.bottom;
				}
				if (this.radioButtonBottomCenter.Checked)
				{
					DrawingFrame.TitleBlock.HAlign = HorizontalAlignment.center;
					DrawingFrame.TitleBlock.VAlign = VerticalAlignment.bottom;
				}
				if (this.radioButtonBottomRight.Checked)
				{
					DrawingFrame.TitleBlock.HAlign = HorizontalAlignment.right;
					DrawingFrame.TitleBlock.VAlign = VerticalAlignment.bottom;
				}
			}
			catch (Exception)
			{ }
		}
		#endregion

		#region Cleanup
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// This control's InitializeComponent never assigns components, so the test is false
			// and only the base class disposal runs.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.groupBoxLocationOtherWindows = new System.Windows.Forms.GroupBox();
            this.radioButtonTopLeft = new System.Windows.Forms.RadioButton();
            this.radioButtonMiddleRight = new System.Windows.Forms.RadioButton();
            this.radioButtonTopRight = new System.Windows.Forms.RadioButton();
            this.radioButtonBottomCenter = new System.Windows.Forms.RadioButton();
            this.radioButtonTopCenter = new System.Windows.Forms.RadioButton();
            this.radioButtonBottomLeft = new System.Windows.Forms.RadioButton();
            this.radioButtonMiddleLeft = new System.Windows.Forms.RadioButton();
            this.radioButtonBottomRight = new System.Windows.Forms.RadioButton();
            this.groupBoxLocationOtherWindows.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxLocationOtherWindows
            // 
            this.groupBoxLocationOtherWindows.AutoSize = true;
            this.groupBoxLocationOtherWindows.Controls.Add(this.radioButtonBottomRight);
            this.groupBoxLocationOtherWindows.Controls.Add(this.radioButtonMiddleRight);
            this.groupBoxLocationOtherWindows.Controls.Add(this.radioButtonTopRight);
            this.groupBoxLocationOtherWindows.Controls.Add(this.radioButtonBottomCenter);
            this.groupBoxLocationOtherWindows.Controls.Add(this.radioButtonTopCenter);
            this.groupBoxLocationOtherWindows.Controls.Add(this.radioButtonBottomLeft);
            this.groupBoxLocationOtherWindows.Controls.Add(this.radioButtonMiddleLeft);
            this.groupBoxLocationOtherWindows.Controls.Add(this.radioButtonTopLeft);
            this.groupBoxLocationOtherWindows.Location = new System.Drawing.Point(3, 3);
            this.groupBoxLocationOtherWindows.Name = "groupBoxLocationOtherWindows";
            this.groupBoxLocationOtherWindows.Size = new System.Drawing.Size(403, 199);
            this.groupBoxLocationOtherWindows.TabIndex = 31;
            this.groupBoxLocationOtherWindows.TabStop = false;
            this.groupBoxLocationOtherWindows.Text = "~LocationInsideTheDrawingFrame";
            // 
            // radioButtonTopLeft
            // 
            this.radioButtonTopLeft.AutoSize = true;
            this.radioButtonTopLeft.Location = new System.Drawing.Point(18, 29);
            this.radioButtonTopLeft.Name = "radioButtonTopLeft";
            this.radioButtonTopLeft.Size = new System.Drawing.Size(100, 17);
            this.radioButtonTopLeft.TabIndex = 0;
            this.radioButtonTopLeft.Text = "~OptionTopLeft";
            this.radioButtonTopLeft.UseVisualStyleBackColor = true;
            // 
            // radioButtonMiddleRight
            // 
            this.radioButtonMiddleRight.AutoSize = true;
            this.radioButtonMiddleRight.Location = new System.Drawing.Point(276, 91);
            this.radioButtonMiddleRight.Name = "radioButtonMiddleRight";
            this.radioButtonMiddleRight.Size = new System.Drawing.Size(119, 17);
            this.radioButtonMiddleRight.TabIndex = 6;
            this.radioButtonMiddleRight.Text = "~OptionMiddleRight";
            this.radioButtonMiddleRight.UseVisualStyleBackColor = true;
            // 
            // radioButtonTopRight
            // 
            this.radioButtonTopRight.AutoSize = true;
            this.radioButtonTopRight.Location = new System.Drawing.Point(276, 29);
            this.radioButtonTopRight.Name = "radioButtonTopRight";
            this.radioButtonTopRight.Size = new System.Drawing.Size(107, 17);
            this.radioButtonTopRight.TabIndex = 5;
            this.radioButtonTopRight.Text = "~OptionTopRight";
            this.radioButtonTopRight.UseVisualStyleBackColor = true;
            // 
            // radioButtonBottomCenter
            // 
            this.radioButtonBottomCenter.AutoSize = true;
            this.radioButtonBottomCenter.Location = new System.Drawing.Point(144, 163);
            this.radioButtonBottomCenter.Name = "radioButtonBottomCenter";
            this.radioButtonBottomCenter.Size = new System.Drawing.Size(127, 17);
            this.radioButtonBottomCenter.TabIndex = 4;
            this.radioButtonBottomCenter.Text = "~OptionBottomCenter";
            this.radioButtonBottomCenter.UseVisualStyleBackColor = true;
            // 
            // radioButtonTopCenter
            // 
            this.radioButtonTopCenter.AutoSize = true;
            this.radioButtonTopCenter.Location = new System.Drawing.Point(144, 29);
            this.radioButtonTopCenter.Name = "radioButtonTopCenter";
            this.radioButtonTopCenter.Size = new System.Drawing.Size(113, 17);
            this.radioButtonTopCenter.TabIndex = 3;
            this.radioButtonTopCenter.Text = "~OptionTopCenter";
            this.radioButtonTopCenter.UseVisualStyleBackColor = true;
            // 
            // radioButtonBottomLeft
            // 
            this.radioButtonBottomLeft.AutoSize = true;
            this.radioButtonBottomLeft.Location = new System.Drawing.Point(18, 163);
            this.radioButtonBottomLeft.Name = "radioButtonBottomLeft";
            this.radioButtonBottomLeft.Size = new System.Drawing.Size(114, 17);
            this.radioButtonBottomLeft.TabIndex = 2;
            this.radioButtonBottomLeft.Text = "~OptionBottomLeft";
            this.radioButtonBottomLeft.UseVisualStyleBackColor = true;
            // 
            // radioButtonMiddleLeft
            // 
            this.radioButtonMiddleLeft.AutoSize = true;
            this.radioButtonMiddleLeft.Location = new System.Drawing.Point(18, 91);
            this.radioButtonMiddleLeft.Name = "radioButtonMiddleLeft";
            this.radioButtonMiddleLeft.Size = new System.Drawing.Size(112, 17);
            this.radioButtonMiddleLeft.TabIndex = 1;
            this.radioButtonMiddleLeft.Text = "~OptionMiddleLeft";
            this.radioButtonMiddleLeft.UseVisualStyleBackColor = true;
            // 
            // radioButtonBottomRight
            // 
            this.radioButtonBottomRight.AutoSize = true;
            this.radioButtonBottomRight.Checked = true;
            this.radioButtonBottomRight.Location = new System.Drawing.Point(276, 163);
            this.radioButtonBottomRight.Name = "radioButtonBottomRight";
            this.radioButtonBottomRight.Size = new System.Drawing.Size(121, 17);
            this.radioButtonBottomRight.TabIndex = 7;
            this.radioButtonBottomRight.TabStop = true;
            this.radioButtonBottomRight.Text = "~OptionBottomRight";
            this.radioButtonBottomRight.UseVisualStyleBackColor = true;
            // 
            // TabTitleBlockLocationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxLocationOtherWindows);
            this.Name = "TabTitleBlockLocationControl";
            this.Size = new System.Drawing.Size(410, 206);
            this.Load += new System.EventHandler(this.TabTitleBlockLocationControl_Load);
            this.groupBoxLocationOtherWindows.ResumeLayout(false);
            this.groupBoxLocationOtherWindows.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBoxLocationOtherWindows;
        private System.Windows.Forms.RadioButton radioButtonTopLeft;
        private System.Windows.Forms.RadioButton radioButtonMiddleRight;
        private System.Windows.Forms.RadioButton radioButtonTopRight;
        private System.Windows.Forms.RadioButton radioButtonBottomCenter;
        private System.Windows.Forms.RadioButton radioButtonTopCenter;
        private System.Windows.Forms.RadioButton radioButtonBottomLeft;
        private System.Windows.Forms.RadioButton radioButtonMiddleLeft;
        private System.Windows.Forms.RadioButton radioButtonBottomRight;
    }
}
