/*
 * Keeps project settings in one shared static ProjectSettings instance, RenneVio_project.Settings,
 * and stores it in an INI-style Settings.ini file. Initialize sets the file path and loads the
 * file. LoadSettings writes a default file when none exists, then reads each [section] and key =
 * value line into Settings, and passes a parsed EPSG projection to GeometryProvider.SetCRC. UI
 * event handlers change the same instance, and SaveSettings writes it back in the layout
 * LoadSettings reads. Initialize must run first, because both other methods use the path it sets.
 */
using DotSpatial.Projections;
using System;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using System.Text;
using BDOT500.ProjektMapy.GUI;
using BDOT500.DataModel.Geometry;

namespace BDOT500.ProjektMapy
{
    public class ProjectSettings
    {

        public EventHandler<EPSGEventArgs> EPSGSelected;
        public EventHandler<ScaleEventArgs> ScaleSelected;
        public string Scale;
        public string Zgloszenie;
        public ProjectionInfo SelectedProjection;
        public double MTextBackground;

        /// <summary>
        /// Reads the scale from RenneVio_project.Settings, the shared instance, not from this
        /// object's Scale field. "1:1000" gives 1, "1:500" gives 0.5, and any other text, null
        /// included, falls back to 1.
        /// </summary>
        public double ScaleMultiplier
        {
            get
            {
                switch (RenneVio_project.Settings.Scale)
                {
                    case "1:1000":
                        return 1;
                    case "1:500":
                        return 0.5;
                    default:
                        return 1;
                }
            }
        }

        /// <summary>
        /// Returns the reciprocal of the number after the colon, so "1:500" gives 1/500 = 0.002;
        /// the part before the colon is not used. Blank text, text without exactly one colon, or a
        /// denominator that fails to parse or equals zero gives 0.
        /// </summary>
        public double ScaleDigit
        {
            get
            {
                string txt = RenneVio_project.Settings.Scale;
                if (string.IsNullOrWhiteSpace(txt))
                    return 0;

                var parts = txt.Split(':');
                if (parts.Length != 2)
                    return 0;

                if (double.TryParse(parts[1], out double value) && value != 0)
                    return 1 / value;

                return 0;
            }
        }

        /// <summary>
        /// Keys compare case-insensitively, as set up in RenneVio_project.Settings, so "gesut" and
        /// "GESUT" in the file share one entry.
        /// </summary>
        public Dictionary<string, string> Namespaces;
    }

    public class EPSGEventArgs : EventArgs
    {
        public int EPSG;

        public EPSGEventArgs(int epsg)
        {
            EPSG = epsg;
        }
    }
    public class ScaleEventArgs : EventArgs
    {
        public string scale;

        public ScaleEventArgs(string scale)
        {
            this.scale = scale;
        }
    }

    public class DataBaseEventArgs : EventArgs
    {
        public string OT_DBName;
        public string GESUT_DBName;
        public string EGIB_DBName;

        public DataBaseEventArgs(string OT, string GESUT, string EGIB)
        {
            OT_DBName = OT;
            GESUT_DBName = GESUT;
            EGIB_DBName = EGIB;
        }
    }

    public class DefaultGMLFileNameProvider : IFileNameProvider
    {
        public static string ZgloszeniePrac;
        public static string Baza = "BDOT500";
        /// <summary>
        /// Builds "&lt;report number&gt;-&lt;base&gt;.gml": "X1" and "BDOT500" give
        /// "X1-BDOT500.gml". If either static field is null or empty, the name is "dane.gml". Both
        /// fields are static, so every instance returns the same name.
        /// </summary>
        public string Name => string.IsNullOrEmpty(ZgloszeniePrac) || string.IsNullOrEmpty(Baza) ? "dane" + Extension : ZgloszeniePrac + "-" + Baza + Extension;
        public string Extension => ".gml";
    }

    public class RenneVio_project
    {
        static string path;
        /// <summary>
        /// These values hold only until LoadSettings runs. The default file it writes sets
        /// MTextBackground to 1, so the first load replaces the 1.1 here.
        /// </summary>
        public static ProjectSettings Settings = new ProjectSettings()
        {
            Scale = "1:500",
            MTextBackground = 1.1,
            Zgloszenie = "",
            Namespaces = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        };

        public RenneVio_project()
        {
            
        }

