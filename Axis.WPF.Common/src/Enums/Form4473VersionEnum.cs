/*
 * Form 4473 versions; each Description attribute repeats the member name.
 */
using System.ComponentModel;

namespace Axis.WPF.Common.Enums
{
    public enum Form4473VersionEnum
    {
        [Description("Apr2012")]
        Apr2012,
        [Description("Oct2016")]
        Oct2016,
    }
}
