/*
 * Plays a project's timeline as a looping show of dashboard layouts, each made of up to four web
 * panels that cycle through their own URL lists. When the window loads, ReadDashBoardsInTimeline
 * turns the timeline into a list of DashboardWrap entries, each holding a dashboard and how many
 * seconds it stays on screen. A non-generic enumerator over that list drives playback. One
 * DispatcherTimer steps through the dashboards via ShowDashboards, which shows the matching Layout
 * grid, loads the URL arrays of the quadrants that layout uses and restarts the panel timers. Four
 * more timers, one per quadrant A to D, each send their panel's browser control to the next URL
 * and then wait that URL's Time in seconds; all of them run on the window's dispatcher thread and
 * share dbw, urlA to urlD and the index counters.
 */
namespace Ultra_Presenter
{

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Threading;


    using Ultra_Presenter.Model;

    /// <summary>
    /// Interaction logic for PresenterPayer.xaml
    /// </summary>
    public partial class PresenterPayer : Window
    {
        /// <summary>
        /// Enumerator over dashBoardMovie, taken in Window_Loaded and advanced by ShowDashboards on
        /// each dashboard tick. Holding it as IEnumerator boxes the List enumerator once, so
        /// MoveNext and Reset act on the same object. dashBoardMovie must not change after it is
        /// taken, because a List enumerator throws on MoveNext once its list has been modified.
        /// </summary>
        IEnumerator dashBoardMovieEnumerator;

        /// <summary>
        /// Source of the timeline and of the dashboard definitions; only the constructor taking a
        /// Project sets it.
        /// </summary>
        Project project;

        /// <summary>
        /// URL lists of quadrants A to D of the dashboard on screen. ShowDashboards replaces those
        /// of the quadrants the chosen layout uses, and the matching tick handler reads them. An
        /// array the current layout doesn't use keeps its earlier contents, but its timer is not
        /// started.
        /// </summary>
        Url[] urlA;
        Url[] urlB;
        Url[] urlC;
        Url[] urlD;

        /// <summary>
        /// Dashboards in timeline order, one entry per recognised timeline item, so a dashboard
        /// listed twice in the timeline plays twice. ReadDashBoardsInTimeline fills it once, on
        /// load.
        /// </summary>
        List<DashboardWrap> dashBoardMovie = new List<DashboardWrap>();

        /// <summary>
        /// Dashboard now on screen. It starts as an empty wrap and is replaced on each successful
        /// MoveNext in ShowDashboards; the quadrant handlers switch on its Dashboard.Name to pick
        /// which browser control to drive.
        /// </summary>
        DashboardWrap dbw = new DashboardWrap();


        /// <summary>
        /// Switches dashboards. Its interval is the current dashboard's Timer in seconds, or 1 ms
        /// so the first dashboard appears at once after loading or rewinding.
        /// </summary>
        DispatcherTimer dashBoardMotion = new DispatcherTimer();
        /// <summary>
        /// One timer per quadrant A to D. Each fires once per URL, and its interval is the Time of
        /// the URL it just opened.
        /// </summary>
        DispatcherTimer quadrantAMotion = new DispatcherTimer();
        DispatcherTimer quadrantBMotion = new DispatcherTimer();
        DispatcherTimer quadrantCMotion = new DispatcherTimer();
        DispatcherTimer quadrantDMotion = new DispatcherTimer();

        /// <summary>
        /// Position of the next URL in each panel's list. It wraps to 0 after the last entry, and
        /// ShowDashboards sets it back to 0 for each new dashboard.
        /// </summary>
        int indexQA = 0;
        int indexQB = 0;
        int indexQC = 0;
        int indexQD = 0;

        /// <summary>
        /// Builds the window only: it wires no timer handlers and leaves project null, so only the
        /// constructor taking a Project prepares playback.
        /// </summary>
        public PresenterPayer()
        {
            this.InitializeComponent();
        }

