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
    /// Interaction logic for Layout_2.xaml
    /// </summary>
    public partial class Layout_2 : UserControl {
        /// <summary>
        /// Raised on left-button release over area A; the sender is this control, not the border
        /// that was clicked.
        /// </summary>
        public event MouseButtonEventHandler ChangedA;

        /// <summary>
        /// Working list behind quadrantA.Urls; the array is rebuilt from it after every add or
        /// remove so both stay in step.
        /// </summary>
        List<Url> urlQuadrantA = null;

        Quadrant quadrantA = null;

        /// <summary>
        /// Inizializza una griglia
        /// </summary>
        public Layout_2() {
            // ResetControl must run after InitializeComponent so the lists exist before any caller
            // adds URLs.
            InitializeComponent();
            ResetControl();
        }

        /// <summary>
        /// Resetta il controllo
        /// </summary>
        public void ResetControl() {
            // Replaces the list and the quadrant objects, so a Quadrant returned earlier by
            // GetQuadrant keeps its old contents.
            urlQuadrantA = new List<Url>();
            quadrantA = new Quadrant() { Name = QuadrantName.A };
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
                    // A fresh array is assigned, so arrays handed out before this call do not see
                    // the new URL.
                    quadrantA.Urls = urlQuadrantA.ToArray();
                    break;
            }
        }

        /// <summary>
        /// Rimuove un'url da un quadrante
        /// </summary>
        /// <param name="nome"></param>
        /// <param name="index"></param>
        public void RemoveURL(QuadrantName nome, int index) {
            switch (nome) {
                case QuadrantName.A:
                    // An index outside 0..Count-1 throws ArgumentOutOfRangeException and leaves
                    // the quadrant unchanged.
                    urlQuadrantA.RemoveAt(index);
                    quadrantA.Urls = urlQuadrantA.ToArray();
                    break;
            }
        }

        /// <summary>
        /// Imposta un quadrante
        /// </summary>
        /// <param name="quadrant"></param>
        public void SetQuadrant(Quadrant quadrant) {
            // A null quadrant throws here; names this layout has no area for are ignored.
            switch (quadrant.Name) {
                case QuadrantName.A:
                    quadrantA = quadrant;
                    // When Urls is null the previous list is kept, so later AddURL calls append to
                    // the old entries while quadrantA.Urls stays null.
                    if (quadrant.Urls != null) {
                        urlQuadrantA = quadrant.Urls.ToList();
                    }
                    break;
            }
        }

        /// <summary>
        /// Ritorna tutti i quadranti
        /// </summary>
        /// <returns></returns>
        public Quadrant[] GetQuadrants() {
            // One entry per area, in area order.
            return new List<Quadrant>() { quadrantA }.ToArray();
        }

        /// <summary>
        /// Ritornaoggetto Quadrante
        /// </summary>
        /// <param name="nome"></param>
        /// <returns></returns>
        public Quadrant GetQuadrant(QuadrantName nome) {
            // Returns the live object, so changes made through it affect this control.
            switch (nome) {
                case QuadrantName.A:
                    return quadrantA;
            }
            return null;
        }

        /// <summary>
        /// Ritorna tutte le url di un quadrante
        /// </summary>
        /// <param name="nome"></param>
        /// <returns></returns>
        public Url[] GetURLs(QuadrantName nome) {
            // Returns a copy; null for a name this layout does not have.
            switch (nome) {
                case QuadrantName.A:
                    return urlQuadrantA.ToArray();
            }
            return null;
        }

        /// <summary>
        /// Ritorna il tempo totale necessario per visualizzarle
        /// </summary>
        /// <returns></returns>
        public int GetTotalTime() {
             // Areas rotate in parallel, so the total is the longest area's sum. An empty area
             // sums to 0.
             return new List<int>{
                urlQuadrantA.Sum(x => x.Time)
            }.Max();
        }

        /// <summary>
        /// Avvisa che è cambiato il contenuto di A
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void L2A_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            // Null check avoids invoking an event with no subscribers.
            if (ChangedA != null) {
                ChangedA(this, e);
            }
        }
    }
}
