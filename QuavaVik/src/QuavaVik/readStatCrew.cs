/*
 * Lets the user pick a sport, then either reads that sport's StatCrew live settings or passes the
 * choice to the helper for configuration. Both paths end by hiding the form and re-enabling the
 * form given to SendForm. Reading finds the sport's settings file through
 * DrariNexHelpers.GetIniPath and takes the copy folder and XML name from its LiveHtml section. It
 * offers defaults for blank values and offers to create a missing folder, then stores the
 * resulting XML path for GetStatCrewFile. SendForm must be called before any closing button is
 * pressed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Media;
using System.Windows.Forms;

namespace QuavaVik
{
	public class readStatCrew : Form
	{
		private DrariNexHelpers helper;

		/// <summary>
		/// This form is re-enabled and activated whenever this one hides. It is set only through
		/// SendForm.
		/// </summary>
		private Form mform;

		public string EventType;

		/// <summary>
		/// Holds the path built by ReadStatCrew, and only GetStatCrewFile hands it out.
		/// </summary>
		private string statCrewFile;

		private IContainer components;

		private Label label1;

		private ComboBox boxEvent;

		private Button btnRead;

		private Button btnCancel;

		private Button btnConfig;

		/// <summary>
		/// Null until a ReadStatCrew call succeeds.
		/// </summary>
		public string GetStatCrewFile()
		{
			return this.statCrewFile;
		}

		/// <summary>
		/// The helper supplies the settings-file path, the missing-file message and the
		/// configuration step.
		/// </summary>
		public readStatCrew(DrariNexHelpers h)
		{
			this.helper = h;
			this.InitializeComponent();
		}

		public void SendForm(Form form)
		{
			this.mform = form;
		}

		/// <summary>
		/// Both buttons sit at the same position, so flag swaps Read settings for Configure
		/// StatCrew.
		/// </summary>
		public void SendForm(Form form, bool flag)
		{
			this.mform = form;
			// A false flag changes nothing, so a swap made by an earlier call with true stays in
			// place.
			if (flag)
			{
				this.btnConfig.Visible = true;
				this.btnRead.Visible = false;
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.ReadStatCrew_Closing();
		}

		/// <summary>
		/// Hides rather than closes, so the form can be shown again. SendForm must have run first,
		/// since mform is used here.
		/// </summary>
		private void ReadStatCrew_Closing()
		{
			this.Visible = false;
			this.mform.Enabled = true;
			this.mform.Activate();
		}

		private void btnRead_Click(object sender, EventArgs e)
		{
			if (this.boxEvent.SelectedItem == null)
			{
				MessageBox.Show("Please select a valid type from the list or press 'Cancel'");
				return;
			}
			// The lower-cased display name picks the settings file, e.g. "Ice Hockey" becomes "ice
			// hockey".
			string lower = this.boxEvent.SelectedItem.ToString().ToLower();
			string iniPath = DrariNexHelpers.GetIniPath(lower);
			// On failure the form stays shown, so the user can pick another sport or cancel.
			if (!this.ReadStatCrew(iniPath))
			{
				return;
			}
			this.ReadStatCrew_Closing();
		}

		public bool ReadStatCrew(string file)
		{
			if (File.Exists(file))
			{
				Ini.IniFile iniFile = new Ini.IniFile(file);
				string copyDir = iniFile.IniReadValue("LiveHtml", "CopyDir");
				string xmlId = iniFile.IniReadValue("LiveHtml", "XmlId");
				// Output path is CopyDir\XmlId.xml. With the suggested values below this gives
				// "C:\xml\event.xml".
				string xmlFile = string.Concat(copyDir, "\\", xmlId, ".xml");
				if (copyDir == "")
				{
					SystemSounds.Hand.Play();
					if (MessageBox.Show("The Copy File target directory has been left blank in StatCrew Game Reports Live Setup. Would you like me to fill in a suggested folder for you? If you select no, you will need to manually enter a folder before you can begin transmitting live stats.", "Missing Setting in StatCrew", MessageBoxButtons.YesNo) == DialogResult.No)
					{
						// Declining leaves the settings file unchanged and keeps the stored path
						// as it was.
						return false;
					}
					// Writes the suggestion into the settings file itself, so it stays after this
					// call returns.
					iniFile.IniWriteValue("LiveHtml", "CopyDir", "C:\\xml");
					// Read back after writing, so the path is built from what the settings file
					// actually holds.
					copyDir = iniFile.IniReadValue("LiveHtml", "CopyDir");
					xmlFile = string.Concat(copyDir, "\\", xmlId, ".xml");
				}
				// Checked after CopyDir, so the rebuilt path below already holds the filled-in
				// folder.
				if (xmlId == "")
				{
					SystemSounds.Hand.Play();
					if (MessageBox.Show("The XML Filename has been left blank in StatCrew Game Reports Live Setup. Would you like me to fill in a suggested filename for you? If you select no, you will need to manually enter a filename before you can begin transmitting live stats.", "Missing Setting in StatCrew", MessageBoxButtons.YesNo) == DialogResult.No)
					{
						return false;
					}
					iniFile.IniWriteValue("LiveHtml", "XmlId", "event");
					// Read back for the same reason as CopyDir above.
					xmlId = iniFile.IniReadValue("LiveHtml", "XmlId");
					xmlFile = string.Concat(copyDir, "\\", xmlId, ".xml");
				}
				// A missing folder is offered for creation but never stops the read. The path is
				// stored and true is returned whether the user declines or creation throws.
				if (!Directory.Exists(copyDir))
				{
					SystemSounds.Hand.Play();
					if (MessageBox.Show(string.Concat("The StatCrew XML output folder you set in Live Settings, ", copyDir, ", does not exist. Create it?"), "StatCrew Live Settings", MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						try
						{
							// CreateDirectory also creates any missing parent folders along the
							// path.
							Directory.CreateDirectory(copyDir);
							MessageBox.Show("Your new output folder has been created. Before transmitting, you will need to make sure StatCrew generates an XML file.\r\nIn Game Reports, from the 'Live Setup' menu, select 'Send Stats Files.'");
						}
						catch (Exception)
						{
							MessageBox.Show("Error creating folder. You may not have sufficient permissions.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
					}
				}
				this.statCrewFile = xmlFile;
				return true;
			}
			// No settings file for this sport, so statCrewFile keeps its previous value.
			this.helper.NoStatCrewMessage();
			return false;
		}

		private void boxEvent_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void btnConfig_Click(object sender, EventArgs e)
		{
			if (this.boxEvent.SelectedItem == null)
			{
				MessageBox.Show("Please select a valid type from the list or press 'Cancel'");
				return;
			}
			// The name is lower-cased the same way as in btnRead_Click before it goes to the
			// helper.
			this.helper.ConfigureStatCrew(this.boxEvent.SelectedItem.ToString().ToLower());
			// The form hides after the handoff, whatever ConfigureStatCrew did.
			this.ReadStatCrew_Closing();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// ControlBox is off, so there is no title-bar close button. Leaving normally goes through
		/// Cancel, Read or Configure, and so through ReadStatCrew_Closing.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.boxEvent = new ComboBox();
			this.btnRead = new Button();
			this.btnCancel = new Button();
			this.btnConfig = new Button();
			base.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new Size(93, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Select event type:";
			this.boxEvent.AutoCompleteMode = AutoCompleteMode.Suggest;
			this.boxEvent.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.boxEvent.FormattingEnabled = true;
			this.boxEvent.Items.AddRange(new object[] { "Football", "Basketball", "Baseball/Softball", "Volleyball", "Soccer/Field Hockey", "Ice Hockey", "Lacrosse" });
			this.boxEvent.Location = new Point(15, 35);
			this.boxEvent.Name = "boxEvent";
			this.boxEvent.Size = new Size(266, 21);
			this.boxEvent.TabIndex = 1;
			this.boxEvent.SelectedIndexChanged += new EventHandler(this.boxEvent_SelectedIndexChanged);
			this.btnRead.BackColor = Color.DarkBlue;
			this.btnRead.FlatAppearance.BorderSize = 0;
			this.btnRead.FlatStyle = FlatStyle.Flat;
			this.btnRead.ForeColor = SystemColors.ActiveCaptionText;
			this.btnRead.Location = new Point(15, 64);
			this.btnRead.Name = "btnRead";
			this.btnRead.Size = new Size(100, 23);
			this.btnRead.TabIndex = 2;
			this.btnRead.Text = "Read settings";
			this.btnRead.UseVisualStyleBackColor = false;
			this.btnRead.Click += new EventHandler(this.btnRead_Click);
			this.btnCancel.BackColor = Color.DarkBlue;
			this.btnCancel.ForeColor = Color.White;
			this.btnCancel.Location = new Point(224, 64);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(57, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.btnConfig.BackColor = Color.DarkBlue;
			this.btnConfig.FlatAppearance.BorderSize = 0;
			this.btnConfig.FlatStyle = FlatStyle.Flat;
			this.btnConfig.ForeColor = Color.White;
			this.btnConfig.Location = new Point(15, 64);
			this.btnConfig.Name = "btnConfig";
			this.btnConfig.Size = new Size(132, 23);
			this.btnConfig.TabIndex = 4;
			this.btnConfig.Text = "Configure StatCrew";
			this.btnConfig.UseVisualStyleBackColor = false;
			this.btnConfig.Visible = false;
			this.btnConfig.Click += new EventHandler(this.btnConfig_Click);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(293, 99);
			base.ControlBox = false;
			base.Controls.Add(this.btnConfig);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnRead);
			base.Controls.Add(this.boxEvent);
			base.Controls.Add(this.label1);
			base.Name = "readStatCrew";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Read settings from Stat Crew";
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
