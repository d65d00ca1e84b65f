/*
 * Holds the data for one quick-reference entry and supplies the fixed catalogue of entries.
 * Category turns Type into a display label and returns null for any type it does not list.
 * GetItems builds the whole catalogue from an array literal on each call, so callers get fresh
 * objects. Penalty entries whose title or description names category ONE or TWO carry "1" or "2"
 * in AdditionalSearchCriteria.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALBEFEN.Karate.Mobile.Shared.Controls;

namespace GALBEFEN.Karate.Mobile.ReferenceMaterial.Models
{
    /// <summary>
    /// A plain data holder: the stored properties have public setters with no validation, and
    /// Category is computed from Type on every read.
    /// </summary>
    public class QuickReferenceItem
    {
        public string Title { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Starts as an empty sequence, so enumerating Images on a new item needs no null check;
        /// assigning null replaces that default. Catalogue entries assign string arrays of one to
        /// four image file names.
        /// </summary>
        public IEnumerable<string> Images { get; set; } = Enumerable.Empty<string>();
        /// <summary>
        /// No entry in GetItems sets Icon, so every catalogue item keeps the enum's default value.
        /// </summary>
        public FontIconType Icon { get; set; }
        /// <summary>
        /// In every catalogue entry this is one of that entry's Images names, though not always the
        /// first; Yame, for example, uses yame2.png, the second of its two images.
        /// </summary>
        public string Thumbnail { get; set; }
        /// <summary>
        /// Drives Category. The catalogue uses only General, Scoring and Penalties, so no catalogue
        /// entry reaches the All or Kata cases of Category.
        /// </summary>
        public QuickReferenceType Type { get; set; }
        /// <summary>
        /// Null unless set. In the catalogue it is "1" or "2" only on penalty entries whose title
        /// or description names category ONE or TWO. Shikkaku and Forfeiting Senshu name no
        /// category and leave it null.
        /// </summary>
        public string AdditionalSearchCriteria { get; set; }

        /// <summary>
        /// Read-only and recomputed from Type on each access, so changing Type changes the label at
        /// once.
        /// </summary>
        public string Category
        {
            get
            {
                // Labels equal the enum member names except for Penalties, which maps to the
                // longer "Warnings and Penalties".
                switch (this.Type)
                {
                    case QuickReferenceType.All:
                        return "All";
                    case QuickReferenceType.General:
                        return "General";
                    case QuickReferenceType.Kata:
                        return "Kata";
                    case QuickReferenceType.Penalties:
                        return "Warnings and Penalties";
                    case QuickReferenceType.Scoring:
                        return "Scoring";
                    // Reached for any QuickReferenceType value not listed above, including an
                    // integer cast to the enum. It yields null rather than throwing, so code that
                    // groups or displays by Category sees null for such items.
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Builds the catalogue anew on every call, creating a new array and new item objects each
        /// time. Edits to returned items, or replacing array elements, do not carry over into the
        /// next call, and no two calls share objects. The order of the array literal is the order
        /// returned.
        /// </summary>
        public static QuickReferenceItem[] GetItems()
        {
            // Entries run general and scoring signals first, then penalties. Cancel Decision is
            // typed Scoring although it sits among the General entries, so grouping by position
            // would misplace it; Type is what separates them. The four warning levels, Chukoku,
            // Keikoku, Hansoku Chui and Hansoku, each come in a category ONE and a category TWO
            // form, and the higher three levels pair cat1.png or cat2.png with the level's own
            // image. For example, Keikoku (Category TWO) lists cat2.png then keikoku.png, uses
            // keikoku.png as its thumbnail and carries "2" as search criteria.
            var items = new QuickReferenceItem[]
            {
                new QuickReferenceItem {
                    // Images are plain file names with their extensions; most end in .png, but
                    // Passivity uses a .jpg, so resolving code must keep each name as given. A
                    // single-image entry, like this one, reuses that name as its thumbnail.
                    // Property order inside an initializer does not matter: the Mubobi entry sets
                    // AdditionalSearchCriteria before Type with the same result. Several images
                    // are shared across entries, such as senshu.png in both Senshu and Forfeiting
                    // Senshu, and hansoku.png as the thumbnail of both Hansoku entries.
                    Title = "Shomen-Ni Rei",
                    Description = "Bow to front/head table or flag",
                    Type = QuickReferenceType.General,
                    Images = new[] { "shomennirei.png" },
                    Thumbnail = "shomennirei.png"
                },
                new QuickReferenceItem {
                    Title = "Otagai-Ni Rei",
                    Description = "Bow to each other",
                    Type = QuickReferenceType.General,
                    Images = new[] { "otagainirei1.png", "otagainirei2.png" },
                    Thumbnail = "otagainirei2.png"
                },
                new QuickReferenceItem {
                    Title = "Shobu Hajime",
                    Description = "Begin match",
                    Type = QuickReferenceType.General,
                    Images = new[] { "shobuhajime.png" },
                    Thumbnail = "shobuhajime.png"
                },
                new QuickReferenceItem {
                    Title = "Yame",
                    Description = "Halt match",
                    Type = QuickReferenceType.General,
                    Images = new[] { "anotheryame.png", "yame2.png" },
                    Thumbnail = "yame2.png"
                },
                new QuickReferenceItem {
                    Title = "Tsuzukete Hajime",
                    Description = "Re-start match",
                    Type = QuickReferenceType.General,
                    Images = new[] { "tsuzukete.png", "hajime.png" },
                    Thumbnail = "hajime.png"
                },
                new QuickReferenceItem {
                    Title = "Atoshi Baraku",
                    Description = "Little time left (15 seconds)",
                    Type = QuickReferenceType.General,
                    Images = new[] { "timer.png" },
                    Thumbnail = "timer.png"
                },
                new QuickReferenceItem {
                    Title = "Hantei",
                    Description = "Decision by panel vote",
                    Type = QuickReferenceType.General,
                    Images = new[] { "nokachiaka.png" },
                    Thumbnail = "nokachiaka.png"
                },
                new QuickReferenceItem {
                    Title = "Kiken",
                    Description = "Forfeiture",
                    Type = QuickReferenceType.General,
                    Images = new[] { "kiken.png" },
                    Thumbnail = "kiken.png"
                },
                new QuickReferenceItem {
                    Title = "No Kachi",
                    Description = "Win (Aka or Ao)",
                    Type = QuickReferenceType.General,
                    Images = new[] { "nokachi.png" },
                    Thumbnail = "nokachi.png"
                },
                new QuickReferenceItem {
                    Title = "Cancel Decision",
                    Description = "Reverse the call",
                    Type = QuickReferenceType.Scoring,
                    Images = new[] { "cancel1.png", "cancel2.png" },
                    Thumbnail = "cancel2.png"
                },
                new QuickReferenceItem {
                    Title = "Shugo",
                    Description = "Summon judges",
                    Type = QuickReferenceType.General,
                    Images = new[] { "summon1.png", "summon2.png" },
                    Thumbnail = "summon2.png"
                },
                new QuickReferenceItem {
                    Title = "Yuko",
                    Description = "One point score",
                    Type = QuickReferenceType.Scoring,
                    Images = new[] { "yuko1.png", "yuko2.png" },
                    Thumbnail = "yuko2.png"
                },
                new QuickReferenceItem {
                    Title = "Waza Ari",
                    Description = "Two point score",
                    Type = QuickReferenceType.Scoring,
                    Images = new[] { "wazaari1.png", "wazaari2.png" },
                    Thumbnail = "wazaari2.png"
                },
                new QuickReferenceItem {
                    Title = "Ippon",
                    Description = "Three point score",
                    Type = QuickReferenceType.Scoring,
                    Images = new[] { "ippon1.png", "ippon2.png" },
                    Thumbnail = "ippon2.png"
                },
                new QuickReferenceItem {
                    Title = "Senshu",
                    Description = "The first unopposed point advantage",
                    Type = QuickReferenceType.Scoring,
                    Images = new[] { "senshu.png" },
                    Thumbnail = "senshu.png"
                },
                new QuickReferenceItem {
                    Title = "Hikiwake",
                    Description = "Equal score (when both competitors score)",
                    Type = QuickReferenceType.Scoring,
                    Images = new[] { "hikiwake1.png", "hikiwake2.png" },
                    Thumbnail = "hikiwake2.png"
                },
                new QuickReferenceItem {
                    Title = "Chukoku (Category ONE)",
                    Description = "Signal for a category ONE warning",
                    Type = QuickReferenceType.Penalties,
                    AdditionalSearchCriteria = "1",
                    Images = new[] { "cat1.png" },
                    Thumbnail = "cat1.png"
                },
                new QuickReferenceItem {
                    Title = "Chukoku (Category TWO)",
                    Description = "Signal for a category TWO warning",
                    Type = QuickReferenceType.Penalties,
                    AdditionalSearchCriteria = "2",
                    Images = new[] { "cat2.png" },
                    Thumbnail = "cat2.png"
                },
                new QuickReferenceItem {
                    Title = "Keikoku (Category ONE)",
                    Description = "Signal for a second level warning for category ONE",
                    Type = QuickReferenceType.Penalties,
                    AdditionalSearchCriteria = "1",
                    Images = new[] { "cat1.png", "keikoku.png" },
                    Thumbnail = "keikoku.png"
                },
                new QuickReferenceItem {
                    Title = "Keikoku (Category TWO)",
                    Description = "Signal for a second level warning for category TWO",
                    Type = QuickReferenceType.Penalties,
                    AdditionalSearchCriteria = "2",
                    Images = new[] { "cat2.png", "keikoku.png" },
                    Thumbnail = "keikoku.png"
                },
                new QuickReferenceItem {
                    Title = "Hansoku Chui (Category ONE)",
                    Description = "Signal for a third level warning for category ONE",
                    Type = QuickReferenceType.Penalties,
                    AdditionalSearchCriteria = "1",
                    Images = new[] { "cat1.png", "hansokuchui.png" },
                    Thumbnail = "hansokuchui.png"
                },
                new QuickReferenceItem {
                    Title = "Hansoku Chui (Category TWO)",
                    Description = "Signal for a thrid level warning for category TWO",
                    Type = QuickReferenceType.Penalties,
                    AdditionalSearchCriteria = "2",
                    Images = new[] { "cat2.png", "hansokuchui.png" },
                    Thumbnail = "hansokuchui.png"
                },
                new QuickReferenceItem {
                    Title = "Hansoku (Category ONE)",
                    Description = "Signal for a fourth level warning for category ONE, disqualifying the offending competitor",
                    Type = QuickReferenceType.Penalties,
                    AdditionalSearchCriteria = "1",
                    Images = new[] { "cat1.png", "hansoku.png", "nokachi.png" },
                    Thumbnail = "hansoku.png"
                },
                new QuickReferenceItem {
                    Title = "Hansoku (Category TWO)",
                    Description = "Signal for the fourth and last level warning for category TWO, disqualifying the offending competitor",
                    Type = QuickReferenceType.Penalties,
                    AdditionalSearchCriteria = "2",
                    Images = new[] { "cat2.png", "hansoku.png", "nokachiao.png" },
                    Thumbnail = "hansoku.png"
                },
                new QuickReferenceItem {
                    Title = "Shikkaku",
                    Description = "Eject from arena",
                    Type = QuickReferenceType.Penalties,
                    Images = new[] { "shikkaku1.png", "shikkaku2.png", "shikkaku3.png", "nokachiao.png" },
                    Thumbnail = "shikkaku3.png"
                },
                new QuickReferenceItem {
                    Title = "Feining or Exaggerating Injury",
                    Description = "Category TWO Violation",
                    Type = QuickReferenceType.Penalties,
                    AdditionalSearchCriteria = "2",
                    Images = new[] { "feign.png" },
                    Thumbnail = "feign.png"
                },
                new QuickReferenceItem {
                    Title = "Jogai",
                    Description = "Exit from ring (Category TWO)",
                    Type = QuickReferenceType.Penalties,
                    AdditionalSearchCriteria = "2",
                    Images = new[] { "jogai.png" },
                    Thumbnail = "jogai.png"
                },
                new QuickReferenceItem {
                    Title = "Mubobi",
                    Description = "Self-endangerment (Category TWO)",
					AdditionalSearchCriteria = "2",
                    Type = QuickReferenceType.Penalties,
                    Images = new[] { "mubobi1.png", "mubobi2.png" },
                    Thumbnail = "mubobi1.png"
                },
                new QuickReferenceItem {
                    Title = "Avoiding Combat",
                    Description = "Failure to engage in fight (Category TWO)",
                    Type = QuickReferenceType.Penalties,
                    AdditionalSearchCriteria = "2",
                    Images = new[] { "avoidcombat.png" },
                    Thumbnail = "avoidcombat.png"
                },
                new QuickReferenceItem {
                    Title = "Passivity",
                    Description = "Prolonged inaction (Category TWO)",
                    Type = QuickReferenceType.Penalties,
                    AdditionalSearchCriteria = "2",
                    Images = new[] { "passivity.jpg" },
                    Thumbnail = "passivity.jpg"
                },
                new QuickReferenceItem {
                    Title = "Clinching, Pushing, Wrestling, Chest to Chest",
                    Description = "Category TWO Violation",
                    Type = QuickReferenceType.Penalties,
                    AdditionalSearchCriteria = "2",
                    Images = new[] { "clinch1.png", "clinch2.png", "clinch3.png" },
                    Thumbnail = "clinch3.png"
                },
                new QuickReferenceItem {
                    Title = "Grabbing (With One or Both Arms)",
                    Description = "Category TWO Violation",
                    Type = QuickReferenceType.Penalties,
                    AdditionalSearchCriteria = "2",
                    Images = new[] { "grabbing.png" },
                    Thumbnail = "grabbing.png"
                },
                new QuickReferenceItem {
                    Title = "Uncontrolled Techniques",
                    Description = "Category TWO Violation",
                    Type = QuickReferenceType.Penalties,
                    AdditionalSearchCriteria = "2",
                    Images = new[] { "uncontrolled.png" },
                    Thumbnail = "uncontrolled.png"
                },
                new QuickReferenceItem {
                    Title = "Simulated Attacks With Head, Kneem or Elbow",
                    Description = "Category TWO Violation",
                    Type = QuickReferenceType.Penalties,
                    AdditionalSearchCriteria = "2",
                    Images = new[] { "headkneeelbow1.png", "headkneeelbow2.png", "headkneeelbow3.png" },
                    Thumbnail = "headkneeelbow2.png"
                },
                new QuickReferenceItem {
                    Title = "Talking, Goading, Disrespectful Behavior",
                    Description = "Category TWO Violation",
                    Type = QuickReferenceType.Penalties,
                    AdditionalSearchCriteria = "2",
                    Images = new[] { "talking.png" },
                    Thumbnail = "talking.png"
                },
                new QuickReferenceItem {
                    Title = "Excessive Contact",
                    Description = "Category ONE Violation",
                    Type = QuickReferenceType.Penalties,
                    AdditionalSearchCriteria = "1",
                    Images = new[] { "excessive.png" },
                    Thumbnail = "excessive.png"
                },
                new QuickReferenceItem {
                    Title = "Forfeiting Senshu",
                    Description = "",
                    Type = QuickReferenceType.Penalties,
                    Images = new[] { "senshu.png", "cancel2.png" },
                    Thumbnail = "senshu.png"
                },
            };

            // Returns the 37-item array itself rather than a read-only view. The method keeps no
            // reference to it, so the caller owns it outright.
            return items;
        }
    }
}
