/*
 * Tracks Url entries for quadrants A and B in two lists, and after each add or remove copies the
 * list into that side's Quadrant.Urls. SetQuadrant replaces a side and reloads its list from the
 * given Urls, GetTotalTime reports the larger summed time, and releasing the left button over
 * either region raises ChangedA or ChangedB.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Ultra_Presenter.Model;

namespace Ultra_Presenter.UC
{
    /// <summary>
    /// Interaction logic for Layout_5.xaml
    /// </summary>
    public partial class Layout_5 : UserControl
    {
        //Eventos
        public event MouseButtonEventHandler ChangedA;
        public event MouseButtonEventHandler ChangedB;

        //URL lists
        List<Url> urlQuadrantA;
        /// <summary>
        /// The lists are the editable state; the Urls arrays in the quadrants only mirror them
        /// after AddURL or RemoveURL.
        /// </summary>
        List<Url> urlQuadrantB;

        //completed Quadrants
        Quadrant quadrantA;
        Quadrant quadrantB;

        public Layout_5()
        {
            InitializeComponent();
            // Called here so no later method meets a null list or quadrant.
            ResetControl();
        }

        /// <summary>
        /// Replaces both lists and both quadrant objects; Urls is not assigned, so old entries are
        /// gone.
        /// </summary>
        public void ResetControl()
        {
            urlQuadrantA = new List<Url>();
            urlQuadrantB = new List<Url>();

            quadrantA = new Quadrant
            {
                Name = QuadrantName.A
            };
            quadrantB = new Quadrant
            {
                Name = QuadrantName.B
            };
        }

        /// <summary>
        /// Adds an URL to a page.
        /// </summary>
        /// <param name="url"></param>
        /// <param name="nome"></param>
        public void AddURL(Url url, QuadrantName nome)
        {
            // Any QuadrantName other than A or B falls through and nothing is added.
            switch (nome)
            {
                case QuadrantName.A:
                    urlQuadrantA.Add(url);
                    // A new array is built each time, so the quadrant holds a snapshot, not the
                    // live list.
                    this.quadrantA.Urls = urlQuadrantA.ToArray();
                    break;
                case QuadrantName.B:
                    urlQuadrantB.Add(url);
                    this.quadrantB.Urls = urlQuadrantB.ToArray();
                    break;
            }
        }

        /// <summary>
        /// Removes an URL from a page.
        /// </summary>
        /// <param name="nome"></param>
        /// <param name="index"></param>
        public void RemoveURL(QuadrantName nome, int index)
        {
            switch (nome)
            {
                case QuadrantName.A:
                    // An index below zero or at or past the count throws
                    // ArgumentOutOfRangeException before Urls is rewritten.
                    urlQuadrantA.RemoveAt(index);
                    this.quadrantA.Urls = urlQuadrantA.ToArray();
                    break;
                case QuadrantName.B:
                    urlQuadrantB.RemoveAt(index);
                    this.quadrantB.Urls = urlQuadrantB.ToArray();
                    break;
            }
        }

        //Set Single Quadrant with title and slides
        public void SetQuadrant(Quadrant quadrant)
        {
            // Stores the passed object by reference, so later edits here change the caller's
            // Quadrant.
            switch (quadrant.Name)
            {
                case QuadrantName.A:
                    quadrantA = quadrant;
                    // A null Urls keeps the previous list for that side, which later AddURL calls
                    // extend.
                    if (quadrant.Urls != null)
                        urlQuadrantA = quadrant.Urls.ToList();
                    break;

                case QuadrantName.B:
                    quadrantB = quadrant;
                    if (quadrant.Urls != null)
                        urlQuadrantB = quadrant.Urls.ToList();
                    break;
            }
        }

        //Get all the Quadrants with title and slides
        public Quadrant[] GetQuadrants()
        {
            // Two elements in A, B order, the same objects as the fields.
            List<Quadrant> lista = new List<Quadrant>()
            {
                quadrantA,
                quadrantB
            };
            return lista.ToArray();
        }

        //Get Single Quadrant with title and slides
        public Quadrant GetQuadrant(QuadrantName nome)
        {
            switch (nome)
            {
                case QuadrantName.A:
                    return quadrantA;

                case QuadrantName.B:
                    return quadrantB;

                default:
                    return null;
            }
        }

        public Url[] GetURLs(QuadrantName nome)
        {
            switch (nome)
            {
                case QuadrantName.A:
                    // A fresh copy each call, so callers cannot alter the stored list through it.
                    return urlQuadrantA.ToArray();

                case QuadrantName.B:
                    return urlQuadrantB.ToArray();

                default:
                    return null;
            }
        }

        public int GetTotalTime()
        {
            // Example: A times 5 and 5, B times 12 give sums 10 and 12, so the result is 12; empty
            // lists sum to 0.
            List<int> temposPaginas = new List<int>()
            {
                urlQuadrantA.Sum(x => x.Time),
                urlQuadrantB.Sum(x => x.Time)
            };

            return temposPaginas.Max();
        }

        #region Eventos MouseButton

        private void L5A_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The local copy guards against the event becoming null between check and call; this
            // control is passed as sender.
            MouseButtonEventHandler handler = ChangedA;
            if (handler != null) handler(this, e);
        }

        private void L5B_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MouseButtonEventHandler handler = ChangedB;
            if (handler != null) handler(this, e);
        }

        #endregion
    }
}
