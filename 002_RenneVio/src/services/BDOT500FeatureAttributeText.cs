/*
 * Produces label text for CAD entities through TextProvider implementations. Update points the
 * BDOT500FeatureAttributeText subclasses at an entity and its transaction, and it must run before
 * Message. Each Message read then reloads the feature stored in the entity's XRecord and formats
 * one attribute, falling back to an empty string or a default when the feature or value is absent.
 * FixedText and JoinedTexts build static and concatenated texts. The two user-input providers
 * prompt in the active document's editor and throw UserBreakError when the prompt is not accepted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BDOT500.DataModel;
using ZWLibrary;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.services
{




    /// <summary>
    /// Base for texts read from the feature attached to one entity; entity and tr stay null until
    /// Update sets them.
    /// </summary>
    public abstract class BDOT500FeatureAttributeText : TextProvider
    {
        protected Entity entity;
        protected Transaction tr;

        public BDOT500FeatureAttributeText() { }
        public void Update(object sender, EventArgs e)
        {
            // The event args must be EntityEventArgs; any other type leaves ent null, and the next
            // line then throws.
            EntityEventArgs ent = e as EntityEventArgs;
            Update(ent.entity, ent.tr);
        }

        public void Update(Entity e, Transaction tr)
        {
            entity = e;
            this.tr = tr;
        }

        /// <summary>
        /// Reloaded on each read, so Message reflects the entity's current stored data; a stored
        /// object that is not an OT_ObiektBDOT500 yields null.
        /// </summary>
        protected virtual OT_ObiektBDOT500 feature => new Map_DataStoreByXRecord(entity, tr).Get() as OT_ObiektBDOT500;
        public virtual string Message => "";
    }




    public class BDOT500FeatureInfoAttributeText : BDOT500FeatureAttributeText
    {
        public override string Message
        {
            get
            {
                OT_ObiektBDOT500 f = feature;
                if (f == null) return "";
                return f.info;
            }
        }
    }

    /// <summary>
    /// Gives the surface code of a communication feature, or an empty string when the feature is
    /// another type or no surface is set.
    /// </summary>
    class OTKx_NawierzchniaAttributeText : BDOT500FeatureAttributeText
    {
        public OTKx_NawierzchniaAttributeText() { }
        public override string Message
        {
            get
            {
                OT_Komunikacja k = feature as OT_Komunikacja;
                if (k == null) return "";
                if (!k.rodzajNawierzchni.HasValue) return "";
                return k.rodzajNawierzchni.NaZnak();
            }
        }
    }

    /// <summary>
    /// Gives the lowest storey number of a building block as text, or an empty string when it is
    /// unset or the feature is not a block.
    /// </summary>
    class OTBxMinLevelAttributeText : BDOT500FeatureAttributeText
    {
        public override string Message
        {
            get
            {
                OT_BlokBudynku bb = feature as OT_BlokBudynku;
                if (bb == null) return "";
                if (!bb.numerNajnizszejKondygnacji.HasValue) return "";
                return bb.numerNajnizszejKondygnacji.ToString();
            }
        }
    }

    /// <summary>
    /// Same as OTBxMinLevelAttributeText, for the highest storey number.
    /// </summary>
    class OTBxMaxLevelAttributeText : BDOT500FeatureAttributeText
    {
        public override string Message
        {
            get
            {
                OT_BlokBudynku bb = feature as OT_BlokBudynku;
                if (bb == null) return "";
                if (!bb.numerNajwyzszejKondygnacji.HasValue) return "";
                return bb.numerNajwyzszejKondygnacji.ToString();
            }
        }
    }

    /// <summary>
    /// Joins both storey numbers with a slash when both are set, and otherwise gives the one
    /// present. Lowest -1 and highest 3 give "-1/3", only highest 3 gives "3", and neither gives an
    /// empty string.
    /// </summary>
    class OTBLLevelsttributeText : BDOT500FeatureAttributeText
    {
        public override string Message
        {
            get
            {
                OT_BlokBudynku bb = feature as OT_BlokBudynku;
                if (bb == null) return "";

                string minLvl = "";
                if (bb.numerNajnizszejKondygnacji.HasValue) minLvl = bb.numerNajnizszejKondygnacji.ToString();
                string maxLvl = "";
                if (bb.numerNajwyzszejKondygnacji.HasValue) maxLvl = bb.numerNajwyzszejKondygnacji.ToString();
                if (string.IsNullOrEmpty(minLvl) && string.IsNullOrEmpty(maxLvl)) return "";
                if (!string.IsNullOrEmpty(minLvl) && !string.IsNullOrEmpty(maxLvl)) return minLvl + "/" + maxLvl;
                if (!string.IsNullOrEmpty(minLvl)) return minLvl;
                if (!string.IsNullOrEmpty(maxLvl)) return maxLvl;
                return "";
            }
        }
    }

    class OTBYLevelAttributeText : BDOT500FeatureAttributeText
    {
        public override string Message
        {
            get
            {
                OT_BlokBudynku bb = feature as OT_BlokBudynku;
                if (bb == null) return "";
                // The highest storey wins; with only the lowest set, at -2, the result is "-2".
                if (bb.numerNajwyzszejKondygnacji.HasValue) return bb.numerNajwyzszejKondygnacji.ToString();
                if (bb.numerNajnizszejKondygnacji.HasValue) return bb.numerNajnizszejKondygnacji.ToString();
                return "";
            }
        }
    }

    class OTBUDescriptionText : BDOT500FeatureAttributeText
    {
        FeatureBase _feature;
        public OTBUDescriptionText() { }
        public OTBUDescriptionText(OT_BudynekNiewykazanyWEGIB budynek)
        {
            _feature = budynek;
        }
        /// <summary>
        /// A building passed to the constructor is used instead of the entity's data, so this text
        /// works without Update.
        /// </summary>
        protected override OT_ObiektBDOT500 feature
         => (_feature != null) ? _feature as OT_BudynekNiewykazanyWEGIB : base.feature;

        public override string Message
        {
            get
            {
                OT_BudynekNiewykazanyWEGIB budynek = feature as OT_BudynekNiewykazanyWEGIB;
                if (budynek == null) return "";

                string Res = budynek.rodzajKST.NaZnak();
                // KST code "K" with 2 storeys above ground gives "K2"; with none above and 1 below
                // it gives "K-1".
                if (budynek.liczbaKondygnacjiNadziemnych > 0) Res += budynek.liczbaKondygnacjiNadziemnych;
                else Res += "-" + budynek.liczbaKondygnacjiPodziemnych;

                return Res;
            }
        }
    }

    class OTWxNazwaWlasnaAttributeText : BDOT500FeatureAttributeText
    {
        string defval;
        /// <summary>
        /// defval is returned when the feature is not OT_Wody or its name is null or empty.
        /// </summary>
        public OTWxNazwaWlasnaAttributeText(string defval = "")
        {
            this.defval = defval;
        }

        public override string Message
        {
            get
            {
                OT_Wody wody = feature as OT_Wody;
                if (wody == null) return defval;
                if (string.IsNullOrEmpty(wody.nazwaWlasna)) return defval;
                return wody.nazwaWlasna;
            }
        }
    }




    public class FixedText : TextProvider
    {
        public string Message { get; set; }

        public FixedText(string txt)
        {
            // A null or empty argument is stored as an empty string.
            Message = string.IsNullOrEmpty(txt) ? "" : txt;
        }
    }

    public class JoinedTexts : TextProvider
    {
        List<TextProvider> _texts = new List<TextProvider>();
        /// <summary>
        /// Concatenates the parts in the order they were added, without separators. Each read
        /// re-evaluates them, so a UserInputKWORD part prompts again every time.
        /// </summary>
        public string Message
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                _texts.ForEach(t => sb.Append(t.Message));
                return sb.ToString();
            }
        }



        public void Add(TextProvider txt) => _texts.Add(txt);
        /// <summary>
        /// A plain string is wrapped in a FixedText part.
        /// </summary>
        public void Add(string txt) => _texts.Add(new FixedText(txt));

    }

    /// <summary>
    /// Asks the user to pick one keyword and returns it in its original letter case.
    /// </summary>
    internal class UserInputKWORD : TextProvider
    {
        string Prompt;
        List<string> Kwords;
        public UserInputKWORD(string prompt, List<string> kwords)
        {
            Prompt = prompt;
            Kwords = kwords;
        }

        List<string> UpperKwords
        {
            get
            {
                List<string> UpperKwords = new List<string>();
                Kwords.ForEach(s => UpperKwords.Add(s.ToUpper()));
                return UpperKwords;
            }
        }

        string globalKWords => string.Join(" ", UpperKwords);
        /// <summary>
        /// Example: prompt "Typ" with keywords "a" and "b" gives the prompt text "Typ[A/B]" and the
        /// global keywords "A B".
        /// </summary>
        string promptKWords => "[" + string.Join("/", UpperKwords) + "]";

        public PromptKeywordOptions Options => new PromptKeywordOptions(Prompt + promptKWords, globalKWords);
        public PromptResult Result { get; private set; }

        public string Message
        {
            get
            {
                Document doc = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Result = doc.Editor.GetKeywords(Options);
                // Any status other than OK, such as a cancel, ends the command through
                // UserBreakError.
                if (Result.Status != PromptStatus.OK) throw new UserBreakError();
                // The reply is one of the upper-cased global keywords, so its index in UpperKwords
                // picks the original spelling at the same position in Kwords.
                int idx = UpperKwords.FindIndex(s => string.Equals(s, Result.StringResult));
                return Kwords[idx];
            }
        }
    }

    /// <summary>
    /// Asks the user for a string and caches the answer in Contents.
    /// </summary>
    internal class UserInputText : TextProvider
    {
        string Prompt;
        public bool AllowSpaces;
        string _defval;
        public string Contents;

        public UserInputText(string prompt, bool allowspaces = true)
        {
            Prompt = prompt;
            AllowSpaces = allowspaces;
            _defval = "";
        }

        public UserInputText(string prompt, string defval)
        {
            Prompt = prompt;
            AllowSpaces = true;
            _defval = defval;
        }

        public PromptStringOptions Options
        {
            get
            {
                PromptStringOptions opts = new PromptStringOptions(Prompt);
                opts.AllowSpaces = AllowSpaces;
                if (!string.IsNullOrEmpty(_defval))
                    opts.DefaultValue = _defval;
                return opts;
            }
        }
        public PromptResult Result { get; private set; }

        public string Message
        {
            get
            {
                // An empty Contents triggers a prompt; an empty answer is stored too, so the next
                // read asks again.
                if (string.IsNullOrEmpty(Contents))
                {
                    Ask();
                }
                return Contents;
            }
        }

        /// <summary>
        /// Always prompts and overwrites Contents, returning OK or throwing UserBreakError when the
        /// prompt is not accepted.
        /// </summary>
        public ErrorStatus Ask()
        {
            Document doc = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Result = doc.Editor.GetString(Options);
            if (Result.Status != PromptStatus.OK) throw new UserBreakError();
            Contents = Result.StringResult;
            return ErrorStatus.OK;
        }
    }


}
