/*
 * Lets the user pick non-graphic features for GML export and writes them to a file.
 * ObiektyEksportForm builds a checkbox tree with one group node per runtime type and pushes a
 * user's check on a group down to its children. On Eksportuj it collects the checked feature nodes
 * into Wybrane and refuses to close when none is checked. ObiektyEksport.DoGml asks for a target
 * file and saves a list of features through EGIB_GML_Writer, wrapped in an EGIB_Features_GML
 * collection. The two classes share no state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BDOT500.DataModel;
using BDOT500.GML;
using BDOT500.GML.services;
using BDOT500.GML.EGIB;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Okno wyboru obiektów niegraficznych do zapisania w GML.
    /// Obiekty pogrupowane są po typie; zaznaczanie obsługuje procedura wspólnej obsługi.
    /// </summary>
    public class ObiektyEksportForm : Form
    {
        private TreeView _drzewo;
        private Button _btnZaznaczWszystko;
        private Button _btnOdznaczWszystko;
        private Button _btnEksportuj;
        private Button _btnAnuluj;
        /// <summary>
        /// Set while code changes check marks, so OnAfterCheck does not propagate those changes
        /// again.
        /// </summary>
        private bool _aktualizacja;
        /// <summary>
        /// Never null: a null constructor argument becomes an empty list, which gives an empty
        /// tree.
        /// </summary>
        private List<FeatureBase> _wszystkie;

        public List<FeatureBase> Wybrane
        {
            get { return _wybrane; }
        }
        /// <summary>
        /// Stays empty until Eksportuj succeeds, so after Cancel the caller gets an empty list.
        /// </summary>
        private List<FeatureBase> _wybrane = new List<FeatureBase>();

        public ObiektyEksportForm(List<FeatureBase> obiekty)
        {
            _wszystkie = obiekty ?? new List<FeatureBase>();
            InitializeControls();
            ZbudujDrzewo();
        }

        private void InitializeControls()
        {
            Text = "Eksport obiektów niegraficznych";
            Size = new System.Drawing.Size(560, 630);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            Shown += (s, e) => Icon = Properties.Resources.Logo;

            _drzewo = new TreeView
            {
                Left = 10,
                Top = 10,
                Width = 530,
                Height = 540,
                CheckBoxes = true,
                HideSelection = false
            };
            _drzewo.AfterCheck += OnAfterCheck;

            _btnZaznaczWszystko = new Button { Text = "Zaznacz wszystko", Left = 10, Top = 560, Width = 130 };
            _btnOdznaczWszystko = new Button { Text = "Odznacz wszystko", Left = 145, Top = 560, Width = 130 };
            // The button sets the form's DialogResult to OK before its Click handler runs, so
            // OnEksportuj can reset it to None to keep the dialog open.
            _btnEksportuj = new Button { Text = "Eksportuj", Left = 330, Top = 560, Width = 100, DialogResult = DialogResult.OK };
            _btnAnuluj = new Button { Text = "Anuluj", Left = 440, Top = 560, Width = 100, DialogResult = DialogResult.Cancel };

            _btnZaznaczWszystko.Click += OnZaznaczWszystko;
            _btnOdznaczWszystko.Click += OnOdznaczWszystko;
            _btnEksportuj.Click += OnEksportuj;

            Controls.AddRange(new Control[] { _drzewo, _btnZaznaczWszystko, _btnOdznaczWszystko, _btnEksportuj, _btnAnuluj });
            AcceptButton = _btnEksportuj;
            CancelButton = _btnAnuluj;
        }

        /// <summary>
        /// Grupuje obiekty po typie – po jednym węźle na typ.
        /// </summary>
        private void ZbudujDrzewo()
        {
            // BeginUpdate and EndUpdate stop the tree from redrawing while the nodes are added.
            _drzewo.BeginUpdate();
            _drzewo.Nodes.Clear();

            // The runtime type, not the declared type, picks the group. Groups appear in the order
            // their first feature occurs in the list, and null entries are skipped.
            Dictionary<Type, TreeNode> grupy = new Dictionary<Type, TreeNode>();
            foreach (FeatureBase f in _wszystkie)
            {
                if (f == null)
                    continue;
                Type typ = f.GetType();
                TreeNode grupa;
                if (!grupy.TryGetValue(typ, out grupa))
                {
                    grupa = new TreeNode(NazwaKategorii(typ));
                    grupy.Add(typ, grupa);
                    _drzewo.Nodes.Add(grupa);
                }
                TreeNode node = new TreeNode(EtykietaObiektu(f));
                // The Tag carries the feature itself, so OnEksportuj can collect it without a
                // lookup.
                node.Tag = f;
                grupa.Nodes.Add(node);
            }

            // Counts are appended only after all nodes exist; for example, a group holding three
            // features reads "Name (3)".
            foreach (TreeNode grupa in _drzewo.Nodes)
            {
                grupa.Text = grupa.Text + " (" + grupa.Nodes.Count + ")";
            }

            _drzewo.EndUpdate();
        }

        private string NazwaKategorii(Type typ)
        {
            // Uses the registry name when the type is registered, and falls back to the bare CLR
            // type name otherwise.
            TypObiektuNiegraficznego typInfo = RejestrObiektowNiegraficznych.DlaTypu(typ);
            if (typInfo != null)
                return typInfo.Nazwa;
            return typ.Name;
        }

        private string EtykietaObiektu(FeatureBase f)
        {
            return ObiektyHelper.Etykieta(f);
        }

        /// <summary>
        /// Procedura wspólna zaznaczania - zaznaczenie elementu rodzica
        /// zaznacza dzieci, odznaczenie elementu rodzica odznacza dzieci.
        /// </summary>
        private void OnAfterCheck(object sender, TreeViewEventArgs e)
        {
            // Check changes made from code arrive with Action Unknown and are ignored. Only a
            // user's click propagates, and setting the children below therefore does not recurse.
            if (e.Action == TreeViewAction.Unknown)
                return;
            if (_aktualizacja)
                return;

            _aktualizacja = true;
            try
            {
                // Only one level is pushed down: checking a feature node never changes its group
                // node.
                foreach (TreeNode dziecko in e.Node.Nodes)
                {
                    dziecko.Checked = e.Node.Checked;
                }
            }
            finally
            {
                _aktualizacja = false;
            }
        }

        private void OnZaznaczWszystko(object sender, EventArgs e)
        {
            UstawZaznaczenie(true);
        }

        private void OnOdznaczWszystko(object sender, EventArgs e)
        {
            UstawZaznaczenie(false);
        }

        private void UstawZaznaczenie(bool stan)
        {
            // Programmatic changes to the group nodes do not cascade through OnAfterCheck, so the
            // children are set explicitly in the inner loop.
            _aktualizacja = true;
            try
            {
                foreach (TreeNode grupa in _drzewo.Nodes)
                {
                    grupa.Checked = stan;
                    foreach (TreeNode node in grupa.Nodes)
                        node.Checked = stan;
                }
            }
            finally
            {
                _aktualizacja = false;
            }
        }

        private void OnEksportuj(object sender, EventArgs e)
        {
            // Only leaf nodes with a FeatureBase tag are collected; a group's own check mark is
            // ignored, so a checked group with all its children unchecked exports nothing.
            _wybrane = new List<FeatureBase>();
            foreach (TreeNode grupa in _drzewo.Nodes)
            {
                foreach (TreeNode node in grupa.Nodes)
                {
                    if (node.Checked && node.Tag is FeatureBase)
                        _wybrane.Add((FeatureBase)node.Tag);
                }
            }

            if (_wybrane.Count == 0)
            {
                MessageBox.Show("Nie zaznaczono żadnego obiektu do eksportu.", "Eksport", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // None cancels the close so the user can correct the selection; Wybrane is left
                // empty.
                DialogResult = DialogResult.None;
                return;
            }
        }
    }

    /// <summary>
    /// Eksport wybranych obiektów niegraficznych do pliku GML.
    /// </summary>
    public static class ObiektyEksport
    {
        /// <summary>
        /// One generator is shared by every DoGml call; each export takes a new identifier from it
        /// for the feature collection.
        /// </summary>
        private static GML_ID_Generator _idGenerator = new GML_GeometryID_Generator();

        public static void DoGml(List<FeatureBase> obiekty)
        {
            // Null or empty input returns silently, without opening the file dialog.
            if (obiekty == null || obiekty.Count == 0)
                return;

            string plik = WybierzPlik();
            if (string.IsNullOrEmpty(plik))
                return;

            // The GML collection is given its own list instance rather than the caller's list.
            List<FeatureBase> lista = new List<FeatureBase>(obiekty);
            Features_GML feature = new EGIB_Features_GML(_idGenerator.Create(), lista);
            EGIB_GML_Writer writer = new EGIB_GML_Writer(plik);
            writer.Save(feature);

            // The count in the message is the number of features handed to the writer.
            MessageBox.Show("Wyeksportowano " + lista.Count + " obiektów do pliku:\n" + plik, "Eksport", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private static string WybierzPlik()
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "GML Files(*.gml)|*.gml|All Files(*.*)|*.*";
                dialog.DefaultExt = "gml";
                dialog.Title = "Zapisz plik GML";
                dialog.FileName = "obiekty_niegraficzne.gml";
                // Returns null on cancel, which DoGml treats as no export.
                if (dialog.ShowDialog() != DialogResult.OK)
                    return null;
                return dialog.FileName;
            }
        }
    }
}
