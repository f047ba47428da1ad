/*
 * A WinForms user control that shows per-customer results as rows of customer name and reason,
 * under a headline and beside an extra info label, with a button that saves the list to a text
 * file. Each assignment to Results rebuilds the rows and the ListAsText string together through
 * CreateItem. buttonSave_Click later writes that string, so a saved file holds only the latest
 * assignment. The headline also serves as the default file name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.DataObjects;
using EvmeVio.GUI.Style.Controls;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.Localization;

namespace EvmeVio.GUI.Controls.Customer.OnlineServices
{
	using Common = EvmeVio.Localization.Common;
	public class ActionResultView : UserControl
	{
		#region Fields

		private IContainer components;
		/// <summary>
		/// Holds the save text, one CRLF-terminated line per customer with a non-null key. It is
		/// null until Results is first assigned.
		/// </summary>
		private string ListAsText;

		#endregion

		#region Constructors

		public ActionResultView()
		{
			InitializeComponent();
			// Replaces the designer's default caption with the localized one.
			buttonSave.Text = EvmeVio.Localization.Application.ActionResultView_ButtonSave;
		}

		#endregion
		#region Properties

		public string Headline
		{
			get { return labelHeadline.Text; }
			set { labelHeadline.Text = value; }
		}

		/// <summary>
		/// Write-only: the text goes straight to the label and is never read back.
		/// </summary>
		public string AdditionalResultInfo
		{
			set { labelResultAdditionalInfo.Text = value; }
		}
		public IEnumerable<KeyValuePair<EvmeVio.Application.DataObjects.Customer, String>> Results
		{
			set
			{
				listViewResultList.Items.Clear();
				// Every assignment starts from an empty list and empty save text, so a null or
				// empty sequence clears the view.
				ListAsText = string.Empty;
				if (value == null)
					return;
				// Count() enumerates the sequence once before the loop enumerates it again.
				if (value.Count() <= 0)
					return;
				foreach (var item in value)
				{
					ListViewItem lvi = CreateItem(item);
					if (lvi != null)
					{
						listViewResultList.Items.Add(lvi);
					}
					else
					{
						// A result without a customer still gets a row, showing the pair's own
						// string form.
						listViewResultList.Items.Add(new ListViewItem(item.ToString()));
					}
				}

			}
		}

		#endregion
		#region Methods

		private ListViewItem CreateItem(KeyValuePair<EvmeVio.Application.DataObjects.Customer, String> result)
		{
			if (result.Key == null)
				return null;

			// For a customer named X with result value Y, the appended line is "X;", spaces, a
			// tab, "Y", then CRLF.
			string customer = Localization.Tools.GetFullName(result.Key.Name, result.Key.GivenName);

			// The save text is built here as a side effect, so entries with a null customer appear
			// in the list but never in the saved file.
			ListAsText += customer + ";           \t" + result.Value + "\r\n"; 

			// Adding result.Value as an extra subitem gives the row three cells for the two
			// columns.
			return new ListViewItem(new[] { customer, result.Value }) { SubItems = { result.Value } };
		}
		#region Event Handler

		private void buttonSave_Click(object sender, EventArgs e)
		{
			// The file name starts as the current headline, and the filter offers only .txt files.
			var sfd = new SaveFileDialog
						  {
						CheckPathExists = true,
						DefaultExt = ".txt",
						FileName = labelHeadline.Text,
						Filter = @"*.txt|*.txt",
						OverwritePrompt = true,
						Title = EvmeVio.Localization.Application.ActionResultView_ButtonSave
					};
			if (sfd.ShowDialog() != DialogResult.OK)
				return;
			try
			{
				// An empty list writes an empty file; write errors are shown as a warning, not
				// thrown.
				File.WriteAllText(sfd.FileName, ListAsText);
			}
			catch (Exception ex)
			{
				ApplicationHelperTools.ShowWarning(Common.Error_SavingData, ex.Message, false, false);
			}
		}
		#endregion

		#region InfrastractureCode

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			var listViewItem = new ListViewItem(new[] { new ListViewItem.ListViewSubItem(null, "Text 1"),
            new ListViewItem.ListViewSubItem(null, "Text2", SystemColors.WindowText, Color.Red,
                new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)))) }, -1);
				this.listViewResultList = new System.Windows.Forms.ListView();
			this.CHCustomer = new System.Windows.Forms.ColumnHeader();
			this.CHReason = new System.Windows.Forms.ColumnHeader();
			this.labelHeadline = new System.Windows.Forms.Label();
				this.buttonSave = new System.Windows.Forms.Button();
			this.labelResultAdditionalInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// listViewResultList
			// 
			this.listViewResultList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.listViewResultList.BackColor = System.Drawing.Color.White;
			this.listViewResultList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.CHCustomer,
            this.CHReason});
			this.listViewResultList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.listViewResultList.HideSelection = false;
			this.listViewResultList.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem});
			this.listViewResultList.Location = new System.Drawing.Point(0, 38);
			this.listViewResultList.Name = "listViewResultList";
			this.listViewResultList.Size = new System.Drawing.Size(735, 286);
			this.listViewResultList.TabIndex = 0;
			this.listViewResultList.UseCompatibleStateImageBehavior = false;
			this.listViewResultList.View = System.Windows.Forms.View.Details;
			// 
			// CHCustomer
			// 
			this.CHCustomer.Text = "Kunde";
			this.CHCustomer.Width = 201;
			// 
			// CHReason
			// 
			this.CHReason.Text = "Ursache";
			this.CHReason.Width = 530;
			// 
			// labelHeadline
			// 
			this.labelHeadline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.labelHeadline.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelHeadline.Location = new System.Drawing.Point(-3, 8);
			this.labelHeadline.Name = "labelHeadline";
			this.labelHeadline.Size = new System.Drawing.Size(735, 27);
			this.labelHeadline.TabIndex = 49;
			this.labelHeadline.Text = "evmevio Online-Dienste";
			this.labelHeadline.TextAlign = System.Drawing.ContentAlignment.TopCenter;
				// 
				// buttonSave
				// 
				this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
				this.buttonSave.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
				this.buttonSave.Location = new System.Drawing.Point(501, 329);
				this.buttonSave.Margin = new System.Windows.Forms.Padding(2);
				this.buttonSave.Name = "buttonSave";
				this.buttonSave.Size = new System.Drawing.Size(226, 33);
				this.buttonSave.TabIndex = 51;
				this.buttonSave.Text = "Liste in Datei speichern";
				this.buttonSave.UseVisualStyleBackColor = true;
				this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
				// 
				// labelResultAdditionalInfo
				// 
				this.labelResultAdditionalInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
				this.labelResultAdditionalInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.labelResultAdditionalInfo.Location = new System.Drawing.Point(5, 329);
				this.labelResultAdditionalInfo.Name = "labelResultAdditionalInfo";
				this.labelResultAdditionalInfo.Size = new System.Drawing.Size(491, 33);
				this.labelResultAdditionalInfo.TabIndex = 52;
			this.labelResultAdditionalInfo.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// ActionResultView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.labelResultAdditionalInfo);
				this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.labelHeadline);
			this.Controls.Add(this.listViewResultList);
			this.Name = "ActionResultView";
			this.Size = new System.Drawing.Size(735, 368);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// All of these controls are created and laid out in InitializeComponent.
		/// </summary>
		private Label labelHeadline;
		private ColumnHeader CHCustomer;
		private ColumnHeader CHReason;
		private ListView listViewResultList;
		private Button buttonSave;

		private Label labelResultAdditionalInfo;

		#endregion

		#endregion
	}
}
