/*
 * Holds three quadrants, A, B and C, each as a Quadrant object paired with a working List<Url>.
 * AddURL and RemoveURL edit a list and then copy it into that quadrant's Urls as a new array,
 * which keeps the two in step. SetQuadrant swaps in a caller's Quadrant and rebuilds the list from
 * its Urls. GetTotalTime reports the largest per-quadrant sum of Time. Left-button releases are
 * passed on through ChangedA, ChangedB and ChangedC.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Ultra_Presenter.Model;

namespace Ultra_Presenter.UC
{
    /// <summary>
    /// Interaction logic for Layout_3.xaml
    /// </summary>
    public partial class Layout_3 : UserControl
    {
        #region Fields

        /// <summary>
        /// Working lists, one per quadrant, that hold the editable order of URLs; each change is
        /// copied into the matching Quadrant's Urls.
        /// </summary>
        private List<Url> urlQuadrantA;
        private List<Url> urlQuadrantB;
        private List<Url> urlQuadrantC;

        /// <summary>
        /// These are the objects that GetQuadrant and GetQuadrants return. SetQuadrant can replace
        /// them with a caller's instance, and later AddURL or RemoveURL calls then update that
        /// instance.
        /// </summary>
        private Quadrant quadrantA;
        private Quadrant quadrantB;
        private Quadrant quadrantC;

        #endregion

        #region Events

        public event System.Windows.Input.MouseButtonEventHandler ChangedA;
        public event System.Windows.Input.MouseButtonEventHandler ChangedB;
        public event System.Windows.Input.MouseButtonEventHandler ChangedC;

        #endregion

        #region Constructor

        public Layout_3()
        {
            InitializeComponent();

            // Must run after InitializeComponent and before any other method, because every method
            // reads these lists and quadrants without checking them for null.
            ResetControl();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// reset control to inital values
        /// </summary>
        public void ResetControl()
        {
            urlQuadrantA = new List<Url>();
            urlQuadrantB = new List<Url>();
            urlQuadrantC = new List<Url>();

            quadrantA = new Quadrant { Name = QuadrantName.A };
            quadrantB = new Quadrant { Name = QuadrantName.B };
            quadrantC = new Quadrant { Name = QuadrantName.C };
        }

        /// <summary>
        /// Add values to quadrant Url
        /// </summary>
        /// <param name="url">URL value</param>
        /// <param name="nome">quadrant name</param>
        public void AddURL(Url url, QuadrantName nome)
        {
            // A name outside A, B and C matches no case, so the URL is silently dropped.
            switch (nome)
            {
                case QuadrantName.A:
                    urlQuadrantA.Add(url);
                    // ToArray builds a fresh array on every edit, so arrays handed out earlier
                    // keep their old contents.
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
        /// remove url indexed
        /// </summary>
        /// <param name="nome">quadrant name to remove</param>
        /// <param name="index">index to remove</param>
        public void RemoveURL(QuadrantName nome, int index)
        {
            switch (nome)
            {
                case QuadrantName.A:
                    // List.RemoveAt throws ArgumentOutOfRangeException when the index is negative
                    // or not below the count; nothing is changed in that case.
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
        /// set quadrant
        /// </summary>
        /// <param name="quadrant">quadrant value</param>
        public void SetQuadrant(Quadrant quadrant)
        {
            // The caller's Quadrant object itself is stored. Its Urls are copied with ToList, so
            // later edits replace Urls rather than writing into the caller's array. When Urls is
            // null, the earlier list for that name is kept.
            switch (quadrant.Name)
            {
                case QuadrantName.A:
                    quadrantA = quadrant;
                    if(quadrant.Urls != null)
                       urlQuadrantA = quadrant.Urls.ToList();
                    break;
                case QuadrantName.B:
                    quadrantB = quadrant;
                    if(quadrant.Urls != null)
                        urlQuadrantB = quadrant.Urls.ToList();
                    break;
                case QuadrantName.C:
                    quadrantC = quadrant;
                    if(quadrant.Urls != null)
                        urlQuadrantC = quadrant.Urls.ToList();
                    break;
            }
        }

        /// <summary>
        /// get array of all quadrants
        /// </summary>
        /// <returns>array of quadrants</returns>
        public Quadrant[] GetQuadrants()
        {
            // The returned array is in the order A, B, C and holds the live objects, not copies.
            var list = new List<Quadrant> { quadrantA, quadrantB, quadrantC };
            return list.ToArray();
        }


        /// <summary>
        /// get quadrant based on name
        /// </summary>
        /// <param name="nome">quadrant's name</param>
        /// <returns>quadrant</returns>
        public Quadrant GetQuadrant(QuadrantName nome)
        {
            switch (nome)
            {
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
        /// get array of urls using quadrant name
        /// </summary>
        /// <param name="nome">quadrant name</param>
        /// <returns>array url</returns>
        public Url[] GetURLs(QuadrantName nome)
        {
            switch (nome)
            {
                case QuadrantName.A:
                    // A copy is returned, so changing the array does not affect the quadrant.
                    return urlQuadrantA.ToArray();
                case QuadrantName.B:
                    return urlQuadrantB.ToArray();
                case QuadrantName.C:
                    return urlQuadrantC.ToArray();
            }
            return null;
        }

        /// <summary>
        /// returns the highest total of url times among the quadrants
        /// </summary>
        /// <returns>highest total time</returns>
        public int GetTotalTime()
        {
            // The sum of an empty list is 0. For example, if A has times 10 and 20, B has 15 and C
            // is empty, the sums are 30, 15 and 0, and the result is 30.
            var list = new List<int>
            {
                urlQuadrantA.Sum(x => x.Time),
                urlQuadrantB.Sum(x => x.Time),
                urlQuadrantC.Sum(x => x.Time)
            };

            return list.Max();
        }

        #endregion

        #region EventMethods

        private void L3A_MouseLeftButtonUp(object sender,
                                           System.Windows.Input.MouseButtonEventArgs e)
        {
            // The event is raised with the control itself as the sender, not the clicked element,
            // and the original mouse arguments are passed through.
            if (ChangedA != null) ChangedA(this, e);
        }

        private void L3B_MouseLeftButtonUp(object sender,
                                           System.Windows.Input.MouseButtonEventArgs e)
        {
            if (ChangedB != null) ChangedB(this, e);
        }

        private void L3C_MouseLeftButtonUp(object sender,
                                           System.Windows.Input.MouseButtonEventArgs e)
        {
            if (ChangedC != null) ChangedC(this, e);
        }

        #endregion
    }
}
