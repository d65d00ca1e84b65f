/*
 * Holds a list of rules documents and a command that hands one document's address to the platform
 * through Device.OpenUri. GetKumiteReferences and GetKataReferences build the lists that a caller
 * passes to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using GALBEFEN.Karate.Mobile.ReferenceMaterial.Models;
using GALBEFEN.Karate.Mobile.Shared.ViewModels;
using Xamarin.Forms;

namespace GALBEFEN.Karate.Mobile.ReferenceMaterial.ViewModels
{
    /// <summary>
    /// Backs a list of rules documents; opening one hands its address to the phone's browser.
    /// </summary>
    public class ReferencesViewModel : BaseViewModel
    {
        public ReferencesViewModel(IEnumerable<Reference> references)
        {
            this.References = references;
            // The parameter is the Reference to open. new Uri throws on a Url that is not an
            // absolute address, so each Url must be one.
            this.OpenReferenceCommand = new Command<Reference>(reference => Device.OpenUri(new Uri(reference.Url)));
        }

        /// <summary>
        /// Kept as passed in, not copied.
        /// </summary>
        public IEnumerable<Reference> References { get; }

        public ICommand OpenReferenceCommand { get; }

        public static IEnumerable<Reference> GetKumiteReferences()
        {
            return new[]
            {
                new Reference { Title = "Karate Competition Rules: Kumite", Url = "https://www.wkf.net/structure-statutes-rules" },
                new Reference { Title = "Kumite Referee Material", Url = "https://www.wkf.net/referees" }
            };
        }

        /// <summary>
        /// Uses the same two addresses as the kumite list; only the titles differ.
        /// </summary>
        public static IEnumerable<Reference> GetKataReferences()
        {
            return new[]
            {
                new Reference { Title = "Karate Competition Rules: Kata", Url = "https://www.wkf.net/structure-statutes-rules" },
                new Reference { Title = "Kata Referee Material and Official Kata List", Url = "https://www.wkf.net/referees" }
            };
        }
    }
}
