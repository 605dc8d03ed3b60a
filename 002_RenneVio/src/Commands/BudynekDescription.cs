/*
 * Builds a text from a Rodzaj sign, an optional minus and a level number. WybranyRodzaj converts
 * the sign carried by RodzajBudynkuEventArgs into an OT_RodzajWgKST value. Both SetLevel and
 * LevelSelected store the level, so whichever runs last wins, and the level stays 0 until one of
 * them runs. For example, sign X, Podziemny and level 2 give X-2, while any other mode gives X2.
 */
using BDOT500.DataModel;
using System;
using RenneVio.services;

namespace RenneVio.Commands
{
    abstract class BudynekDescription : TextProvider
    {
        public NadPodZiemny NaziemnyPodziemny;
        public OT_RodzajWgKST Rodzaj;
        int level;

        public BudynekDescription(NadPodZiemny mode, string oznaczenie)
        {
            NaziemnyPodziemny = mode;
        }

        internal void WybranyRodzaj(object sender, EventArgs eventInfo)
        {
            RodzajBudynkuEventArgs r = eventInfo as RodzajBudynkuEventArgs;
            Rodzaj = OT_RodzajWgKSTExtensions.ZZnaku(r.RodzajZnak);
        }

        internal void SetLevel(LevelEventArgs eventInfo)
        {
            level = eventInfo.level;
        }

        public string Message
        {
            get
            {
                return Rodzaj.NaZnak() + sign + level;
            }
        }

        public string sign
        {
            get
            {
                if (NaziemnyPodziemny == NadPodZiemny.Podziemny)
                    return "-";
                else
                    return "";
            }
        }

        internal void LevelSelected(object sender, EventArgs e)
        {
            LevelEventArgs ev = e as LevelEventArgs;
            if (ev == null)
                return;

            level = ev.level;
        }
    }

    class EGBUDescription : BudynekDescription
    {
        public EGBUDescription(NadPodZiemny mode) : base(mode, "") { }
    }
}
