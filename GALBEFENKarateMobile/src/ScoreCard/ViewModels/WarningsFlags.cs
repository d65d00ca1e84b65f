using System;

namespace GALBEFEN.Karate.Mobile.ScoreCard.ViewModels
{
    /// <summary>
    /// This is used as a bitwise flag, so increment incrementally from 1.
    /// </summary>
    /// <remarks>
    /// This allows us to use the uniquness of a single digit
    /// to determine what is currently being display. This will
    /// simplify our animation logic. 
    /// </remarks> 
    [Flags]
    public enum WarningsFlags
    {
        /// <summary>
        /// A fictional 'none' value. This is used to simplify logic around the setting of the value
        /// and still have a safety net that a valid value is always set.
        /// </summary>
        None = 0x01,
        /// <summary>
        /// Each member is a single bit. None uses 0x01, so Chukoku | Keikoku is 0x06 and
        /// HasFlag(None) is false for it.
        /// </summary>
        Chukoku = 0x02,
        Keikoku = 0x04,
        HansokuChui = 0x08,
        /// <summary>
        /// Highest bit in use; a new flag would take 0x20.
        /// </summary>
        Hansoku = 0x10
    }
}
