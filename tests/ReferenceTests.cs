/*
 * Each test opens one home menu entry through Phone, finds controls by type in the page's logical
 * tree and drives them as a user would, by typing search text or tapping rows. It then checks what
 * the list, the signal's picture carousel, the opened browser address or the web view holds.
 * Groups reads the list back exactly as it is currently grouped and filtered.
 */
using System.Collections.Generic;
using System.Linq;
using CarouselView.FormsPlugin.Abstractions;
using GALBEFEN.Karate.Mobile.Members.Views;
using GALBEFEN.Karate.Mobile.ReferenceMaterial.Models;
using GALBEFEN.Karate.Mobile.ReferenceMaterial.ViewModels;
using GALBEFEN.Karate.Mobile.ReferenceMaterial.Views;
using GALBEFEN.Karate.Mobile.Shared.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace GALBEFEN.Karate.Mobile.Tests
{
    public class ReferenceTests
    {
        /// <summary>
        /// ToList takes a snapshot of the current filter, so it is called again after every change
        /// to the search text.
        /// </summary>
        static List<IGrouping<string, QuickReferenceItem>> Groups(ListView list) => ((IEnumerable<IGrouping<string, QuickReferenceItem>>)list.ItemsSource).ToList();

        [Fact]
        public void QuickReferenceSearchKeepsTheMatchingSignals()
        {
            var index = Phone.Open("Quick Reference");
            var search = Phone.Find<SearchBar>(index);
            var list = Phone.Find<ListView>(index);
            // Before any search, the three groups appear in this order.
            Assert.Equal(new[] { "General", "Scoring", "Warnings and Penalties" }, Groups(list).Select(g => g.Key));

            // Every hit for "2" carries "2" as its extra search criteria. NotEmpty comes first
            // because Assert.All passes on an empty list.
            search.Text = "2";
            var found = Groups(list).SelectMany(g => g).ToList();
            Assert.NotEmpty(found);
            Assert.All(found, item => Assert.Equal("2", item.AdditionalSearchCriteria));

            // Upper-case "YAME" still finds the title "Yame", so the match ignores case.
            search.Text = "YAME";
            Assert.Contains("Yame", Groups(list).SelectMany(g => g).Select(item => item.Title));

            search.Text = "no such signal";
            // With no match the list has no groups at all, not empty ones.
            Assert.Empty(Groups(list));
        }

        [Fact]
        public void TappingASignalShowsAllItsPicturesInOrder()
        {
            var list = Phone.Find<ListView>(Phone.Open("Quick Reference"));
            var general = Groups(list)[0].ToList();

            // Group 0 is "General", and the item index counts within that group.
            list.NotifyRowTapped(0, general.FindIndex(item => item.Title == "Otagai-Ni Rei"), null);

            var page = Assert.IsType<QuickReferencePage>(Phone.Screen);
            Assert.Equal(new[] { "otagainirei1.png", "otagainirei2.png" }, Phone.Find<CarouselViewControl>(page).ItemsSource);
        }

        [Fact]
        public void KataReferencesOpenTheTappedDocumentInTheBrowser()
        {
            var list = Phone.Find<ListView>(Phone.Open("Kata References"));
            var kata = ReferencesViewModel.GetKataReferences().ToList();
            // The list shows the kata references in the same order that GetKataReferences yields
            // them.
            Assert.Equal(kata.Select(r => r.Title), ((IEnumerable<Reference>)list.ItemsSource).Select(r => r.Title));

            list.NotifyRowTapped(0, null);

            // Tapping the first row hands that reference's Url to the platform browser call.
            Assert.Equal(kata[0].Url, AndroidPlatformServices.OpenedUri.OriginalString);
        }

        [Fact]
        public void MembersShowsTheMembersArea()
        {
            var page = Assert.IsType<MembersPage>(Phone.Open("Members"));
            Assert.Equal(BrowserViewModel.MembersUrl, ((UrlWebViewSource)Phone.Find<WebView>(page).Source).Url);
        }
    }
}
