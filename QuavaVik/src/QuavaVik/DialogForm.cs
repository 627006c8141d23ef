/*
 * Shows a fixed-size message box with an icon, a borderless text area and a row of buttons, and
 * any button in the button panel closes the form when clicked. Each constructor first creates the
 * controls, then sets the text and any caller buttons, and runs InitializeForm last, because
 * InitializeForm hooks up clicks only for buttons already in the panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuavaVik
{
	public class DialogForm : Form
	{
		private IContainer components;

		private PictureBox DialogIcon;

		private Panel DialogButtonPanel;

		private Button DialogDefaultButton;

		private RichTextBox DialogText;

		/// <summary>
		/// With no arguments, the designer's placeholder text "dialog text" and caption
		/// "DialogForm" stay as they are.
		/// </summary>
		public DialogForm()
		{
			this.InitializeComponent();
			this.InitializeForm();
		}

		public DialogForm(string DialogMessage)
		{
			this.InitializeComponent();
			this.DialogText.Text = DialogMessage;
			// Clears the designer caption, so the title bar is blank.
			this.Text = "";
			this.InitializeForm();
		}

		public DialogForm(string DialogMessage, string DialogCaption)
		{
			this.InitializeComponent();
			this.DialogText.Text = DialogMessage;
			this.Text = DialogCaption;
			this.InitializeForm();
		}

		public DialogForm(string DialogMessage, string DialogCaption, Button[] buttons)
		{
			this.InitializeComponent();
			this.DialogText.Text = DialogMessage;
			this.Text = DialogCaption;
			// Passing an array replaces OK. A null array leaves no visible button.
			this.DialogDefaultButton.Enabled = false;
			this.DialogDefaultButton.Visible = false;
			// Buttons are laid left to right from x=5 with 15 px gaps. Two 75-wide buttons land at
			// 5 and 95, the panel becomes 185 wide and is placed at (360-185)/2 = 87.
			int left = 5;
			if (buttons != null)
			{
				for (int i = 0; i < buttons.Length; i++)
				{
					Button button = buttons[i];
					button.Left = left;
					this.DialogButtonPanel.Controls.Add(button);
					left = left + button.Width + 15;
				}
				// An empty array leaves left at 5, so the panel shrinks to 5 px and is placed at
				// (360-5)/2 = 177.
				this.DialogButtonPanel.Width = left;
				this.DialogButtonPanel.Left = (base.ClientSize.Width - this.DialogButtonPanel.Width) / 2;
			}
			// This must come after the loop, so the caller's buttons are already in the panel when
			// MapButtons hooks up their clicks.
			this.InitializeForm();
		}

		private void ButtonClick(object sender, EventArgs e)
		{
			// MapButtons hooks this handler to every button, the hidden OK included, so a click on
			// any caller button ends the dialog.
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(DialogForm));
			this.DialogIcon = new PictureBox();
			this.DialogButtonPanel = new Panel();
			this.DialogDefaultButton = new Button();
			this.DialogText = new RichTextBox();
			((ISupportInitialize)this.DialogIcon).BeginInit();
			this.DialogButtonPanel.SuspendLayout();
			base.SuspendLayout();
			this.DialogIcon.Location = new Point(2, 12);
			this.DialogIcon.Name = "DialogIcon";
			this.DialogIcon.Size = new Size(50, 50);
			this.DialogIcon.TabIndex = 1;
			this.DialogIcon.TabStop = false;
			this.DialogButtonPanel.Controls.Add(this.DialogDefaultButton);
			this.DialogButtonPanel.Location = new Point(12, 153);
			this.DialogButtonPanel.Name = "DialogButtonPanel";
			this.DialogButtonPanel.Size = new Size(336, 48);
			this.DialogButtonPanel.TabIndex = 2;
			this.DialogDefaultButton.Anchor = AnchorStyles.None;
			this.DialogDefaultButton.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.DialogDefaultButton.Location = new Point(6, 8);
			this.DialogDefaultButton.Name = "DialogDefaultButton";
			this.DialogDefaultButton.Size = new Size(91, 32);
			this.DialogDefaultButton.TabIndex = 0;
			this.DialogDefaultButton.Text = "OK";
			this.DialogDefaultButton.UseVisualStyleBackColor = true;
			this.DialogText.BackColor = SystemColors.Control;
			this.DialogText.BorderStyle = BorderStyle.None;
			this.DialogText.Location = new Point(67, 12);
			this.DialogText.Name = "DialogText";
			this.DialogText.Size = new Size(281, 135);
			this.DialogText.TabIndex = 3;
			this.DialogText.Text = "dialog text";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(360, 212);
			base.ControlBox = false;
			base.Controls.Add(this.DialogText);
			base.Controls.Add(this.DialogButtonPanel);
			base.Controls.Add(this.DialogIcon);
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "DialogForm";
			base.ShowInTaskbar = false;
			base.SizeGripStyle = SizeGripStyle.Hide;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "DialogForm";
			base.TopMost = true;
			((ISupportInitialize)this.DialogIcon).EndInit();
			this.DialogButtonPanel.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		private void InitializeForm()
		{
			// Centres OK in the panel: (336-91)/2 = 122.
			this.DialogDefaultButton.Left = (this.DialogButtonPanel.ClientSize.Width - this.DialogDefaultButton.Width) / 2;
			// Set here instead of in the designer, so every constructor gives OK the same result.
			this.DialogDefaultButton.DialogResult = DialogResult.OK;
			this.MapButtons();
		}

		private void MapButtons()
		{
			// The buttons, OK and the caller's, all sit in the button panel.
			foreach (Control control in this.DialogButtonPanel.Controls)
			{
				if (!(control is Button))
				{
					continue;
				}
				((Button)control).Click += new EventHandler(this.ButtonClick);
			}
		}
	}
}
