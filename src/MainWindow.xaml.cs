/*
 * Edits and plays a presentation project: a pool of URLs, six dashboard layouts whose lettered
 * quadrants each hold a timed URL list, and a timeline of at most five dashboards. Window_Loaded
 * must run InitializeNewProject before any handler, since that creates the project object and the
 * two timeline lists every other method uses. The timeline is kept as two index-parallel lists:
 * lstLayouts (the objects shown in lstPicture) and lstDashBoardTimeLine (name-only Dashboard
 * entries). project.TimeLine.Dashboards is rebuilt from the latter after each change. The region
 * string in txtRegion links the quadrant-click handlers to the add and remove buttons, and the
 * project is saved and opened as XML through SerializationHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Ultra_Presenter.Model;
using Ultra_Presenter.UC;
using System.Diagnostics;
using Microsoft.Win32;
using Ultra_Presenter.Util;
using System.Collections;
using System.IO;

namespace Ultra_Presenter
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The project being edited; replaced wholesale by InitializeNewProject and by
        /// BtnOpen_Click, so never cache a reference to it elsewhere.
        /// </summary>
        private Project project;
        /// <summary>
        /// Objects shown in lstPicture, one per timeline slot; index i here must always describe
        /// the same slot as index i of lstDashBoardTimeLine.
        /// </summary>
        private ArrayList lstLayouts;
        /// <summary>
        /// Name-only dashboards in timeline order; copied to project.TimeLine.Dashboards after each
        /// add or remove, so the project never holds this list itself.
        /// </summary>
        private List<Dashboard> lstDashBoardTimeLine;
        /// <summary>
        /// Last object assigned by one of the L*_TL_MouseMove handlers; null until the first drag,
        /// and AddDashboardToTimeline ignores drops while it is null.
        /// </summary>
        private object layout;
        /// <summary>
        /// Set false on deactivation and true on activation, so Window_Activated can tell a return
        /// to the window from other activations.
        /// </summary>
        private bool isWindowActived = false;
        /// <summary>
        /// Set by InitializeNewProject to the dashboard built from L1; dash2 to dash6 follow the
        /// same pattern for L2 to L6.
        /// </summary>
        private Dashboard dash1;
        private Dashboard dash2;
        private Dashboard dash3;
        private Dashboard dash4;
        private Dashboard dash5;
        private Dashboard dash6;

        public MainWindow()
        {
            // InitializeComponent must run first, as the lines below use webShow and the other
            // named controls it creates.
            InitializeComponent();
            // The resource is turned into a bitmap and written as PNG into a memory stream,
            // because the window Icon needs a WPF image source rather than a System.Drawing
            // object.
            System.Drawing.Bitmap bitmap = Properties.Resources.Time_Machine.ToBitmap();
            MemoryStream bitmapStream = new MemoryStream();
            bitmap.Save(bitmapStream, System.Drawing.Imaging.ImageFormat.Png);
            // Save leaves the stream position at its end; without rewinding, BitmapFrame.Create
            // would start reading after the last byte.
            bitmapStream.Seek(0, SeekOrigin.Begin);
            Icon = BitmapFrame.Create(bitmapStream);

            // Shows a start page in the embedded browser; LoadWaiting later swaps this browser
            // with the overlay.
            webShow.Navigate("http://presenter-home.example/ultrapresenter/");
        }

        /// <summary>
        /// Each quadrant-click handler writes a region key into txtRegion and shows that quadrant's
        /// URLs. The key must match a case label in BtnAddURLList_Click and BtnRemoveURLList_Click
        /// exactly, or those buttons fall through their switch and do nothing.
        /// </summary>
        private void L2_ChangedA(object sender, EventArgs e)
        {
            txtRegion.Text = "L2-A";
            dgURLsDashboadr.ItemsSource = L2.GetURLs(QuadrantName.A);
        }

        private void L1_ChangedD(object sender, EventArgs e)
        {
            txtRegion.Text = "L1-D";
            dgURLsDashboadr.ItemsSource = L1.GetURLs(QuadrantName.D);
        }

        private void L1_ChangedC(object sender, EventArgs e)
        {
            txtRegion.Text = "L1-C";
            dgURLsDashboadr.ItemsSource = L1.GetURLs(QuadrantName.C);
        }

        private void L1_ChangedB(object sender, EventArgs e)
        {
            txtRegion.Text = "L1-B";
            dgURLsDashboadr.ItemsSource = L1.GetURLs(QuadrantName.B);
        }

        private void L1_ChangedA(object sender, EventArgs e)
        {
            txtRegion.Text = "L1-A";
            dgURLsDashboadr.ItemsSource = L1.GetURLs(QuadrantName.A);
        }

        /// <summary>
        /// The drag source is L1_TL. After DoDragDrop returns, layout is set to a new Layout_1
        /// instance, which AddDashboardToTimeline later reads. The other five MouseMove handlers
        /// follow the same pattern, using the Link effect instead of Copy.
        /// </summary>
        private void L1_TL_MouseMove(object sender, MouseEventArgs e)
        {
            DragDrop.DoDragDrop(L1_TL, sender, DragDropEffects.Copy);
            layout = new Layout_1();
        }

        private void Rectangle_Drop(object sender, DragEventArgs e)
        {
            AddDashboardToTimeline();
        }

        /// <summary>
        /// Adds the last dragged layout as a new timeline slot, but only if its dashboard passes
        /// VerifyLayoutContent, which shows a message on failure.
        /// </summary>
        private void AddDashboardToTimeline()
        {
            if (layout == null)
            {
                return;
            }

            // Allows adding while the list holds 0 to 4 items, so the timeline tops out at five:
            // with 4 items the add goes through and makes 5, and with 5 the message below is
            // shown.
            if (lstPicture.Items.Count <= 4)
            {
                // The lookup key is layout.ToString(), which has to equal the Name stored for that
                // dashboard in project.Dashboards (set from L1.ToString() and the others in
                // InitializeNewProject).
                if (VerifyLayoutContent(layout.ToString(), true))
                {
                    lstLayouts.Add(layout);
                    // lstLayouts is an ArrayList and does not announce changes, so the source is
                    // cleared and reassigned to make lstPicture re-read it; assigning the same
                    // reference again would not refresh it.
                    lstPicture.ItemsSource = null;
                    lstPicture.ItemsSource = lstLayouts;

                    // Adding to both lists in the same step keeps them index-parallel;
                    // BtnRemoveDashBoard_Click relies on that.
                    lstDashBoardTimeLine.Add(new Dashboard() { Name = layout.ToString() });
                    project.TimeLine.Dashboards = lstDashBoardTimeLine.ToArray();
                }
            }
            else
            {
                MessageBox.Show("Limit exceded!");
            }
        }
        /// <summary>
        /// Finds the dashboard in project.Dashboards whose Name equals nome and returns true only
        /// if it has quadrants and every quadrant has at least one URL. Checks stop at the first
        /// failure, so at most one message is shown; showmsg false gives a silent check for
        /// TabPresenterPlayer_MouseLeftButtonUp.
        /// </summary>
        private bool VerifyLayoutContent(string nome,bool showmsg)
        {
            // No dashboard with that name gives null here, which is reported as having no
            // information.
            Dashboard dashPesq = project.Dashboards.Where(x => x.Name.Equals(nome)).FirstOrDefault();

            if (dashPesq == null)
            {
                if (showmsg)
                {
                    MessageBox.Show("The layout you are trying to add doen't have any information.");
                }
                return false;
            }

            if (dashPesq.Quadrants == null)
            {
                if (showmsg)
                {
                    MessageBox.Show("No quadrant has information.");
                }
                return false;
            }
            // A quadrant whose Urls is null or empty fails the whole dashboard. For example, a
            // dashboard where A has 2 URLs and B has none is rejected, and the message names B.
            foreach (Quadrant q in dashPesq.Quadrants)
            {
                if (q.Urls == null || q.Urls.Length <= 0)
                {
                    if (showmsg)
                    {
                        MessageBox.Show(String.Format("The quadrant '{0}' has no data.", q.Name.ToString()));
                    }
                    return false;
                }
            }
            return true;
        }

        private void L2_TL_MouseMove(object sender, MouseEventArgs e)
        {
            DragDrop.DoDragDrop(L2_TL, sender, DragDropEffects.Link);
            layout = new Layout_2();
        }

        private void L3_TL_MouseMove(object sender, MouseEventArgs e)
        {
            DragDrop.DoDragDrop(L3_TL, sender, DragDropEffects.Link);
            layout = new Layout_3();
        }

        private void L4_TL_MouseMove(object sender, MouseEventArgs e)
        {
            DragDrop.DoDragDrop(L4_TL, sender, DragDropEffects.Link);
            layout = new Layout_4();
        }

        private void L5_TL_MouseMove(object sender, MouseEventArgs e)
        {
            DragDrop.DoDragDrop(L5_TL, sender, DragDropEffects.Link);
            layout = new Layout_5();
        }

        private void L6_TL_MouseMove(object sender, MouseEventArgs e)
        {
            DragDrop.DoDragDrop(L6_TL, sender, DragDropEffects.Link);
            layout = new Layout_6();
        }

        /// <summary>
        /// The selected row index of lstPicture is used on both timeline lists, which is valid only
        /// because lstPicture is bound to lstLayouts and the two lists stay parallel.
        /// </summary>
        private void BtnRemoveDashBoard_Click(object sender, RoutedEventArgs e)
        {
            int index = lstPicture.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected, and then nothing is removed.
            if (index > -1)
            {
                lstLayouts.RemoveAt(index);
                lstPicture.ItemsSource = null;
                lstPicture.ItemsSource = lstLayouts;

                lstDashBoardTimeLine.RemoveAt(index);
                project.TimeLine.Dashboards = lstDashBoardTimeLine.ToArray();
            }
        }

        /// <summary>
        /// Adds the typed text to the project's URL pool. Only an exactly empty box is rejected, so
        /// text made only of spaces is accepted.
        /// </summary>
        private void BtnAddURL_Click(object sender, RoutedEventArgs e)
        {
            if (txtURL.Text.Equals(String.Empty))
            {
                MessageBox.Show(this, "URL name is missing!", Properties.Resources.SysName, MessageBoxButton.OK, MessageBoxImage.Warning);
                txtURL.Focus();
            }
            else
            {
                Url url = new Url()
                {
                    Name = txtURL.Text
                };
                List<Url> lst;
                // project.Urls is an array that may be null in a new project; it is copied to a
                // list, extended and turned back into a new array. So dgURLs must be pointed at
                // the new array, or it would keep showing the old one.
                if (project.Urls != null)
                {
                    lst = project.Urls.ToList<Url>();
                }
                else
                {
                    lst = new List<Url>();
                }
                lst.Add(url);
                project.Urls = lst.ToArray();
                dgURLs.ItemsSource = project.Urls;

                // The box is cleared and refocused so the next URL can be typed at once.
                txtURL.Text = String.Empty;
                txtURL.Focus();
            }
        }

        /// <summary>
        /// project.Urls is replaced by a new array on each add or remove, so the combo box is
        /// re-bound to the current array every time this tab is clicked.
        /// </summary>
        private void TabSetupDashBoard_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            cboURLs.DisplayMemberPath = "Name";
            cboURLs.ItemsSource = project.Urls;
        }

        /// <summary>
        /// Copies the trimmed name fields into the project; it must run before serializing so the
        /// file holds the current text.
        /// </summary>
        private void SaveDataToProject()
        {
            project.Name = txtProjectName.Text.Trim();
            project.UserName = txtUserName.Text.Trim();
        }

        /// <summary>
        /// Saves to txtProjectPath if one is set; otherwise asks for a file and remembers it there,
        /// so later saves skip the dialog. Cancelling the dialog saves nothing and leaves the path
        /// empty.
        /// </summary>
        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            // This check returns before the first LoadWaiting call, so the overlay is never left
            // showing on this path.
            if (txtProjectName.Text.Trim().Equals(String.Empty))
            {
                MessageBox.Show(this, "Project name is missing!", Properties.Resources.SysName, MessageBoxButton.OK, MessageBoxImage.Warning);
                txtProjectName.Focus();
                return;
            }

            // First of two LoadWaiting calls: this one shows the overlay, and the call at the end
            // of the method hides it again.
            LoadWaiting();

            SaveDataToProject();
            if (txtProjectPath.Text.Trim().Equals(String.Empty))
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "Ultra Presenter|*.xml";
                sfd.Title = "Save your project to a file...";
                sfd.FileName = txtProjectName.Text + ".xml";
                // ShowDialog returns a nullable bool; it is cast to bool, and only a true result
                // goes on to save.
                if ((bool)sfd.ShowDialog())
                {
                    if (!sfd.FileName.Equals(String.Empty))
                    {
                        txtProjectPath.Text = sfd.FileName;
                        SerializationHelper.Serialize(project, sfd.FileName);
                    }
                }
            }
            else
            {
                SerializationHelper.Serialize(project, txtProjectPath.Text);
            }
            LoadWaiting();
        }

        /// <summary>
        /// Copies the loaded project into the controls: text fields, the URL grid, quadrant
        /// contents for each known layout name, and the timeline. It expects the timeline lists to
        /// have just been emptied by InitializeNewProject, as BtnOpen_Click does, since it appends
        /// to them.
        /// </summary>
        private void LoadProject()
        {
            txtProjectName.Text = project.Name;
            txtUserName.Text = project.UserName;

            txtProjectNameSummary.Text = project.Name;
            txtUserNameSummary.Text = project.UserName;

            dgURLs.ItemsSource = project.Urls;

            // Each stored dashboard is matched by its full type name; a name not listed below is
            // skipped without error.
            foreach (Dashboard d in project.Dashboards)
            {
                switch (d.Name)
                {
                    case "Ultra_Presenter.UC.Layout_1":
                        foreach (Quadrant q in d.Quadrants)
                        {
                            L1.SetQuadrant(q);
                        }
                        break;
                    case "Ultra_Presenter.UC.Layout_2":
                        foreach (Quadrant q in d.Quadrants)
                        {
                            L2.SetQuadrant(q);
                        }
                        break;
                    case "Ultra_Presenter.UC.Layout_3":
                        foreach (Quadrant q in d.Quadrants)
                        {
                            L3.SetQuadrant(q);
                        }
                        break;
                    case "Ultra_Presenter.UC.Layout_4":
                        foreach (Quadrant q in d.Quadrants)
                        {
                            L4.SetQuadrant(q);
                        }
                        break;
                    case "Ultra_Presenter.UC.Layout_5":
                        foreach (Quadrant q in d.Quadrants)
                        {
                            L5.SetQuadrant(q);
                        }
                        break;
                    case "Ultra_Presenter.UC.Layout_6":
                        foreach (Quadrant q in d.Quadrants)
                        {
                            L6.SetQuadrant(q);
                        }
                        break;
                }

            }

            // A project saved with an empty timeline may have a null array here, and then no
            // timeline slots are rebuilt.
            if (project.TimeLine.Dashboards != null)
            {
                // foreach reads the array reference once, so replacing project.TimeLine.Dashboards
                // inside the loop does not change what is being iterated. The loop ends with the
                // field holding a new array built from lstDashBoardTimeLine.
                foreach (Dashboard d in project.TimeLine.Dashboards)
                {
                    // A fresh instance is created from the stored type name via Type.GetType, so
                    // the stored name must resolve to a type (for example
                    // "Ultra_Presenter.UC.Layout_3"); otherwise Type.GetType returns null.
                    var o = Activator.CreateInstance(Type.GetType(d.Name));

                    lstLayouts.Add(o);
                    lstPicture.ItemsSource = null;
                    lstPicture.ItemsSource = lstLayouts;

                    lstDashBoardTimeLine.Add(new Dashboard() { Name = o.ToString() });
                    project.TimeLine.Dashboards = lstDashBoardTimeLine.ToArray();
                }
            }
        }

        private void BtnOpen_Click(object sender, RoutedEventArgs e)
        {
            LoadWaiting();

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Ultra Presenter|*.xml";
            ofd.Title = "Open your project...";
            ofd.FileName = String.Empty;
            if ((bool)ofd.ShowDialog())
            {
                try
                {
                    // The file is read first, so one that fails to read or parse leaves the
                    // current project as it was. The controls and lists are reset next, and only
                    // then is the project field replaced, as the reset would discard it.
                    Project opened = SerializationHelper.Deserialize(ofd.FileName);
                    InitializeNewProject();
                    project = opened;
                    txtProjectPath.Text = ofd.FileName;

                    LoadProject();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, Properties.Resources.SysName, MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            // One toggle for every outcome (opened, failed or cancelled) hides the overlay again,
            // as in BtnSave_Click.
            LoadWaiting();
        }

        /// <summary>
        /// Toggles between the overlay and the web view rather than setting a fixed state, so
        /// callers must call it an even number of times on every path or the overlay stays up.
        /// </summary>
        private void LoadWaiting()
        {
            if (overLap.Visibility == Visibility.Visible)
            {
                this.webShow.Visibility = Visibility.Visible;
                this.overLap.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.webShow.Visibility = Visibility.Collapsed;
                this.overLap.Visibility = Visibility.Visible;
            }

            // Forces a layout pass at once, so the changed visibility is measured and arranged
            // before the caller's work continues.
            this.UpdateLayout();
        }

        /// <summary>
        /// Shows the overlay, resets everything and hides the overlay again with the second toggle.
        /// </summary>
        private void BtnNew_Click(object sender, RoutedEventArgs e)
        {
            LoadWaiting();
            InitializeNewProject();
            LoadWaiting();
        }

        /// <summary>
        /// Resets the project and every control to an empty state. It rebuilds project.Dashboards
        /// with six entries in L1 to L6 order, one per layout control, each named by the control's
        /// ToString() and holding the quadrants from its GetQuadrants().
        /// </summary>
        private void InitializeNewProject()
        {
            // A new TimeLine is attached right away, since LoadProject, LoadListDashboardSummary
            // and the timeline edits read project.TimeLine without a null check.
            project = new Project();
            project.TimeLine = new TimeLine();
            // New empty lists restart the parallel-index rule between lstDashBoardTimeLine and
            // lstLayouts.
            lstDashBoardTimeLine = new List<Dashboard>();
            lstLayouts = new ArrayList();

            txtProjectName.Text = project.Name;
            // The user name field defaults to the current Windows account name rather than
            // anything from the project.
            txtUserName.Text = Environment.UserName;
            txtProjectPath.Text = String.Empty;

            dgURLs.ItemsSource = null;
            dgURLsDashboadr.ItemsSource = null;
            lstPicture.ItemsSource = null;

            lstPathSummary_Copy.ItemsSource = null;
            lstPathSummary.ItemsSource = null;

            // The controls are reset before GetQuadrants is called below, so the new dashboards
            // take the emptied quadrant data.
            L1.ResetControl();
            L2.ResetControl();
            L3.ResetControl();
            L4.ResetControl();
            L5.ResetControl();
            L6.ResetControl();

            // These Name values are what VerifyLayoutContent looks up with layout.ToString() and
            // what LoadProject switches on, so any change to them must keep those in step.
            List<Dashboard> lstDashboard = new List<Dashboard>();
            dash1 = new Dashboard() { Name = L1.ToString(), Quadrants = L1.GetQuadrants() };
            dash2 = new Dashboard() { Name = L2.ToString(), Quadrants = L2.GetQuadrants() };
            dash3 = new Dashboard() { Name = L3.ToString(), Quadrants = L3.GetQuadrants() };
            dash4 = new Dashboard() { Name = L4.ToString(), Quadrants = L4.GetQuadrants() };
            dash5 = new Dashboard() { Name = L5.ToString(), Quadrants = L5.GetQuadrants() };
            dash6 = new Dashboard() { Name = L6.ToString(), Quadrants = L6.GetQuadrants() };

            lstDashboard.Add(dash1);
            lstDashboard.Add(dash2);
            lstDashboard.Add(dash3);
            lstDashboard.Add(dash4);
            lstDashboard.Add(dash5);
            lstDashboard.Add(dash6);

            project.Dashboards = lstDashboard.ToArray();
        }

        /// <summary>
        /// Removes the selected URL from the project's pool by copying the array to a list and
        /// back. Quadrant entries are built from the URL's text in BtnAddURLList_Click, so entries
        /// already placed in quadrants stay as they were.
        /// </summary>
        private void BtnRemoveURL_Click(object sender, RoutedEventArgs e)
        {
            if (dgURLs.SelectedIndex > -1)
            {
                int i = dgURLs.SelectedIndex;
                var lst = project.Urls.ToList<Url>();
                lst.RemoveAt(i);
                project.Urls = lst.ToArray();
                dgURLs.ItemsSource = project.Urls;
            }
        }

        /// <summary>
        /// Adds the chosen URL with its timer to the quadrant named in txtRegion, after checking in
        /// order: region, URL and timer.
        /// </summary>
        private void BtnAddURLList_Click(object sender, RoutedEventArgs e)
        {
            Int32 number;
            if (txtRegion.Text.Trim().Equals(String.Empty))
            {
                MessageBox.Show(this, "The dashboard region must be selected!", Properties.Resources.SysName, MessageBoxButton.OK, MessageBoxImage.Warning);
                txtRegion.Focus();
            }
            else if(cboURLs.Text.Trim().Equals(String.Empty))
            {
                MessageBox.Show(this, "The URL must be selected!", Properties.Resources.SysName, MessageBoxButton.OK, MessageBoxImage.Warning);
                cboURLs.Focus();
            }
            else if(!Int32.TryParse(txtTimer.Text, out number))
            {
                MessageBox.Show(this, "The timer value is invalid!", Properties.Resources.SysName, MessageBoxButton.OK, MessageBoxImage.Warning);
                txtTimer.Focus();
            }
            else
            {
                // Each case adds a new Url (Name from the combo text, Time from the timer) and
                // then re-binds the grid to that quadrant's list so the new row shows. For
                // example, region "L3-B" with timer "20" adds a 20-second entry to L3's quadrant
                // B. A region string without a case adds nothing.
                switch(txtRegion.Text.Trim())
                {
                    case "L1-A":
                        L1.AddURL(new Url() { Name = cboURLs.Text, Time = Convert.ToInt32(txtTimer.Text) }, QuadrantName.A);
                        dgURLsDashboadr.ItemsSource = L1.GetURLs(QuadrantName.A);
                        break;
                    case "L1-B":
                        L1.AddURL(new Url() { Name = cboURLs.Text, Time = Convert.ToInt32(txtTimer.Text) }, QuadrantName.B);
                        dgURLsDashboadr.ItemsSource = L1.GetURLs(QuadrantName.B);
                        break;
                    case "L1-C":
                        L1.AddURL(new Url() { Name = cboURLs.Text, Time = Convert.ToInt32(txtTimer.Text) }, QuadrantName.C);
                        dgURLsDashboadr.ItemsSource = L1.GetURLs(QuadrantName.C);
                        break;
                    case "L1-D":
                        L1.AddURL(new Url() { Name = cboURLs.Text, Time = Convert.ToInt32(txtTimer.Text) }, QuadrantName.D);
                        dgURLsDashboadr.ItemsSource = L1.GetURLs(QuadrantName.D);
                        break;
                    case "L2-A":
                        L2.AddURL(new Url() { Name = cboURLs.Text, Time = Convert.ToInt32(txtTimer.Text) }, QuadrantName.A);
                        dgURLsDashboadr.ItemsSource = L2.GetURLs(QuadrantName.A);
                        break;
                    case "L3-A":
                        L3.AddURL(new Url() { Name = cboURLs.Text, Time = Convert.ToInt32(txtTimer.Text) }, QuadrantName.A);
                        dgURLsDashboadr.ItemsSource = L3.GetURLs(QuadrantName.A);
                        break;
                    case "L3-B":
                        L3.AddURL(new Url() { Name = cboURLs.Text, Time = Convert.ToInt32(txtTimer.Text) }, QuadrantName.B);
                        dgURLsDashboadr.ItemsSource = L3.GetURLs(QuadrantName.B);
                        break;
                    case "L3-C":
                        L3.AddURL(new Url() { Name = cboURLs.Text, Time = Convert.ToInt32(txtTimer.Text) }, QuadrantName.C);
                        dgURLsDashboadr.ItemsSource = L3.GetURLs(QuadrantName.C);
                        break;
                    case "L4-A":
                        L4.AddURL(new Url() { Name = cboURLs.Text, Time = Convert.ToInt32(txtTimer.Text) }, QuadrantName.A);
                        dgURLsDashboadr.ItemsSource = L4.GetURLs(QuadrantName.A);
                        break;
                    case "L4-B":
                        L4.AddURL(new Url() { Name = cboURLs.Text, Time = Convert.ToInt32(txtTimer.Text) }, QuadrantName.B);
                        dgURLsDashboadr.ItemsSource = L4.GetURLs(QuadrantName.B);
                        break;
                    case "L5-A":
                        L5.AddURL(new Url() { Name = cboURLs.Text, Time = Convert.ToInt32(txtTimer.Text) }, QuadrantName.A);
                        dgURLsDashboadr.ItemsSource = L5.GetURLs(QuadrantName.A);
                        break;
                    case "L5-B":
                        L5.AddURL(new Url() { Name = cboURLs.Text, Time = Convert.ToInt32(txtTimer.Text) }, QuadrantName.B);
                        dgURLsDashboadr.ItemsSource = L5.GetURLs(QuadrantName.B);
                        break;
                    case "L6-A":
                        L6.AddURL(new Url() { Name = cboURLs.Text, Time = Convert.ToInt32(txtTimer.Text) }, QuadrantName.A);
                        dgURLsDashboadr.ItemsSource = L6.GetURLs(QuadrantName.A);
                        break;
                    case "L6-B":
                        L6.AddURL(new Url() { Name = cboURLs.Text, Time = Convert.ToInt32(txtTimer.Text) }, QuadrantName.B);
                        dgURLsDashboadr.ItemsSource = L6.GetURLs(QuadrantName.B);
                        break;
                    case "L6-C":
                        L6.AddURL(new Url() { Name = cboURLs.Text, Time = Convert.ToInt32(txtTimer.Text) }, QuadrantName.C);
                        dgURLsDashboadr.ItemsSource = L6.GetURLs(QuadrantName.C);
                        break;
                }
            }
        }

        /// <summary>
        /// The project is created before the handlers are attached, since every handler below reads
        /// project or the timeline lists.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            InitializeNewProject();

            // The handlers take EventArgs rather than MouseButtonEventArgs; delegate parameter
            // contravariance lets them be wrapped in MouseButtonEventHandler.
            L1.ChangedA += new MouseButtonEventHandler(L1_ChangedA);
            L1.ChangedB += new MouseButtonEventHandler(L1_ChangedB);
            L1.ChangedC += new MouseButtonEventHandler(L1_ChangedC);
            L1.ChangedD += new MouseButtonEventHandler(L1_ChangedD);
            L2.ChangedA += new MouseButtonEventHandler(L2_ChangedA);
            L3.ChangedA += new MouseButtonEventHandler(L3_ChangedA);
            L3.ChangedB += new MouseButtonEventHandler(L3_ChangedB);
            L3.ChangedC += new MouseButtonEventHandler(L3_ChangedC);
            L4.ChangedA += new MouseButtonEventHandler(L4_ChangedA);
            L4.ChangedB += new MouseButtonEventHandler(L4_ChangedB);
            L5.ChangedA += new MouseButtonEventHandler(L5_ChangedA);
            L5.ChangedB += new MouseButtonEventHandler(L5_ChangedB);
            L6.ChangedA += new MouseButtonEventHandler(L6_ChangedA);
            L6.ChangedB += new MouseButtonEventHandler(L6_ChangedB);
            L6.ChangedC += new MouseButtonEventHandler(L6_ChangedC);

        }

        /// <summary>
        /// Same pattern as the other quadrant handlers: the key "L6-C" must match the case labels
        /// in the add and remove switches.
        /// </summary>
        private void L6_ChangedC(object sender, EventArgs e)
        {
            txtRegion.Text = "L6-C";
            dgURLsDashboadr.ItemsSource = L6.GetURLs(QuadrantName.C);
        }

        private void L6_ChangedB(object sender, EventArgs e)
        {
            txtRegion.Text = "L6-B";
            dgURLsDashboadr.ItemsSource = L6.GetURLs(QuadrantName.B);
        }

        private void L6_ChangedA(object sender, EventArgs e)
        {
            txtRegion.Text = "L6-A";
            dgURLsDashboadr.ItemsSource = L6.GetURLs(QuadrantName.A);
        }

        private void L5_ChangedB(object sender, EventArgs e)
        {
            txtRegion.Text = "L5-B";
            dgURLsDashboadr.ItemsSource = L5.GetURLs(QuadrantName.B);
        }

        private void L5_ChangedA(object sender, EventArgs e)
        {
            txtRegion.Text = "L5-A";
            dgURLsDashboadr.ItemsSource = L5.GetURLs(QuadrantName.A);
        }

        private void L4_ChangedB(object sender, EventArgs e)
        {
            txtRegion.Text = "L4-B";
            dgURLsDashboadr.ItemsSource = L4.GetURLs(QuadrantName.B);
        }

        private void L4_ChangedA(object sender, EventArgs e)
        {
            txtRegion.Text = "L4-A";
            dgURLsDashboadr.ItemsSource = L4.GetURLs(QuadrantName.A);
        }

        private void L3_ChangedC(object sender, EventArgs e)
        {
            txtRegion.Text = "L3-C";
            dgURLsDashboadr.ItemsSource = L3.GetURLs(QuadrantName.C);
        }

        private void L3_ChangedB(object sender, EventArgs e)
        {
            txtRegion.Text = "L3-B";
            dgURLsDashboadr.ItemsSource = L3.GetURLs(QuadrantName.B);
        }

        private void L3_ChangedA(object sender, EventArgs e)
        {
            txtRegion.Text = "L3-A";
            dgURLsDashboadr.ItemsSource = L3.GetURLs(QuadrantName.A);

        }

        /// <summary>
        /// When the window becomes active again while the URL setup tab is selected, the URL box is
        /// filled with the clipboard text, so a URL copied elsewhere is ready to add. Whatever was
        /// typed in the box is overwritten.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            if(tabSetupURL.IsSelected)
            {
                // isWindowActived starts false and Window_Deactivated sets it false again, so the
                // paste happens on the first activation and on each return after deactivation.
                if (!isWindowActived)
                {
                    txtURL.Text = Clipboard.GetText();
                }
            }
            isWindowActived = true;
        }

        private void Window_Deactivated(object sender, EventArgs e)
        {
            isWindowActived = false;
        }

        private void BtnRemoveURLList_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is removed when no row is selected (SelectedIndex -1).
            int i = dgURLsDashboadr.SelectedIndex;
            if (i < 0)
            {
                return;
            }

            // The row index comes from dgURLsDashboadr, which the quadrant handlers and
            // BtnAddURLList_Click fill from the same quadrant named by txtRegion, so i points into
            // that quadrant's list.
            switch (txtRegion.Text.Trim())
            {
                case "L1-A":
                    L1.RemoveURL(QuadrantName.A,i);
                    dgURLsDashboadr.ItemsSource = L1.GetURLs(QuadrantName.A);
                    break;
                case "L1-B":
                    L1.RemoveURL(QuadrantName.B,i);
                    dgURLsDashboadr.ItemsSource = L1.GetURLs(QuadrantName.B);
                    break;
                case "L1-C":
                    L1.RemoveURL(QuadrantName.C,i);
                    dgURLsDashboadr.ItemsSource = L1.GetURLs(QuadrantName.C);
                    break;
                case "L1-D":
                    L1.RemoveURL(QuadrantName.D,i);
                    dgURLsDashboadr.ItemsSource = L1.GetURLs(QuadrantName.D);
                    break;
                case "L2-A":
                    L2.RemoveURL(QuadrantName.A, i);
                    dgURLsDashboadr.ItemsSource = L2.GetURLs(QuadrantName.A);
                    break;
                case "L3-A":
                    L3.RemoveURL(QuadrantName.A, i);
                    dgURLsDashboadr.ItemsSource = L3.GetURLs(QuadrantName.A);
                    break;
                case "L3-B":
                    L3.RemoveURL(QuadrantName.B, i);
                    dgURLsDashboadr.ItemsSource = L3.GetURLs(QuadrantName.B);
                    break;
                case "L3-C":
                    L3.RemoveURL(QuadrantName.C, i);
                    dgURLsDashboadr.ItemsSource = L3.GetURLs(QuadrantName.C);
                    break;
                case "L4-A":
                    L4.RemoveURL(QuadrantName.A, i);
                    dgURLsDashboadr.ItemsSource = L4.GetURLs(QuadrantName.A);
                    break;
                case "L4-B":
                    L4.RemoveURL(QuadrantName.B, i);
                    dgURLsDashboadr.ItemsSource = L4.GetURLs(QuadrantName.B);
                    break;
                case "L5-A":
                    L5.RemoveURL(QuadrantName.A, i);
                    dgURLsDashboadr.ItemsSource = L5.GetURLs(QuadrantName.A);
                    break;
                case "L5-B":
                    L5.RemoveURL(QuadrantName.B, i);
                    dgURLsDashboadr.ItemsSource = L5.GetURLs(QuadrantName.B);
                    break;
                case "L6-A":
                    L6.RemoveURL(QuadrantName.A, i);
                    dgURLsDashboadr.ItemsSource = L6.GetURLs(QuadrantName.A);
                    break;
                case "L6-B":
                    L6.RemoveURL(QuadrantName.B, i);
                    dgURLsDashboadr.ItemsSource = L6.GetURLs(QuadrantName.B);
                    break;
                case "L6-C":
                    L6.RemoveURL(QuadrantName.C, i);
                    dgURLsDashboadr.ItemsSource = L6.GetURLs(QuadrantName.C);
                    break;
            }
        }

        /// <summary>
        /// Dropping on the image does the same as dropping on the rectangle; both only add the last
        /// dragged layout.
        /// </summary>
        private void Image_Drop(object sender, DragEventArgs e)
        {
            AddDashboardToTimeline();
        }

        private void BtnPlayer_Click(object sender, RoutedEventArgs e)
        {
            ShowPresenterPlayer();
        }

        private void ImgPlay_MouseUp(object sender, MouseButtonEventArgs e)
        {
            ShowPresenterPlayer();
        }

        /// <summary>
        /// Opens the player for the current project as a modal window, so this window is blocked
        /// until the player closes. Only the two listed window types open anything; any other
        /// non-empty combo text does nothing.
        /// </summary>
        private void ShowPresenterPlayer()
        {
            if (!cboWindowType.Text.Equals(String.Empty))
            {
                PresenterPayer pw = new PresenterPayer(this.project);
                pw.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                pw.ShowInTaskbar = false;

                switch (cboWindowType.Text)
                {
                    // Full Screen removes the window border and maximizes. Normal Screen keeps a
                    // single border and is also maximized.
                    case "Full Screen":
                        pw.WindowStyle = WindowStyle.None;
                        pw.WindowState = WindowState.Maximized;
                        pw.Focus();
                        pw.ShowDialog();
                        break;
                    case "Normal Screen":
                        pw.WindowStyle = WindowStyle.SingleBorderWindow;
                        pw.WindowState = WindowState.Maximized;
                        pw.Focus();
                        pw.ShowDialog();
                        break;
                }
            }
            else
            {
                MessageBox.Show(this, "Select the 'Open Player As...' option!", Properties.Resources.SysName, MessageBoxButton.OK, MessageBoxImage.Warning);
                cboWindowType.Focus();
            }
        }

        /// <summary>
        /// Refreshes the summary text and enables the play controls only when the timeline has at
        /// least one slot and every slot's dashboard passes VerifyLayoutContent silently.
        /// </summary>
        private void TabPresenterPlayer_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            txtProjectNameSummary.Text = project.Name;
            txtUserNameSummary.Text = project.UserName;

            // With an empty timeline, or a slot that fails the check, the method returns before
            // LoadListDashboardSummary, so the summary lists keep their previous content.
            if (!(lstDashBoardTimeLine.Count > 0))
            {
                imgPlay.IsEnabled = false;
                BtnPlayer.IsEnabled = false;
                return;
            }
            else
            {
                foreach (Dashboard d in lstDashBoardTimeLine)
                {
                    if (!VerifyLayoutContent(d.Name,false))
                    {
                        imgPlay.IsEnabled = false;
                        BtnPlayer.IsEnabled = false;
                        return;
                    }
                }
            }

            imgPlay.IsEnabled = true;
            BtnPlayer.IsEnabled = true;

            LoadListDashboardSummary();
        }

        /// <summary>
        /// Builds two lists with one entry per timeline slot at the same index: a new layout
        /// instance created from the stored type name, and a 100 by 100 TextBlock with that
        /// dashboard's URL counts. Each list is bound to its own list control.
        /// </summary>
        private void LoadListDashboardSummary()
        {
            ArrayList listBoard = new ArrayList();
            ArrayList listTextblock = new ArrayList();
            TextBlock textblock = null;

            // A null timeline array leaves both summary lists as they were.
            if (project.TimeLine.Dashboards != null)
            {
                foreach (Dashboard d in project.TimeLine.Dashboards)
                {
                    var o = Activator.CreateInstance(Type.GetType(d.Name));

                    textblock = new TextBlock();
                    textblock.Width = 100;
                    textblock.Height = 100;
                    textblock.Text = GetDashboardSummary(d);

                    listBoard.Add(o);
                    listTextblock.Add(textblock);
                }
                // The lists are new ArrayLists, and the sources are cleared before reassigning, as
                // elsewhere, so the controls re-read them.
                lstPathSummary_Copy.ItemsSource = null;
                lstPathSummary_Copy.ItemsSource = listTextblock;

                lstPathSummary.ItemsSource = null;
                lstPathSummary.ItemsSource = listBoard;
            }
        }

        /// <summary>
        /// Only item.Name is used to pick the layout; the counts and total time come from the live
        /// controls L1 to L6, not from the Dashboard passed in. A name with no case gives an empty
        /// string.
        /// </summary>
        private string GetDashboardSummary(Dashboard item)
        {
            string txt = String.Empty;
            switch (item.Name)
            {
                case "Ultra_Presenter.UC.Layout_1":
                    int totalA = L1.GetURLs(QuadrantName.A).Length;
                    int totalB = L1.GetURLs(QuadrantName.B).Length;
                    int totalC = L1.GetURLs(QuadrantName.C).Length;
                    int totalD = L1.GetURLs(QuadrantName.D).Length;
                    int time = L1.GetTotalTime();

                    // Counts above 1 get "Urls" and anything else gets "Url", so 3 gives "A = 3
                    // Urls" and 0 gives "A = 0 Url".
                    txt = "A = " + (totalA > 1 ? totalA.ToString() + " Urls\n" : totalA.ToString() + " Url\n");
                    txt += "B = " + (totalB > 1 ? totalB.ToString() + " Urls\n" : totalB.ToString() + " Url\n");
                    txt += "C = " + (totalC > 1 ? totalC.ToString() + " Urls\n" : totalC.ToString() + " Url\n");
                    txt += "D = " + (totalD > 1 ? totalD.ToString() + " Urls\n" : totalD.ToString() + " Url\n");
                    // Blank lines pad every layout's text to six lines before the total is added:
                    // L1 has four count lines plus one blank, L2 one plus four, L3 and L6 three
                    // plus two, and L4 and L5 two plus three.
                    txt += "\n";
                    txt += "Total = " + time.ToString() + " sec.";
                    break;
                case "Ultra_Presenter.UC.Layout_2":
                    totalA = L2.GetURLs(QuadrantName.A).Length;
                    time = L2.GetTotalTime();

                    txt = "A = " + (totalA > 1 ? totalA.ToString() + " Urls\n" : totalA.ToString() + " Url\n");
                    txt += "\n";
                    txt += "\n";
                    txt += "\n";
                    txt += "\n";
                    txt += "Total = " + time.ToString() + " sec.";
                    break;
                case "Ultra_Presenter.UC.Layout_3":
                    totalA = L3.GetURLs(QuadrantName.A).Length;
                    totalB = L3.GetURLs(QuadrantName.B).Length;
                    totalC = L3.GetURLs(QuadrantName.C).Length;
                    time = L3.GetTotalTime();

                    txt = "A = " + (totalA > 1 ? totalA.ToString() + " Urls\n" : totalA.ToString() + " Url\n");
                    txt += "B = " + (totalB > 1 ? totalB.ToString() + " Urls\n" : totalB.ToString() + " Url\n");
                    txt += "C = " + (totalC > 1 ? totalC.ToString() + " Urls\n" : totalC.ToString() + " Url\n");
                    txt += "\n";
                    txt += "\n";
                    txt += "Total = " + time.ToString() + " sec.";
                    break;
                case "Ultra_Presenter.UC.Layout_4":
                    totalA = L4.GetURLs(QuadrantName.A).Length;
                    totalB = L4.GetURLs(QuadrantName.B).Length;
                    time = L4.GetTotalTime();

                    txt = "A = " + (totalA > 1 ? totalA.ToString() + " Urls\n" : totalA.ToString() + " Url\n");
                    txt += "B = " + (totalB > 1 ? totalB.ToString() + " Urls\n" : totalB.ToString() + " Url\n");
                    txt += "\n";
                    txt += "\n";
                    txt += "\n";
                    txt += "Total = " + time.ToString() + " sec.";
                    break;
                case "Ultra_Presenter.UC.Layout_5":
                    totalA = L5.GetURLs(QuadrantName.A).Length;
                    totalB = L5.GetURLs(QuadrantName.B).Length;
                    time = L5.GetTotalTime();

                    txt = "A = " + (totalA > 1 ? totalA.ToString() + " Urls\n" : totalA.ToString() + " Url\n");
                    txt += "B = " + (totalB > 1 ? totalB.ToString() + " Urls\n" : totalB.ToString() + " Url\n");
                    txt += "\n";
                    txt += "\n";
                    txt += "\n";
                    txt += "Total = " + time.ToString() + " sec.";
                    break;
                case "Ultra_Presenter.UC.Layout_6":
                    totalA = L6.GetURLs(QuadrantName.A).Length;
                    totalB = L6.GetURLs(QuadrantName.B).Length;
                    totalC = L6.GetURLs(QuadrantName.C).Length;
                    time = L6.GetTotalTime();

                    txt = "A = " + (totalA > 1 ? totalA.ToString() + " Urls\n" : totalA.ToString() + " Url\n");
                    txt += "B = " + (totalB > 1 ? totalB.ToString() + " Urls\n" : totalB.ToString() + " Url\n");
                    txt += "C = " + (totalC > 1 ? totalC.ToString() + " Urls\n" : totalC.ToString() + " Url\n");
                    txt += "\n";
                    txt += "\n";
                    txt += "Total = " + time.ToString() + " sec.";
                    break;
            }
            return txt;
        }

        /// <summary>
        /// Hands the link's absolute URI to Process.Start instead of navigating inside the app;
        /// marking the event handled stops it from being passed on.
        /// </summary>
        private void LnkSobreURL_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }
    }
}
