// Stand-in for DotSpatial.Projections.ProjectionInfo (DotSpatial is not served by any registry here).
// Only the members the parts call: a projection identified by its EPSG authority code.
namespace DotSpatial.Projections
{
    public class ProjectionInfo
    {
        public string Authority { get; set; }
        public int AuthorityCode { get; set; }
        public string Name { get; set; }

        public static ProjectionInfo FromEpsgCode(int epsgCode)
        {
            return new ProjectionInfo { Authority = "EPSG", AuthorityCode = epsgCode, Name = "EPSG:" + epsgCode };
        }

        /// <summary>"EPSG:&lt;code&gt;", the form the project settings write and read back.</summary>
        public override string ToString()
        {
            return Authority + ":" + AuthorityCode;
        }

        public override bool Equals(object obj)
        {
            var other = obj as ProjectionInfo;
            return other != null && other.Authority == Authority && other.AuthorityCode == AuthorityCode;
        }

        public override int GetHashCode()
        {
            return AuthorityCode;
        }
    }
}