        public PresenterPayer(Project project)
        {
            this.InitializeComponent();

            // Handlers are attached here, but every timer stays off until Window_Loaded starts
            // dashBoardMotion, whose first tick starts the quadrant timers.
            dashBoardMotion.Tick += new EventHandler(DashBoardMotion_Tick);
            dashBoardMotion.IsEnabled = false;

            quadrantAMotion.Tick += new EventHandler(QuadrantAMotion_Tick);
            quadrantAMotion.IsEnabled = false;

            quadrantBMotion.Tick += new EventHandler(QuadrantBMotion_Tick);
            quadrantBMotion.IsEnabled = false;

            quadrantCMotion.Tick += new EventHandler(QuadrantCMotion_Tick);
            quadrantCMotion.IsEnabled = false;

            quadrantDMotion.Tick += new EventHandler(QuadrantDMotion_Tick);
            quadrantDMotion.IsEnabled = false;

            this.project = project;
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Each timer is stopped once the window has closed. An enabled DispatcherTimer keeps
            // firing, and its handlers would keep switching layouts and navigating the closed
            // window's browser controls.
            dashBoardMotion.Stop();
            dashBoardMotion.IsEnabled = false;

            quadrantAMotion.Stop();
            quadrantAMotion.IsEnabled = false;

            quadrantBMotion.Stop();
            quadrantBMotion.IsEnabled = false;

            quadrantCMotion.Stop();
            quadrantCMotion.IsEnabled = false;

            quadrantDMotion.Stop();
            quadrantDMotion.IsEnabled = false;
        }

        // Este método se llamará cuando se produzca el evento DispatcherTimer.Tick.
        // It is called when the DispatcherTimer motion timer fires.
        void DashBoardMotion_Tick(object sender, EventArgs e)
        {
            // Each tick moves to the next dashboard; ShowDashboards stops this timer, chooses the
            // next interval and starts it again.
            ShowDashboards();
        }

        /// <summary>
        /// Cycles quadrant D's URLs. Only Layout_1 has a fourth panel, so for any other layout this
        /// handler navigates nothing.
        /// </summary>
        void QuadrantDMotion_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the Start at the end count the newly chosen interval from now.
            quadrantDMotion.Stop();
            quadrantDMotion.IsEnabled = false;

            // Walks urlD one entry per tick: navigate, then wait that entry's Time. Example: Times
            // 5 and 10 open URL 0 at the first tick, URL 1 five seconds later, and ten seconds
            // after that the index wraps.
            if (indexQD < urlD.Length)
            {
                switch (dbw.Dashboard.Name)
                {
                    case "Ultra_Presenter.UC.Layout_1":
                        this.WD.Navigate(urlD[indexQD].Name);
                        break;
                }
                quadrantDMotion.Interval = TimeSpan.FromSeconds(urlD[indexQD].Time);
                indexQD++;
            }
            else
            {
                // Past the last URL, the index wraps to 0 and a zero interval makes the next tick
                // come at once, so the panel goes straight back to its first URL. An empty urlD
                // takes this branch on every tick and keeps firing with no navigation.
                indexQD = 0;
                quadrantDMotion.Interval = TimeSpan.FromMilliseconds(0);
            }

            quadrantDMotion.Start();
            quadrantDMotion.IsEnabled = true;
        }

        /// <summary>
        /// Same stop, navigate or wrap, and restart cycle for the third panel. The name switch
        /// picks the browser control of the visible layout: WC, WC3 or WC6. Layouts without a third
        /// panel get no navigation.
        /// </summary>
        void QuadrantCMotion_Tick(object sender, EventArgs e)
        {
            quadrantCMotion.Stop();
            quadrantCMotion.IsEnabled = false;

            if (indexQC < urlC.Length)
            {
                switch (dbw.Dashboard.Name)
                {
                    case "Ultra_Presenter.UC.Layout_1":
                        this.WC.Navigate(urlC[indexQC].Name);
                        break;
                    case "Ultra_Presenter.UC.Layout_3":
                        this.WC3.Navigate(urlC[indexQC].Name);
                        break;
                    case "Ultra_Presenter.UC.Layout_6":
                        this.WC6.Navigate(urlC[indexQC].Name);
                        break;
                }
                quadrantCMotion.Interval = TimeSpan.FromSeconds(urlC[indexQC].Time);
                indexQC++;
            }
            else
            {
                indexQC = 0;
                quadrantCMotion.Interval = TimeSpan.FromMilliseconds(0);
            }

            quadrantCMotion.Start();
            quadrantCMotion.IsEnabled = true;
        }