        public static void Initialize(string configsPath)
        {
            path = Path.Combine(configsPath, "Settings.ini");
            LoadSettings();
        }
        public static void LoadSettings()
        {
            // A missing file is first created from the default template and then parsed below like
            // an existing one.
            if (!File.Exists(path))
            {
                Library.UserFile.EnsurePathExist(path);
                File.WriteAllText(path, @"
[Namespace]
BDOT500 =
GESUT =
EGIB =

[Coordinate system]
System = EPSG:2178

[Report number]
Number =

[Scale]
Scale = 1:500

[Wipeout]
MTextBackground = 1
                
                ");
            }

            // Lines before the first section header are ignored, because currentSection stays null
            // until a header is read.
            string currentSection = null;

            foreach (var line in File.ReadAllLines(path))
            {
                string trimmed = line.Trim();
                if (string.IsNullOrEmpty(trimmed))
                    continue;

                // Sekcja
                if (trimmed.StartsWith("[") && trimmed.EndsWith("]"))
                {
                    currentSection = trimmed.Substring(1, trimmed.Length - 2);
                    continue;
                }

                // Key=Value
                int idx = trimmed.IndexOf('=');
                // The line is split at the first '=', so a value may itself contain '='. Lines
                // without '=' are skipped.
                if (idx >= 0 && currentSection != null)
                {
                    string key = trimmed.Substring(0, idx).Trim();
                    string value = trimmed.Substring(idx + 1).Trim();

                    // Section names and keys match case-sensitively, and unknown ones are skipped.
                    // Nothing is cleared beforehand, so settings missing from the file keep their
                    // earlier values.
                    switch (currentSection)
                    {
                        case "Namespace":
                            Settings.Namespaces[key] = value;
                            break;
                        case "Coordinate system":
                            if (key == "System")
                            {
                                if (!string.IsNullOrWhiteSpace(value))
                                {
                                    // Only the "EPSG:<integer>" form is read, e.g. "EPSG:2178"
                                    // gives code 2178. Any other form, or a bad number, leaves the
                                    // projection unchanged and skips SetCRC.
                                    if (value.StartsWith("EPSG:"))
                                    {
                                        if (int.TryParse(value.Substring(5), out int code))

                                        {
                                            Settings.SelectedProjection=ProjectionInfo.FromEpsgCode(code);
                                            GeometryProvider.SetCRC(Settings.SelectedProjection);
                                        }
                                    }

                                }
                                
                            }
                            break;
                        case "Report number":
                            if (key == "Number")
                                Settings.Zgloszenie = DefaultGMLFileNameProvider.ZgloszeniePrac = value;
                            break;
                        case "Scale":
                            if (key == "Scale")
                                Settings.Scale=value;
                            break;
                        case "Wipeout":
                            if (key == "MTextBackground")
                                Settings.MTextBackground= double.Parse(value);
                            break;
                    }
                }
            }
        }

        public static void SaveSettings()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("[Namespace]");
            foreach (var kvp in Settings.Namespaces)
            {
                sb.AppendLine($"{kvp.Key} = {kvp.Value}");
            }
            sb.AppendLine();

            // A null projection writes "EPSG:" with no number, which LoadSettings then skips.
            sb.AppendLine("[Coordinate system]");
            // Written in the "EPSG:<number>" form, the only one LoadSettings reads back.
            sb.AppendLine($"System = EPSG:{Settings.SelectedProjection?.AuthorityCode}");
            sb.AppendLine();

            sb.AppendLine("[Report number]");
            sb.AppendLine($"Number = {Settings.Zgloszenie}");
            sb.AppendLine();

            sb.AppendLine("[Scale]");
            sb.AppendLine($"Scale = {Settings.Scale}");
            sb.AppendLine();

            sb.AppendLine("[Wipeout]");
            sb.AppendLine($"MTextBackground = {Settings.MTextBackground}");
            sb.AppendLine();

            // The whole file is replaced, so any key that Settings does not hold is lost.
            File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
        }

        public static void onProjectionSelected(object sender, ProjectionSelectedEventArgs e)
        {
            // Updates the projection and GeometryProvider together, keeping them in step as
            // LoadSettings does.
            Settings.SelectedProjection = e.projection;
            GeometryProvider.SetCRC(e.projection);
        }
        public static void onScaleSelected(object sender, ScaleEventArgs e)
        {
            Settings.Scale = e.scale;
        }
        public static void onZgloszenieNamed(object sender, Library.TextEventArgs e)
        {
            Settings.Zgloszenie = e.Message;
            DefaultGMLFileNameProvider.ZgloszeniePrac = e.Message;
        }
    }
}
