/*
 * Keeps four quadrants, A to D, each as a working list of Url entries plus a Quadrant model object
 * whose Urls array is rebuilt from that list after every add or remove. Callers fill the layout
 * either entry by entry through AddURL and RemoveURL or wholesale through SetQuadrant, then read
 * it back with GetQuadrants, GetQuadrant or GetURLs. GetTotalTime reports the longest per-quadrant
 * running time. Mouse-up handlers for the four areas re-raise the click through the matching
 * public event, so a host can react to a quadrant being chosen.
 */
using System.Windows.Controls;
using System.Collections.Generic;
using System.Linq;
using Model = Ultra_Presenter.Model;
using System.Windows.Input;

namespace Ultra_Presenter.UC
{
    public partial class Layout_1
    {

        #region Private Properties

        /// <summary>
        /// Working list for quadrant A; it and the three below are the editable source from which
        /// each quadrant's Urls array is copied.
        /// </summary>
        List<Model.Url> urlQuadrantA;

        List<Model.Url> urlQuadrantB;

        List<Model.Url> urlQuadrantC;

        List<Model.Url> urlQuadrantD;

        /// <summary>
        /// Model object for quadrant A as handed out by GetQuadrant and GetQuadrants; the same
        /// reference is kept and updated, so callers holding it see later changes to Urls.
        /// </summary>
        Model.Quadrant quadrantA;

        Model.Quadrant quadrantB;

        Model.Quadrant quadrantC;

        Model.Quadrant quadrantD;

        #endregion

        #region Public Events

        /// <summary>
        /// Raised when quadrant A's area gets a left mouse-up; the three below do the same for B, C
        /// and D.
        /// </summary>
        public event MouseButtonEventHandler ChangedA;

        public event MouseButtonEventHandler ChangedB;

        public event MouseButtonEventHandler ChangedC;

        public event MouseButtonEventHandler ChangedD;

        #endregion

        #region Contructor

