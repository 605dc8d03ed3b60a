/*
 * Asks the user to pick a surface kind from the keywords listed by
 * OT_Komunikacja.RodzajeNawierzchni and converts the answer to an OT_RodzajNawierzchni. The value
 * is stored in Wybrany and then sent to subscribers through SurfaceSelected in a
 * NawierzchniaSelectedEventArgs. Select returns OK in every case.
 */
using System;
using System.Collections.Generic;

using  Library;
using ZwSoft.ZwCAD.Runtime;

using BDOT500.DataModel;

using RenneVio.services;

namespace RenneVio.Commands
{
    class WybieraczNawierzchni
    {
        private ITextProvider _txts;
        private List<string> kwords;
        /// <summary>
        /// A public delegate field rather than an event, so outside code can assign or invoke it
        /// directly.
        /// </summary>
        public EventHandler<EventArgs> SurfaceSelected;

        public OT_RodzajNawierzchni Wybrany;
        

        /// <summary>WybieraczNawierzchni konstruktor</summary>
        internal WybieraczNawierzchni(ITextProvider txts)
        {
            _txts = txts;
            // The keyword list is fetched once, when the object is built, and reused for every
            // Select call.
            kwords = OT_Komunikacja.RodzajeNawierzchni();
        }

        public ErrorStatus Select()
        {
            UserInputKWORD select = new UserInputKWORD(_txts.get("IDS_Hardening_promp"), kwords);            
            string nieznak = select.Message;
            // Wybrany is set before the handlers run, so a subscriber can read it from the sender
            // or from the event args.
            Wybrany = OT_RodzajNawierzchniExtensions.ZZnaku(nieznak);
            // The ?. operator skips the call when no handler is attached; Wybrany is set either
            // way.
            SurfaceSelected?.Invoke(this, new NawierzchniaSelectedEventArgs(Wybrany));
            return ErrorStatus.OK;
        }
    }


    public class NawierzchniaSelectedEventArgs : EventArgs
    {
        public OT_RodzajNawierzchni Nawierzchnia;

        public NawierzchniaSelectedEventArgs(OT_RodzajNawierzchni wybrany)
        {
            Nawierzchnia = wybrany;
        }
    }


}
