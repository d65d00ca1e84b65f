/*
 * Declares three sound cues to play: ButtonPressClick, AtoshiBaraku and BoutEnded.
 */
namespace GALBEFEN.Karate.Mobile.Services
{
    public interface ISoundService
    {
        void ButtonPressClick();
        void AtoshiBaraku();
        void BoutEnded();
    }
}
