	namespace EvmeVio.GUI.Controls.Printing
	{
		partial class DocumentBrowser
		{
			/// <summary> 
			/// Erforderliche Designervariable.
			/// </summary>
			private System.ComponentModel.IContainer components = null;

			/// <summary> 
			/// Verwendete Ressourcen bereinigen.
			/// </summary>
			/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
			protected override void Dispose(bool disposing)
			{
				if (disposing && (components != null))
				{
					components.Dispose();
				}
				base.Dispose(disposing);
			}

			#region Vom Komponenten-Designer generierter Code

			/// <summary> 
			/// Erforderliche Methode für die Designerunterstützung.
			/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
			/// </summary>
			private void InitializeComponent()
			{
				this._scrollPanel = new System.Windows.Forms.Panel();
				this._docViewer = new DocumentViewer();
				this._customerSelection = new EvmeVio.GUI.Controls.Modules.CurrentCustomerView();
				this._scrollPanel.SuspendLayout();
				this.SuspendLayout();
				// 
				// _scrollPanel
				// 
				this._scrollPanel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right) ) );
				this._scrollPanel.AutoScroll = true;
				this._scrollPanel.Controls.Add(this._docViewer);
				this._scrollPanel.Location = new System.Drawing.Point(3, 42);
				this._scrollPanel.Name = "_scrollPanel";
				this._scrollPanel.Size = new System.Drawing.Size(300, 330);
				this._scrollPanel.TabIndex = 3;
				// 
				// _docViewer
				// 
				this._docViewer.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right) ) );
				this._docViewer.Location = new System.Drawing.Point(0, 0);
				this._docViewer.Name = "_docViewer";
				this._docViewer.Size = new System.Drawing.Size(298, 20);
				this._docViewer.TabIndex = 2;
				this._docViewer.DocumentSelected += new DocumentSelectedEventHander(this._docViewer_DocumentSelected);
				this._docViewer.Click += new System.EventHandler(this._docViewer_Click);
				// 
				// _customerSelection
				// 
				this._customerSelection.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right) ) );
				this._customerSelection.CurrentCustomer = null;
				this._customerSelection.Customers = null;
				this._customerSelection.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
				this._customerSelection.Location = new System.Drawing.Point(0, 0);
				this._customerSelection.Name = "_customerSelection";
				this._customerSelection.Size = new System.Drawing.Size(307, 40);
				this._customerSelection.TabIndex = 1;
				// 
				// DocumentBrowser
				// 
				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
				this.Controls.Add(this._scrollPanel);
				this.Controls.Add(this._customerSelection);
				this.Font = new System.Drawing.Font("Tahoma", 8.25F);
				this.Name = "DocumentBrowser";
				this.Size = new System.Drawing.Size(307, 375);
				this._scrollPanel.ResumeLayout(false);
				this.ResumeLayout(false);

			}

			#endregion

			private EvmeVio.GUI.Controls.Modules.CurrentCustomerView _customerSelection;
			private DocumentViewer _docViewer;
			private System.Windows.Forms.Panel _scrollPanel;

		}
	}
