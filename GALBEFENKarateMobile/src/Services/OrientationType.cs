/*
 * Names the two screen orientations, Portrait and Landscape, with implicit values 0 and 1.
 */
namespace GALBEFEN.Karate.Mobile.Services
{
    public enum OrientationType
    {
        Portrait,
        Landscape
    }
}
