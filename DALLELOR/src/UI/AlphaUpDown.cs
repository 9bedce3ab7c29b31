using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;


namespace DALLELOR.UI
{
	/// <summary>
	/// This is an series of class overrides of <see cref="System.Windows.Forms.DomainUpDown"/>
	/// </summary>
	public class AlphaUpDown : DomainUpDown
	{
		// field values
		private int textwidth;
		private int textheight;
		#region events
		/// <summary>
		/// Fires when the user clicks the Up Arrow area of the control.
		/// </summary>
		[Browsable(true)]
		[Category("Region")]
		[Description("Fires when the user clicks the Up Arrow.")]
		public event EventHandler<EventArgs> ClickButtonUp;

		/// <summary>
		/// Fires when the user clicks the Down Arrow area of the control.
		/// </summary>
		[Browsable(true)]
		[Category("Region")]
		[Description("Fires when the user clicks the Down Arrow.")]
		public event EventHandler<EventArgs> ClickButtonDown;

		/// <summary>
		/// Fires when the user clicks the Text Area of the control.
		/// </summary>
		[Browsable(true)]
		[Category("Region")]
		[Description("Fires when the user clicks the Text Area.")]
		public event EventHandler<EventArgs> ClickTextArea;
		#endregion

		/// <summary>
		/// 初始化 AlphaUpDown 的实例
		/// </summary>
		public AlphaUpDown() : base()
		{
			// Assumes a 20-pixel arrow column on the right; everything left of it is the text
			// area.
			textwidth = Size.Width - 20;
			textheight = Size.Height / 2;
		}
		#region handlers
		protected virtual void OnClickButtonUp(EventArgs args)
		{
			if (ClickButtonUp != null)
				ClickButtonUp(this, args);
		}

		protected virtual void OnClickButtonDown(EventArgs args)
		{
			if (ClickButtonDown != null)
				ClickButtonDown(this, args);
		}

		protected virtual void OnClickTextArea(EventArgs args)
		{
			if (ClickTextArea != null)
				ClickTextArea(this, args);
		}

		protected override void OnClick(EventArgs e)
		{
			// The region is classified before base.OnClick, so region events fire before Click
			// subscribers.
			GetClickLocation(e);
			base.OnClick(e);
		}
		#endregion

		/// <summary>
		/// Retrieve information about the regional area the user clicked
		/// </summary>
		/// <param name="e">the EventArgs passed from the <see cref="System.Windows.Forms.DomainUpDown.Click"></see>event.</param>
		protected virtual void GetClickLocation(EventArgs e)
		{
			// Recomputed on every click so the control's current size is used after any resize.
			textwidth = Size.Width - 20;
			textheight = Size.Height / 2;

			MouseEventArgs m = e as MouseEventArgs;

			if (m.X <= textwidth)
			{
				OnClickTextArea(e);
			}
			else if (m.Y <= textheight)
			{
				// textheight is half the height, so clicks in the top half of the arrow column
				// count as up and the rest as down.
				OnClickButtonUp(e);
			}
			else
			{
				OnClickButtonDown(e);
			}
		}
	}

}
