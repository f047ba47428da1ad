namespace EvmeVio.GUI.Controls.Printing
{
	using Check = EvmeVio.Application.DataObjects.Check;
	using Customer = EvmeVio.Application.DataObjects.Customer;
	using EvmeVio.Application;
	using EvmeVio.Application.DataObjects;
	using System;
	using System.Windows.Forms;
	
	
	/// <summary>
	/// Will display a list of printing documents for the current customer
	/// </summary>
	public partial class DocumentBrowser : UserControl
	{
		/// <summary>
		/// The delegate, which will be called by DoucmentBrowser when the user
		/// has selected a document.
		/// </summary>
		/// <param name="id"></param>
		public event DocumentSelectedEventHander DocumentSelected;
		
		/// <summary>
		/// The constructor also runs for the forms designer, so InternalInitialize must not touch
		/// the application there.
		/// </summary>
		public DocumentBrowser()
		{
			InitializeComponent();
			InternalInitialize();
		}
		
		
		private void InternalInitialize()
		{
			// Without a running application the colours cannot be looked up, so the designer
			// defaults are kept.
			if(DesignMode || EvmeVioApplication.Instance==null)
				return;
			
			this.BackColor = GUITools.GetColor(EvmeVioColors.Background);
			_customerSelection.ForeColor = GUITools.GetColor(EvmeVioColors.DefaultText);
			_customerSelection.BackColor = GUITools.GetColor(EvmeVioColors.Background);
		}
		

		/// <summary>
		/// Initialize the browser control
		/// </summary>
		/// <param name="customers"></param>
		/// <param name="currentCheck"></param>
		/// <param name="lastCheck"></param>
		public void Initialize(Customer[] customers, Check currentCheck, Check lastCheck)
		{
			_customerSelection.Customers = customers;
			// The document list follows whichever customer the selection view holds right after
			// the customer list is assigned.
			_docViewer.Initialize(_customerSelection.CurrentCustomer, currentCheck, lastCheck);
		}

		/// <summary>
		/// Get the current customer
		/// </summary>
		public Customer Customer
		{
			get { return _customerSelection.CurrentCustomer; }
		}

		void _docViewer_DocumentSelected(string id)
		{
			// The event is only raised when at least one handler is attached; without one the
			// selection is dropped.
			if (DocumentSelected != null)
			{
				DocumentSelected(id);
			}
		}

		/// <summary>
		/// Set selected document by given id
		/// </summary>
		/// <param name="id"></param>
		public void SetSelected(string id)
		{
			_docViewer.SetSelected(id);
		}

        /// <summary>
        /// Returns the ID of the first document
        /// </summary>
        /// <returns></returns>
        public string GetFirstDocId()
        {
            return _docViewer.GetFirstDocId();
        }

		private void _docViewer_Click(object sender, EventArgs e)
		{

		}
	}
}
