/*
 * Lists firearm categories, each with a Description attribute holding its display text, such as
 * "Long Gun".
 */
using System.ComponentModel;

namespace TALLARIO.DataLayer.PartialClasses
{
    public enum FirearmType
    {
        [Description("Handgun")] Handgun,
        [Description("Long Gun")] Longgun,
        [Description("Other")] Other,
        [Description("NFA")] NFA
    }
}
