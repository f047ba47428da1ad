using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvmeVio.Installation.UserSettingsEditor.Wizzard
{
	/// <summary>
	/// Place of a page in the wizard: the start page is shown first, the finish page ends the
	/// wizard with its Next button.
	/// </summary>
	public enum WizardPageType
	{
		Normal,
		Start,
		Finish
	}

	/// <summary>
	/// State of a wizard button; the form shows the button of the current page as its page sets it.
	/// </summary>
	[Flags]
	public enum WizardButtonState
	{
		None = 0,
		Enabled = 1,
		Visible = 2
	}

	public class WizardPageActivateArgs : EventArgs
	{
	}

	public delegate void WizardPageActivateHandler(object sender, WizardPageActivateArgs e);

	/// <summary>
	/// A wizard form or page was put together wrongly (for example too few next pages).
	/// </summary>
	public class WizardFormException : Exception
	{
		public WizardFormException(string message)
			: base(message)
		{
		}
	}

	/// <summary>
	/// One page of the wizard. A page made for a wizard form joins it in the order the pages are
	/// made; the form shows the start page first and asks the current page for the next one
	/// (GetNextPage) when Next is pressed.
	/// </summary>
	public class WizardPage : UserControl
	{
		private readonly List<WizardPage> _nextPages = new List<WizardPage>();

		public WizardPage()
			: this(null, WizardPageType.Normal)
		{
		}

		public WizardPage(WizardFormBase parent)
			: this(parent, WizardPageType.Normal)
		{
		}

		public WizardPage(WizardFormBase parent, WizardPageType pageType)
		{
			PageType = pageType;
			ButtonStateNext = ButtonStateBack = ButtonStateCancel = WizardButtonState.Enabled | WizardButtonState.Visible;
			ParentWizardForm = parent;
			if (parent != null)
			{
				parent.AddPage(this);
			}
		}

		public event WizardPageActivateHandler WizardPageActivated;

		public WizardFormBase ParentWizardForm { get; private set; }

		public WizardPageType PageType { get; private set; }

		public string Title { get; set; }

		public string Subtitle { get; set; }

		public WizardButtonState ButtonStateNext { get; set; }

		public WizardButtonState ButtonStateBack { get; set; }

		public WizardButtonState ButtonStateCancel { get; set; }

		/// <summary>
		/// The pages this page may lead to; GetNextPage chooses among them.
		/// </summary>
		public List<WizardPage> NextPages
		{
			get { return _nextPages; }
		}

		/// <summary>
		/// The page shown after this one: the first next page, none for a page without next pages.
		/// </summary>
		public virtual WizardPage GetNextPage()
		{
			return _nextPages.Count > 0 ? _nextPages[0] : null;
		}

		internal void OnWizardPageActivated()
		{
			if (WizardPageActivated != null)
			{
				WizardPageActivated(this, new WizardPageActivateArgs());
			}
		}
	}
}
