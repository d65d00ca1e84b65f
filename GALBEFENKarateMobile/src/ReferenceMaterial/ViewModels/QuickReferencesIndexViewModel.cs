using System;
using System.Collections.Generic;
using System.Linq;
using GALBEFEN.Karate.Mobile.ReferenceMaterial.Models;
using GALBEFEN.Karate.Mobile.Shared.ViewModels;

namespace GALBEFEN.Karate.Mobile.ReferenceMaterial.ViewModels
{
    /// <summary>
    /// Backs the quick reference index: every signal, or those that match the search text.
    /// </summary>
    public class QuickReferencesIndexViewModel : BaseViewModel
    {
        private readonly QuickReferenceItem[] _items = QuickReferenceItem.GetItems();
        private string _searchText;

        public string SearchText
        {
            get => _searchText;
            set
            {
                _searchText = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(Groups));
            }
        }

        /// <summary>
        /// The items whose Title, Description or AdditionalSearchCriteria contains SearchText, case
        /// ignored, grouped under their Category; both keep GetItems' order.
        /// </summary>
        public IEnumerable<IGrouping<string, QuickReferenceItem>> Groups =>
            _items.Where(item => string.IsNullOrEmpty(_searchText)
                    || new[] { item.Title, item.Description, item.AdditionalSearchCriteria }
                        .Any(text => text != null && text.IndexOf(_searchText, StringComparison.OrdinalIgnoreCase) >= 0))
                .GroupBy(item => item.Category)
                .ToList();
    }
}
