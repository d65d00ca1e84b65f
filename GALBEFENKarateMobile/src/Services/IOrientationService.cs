/*
 * Declares operations to force landscape or portrait orientation and to reset it.
 */
namespace GALBEFEN.Karate.Mobile.Services
{
    public interface IOrientationService
    {
        void SetLandscape();
        void SetPortait();

        void ResetOrientation();
    }
}
