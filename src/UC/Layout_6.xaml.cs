using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Ultra_Presenter.Model;

namespace Ultra_Presenter.UC {
    /// <summary>
    /// Interaction logic for Layout_6.xaml
    /// </summary>
    public partial class Layout_6 : UserControl {
        /// <summary>
        /// One event per area, each raised on left-button release over that area's border.
        /// </summary>
        public event MouseButtonEventHandler ChangedA;
        public event MouseButtonEventHandler ChangedB;
        public event MouseButtonEventHandler ChangedC;

        List<Url> urlQuadrantA = null;
        List<Url> urlQuadrantB = null;
        List<Url> urlQuadrantC = null;

        Quadrant quadrantA = null;
        Quadrant quadrantB = null;
        Quadrant quadrantC = null;

        /// <summary>
        /// Inizializza una griglia
        /// </summary>
        public Layout_6() {
            InitializeComponent();
            ResetControl();
        }

        #region metodi
        /// <summary>
        /// Resetta il controllo
        /// </summary>
        public void ResetControl() {
            // Every area starts with an empty list, so GetTotalTime and GetURLs never see a null
            // list.
            urlQuadrantA = new List<Url>();
            urlQuadrantB = new List<Url>();
            urlQuadrantC = new List<Url>();
            quadrantA = new Quadrant() { Name = QuadrantName.A };
            quadrantB = new Quadrant() { Name = QuadrantName.B };
            quadrantC = new Quadrant() { Name = QuadrantName.C };
        }

        /// <summary>
        /// Aggiunge un'url ad un quadrante
        /// </summary>
        /// <param name="url"></param>
        /// <param name="nome"></param>
        public void AddURL(Url url, QuadrantName nome) {
            switch (nome) {
                case QuadrantName.A:
                    urlQuadrantA.Add(url);
                    // Reassigning the array keeps quadrant.Urls matching the working list; earlier
                    // arrays are not updated.
                    quadrantA.Urls = urlQuadrantA.ToArray();
                    break;
                case QuadrantName.B:
                    urlQuadrantB.Add(url);
                    quadrantB.Urls = urlQuadrantB.ToArray();
                    break;
                case QuadrantName.C:
                    urlQuadrantC.Add(url);
                    quadrantC.Urls = urlQuadrantC.ToArray();
                    break;
            }
        }

        /// <summary>
        /// Rimuove un'url da un quadrante
        /// </summary>
        /// <param name="nome"></param>
        /// <param name="index"></param>
        public void RemoveURL(QuadrantName nome, int index) {
            // RemoveAt throws for an index outside 0..Count-1 of the chosen area.
            switch (nome) {
                case QuadrantName.A:
                    urlQuadrantA.RemoveAt(index);
                    quadrantA.Urls = urlQuadrantA.ToArray();
                    break;
                case QuadrantName.B:
                    urlQuadrantB.RemoveAt(index);
                    quadrantB.Urls = urlQuadrantB.ToArray();
                    break;
                case QuadrantName.C:
                    urlQuadrantC.RemoveAt(index);
                    quadrantC.Urls = urlQuadrantC.ToArray();
                    break;
            }
        }

        /// <summary>
        /// Imposta un quadrante
        /// </summary>
        /// <param name="quadrant"></param>
        public void SetQuadrant(Quadrant quadrant) {
            // Throws on a null quadrant; names other than A, B and C are ignored.
            switch (quadrant.Name) {
                case QuadrantName.A:
                    quadrantA = quadrant;
                    // A null Urls keeps the existing list, so the stored quadrant and the list can
                    // differ until the next add or remove.
                    if (quadrant.Urls != null) {
                        urlQuadrantA = quadrant.Urls.ToList();
                    }
                    break;
                case QuadrantName.B:
                    quadrantB = quadrant;
                    if (quadrant.Urls != null) {
                        urlQuadrantB = quadrant.Urls.ToList();
                    }
                    break;
                case QuadrantName.C:
                    quadrantC = quadrant;
                    if (quadrant.Urls != null) {
                        urlQuadrantC = quadrant.Urls.ToList();
                    }
                    break;
            }
        }

        /// <summary>
        /// Ritorna tutti i quadranti
        /// </summary>
        /// <returns></returns>
        public Quadrant[] GetQuadrants() {
            // Always three entries, in A, B, C order regardless of their column positions in the
            // grid.
            return new List<Quadrant>() { quadrantA, quadrantB, quadrantC }.ToArray();
        }

        /// <summary>
        /// Ritorna oggetto Quadrante
        /// </summary>
        /// <param name="nome"></param>
        /// <returns></returns>
        public Quadrant GetQuadrant(QuadrantName nome) {
            // The live quadrant object is returned, not a copy.
            switch (nome) {
                case QuadrantName.A:
                    return quadrantA;
                case QuadrantName.B:
                    return quadrantB;
                case QuadrantName.C:
                    return quadrantC;
            }
            return null;
        }

        /// <summary>
        /// Ritorna tutte le url di un quadrante
        /// </summary>
        /// <param name="nome"></param>
        /// <returns></returns>
        public Url[] GetURLs(QuadrantName nome) {
            // Returns a copy of the list; null for an unknown name.
            switch (nome) {
                case QuadrantName.A:
                    return urlQuadrantA.ToArray();
                case QuadrantName.B:
                    return urlQuadrantB.ToArray();
                case QuadrantName.C:
                    return urlQuadrantC.ToArray();
            }
            return null;
        }

        /// <summary>
        /// Ritorna il tempo totale necessario per visualizzarle
        /// </summary>
        /// <returns></returns>
        public int GetTotalTime() {
            // Areas play side by side, so the rotation lasts as long as the longest area. Example:
            // A = 10+20, B = 15, C empty gives Max(30, 15, 0) = 30. A sum past int.MaxValue
            // throws OverflowException.
            return new List<int>{
                urlQuadrantA.Sum(x => x.Time),
                urlQuadrantB.Sum(x => x.Time),
                urlQuadrantC.Sum(x => x.Time)
            }.Max();
        }
        #endregion

        #region eventi
        /// <summary>
        /// Avvisa che è cambiato il contenuto di A
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void L6A_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            // Null check skips raising when nobody subscribed.
            if (ChangedA != null) {
                ChangedA(this, e);
            }
        }

        /// <summary>
        /// Avvisa che è cambiato il contenuto di B
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void L6B_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            // B sits in the middle column of the grid.
            if (ChangedB != null) {
                ChangedB(this, e);
            }
        }

        /// <summary>
        /// Avvisa che è cambiato il contenuto di C
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void L6C_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            // C sits in the right column of the grid.
            if (ChangedC != null) {
                ChangedC(this, e);
            }
        }
        #endregion
    }
}
