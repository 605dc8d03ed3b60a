/*
 * Base types for the data model. Features are held in a List subclass that finds a feature by
 * identifier with a linear scan. Each concrete feature must report its own validity and may
 * refresh its version. Links carry references as href text, and small holder classes wrap a
 * feature, an IIP identifier or a label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BDOT500;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using System.ComponentModel;
using NetTopologySuite.Precision;

namespace BDOT500.DataModel
{
    public class Link : ILink
    {

        /// <summary>
        /// The defaults give a "simple" link that does not own its target. ToString returns href
        /// alone, so a Link prints as the reference it carries.
        /// </summary>
        public Link(string href = "", string type = "simple", bool owns = false)
        {
            this.href = href;
            this.type = type;
            this.owns = owns;
        }
        public string href { get; set; }
        //simple
        public string type { get; set; }
        //false
        public bool owns { get; set; }
        public override string ToString()
        {
            return href;
        }
    }


    public class Features : List<FeatureBase>
    {
        public Features()
        {

        }
        public Features(List<FeatureBase> fs)
        {
            fs.ForEach(f => Add(f));
        }
        /// <summary>
        /// Returns the first feature, in list order, for which ID_Reader.Get(f).Contains(v) is
        /// true, or null when none matches. When several features match, the earlier one wins.
        /// </summary>
        public FeatureBase ByID(string v)
        {
            foreach(FeatureBase f in this)
            {

                if(ID_Reader.Get(f).Contains(v))
                {
                    return f;
                }
            }
            return null;
        }
    }
    public abstract class FeatureBase
    {
        protected FeatureBase()
        {

        }
        public abstract bool isValid();
        public virtual void updateVersion()
        {
        }
    }
    public class FeatureContainer
    {
        public FeatureBase feature;

        public FeatureContainer()
        {

        }

    }
    public class idIIP
    {
        public IdentyfikatorIIP id;
        public idIIP()
        {
            id = null;
        }
        public idIIP(IdentyfikatorIIP id)
        {
            this.id = id;
        }
        /// <summary>
        /// Precondition: id must be set. The parameterless constructor leaves it null, and this
        /// method dereferences it.
        /// </summary>
        public override string ToString()
        {
            return id.ToString();
        }
    }

    public class EtykietaContainer
    {
        public EtykietaContainer(Etykieta etykieta)
        {
            this.Etykieta = etykieta;
        }
        public Etykieta Etykieta { get; set; }
    }

}
