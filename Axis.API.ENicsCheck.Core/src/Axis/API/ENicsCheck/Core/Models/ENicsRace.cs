/*
 * Independent race flags: several may be true at once, and all default to false when not set.
 */
namespace Axis.API.ENicsCheck.Core.Models
{
    public class ENicsRace
    {
        public bool IsWhite { get; set; }
        public bool IsAsian { get; set; }
        public bool IsAfrican { get; set; }
        public bool IsIndian { get; set; }
        public bool IsHawaiian { get; set; }
        public bool IsLatino { get; set; }
    }
}
