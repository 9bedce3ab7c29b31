/*
 * Shows one browser profile as a tile: the name painted over an image, then phone, address, email
 * and card rows. The constructor clears the labels and hides every row. UpdateProfile then shows
 * each row whose list is non-empty and fills its label item by item through ShowString, pausing on
 * the calling thread between items. Card numbers are masked first when a setup key holds one of
 * two values.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DALLELOR.Properties;
using DALLELOR.Translation;
using Setup;
using Util;
using Util.Browser;
using Button = System.Windows.Forms.Button;
using Label = System.Windows.Forms.Label;
using UserControl = System.Windows.Forms.UserControl;

namespace DALLELOR.UI
{
	public class ProfileElement : UserControl
	{
		/// <summary>
		/// Pause in milliseconds after each item ShowString displays, so a row with three items
		/// blocks for about 300 ms.
		/// </summary>
		private const int Delay = 100;
		#region ====  Properties
		public BrowserProfile Profile { get; private set; }

		public Font TextFont
		{
			get { return _font; }
			set { _font = value; }
		}
		#endregion

		#region ==== Fields
		private Font _font;
		/// <summary>
		/// ShowString appends this after each item, so it only shows once the next item follows it.
		/// </summary>
		private string _delimiter = "; ";
		#endregion


		#region ==== Constructors


		public ProfileElement(BrowserProfile profile)
		{
			InitializeComponent();
			lPhone.ForeColor = Skin.GlobalTextColor;
			lAddress.ForeColor = Skin.GlobalTextColor;
			lEmail.ForeColor = Skin.GlobalTextColor;
			lCard.ForeColor = Skin.GlobalTextColor;

			lPhone.Text = string.Empty;
			lAddress.Text = string.Empty;
			lEmail.Text = string.Empty;
			lCard.Text = string.Empty;

			Profile = profile;

			fpPhone.Visible = false;
			fpAddress.Visible = false;
			fpEmail.Visible = false;
			fpCard.Visible = false;
		}

		#endregion


		private void OnPaintName(object sender, PaintEventArgs e)
		{
		    // Text goes in the lower half of the picture box; for the 100×80 box it starts at y =
		    // 40 and is 40 high.
		    var bounds = new Rectangle(0, pbName.Height / 2, pbName.Width, pbName.Height / 2);
			TextRenderer.DrawText(e.Graphics,
			                      Profile.Name,
			                      _font,
			                      bounds,
			                      Skin.GlobalTextColor,
			                      TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak
				);
		}

		#region ====  Methods

		public void UpdateProfile()
		{
			// Rows are only made visible here, never hidden, so empty lists keep the hidden state
			// set by the constructor.
			if (Profile.Phones.Count > 0)
			{
				fpPhone.Visible = true;
				ShowString(lPhone, Profile.Phones);
			}

			if (Profile.Addresses.Count > 0)
			{
				fpAddress.Visible = true;
				ShowString(lAddress, Profile.Addresses);
			}

			if (Profile.Emails.Count > 0)
			{
				fpEmail.Visible = true;
				ShowString(lEmail, Profile.Emails);
			}

			if (Profile.CreditCards.Count > 0)
			{
				// With no stored key this yields 0, which takes the unmasked branch.
				int customLabel = LabelSetup.GetCustom1Key().GetValueOrDefault();
				string[] cards = new string[Profile.CreditCards.Count];
				for (int i = 0; i < Profile.CreditCards.Count; i++)
				{
					// For key 6 or 7 each number goes through MaskString with '●'; otherwise the
					// raw number is shown.
					if (customLabel == 6 || customLabel == 7)
					{
						cards[i] = Profile.CreditCards[i].Number.MaskString(true, 4, '●');
					}
					else
					{
						cards[i] = Profile.CreditCards[i].Number;
					}
				}
				fpCard.Visible = true;
				ShowString(lCard, cards);
			}

			Refresh();
		}

		private void ShowString(Label label, IEnumerable<string> strings)
		{
			var sb = new StringBuilder();
			// For ["a","b"] the label shows "a", then "a; b"; the trailing delimiter is never
			// displayed, and an empty list leaves the label unchanged.
			foreach (string info in strings)
			{
                sb.Append(info);
			    label.Text = sb.ToString();
				label.Refresh();
				Thread.Sleep(Delay);
				sb.Append(_delimiter);
			}
		}
		#endregion

		#region ==== Base Interface Implementation

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region ==== Designer Created Code


		#region ==== Components & Controls

		/// <summary>
		/// The InitializeComponent here never assigns this, so the null check in Dispose skips it.
		/// </summary>
		private IContainer components;
		#region ==== Components & Controls
		private PictureBox pbName;
		private TransparentFlowPanel fpLabels;
        private PictureBox pbAddress;
		private Label lAddress;
		private TransparentFlowPanel fpCard;
		private PictureBox pbCard;
		private Label lCard;
		private TransparentFlowPanel fpEmail;
		private PictureBox pbEmail;
		private Label lEmail;
		private TransparentFlowPanel fpPhone;
		private PictureBox pbPhone;
		private Label lPhone;
		private TransparentFlowPanel fpAddress;
		#endregion
		#endregion
		#region ==== InitializeComponent
		private void InitializeComponent()
		{
            this.pbName = new System.Windows.Forms.PictureBox();
            this.fpLabels = new DALLELOR.UI.TransparentFlowPanel();
            this.fpPhone = new DALLELOR.UI.TransparentFlowPanel();
            this.pbPhone = new System.Windows.Forms.PictureBox();
            this.lPhone = new System.Windows.Forms.Label();
            this.fpAddress = new DALLELOR.UI.TransparentFlowPanel();
            this.pbAddress = new System.Windows.Forms.PictureBox();
            this.lAddress = new System.Windows.Forms.Label();
            this.fpEmail = new DALLELOR.UI.TransparentFlowPanel();
            this.pbEmail = new System.Windows.Forms.PictureBox();
            this.lEmail = new System.Windows.Forms.Label();
            this.fpCard = new DALLELOR.UI.TransparentFlowPanel();
            this.pbCard = new System.Windows.Forms.PictureBox();
            this.lCard = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbName)).BeginInit();
            this.fpLabels.SuspendLayout();
            this.fpPhone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPhone)).BeginInit();
            this.fpAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAddress)).BeginInit();
            this.fpEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbEmail)).BeginInit();
            this.fpCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCard)).BeginInit();
            this.SuspendLayout();
            // 
            // pbName
            // 
            this.pbName.Image = global::DALLELOR.Properties.Resources.profile_4_normal;
            this.pbName.Location = new System.Drawing.Point(0, 0);
            this.pbName.Margin = new System.Windows.Forms.Padding(0);
            this.pbName.Name = "pbName";
            this.pbName.Size = new System.Drawing.Size(100, 80);
            this.pbName.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbName.TabIndex = 0;
            this.pbName.TabStop = false;
            this.pbName.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaintName);
            // 
            // fpLabels
            // 
            this.fpLabels.Controls.Add(this.fpPhone);
            this.fpLabels.Controls.Add(this.fpAddress);
            this.fpLabels.Controls.Add(this.fpEmail);
            this.fpLabels.Controls.Add(this.fpCard);
            this.fpLabels.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.fpLabels.Location = new System.Drawing.Point(103, 2);
            this.fpLabels.Margin = new System.Windows.Forms.Padding(0);
            this.fpLabels.Name = "fpLabels";
            this.fpLabels.Size = new System.Drawing.Size(434, 107);
            this.fpLabels.TabIndex = 1;
            // 
            // fpPhone
            // 
            this.fpPhone.AutoSize = true;
            this.fpPhone.Controls.Add(this.pbPhone);
            this.fpPhone.Controls.Add(this.lPhone);
            this.fpPhone.Location = new System.Drawing.Point(0, 0);
            this.fpPhone.Margin = new System.Windows.Forms.Padding(0);
            this.fpPhone.Name = "fpPhone";
            this.fpPhone.Size = new System.Drawing.Size(420, 20);
            this.fpPhone.TabIndex = 11;
            // 
            // pbPhone
            // 
            this.pbPhone.Image = global::DALLELOR.Properties.Resources.profile_phone_normal;
            this.pbPhone.Location = new System.Drawing.Point(0, 0);
            this.pbPhone.Margin = new System.Windows.Forms.Padding(0);
            this.pbPhone.Name = "pbPhone";
            this.pbPhone.Size = new System.Drawing.Size(20, 20);
            this.pbPhone.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPhone.TabIndex = 10;
            this.pbPhone.TabStop = false;
            // 
            // lPhone
            // 
            this.lPhone.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lPhone.ForeColor = System.Drawing.Color.White;
            this.lPhone.Location = new System.Drawing.Point(20, 0);
            this.lPhone.Margin = new System.Windows.Forms.Padding(0);
            this.lPhone.Name = "lPhone";
            this.lPhone.Size = new System.Drawing.Size(400, 20);
            this.lPhone.TabIndex = 6;
            this.lPhone.Text = "Some text";
            this.lPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fpAddress
            // 
            this.fpAddress.AutoSize = true;
            this.fpAddress.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fpAddress.Controls.Add(this.pbAddress);
            this.fpAddress.Controls.Add(this.lAddress);
            this.fpAddress.Location = new System.Drawing.Point(0, 20);
            this.fpAddress.Margin = new System.Windows.Forms.Padding(0);
            this.fpAddress.Name = "fpAddress";
            this.fpAddress.Size = new System.Drawing.Size(420, 20);
            this.fpAddress.TabIndex = 12;
            // 
            // pbAddress
            // 
            this.pbAddress.Image = global::DALLELOR.Properties.Resources.profile_address_normal;
            this.pbAddress.Location = new System.Drawing.Point(0, 0);
            this.pbAddress.Margin = new System.Windows.Forms.Padding(0);
            this.pbAddress.Name = "pbAddress";
            this.pbAddress.Size = new System.Drawing.Size(20, 20);
            this.pbAddress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbAddress.TabIndex = 9;
            this.pbAddress.TabStop = false;
            // 
            // lAddress
            // 
            this.lAddress.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lAddress.ForeColor = System.Drawing.Color.White;
            this.lAddress.Location = new System.Drawing.Point(20, 0);
            this.lAddress.Margin = new System.Windows.Forms.Padding(0);
            this.lAddress.Name = "lAddress";
            this.lAddress.Size = new System.Drawing.Size(400, 20);
            this.lAddress.TabIndex = 5;
            this.lAddress.Text = "Some text";
            this.lAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fpEmail
            // 
            this.fpEmail.AutoSize = true;
            this.fpEmail.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fpEmail.Controls.Add(this.pbEmail);
            this.fpEmail.Controls.Add(this.lEmail);
            this.fpEmail.Location = new System.Drawing.Point(0, 40);
            this.fpEmail.Margin = new System.Windows.Forms.Padding(0);
            this.fpEmail.Name = "fpEmail";
            this.fpEmail.Size = new System.Drawing.Size(420, 20);
            this.fpEmail.TabIndex = 13;
            // 
            // pbEmail
            // 
            this.pbEmail.Image = global::DALLELOR.Properties.Resources.profile_email_normal;
            this.pbEmail.Location = new System.Drawing.Point(0, 0);
            this.pbEmail.Margin = new System.Windows.Forms.Padding(0);
            this.pbEmail.Name = "pbEmail";
            this.pbEmail.Size = new System.Drawing.Size(20, 20);
            this.pbEmail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbEmail.TabIndex = 8;
            this.pbEmail.TabStop = false;
            // 
            // lEmail
            // 
            this.lEmail.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lEmail.ForeColor = System.Drawing.Color.White;
            this.lEmail.Location = new System.Drawing.Point(20, 0);
            this.lEmail.Margin = new System.Windows.Forms.Padding(0);
            this.lEmail.Name = "lEmail";
            this.lEmail.Size = new System.Drawing.Size(400, 20);
            this.lEmail.TabIndex = 4;
            this.lEmail.Text = "Some text";
            this.lEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fpCard
            // 
            this.fpCard.AutoSize = true;
            this.fpCard.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fpCard.Controls.Add(this.pbCard);
            this.fpCard.Controls.Add(this.lCard);
            this.fpCard.Location = new System.Drawing.Point(0, 60);
            this.fpCard.Margin = new System.Windows.Forms.Padding(0);
            this.fpCard.Name = "fpCard";
            this.fpCard.Size = new System.Drawing.Size(420, 20);
            this.fpCard.TabIndex = 14;
            // 
            // pbCard
            // 
            this.pbCard.Image = global::DALLELOR.Properties.Resources.profile_card_normal;
            this.pbCard.Location = new System.Drawing.Point(0, 0);
            this.pbCard.Margin = new System.Windows.Forms.Padding(0);
            this.pbCard.Name = "pbCard";
            this.pbCard.Size = new System.Drawing.Size(20, 20);
            this.pbCard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbCard.TabIndex = 7;
            this.pbCard.TabStop = false;
            // 
            // lCard
            // 
            this.lCard.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCard.ForeColor = System.Drawing.Color.White;
            this.lCard.Location = new System.Drawing.Point(20, 0);
            this.lCard.Margin = new System.Windows.Forms.Padding(0);
            this.lCard.Name = "lCard";
            this.lCard.Size = new System.Drawing.Size(400, 20);
            this.lCard.TabIndex = 3;
            this.lCard.Text = "Some text";
            this.lCard.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ProfileElement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Controls.Add(this.fpLabels);
            this.Controls.Add(this.pbName);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.Name = "ProfileElement";
            this.Size = new System.Drawing.Size(540, 110);
            ((System.ComponentModel.ISupportInitialize)(this.pbName)).EndInit();
            this.fpLabels.ResumeLayout(false);
            this.fpLabels.PerformLayout();
            this.fpPhone.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPhone)).EndInit();
            this.fpAddress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbAddress)).EndInit();
            this.fpEmail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbEmail)).EndInit();
            this.fpCard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbCard)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
