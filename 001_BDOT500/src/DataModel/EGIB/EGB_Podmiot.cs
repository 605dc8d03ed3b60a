/*
 * Refers to a subject through one of five links, each pointing to a different kind of subject.
 * Aktywny picks which one is in use.
 */
namespace BDOT500.DataModel.EGIB
{
    public class EGB_Podmiot : IEGIB_Feature
    {
        public Link osobaFizyczna;

        public Link instytucja;

        public Link malzenstwo;

        public Link podmiotGrupowy;

        public Link wspolnotaGruntowa;

        /// <summary>
        /// Returns the first non-null link in a fixed order: person, institution, marriage, group,
        /// land community. For example, if both instytucja and malzenstwo are set, instytucja is
        /// returned. If none is set, the result is null.
        /// </summary>
        public Link Aktywny
        {
            get
            {
                if (osobaFizyczna != null)
                {
                    return osobaFizyczna;
                }
                if (instytucja != null)
                {
                    return instytucja;
                }
                if (malzenstwo != null)
                {
                    return malzenstwo;
                }
                if (podmiotGrupowy != null)
                {
                    return podmiotGrupowy;
                }
                if (wspolnotaGruntowa != null)
                {
                    return wspolnotaGruntowa;
                }
                return null;
            }
        }

        public EGB_Podmiot()
        {
        }
    }
}
