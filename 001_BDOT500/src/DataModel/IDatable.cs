/*
 * Object and version lifetimes: start dates are plain DateTime, while end dates are nullable, so
 * an unset end is null rather than a default date.
 */
using System;

namespace BDOT500.DataModel
{
    public interface IDatable
    {
        DateTime startObiekt { get; set; }
        DateTime startWersjaObiekt { get; set; }
        DateTime? koniecWersjaObiekt { get; set; }
        DateTime? koniecObiekt { get; set; }
    }
}
