using System.Collections.Generic;
using System.Windows.Forms;
using BDOT500.ProjektMapy.GUI;
using DotSpatial.Projections;
using Library;

namespace GIS.CRC
{
    /// <summary>Asks for the coordinate system with the projection list dialog.</summary>
    public class CRCSelector_ByDlg : ICRCSelector
    {
        private readonly ITextProvider _texts;
        private readonly Dictionary<string, ProjectionInfo> _projections;
        private readonly ProjectionInfo _active;
        private readonly string _buttonText;

        public CRCSelector_ByDlg(ITextProvider texts, Dictionary<string, ProjectionInfo> projections, ProjectionInfo active, string buttonText)
        {
            _texts = texts;
            _projections = projections;
            _active = active;
            _buttonText = buttonText;
        }

        /// <summary>The chosen system, or null when the dialog is closed without a choice.</summary>
        public ProjectionInfo Ask()
        {
            using (var dlg = new ProjectionSelector_dlg(_projections, _texts, _active))
            {
                dlg.Controls["OK"].Text = _buttonText;
                if (dlg.ShowDialog() != DialogResult.OK) return null;
                return dlg.SelectedProjection;
            }
        }
    }
}