        public Layout_1()
        {
            InitializeComponent();
            // Runs after InitializeComponent so every list and quadrant field is non-null before
            // any public method can be called.
            ResetControl();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Reset all controls
        /// </summary>
        public void ResetControl()
        {
            // Replaces the lists and quadrant objects instead of clearing them, so quadrants
            // obtained before a reset are detached and no longer receive changes.
            urlQuadrantA = new List<Model.Url>();
            urlQuadrantB = new List<Model.Url>();
            urlQuadrantC = new List<Model.Url>();
            urlQuadrantD = new List<Model.Url>();

            quadrantA = new Model.Quadrant();
            quadrantA.Name = Model.QuadrantName.A;

            quadrantB = new Model.Quadrant();
            quadrantB.Name = Model.QuadrantName.B;

            quadrantC = new Model.Quadrant();
            quadrantC.Name = Model.QuadrantName.C;

            quadrantD = new Model.Quadrant();
            quadrantD.Name = Model.QuadrantName.D;
        }

        /// <summary>
        /// Add new url in quadant
        /// </summary>
        /// <param name="url"> nome do site</param>
        /// <param name="nome">nome do quadrante</param>
        public void AddURL(Model.Url url, Model.QuadrantName nome)
        {
            // A name matching none of the four cases falls through and the url is silently
            // dropped.
            switch (nome)
            {
                case Model.QuadrantName.A:
                    urlQuadrantA.Add(url);
                    // ToArray takes a fresh snapshot, so the quadrant's array always matches the
                    // list after each add.
                    quadrantA.Urls = urlQuadrantA.ToArray();
                    break;

                case Model.QuadrantName.B:
                    urlQuadrantB.Add(url);
                    quadrantB.Urls = urlQuadrantB.ToArray();
                    break;

                case Model.QuadrantName.C:
                    urlQuadrantC.Add(url);
                    quadrantC.Urls = urlQuadrantC.ToArray();
                    break;

                case Model.QuadrantName.D:
                    urlQuadrantD.Add(url);
                    quadrantD.Urls = urlQuadrantD.ToArray();
                    break;
            }
        }

        /// <summary>
        /// Remove url from quadrant
        /// </summary>
        /// <param name="nome"> nome do quadrante</param>
        /// <param name="index"> index do site a ser removido</param>
        public void RemoveURL(Model.QuadrantName nome, int index)
        {
            // An index outside the list makes RemoveAt throw ArgumentOutOfRangeException before
            // Urls is reassigned, leaving the quadrant unchanged.
            switch (nome)
            {
                case Model.QuadrantName.A:
                    urlQuadrantA.RemoveAt(index);
                    quadrantA.Urls = urlQuadrantA.ToArray();
                    break;

                case Model.QuadrantName.B:
                    urlQuadrantB.RemoveAt(index);
                    quadrantB.Urls = urlQuadrantB.ToArray();
                    break;

                case Model.QuadrantName.C:
                    urlQuadrantC.RemoveAt(index);
                    quadrantC.Urls = urlQuadrantC.ToArray();
                    break;

                case Model.QuadrantName.D:
                    urlQuadrantD.RemoveAt(index);
                    quadrantD.Urls = urlQuadrantD.ToArray();
                    break;
            }
        }

        /// <summary>
        /// Add quadrant to layout
        /// </summary>
        /// <param name="quadrant">quadrante</param>
        public void SetQuadrant(Model.Quadrant quadrant)
        {
            // The incoming object replaces the stored quadrant by reference, so later AddURL or
            // RemoveURL calls write into the caller's own Quadrant.
            switch (quadrant.Name)
            {
                case Model.QuadrantName.A:
                    quadrantA = quadrant;

                    // Checking if not null
                    if (quadrant.Urls != null)
                    {
                        // ToList copies the array, so the caller's original array is not altered
                        // by later edits; when Urls is null the previous list for that letter is
                        // kept.
                        urlQuadrantA = quadrant.Urls.ToList<Model.Url>();
                    }
                    break;

                case Model.QuadrantName.B:
                    quadrantB = quadrant;

                    // Checking if not null
                    if (quadrant.Urls != null)
                    {
                        urlQuadrantB = quadrant.Urls.ToList<Model.Url>();
                    }
                    break;

                case Model.QuadrantName.C:
                    quadrantC = quadrant;

                    // Checking if not null
                    if (quadrant.Urls != null)
                    {
                        urlQuadrantC = quadrant.Urls.ToList<Model.Url>();
                    }
                    break;

                case Model.QuadrantName.D:
                    quadrantD = quadrant;

                    // Checking if not null
                    if (quadrant.Urls != null)
                    {
                        urlQuadrantD = quadrant.Urls.ToList<Model.Url>();
                    }
                    break;
            }
        }

        /// <summary>
        /// Return all quadrants array
        /// </summary>
        /// <returns>Array of quadrants  </returns>
        public Model.Quadrant[] GetQuadrants()
        {
            // Order is always A, B, C, D, and the entries are the stored references, not copies.
            return new List<Model.Quadrant>() { quadrantA, quadrantB, quadrantC, quadrantD}.ToArray();
        }

        /// <summary>
        /// Return quadrant
        /// </summary>
        /// <param name="nome">nome do quadrante</param>
        public Model.Quadrant GetQuadrant(Model.QuadrantName nome)
        {
            switch (nome)
            {
                case Model.QuadrantName.A:
                    return quadrantA;
                case Model.QuadrantName.B:
                    return quadrantB;
                case Model.QuadrantName.C:
                    return quadrantC;
                case Model.QuadrantName.D:
                    return quadrantD;
                default:
                    // Only reached for a name outside the four cases; callers must handle null.
                    return null;
            }
        }

        /// <summary>
        /// Return all URLs from quadrant
        /// </summary>
        /// <param name="nome">nome do quadrante</param>
        public Model.Url[] GetURLs(Model.QuadrantName nome)
        {
            switch (nome)
            {
                case Model.QuadrantName.A:
                    // Returns a new array each call, so changing it does not touch the stored
                    // list.
                    return urlQuadrantA.ToArray();
                case Model.QuadrantName.B:
                    return urlQuadrantB.ToArray();
                case Model.QuadrantName.C:
                    return urlQuadrantC.ToArray();
                case Model.QuadrantName.D:
                    return urlQuadrantD.ToArray();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Return the big sum between quadrants
        /// </summary>
        public int GetTotalTime()
        {
            // Each quadrant's Time values are summed and the largest sum wins, e.g. A with 10 and
            // 20 gives 30, B with 45 gives 45, empty C gives 0, D with 5 gives 5, so the result is
            // 45. Quadrants play side by side, so the slowest one sets the total; an int sum that
            // overflows makes Sum throw OverflowException.
            return new List<int>() { urlQuadrantA.Sum(x => x.Time), 
                                     urlQuadrantB.Sum(x => x.Time), 
                                     urlQuadrantC.Sum(x => x.Time), 
                                     urlQuadrantD.Sum(x => x.Time) }.Max();
        }

        #endregion

        #region Controls Events

        private void L1A_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Check if event was initialized
            if (ChangedA != null)
            {
                // The layout itself is passed as sender rather than the clicked element, while the
                // original mouse arguments are passed through unchanged.
                ChangedA(this, e);
            }
        }

        private void L1B_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Check if event was initialized
            if (ChangedB != null)
            {
                // Same forwarding as quadrant A, for B's area.
                ChangedB(this, e);
            }
        }

        private void L1C_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Check if event was initialized
            if (ChangedC != null)
            {
                // Same forwarding as quadrant A, for C's area.
                ChangedC(this, e);
            }
        }

        private void L1D_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Check if event was initialized
            if (ChangedD != null)
            {
                // Same forwarding as quadrant A, for D's area; with no subscriber the click is
                // ignored.
                ChangedD(this, e);
            }
        }
        #endregion
    }
}