        /// <summary>
        /// Same cycle for the second panel, which every layout except Layout_2 has, each with its
        /// own browser control.
        /// </summary>
        void QuadrantBMotion_Tick(object sender, EventArgs e)
        {
            quadrantBMotion.Stop();
            quadrantBMotion.IsEnabled = false;

            if (indexQB < urlB.Length)
            {
                switch (dbw.Dashboard.Name)
                {
                    case "Ultra_Presenter.UC.Layout_1":
                        this.WB.Navigate(urlB[indexQB].Name);
                        break;
                    case "Ultra_Presenter.UC.Layout_3":
                        this.WB3.Navigate(urlB[indexQB].Name);
                        break;
                    case "Ultra_Presenter.UC.Layout_4":
                        this.WB4.Navigate(urlB[indexQB].Name);
                        break;
                    case "Ultra_Presenter.UC.Layout_5":
                        this.WB5.Navigate(urlB[indexQB].Name);
                        break;
                    case "Ultra_Presenter.UC.Layout_6":
                        this.WB6.Navigate(urlB[indexQB].Name);
                        break;
                }
                quadrantBMotion.Interval = TimeSpan.FromSeconds(urlB[indexQB].Time);
                indexQB++;
            }
            else
            {
                indexQB = 0;
                quadrantBMotion.Interval = TimeSpan.FromMilliseconds(0);
            }

            quadrantBMotion.Start();
            quadrantBMotion.IsEnabled = true;
        }

        // Este método se llamará cuando se produzca el evento DispatcherTimer.Tick
        // It is called when the DispatcherTimer quadrant A timer fires.
        void QuadrantAMotion_Tick(object sender, EventArgs e)
        {
            // Every layout has panel A, so each of the six names has a browser control in this
            // switch.
            quadrantAMotion.Stop();
            quadrantAMotion.IsEnabled = false;
            if (indexQA < urlA.Length)
            {
                switch (dbw.Dashboard.Name)
                {
                    case "Ultra_Presenter.UC.Layout_1":
                        this.WA.Navigate(urlA[indexQA].Name);
                        break;
                    case "Ultra_Presenter.UC.Layout_2":
                        this.WA2.Navigate(urlA[indexQA].Name);
                        break;
                    case "Ultra_Presenter.UC.Layout_3":
                        this.WA3.Navigate(urlA[indexQA].Name);
                        break;
                    case "Ultra_Presenter.UC.Layout_4":
                        this.WA4.Navigate(urlA[indexQA].Name);
                        break;
                    case "Ultra_Presenter.UC.Layout_5":
                        this.WA5.Navigate(urlA[indexQA].Name);
                        break;
                    case "Ultra_Presenter.UC.Layout_6":
                        this.WA6.Navigate(urlA[indexQA].Name);
                        break;
                }
                // Url.Time counts whole seconds, the same units GetTotalTimeDashBoard adds up for
                // the dashboard's stay.
                quadrantAMotion.Interval = TimeSpan.FromSeconds(urlA[indexQA].Time);
                indexQA++;
            }
            else
            {
                indexQA = 0;
                quadrantAMotion.Interval = TimeSpan.FromMilliseconds(0);
            }
            quadrantAMotion.Start();
            quadrantAMotion.IsEnabled = true;
        }

