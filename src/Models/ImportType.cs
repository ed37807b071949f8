/*
 * Five import modes, valued 0 to 4, each carrying Greek display text in its Description attribute.
 */
using System.ComponentModel;

namespace SmartPark.Models
{
    public enum ImportType
    {
        [Description("Με την ώρα")]
        ByHour,
        [Description("Με την ημέρα")]
        ByDay,
        [Description("Με την βδομάδα")]
        ByWeek,
        [Description("Με τον μήνα")]
        ByMonth,
        [Description("Χειροκίνητα")]
        Custom
    }
}
