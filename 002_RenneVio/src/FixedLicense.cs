/*
 * A license that stays active until a fixed deadline and reports its state and date as text.
 */
using System;

namespace RenneVio
{
    class FixedLicense : License.ILicense
    {
        private DateTime _deadline;

        public FixedLicense(DateTime deadline)
        {
            _deadline = deadline;
        }

        public override bool IsActive()
        {
            // The check compares against local time including the time of day, so a deadline given
            // as a bare date (time 00:00) ends the license as that day begins.
            if (DateTime.Now > _deadline)
            {
                return false;
            }
            return true;
        }

        public override string ToString()
        {
            string text = "Licencja jest ";
            if (IsActive())
            {
                text += "aktywna do";
            }
            else
            {
                text += "nieaktywna od";
            }
            text += " ";
            // Only the date part is kept, yet ToString still formats it with a midnight time in
            // the current culture.
            text += _deadline.Date.ToString();
            return text;
        }
    }
}