        /// <summary>
        /// Builds dashBoardMovie in timeline order. Each timeline entry is matched by name, and the
        /// wrap holds the first dashboard in project.Dashboards with that name, along with its
        /// quadrants and URLs. Its Timer comes from GetTotalTimeDashBoard. Names other than
        /// Layout_1 to Layout_6 fall to default and are left out.
        /// </summary>
        void ReadDashBoardsInTimeline()
        {

            Dashboard dashMovie = null;

            foreach (Dashboard dash in project.TimeLine.Dashboards)
            {
                switch (dash.Name)
                {
                    case "Ultra_Presenter.UC.Layout_1":
                        dashMovie = project.Dashboards.Where(x => x.Name.Equals("Ultra_Presenter.UC.Layout_1")).FirstOrDefault();
                        dashBoardMovie.Add(new DashboardWrap() { Dashboard = dashMovie, Timer = GetTotalTimeDashBoard(dashMovie) });
                        break;
                    case "Ultra_Presenter.UC.Layout_2":
                        dashMovie = project.Dashboards.Where(x => x.Name.Equals("Ultra_Presenter.UC.Layout_2")).FirstOrDefault();
                        dashBoardMovie.Add(new DashboardWrap() { Dashboard = dashMovie, Timer = GetTotalTimeDashBoard(dashMovie) });
                        break;
                    case "Ultra_Presenter.UC.Layout_3":
                        dashMovie = project.Dashboards.Where(x => x.Name.Equals("Ultra_Presenter.UC.Layout_3")).FirstOrDefault();
                        dashBoardMovie.Add(new DashboardWrap() { Dashboard = dashMovie, Timer = GetTotalTimeDashBoard(dashMovie) });
                        break;
                    case "Ultra_Presenter.UC.Layout_4":
                        dashMovie = project.Dashboards.Where(x => x.Name.Equals("Ultra_Presenter.UC.Layout_4")).FirstOrDefault();
                        dashBoardMovie.Add(new DashboardWrap() { Dashboard = dashMovie, Timer = GetTotalTimeDashBoard(dashMovie) });
                        break;
                    case "Ultra_Presenter.UC.Layout_5":
                        dashMovie = project.Dashboards.Where(x => x.Name.Equals("Ultra_Presenter.UC.Layout_5")).FirstOrDefault();
                        dashBoardMovie.Add(new DashboardWrap() { Dashboard = dashMovie, Timer = GetTotalTimeDashBoard(dashMovie) });
                        break;
                    case "Ultra_Presenter.UC.Layout_6":
                        dashMovie = project.Dashboards.Where(x => x.Name.Equals("Ultra_Presenter.UC.Layout_6")).FirstOrDefault();
                        dashBoardMovie.Add(new DashboardWrap() { Dashboard = dashMovie, Timer = GetTotalTimeDashBoard(dashMovie) });
                        break;
                    default: break;
                }
            }

        }
        /// <summary>
        /// Returns how long a dashboard stays on screen: for each quadrant, the sum of its URL
        /// Times, then the largest of those sums, so the slowest panel completes one full pass.
        /// Example: quadrant A with Times 10 and 20 sums to 30 and quadrant B with 15 sums to 15,
        /// so the result is 30. A dashboard with no quadrants leaves aux empty, and Max then throws
        /// InvalidOperationException.
        /// </summary>
        int GetTotalTimeDashBoard(Dashboard dash)
        {
            int auxTime = 0;
            List<int> aux = new List<int>();
            foreach (Quadrant quad in dash.Quadrants)
            {
                foreach (Url uri in quad.Urls)
                {
                    auxTime += uri.Time;
                }
                aux.Add(auxTime);
                // Reset for each quadrant, so each sum covers only that quadrant's URLs.
                auxTime = 0;
            }
            return aux.Max();
        }

