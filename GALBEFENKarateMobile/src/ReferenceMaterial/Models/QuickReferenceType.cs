/*
 * Lists the quick reference categories, with All beside the four specific ones.
 */
namespace GALBEFEN.Karate.Mobile.ReferenceMaterial.Models
{
    public enum QuickReferenceType
    {
        General,
        Scoring,
        Penalties,
        Kata,
        All
    }
}
