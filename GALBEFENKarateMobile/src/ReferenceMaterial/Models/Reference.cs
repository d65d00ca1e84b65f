namespace GALBEFEN.Karate.Mobile.ReferenceMaterial.Models
{
    /// <summary>
    /// A rules document: its title and the web address it is read at.
    /// </summary>
    public class Reference
    {
        public string Title { get; set; }
        public string Url { get; set; }
    }
}