        /// <summary>
        /// Advances to the next dashboard in the timeline and restarts its panel timers. When the
        /// list is exhausted, it rewinds instead, and the first dashboard appears on the next tick,
        /// 1 ms later.
        /// </summary>
        void ShowDashboards()
        {
            // Stop first, so the Start at the end counts the new interval from now.
            dashBoardMotion.Stop();
            dashBoardMotion.IsEnabled = false;
            // ¿Hay algún dashboard en el rollo?
            //Is there any dasboard in the collection?
            if (dashBoardMovieEnumerator.MoveNext())
            {

                // Current is cast back from object because the enumerator is non-generic.
                dbw = (DashboardWrap)dashBoardMovieEnumerator.Current;
                // The dashboard stays for its Timer seconds, the longest quadrant pass worked out
                // by GetTotalTimeDashBoard.
                dashBoardMotion.Interval = TimeSpan.FromSeconds(dbw.Timer);

                // All four panel timers are stopped before the switch. Quadrants the new layout
                // lacks then stay idle, and the ones it uses restart from their first URL below.
                quadrantAMotion.IsEnabled = false;
                quadrantAMotion.Stop();

                quadrantBMotion.IsEnabled = false;
                quadrantBMotion.Stop();

                quadrantCMotion.IsEnabled = false;
                quadrantCMotion.Stop();

                quadrantDMotion.IsEnabled = false;
                quadrantDMotion.Stop();

                // Each panel starts the new dashboard at its first URL.
                indexQA = 0;
                indexQB = 0;
                indexQC = 0;
                indexQD = 0;

                // Each case shows only its own grid and hides the other five. It loads the URL
                // arrays of the quadrants that layout has and starts their timers: Layout_1 has A
                // to D; Layout_3 and Layout_6 have A to C; Layout_4 and Layout_5 have A and B;
                // Layout_2 has A only. An unknown name matches no case, so the previous layout
                // stays visible with no panel timers running.
                switch (dbw.Dashboard.Name)
                {
                    case "Ultra_Presenter.UC.Layout_1":
                        Layout_1.Visibility = System.Windows.Visibility.Visible;
                        Layout_2.Visibility = System.Windows.Visibility.Hidden;
                        Layout_3.Visibility = System.Windows.Visibility.Hidden;
                        Layout_4.Visibility = System.Windows.Visibility.Hidden;
                        Layout_5.Visibility = System.Windows.Visibility.Hidden;
                        Layout_6.Visibility = System.Windows.Visibility.Hidden;

                        // Each lookup expects the dashboard to have a quadrant of that name;
                        // FirstOrDefault(...).Urls relies on one being there.
                        urlA = dbw.Dashboard.Quadrants.Where(x => x.Name == QuadrantName.A).FirstOrDefault().Urls;
                        urlB = dbw.Dashboard.Quadrants.Where(x => x.Name == QuadrantName.B).FirstOrDefault().Urls;
                        urlC = dbw.Dashboard.Quadrants.Where(x => x.Name == QuadrantName.C).FirstOrDefault().Urls;
                        urlD = dbw.Dashboard.Quadrants.Where(x => x.Name == QuadrantName.D).FirstOrDefault().Urls;

                        quadrantAMotion.IsEnabled = true;
                        quadrantAMotion.Start();
                        // A 1 ms interval makes the quadrant open its first URL almost at once;
                        // its tick handler then sets the interval for each URL after that.
                        quadrantAMotion.Interval = TimeSpan.FromMilliseconds(1);

                        quadrantBMotion.IsEnabled = true;
                        quadrantBMotion.Start();
                        quadrantBMotion.Interval = TimeSpan.FromMilliseconds(1);

                        quadrantCMotion.IsEnabled = true;
                        quadrantCMotion.Start();
                        quadrantCMotion.Interval = TimeSpan.FromMilliseconds(1);

                        quadrantDMotion.IsEnabled = true;
                        quadrantDMotion.Start();
                        quadrantDMotion.Interval = TimeSpan.FromMilliseconds(1);

                        break;

                    case "Ultra_Presenter.UC.Layout_2":
                        Layout_1.Visibility = System.Windows.Visibility.Hidden;
                        Layout_2.Visibility = System.Windows.Visibility.Visible;
                        Layout_3.Visibility = System.Windows.Visibility.Hidden;
                        Layout_4.Visibility = System.Windows.Visibility.Hidden;
                        Layout_5.Visibility = System.Windows.Visibility.Hidden;
                        Layout_6.Visibility = System.Windows.Visibility.Hidden;

                        // Layout_2 has a single panel, so only urlA and quadrant A are set up.
                        urlA = dbw.Dashboard.Quadrants.Where(x => x.Name == QuadrantName.A).FirstOrDefault().Urls;

                        quadrantAMotion.IsEnabled = true;
                        quadrantAMotion.Start();
                        quadrantAMotion.Interval = TimeSpan.FromMilliseconds(1);

                        break;

                    case "Ultra_Presenter.UC.Layout_3":
                        Layout_1.Visibility = System.Windows.Visibility.Hidden;
                        Layout_2.Visibility = System.Windows.Visibility.Hidden;
                        Layout_3.Visibility = System.Windows.Visibility.Visible;
                        Layout_4.Visibility = System.Windows.Visibility.Hidden;
                        Layout_5.Visibility = System.Windows.Visibility.Hidden;
                        Layout_6.Visibility = System.Windows.Visibility.Hidden;

                        // Layout_3 uses panels A to C, driven through WA3, WB3 and WC3.
                        urlA = dbw.Dashboard.Quadrants.Where(x => x.Name == QuadrantName.A).FirstOrDefault().Urls;
                        urlB = dbw.Dashboard.Quadrants.Where(x => x.Name == QuadrantName.B).FirstOrDefault().Urls;
                        urlC = dbw.Dashboard.Quadrants.Where(x => x.Name == QuadrantName.C).FirstOrDefault().Urls;

                        quadrantAMotion.IsEnabled = true;
                        quadrantAMotion.Start();
                        quadrantAMotion.Interval = TimeSpan.FromMilliseconds(1);

                        quadrantBMotion.IsEnabled = true;
                        quadrantBMotion.Start();
                        quadrantBMotion.Interval = TimeSpan.FromMilliseconds(1);

                        quadrantCMotion.IsEnabled = true;
                        quadrantCMotion.Start();
                        quadrantCMotion.Interval = TimeSpan.FromMilliseconds(1);

                        break;

                    case "Ultra_Presenter.UC.Layout_4":
                        Layout_1.Visibility = System.Windows.Visibility.Hidden;
                        Layout_2.Visibility = System.Windows.Visibility.Hidden;
                        Layout_3.Visibility = System.Windows.Visibility.Hidden;
                        Layout_4.Visibility = System.Windows.Visibility.Visible;
                        Layout_5.Visibility = System.Windows.Visibility.Hidden;
                        Layout_6.Visibility = System.Windows.Visibility.Hidden;

                        // Layout_4 has panels A and B only, driven through WA4 and WB4.
                        urlA = dbw.Dashboard.Quadrants.Where(x => x.Name == QuadrantName.A).FirstOrDefault().Urls;
                        urlB = dbw.Dashboard.Quadrants.Where(x => x.Name == QuadrantName.B).FirstOrDefault().Urls;

                        quadrantAMotion.IsEnabled = true;
                        quadrantAMotion.Start();
                        quadrantAMotion.Interval = TimeSpan.FromMilliseconds(1);

                        quadrantBMotion.IsEnabled = true;
                        quadrantBMotion.Start();
                        quadrantBMotion.Interval = TimeSpan.FromMilliseconds(1);


                        break;

                    case "Ultra_Presenter.UC.Layout_5":
                        Layout_1.Visibility = System.Windows.Visibility.Hidden;
                        Layout_2.Visibility = System.Windows.Visibility.Hidden;
                        Layout_3.Visibility = System.Windows.Visibility.Hidden;
                        Layout_4.Visibility = System.Windows.Visibility.Hidden;
                        Layout_5.Visibility = System.Windows.Visibility.Visible;
                        Layout_6.Visibility = System.Windows.Visibility.Hidden;

                        // Layout_5 likewise uses panels A and B, driven through WA5 and WB5.
                        urlA = dbw.Dashboard.Quadrants.Where(x => x.Name == QuadrantName.A).FirstOrDefault().Urls;
                        urlB = dbw.Dashboard.Quadrants.Where(x => x.Name == QuadrantName.B).FirstOrDefault().Urls;

                        quadrantAMotion.IsEnabled = true;
                        quadrantAMotion.Start();
                        quadrantAMotion.Interval = TimeSpan.FromMilliseconds(1);

                        quadrantBMotion.IsEnabled = true;
                        quadrantBMotion.Start();
                        quadrantBMotion.Interval = TimeSpan.FromMilliseconds(1);
                        break;

                    case "Ultra_Presenter.UC.Layout_6":
                        Layout_1.Visibility = System.Windows.Visibility.Hidden;
                        Layout_2.Visibility = System.Windows.Visibility.Hidden;
                        Layout_3.Visibility = System.Windows.Visibility.Hidden;
                        Layout_4.Visibility = System.Windows.Visibility.Hidden;
                        Layout_5.Visibility = System.Windows.Visibility.Hidden;
                        Layout_6.Visibility = System.Windows.Visibility.Visible;

                        // Layout_6 uses panels A to C like Layout_3, but through its own controls
                        // WA6, WB6 and WC6.
                        urlA = dbw.Dashboard.Quadrants.Where(x => x.Name == QuadrantName.A).FirstOrDefault().Urls;
                        urlB = dbw.Dashboard.Quadrants.Where(x => x.Name == QuadrantName.B).FirstOrDefault().Urls;
                        urlC = dbw.Dashboard.Quadrants.Where(x => x.Name == QuadrantName.C).FirstOrDefault().Urls;

                        quadrantAMotion.IsEnabled = true;
                        quadrantAMotion.Start();
                        quadrantAMotion.Interval = TimeSpan.FromMilliseconds(1);

                        quadrantBMotion.IsEnabled = true;
                        quadrantBMotion.Start();
                        quadrantBMotion.Interval = TimeSpan.FromMilliseconds(1);

                        quadrantCMotion.IsEnabled = true;
                        quadrantCMotion.Start();
                        quadrantCMotion.Interval = TimeSpan.FromMilliseconds(1);
                        break;
                    default: break;
                }
            }
            else
            {
                // Reset puts the enumerator before the first entry, so the next MoveNext returns
                // it again and the timeline loops. With an empty list, every tick lands here, and
                // the timer keeps firing every 1 ms with nothing shown.
                dashBoardMovieEnumerator.Reset();
                dashBoardMotion.Interval = TimeSpan.FromMilliseconds(1);
            }

            // Requests a new render pass of the window after the visibility changes.
            this.InvalidateVisual();
            // Restarted on both branches, so dashboard switching continues for as long as the
            // window is open.
            dashBoardMotion.Start();
            dashBoardMotion.IsEnabled = true;
        }

