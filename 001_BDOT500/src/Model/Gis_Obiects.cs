/*
 * Groups symbol nodes into a named list that is itself a node, so groups can nest; GetByCode
 * searches the whole tree depth-first and returns the first node in list order whose code matches.
 */
namespace BDOT500.Model
{
    using System.Collections.Generic;

    public class Gis_Obiects : List<Gis_Obiect>, Gis_Obiect
    {
        public string Name;

        public Gis_Obiects(string n)
        {
            Name = n;
        }

        public Gis_Obiects(string n, List<Gis_Obiect> items) : this(n)
        {
            AddRange(items);
        }

        /// <summary>
        /// A group has no code of its own: reading it gives an empty string and assigning to it
        /// does nothing.
        /// </summary>
        string Gis_Obiect.kod
        {
            get
            {
                return "";
            }
            set { }
        }

        public Gis_Obiect GetByCode(string key)
        {
            // Without this check an empty key would match the first nested group, since every
            // group reports an empty code.
            if (string.IsNullOrEmpty(key))
                return null;

            foreach (var s in this)
            {
                if (s.kod == key)
                    return s;
                else {
                    if (s is Gis_Obiects)
                    {
                        var found = (s as Gis_Obiects).GetByCode(key);

                        if (found != null)
                            return found;
                    }
                }
            }

            return null;
        }
    }
}
