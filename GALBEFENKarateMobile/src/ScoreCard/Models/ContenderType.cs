/*
 * Names the two contenders, Aka and Ao, with implicit values 0 and 1.
 */
namespace GALBEFEN.Karate.Mobile.ScoreCard.Models
{
    public enum ContenderType
    {
        Aka,
        Ao
    }
}
