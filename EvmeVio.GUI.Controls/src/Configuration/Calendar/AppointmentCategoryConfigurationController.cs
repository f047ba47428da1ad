/*
 * Keeps a list of colored list items that mirrors the visible categories of an appointment type
 * configuration, and tracks which one is selected for editing. Changing the selection first hands
 * the previously selected category to the save callback. It writes that category back into the
 * configuration only when its id matches a default category. Creating or deleting a category
 * updates both the configuration and the list, then raises CategoriesChanged, and a selection
 * change raises SelectedCategoryChanged.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using EvmeVio.Application.Calendar.Configuration;
using EvmeVio.Application.Configuration;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.Localization ;

#endregion

namespace EvmeVio.GUI.Controls.Configuration.Calendar
{
	public class AppointmentCategoryConfigurationController
	{
		private readonly AppointmentTypeConfiguration _config;
		private readonly Action<Category> _saveCategory;
		private int _selectedIndex;

		/// <summary>
		/// Both events start with an empty handler, so they can be raised without a null check.
		/// </summary>
		public event EventHandler SelectedCategoryChanged = (sender, args) => { };
		public event EventHandler CategoriesChanged = (sender, args) => { };

		private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(AppointmentCategoryConfigurationController));


		public AppointmentCategoryConfigurationController(AppointmentTypeConfiguration configuration, Action<Category> saveCategory)
		{
			_config = configuration;
			_saveCategory = saveCategory;
			CategoryItems = new List<ColorListItem>();

			// The list is filled in the order returned here, and list index i is the index used by
			// SelectedIndex.
			foreach (var category in _config.GetVisibleCategories(false))
			{
				var colorListItem = new ColorListItem(category.Color, category.Title, category);
				CategoryItems.Add(colorListItem);
			}
		}

		public List<ColorListItem> CategoryItems { get; set; }
		public Category SelectedCategory { get; set; }

		public int SelectedIndex
		{
			get { return _selectedIndex; }
			set
			{
				// The save runs before the negative check, so setting -1 still saves the current
				// category but keeps the old index and selection.
				SaveSelectedCategory();
				if (value < 0) return;
				_selectedIndex = value;
				SelectedCategory = (Category)CategoryItems[_selectedIndex].DataObject;
				SelectedCategoryChanged(this, new EventArgs());
			}
		}

		public bool HasMnemonicError(string value)
		{
			// This reads SelectedCategory.Id, so a category must be selected; only mnemonics of
			// the other categories count as conflicts.
			return (CategoryItems.Select(cli => cli.DataObject).Cast<Category>().Where(c => c.Id != SelectedCategory.Id)
				.Select(c => c.Mnemonic).Contains(value));
		}

		public void SaveCategory(Category category)
		{
			if (category == null) return;

			_saveCategory(category);
			if (_config.DefaultConfig.Categories.Any(c => category.Id == c.Id))
			{
				_config.AddOrUpdateCategory(category);
			}
		}

		public void SaveSelectedCategory()
		{
			 if (SelectedCategory == null) return;

			 _saveCategory(SelectedCategory);
			 if (IsDefaultCategory)
			 {
				 _config.AddOrUpdateCategory(SelectedCategory);
			 }

		}

		public bool IsDefaultCategory
		{
			get
			{
				return _config.DefaultConfig.Categories.Any(c => SelectedCategory.Id == c.Id);
			}
		}

		public void CreateNewCategory()
		{
			var newCategory = new Category { Title = "Neue Kategorie" };
			var newListItem = new ColorListItem(newCategory.Color, newCategory.Title, newCategory);

			_config.AddOrUpdateCategory(newCategory);
			CategoryItems.Add(newListItem);
			CategoriesChanged(this, new EventArgs());
			// The new item is last, so the selection moves to it, and the setter first saves the
			// previously selected category.
			SelectedIndex = CategoryItems.Count - 1;
		}

		public void UpdateListProperties()
		{
			// The item is found by comparing its data object with SelectedCategory using ==; if
			// none matches, nothing is updated.
			var listItem = CategoryItems.FirstOrDefault(c => (Category)c.DataObject == SelectedCategory);
			if (listItem != null)
			{
				listItem.Text = SelectedCategory.Title;
				listItem.Color = SelectedCategory.Color;
				listItem.Redraw();
			}
		}

		public void DeleteSelectedItem()
		{
			if (IsDefaultCategory) return;

			var listItem = CategoryItems.FirstOrDefault(c => (Category)c.DataObject == SelectedCategory);

			_config.RemoveCategory(SelectedCategory);
			CategoryItems.Remove(listItem);
			// Deleting item 3 selects item 2; deleting item 0 gives -1, which the setter ignores
			// after saving, so index and selection stay unchanged.
			SelectedIndex--;
			CategoriesChanged(this, new EventArgs());
		}

		public string GetXml()
		{
			return _config.ToXml();
		}
	}
}