        // Cuando se produzca el evento Loaded, comenzaremos la el bucle de las imágenes
        // When the Window Loaded event ocurrs the motion of the program starts
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Cargamos todos los dasboard
            //Load all dashBoards.
            ReadDashBoardsInTimeline();
            // Obtenemos el enumerador explicito, al que llamaremos para renovar los rollos
            // Obtain the Non-Generic explicit Enumerator, to use in in the image turning
            dashBoardMovieEnumerator = dashBoardMovie.GetEnumerator();

            // Primero configuramos el timer con un intervalo de 1 milisegundo, al iniciarse el bucle coge este intevalor, lo
            // que hará que salte el evento Tick inmediatamente y muestre la primera imagen sin esperar la primera vuelta
            // First we set the timer to 1 millisecond, this timers is used in the motion loop, in order to
            // show the first image without having to wait for the timer completes the interval
            dashBoardMotion.Interval = TimeSpan.FromMilliseconds(1);

            // Ponemos el timer en marcha
            //Finaly we start the motion timer
            dashBoardMotion.IsEnabled = true;
            // Started last, after the list is filled and the enumerator taken, because the first
            // tick, 1 ms later, calls MoveNext on that enumerator inside ShowDashboards.
            dashBoardMotion.Start();
        }
    }
}
