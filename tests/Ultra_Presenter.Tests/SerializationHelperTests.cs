/*
 * Checks that SerializationHelper writes a Project to a file and reads it back with its names,
 * urls, dashboards, quadrants and timeline intact, and that opening a file holding other XML, or a
 * path that no longer exists, fails with one fixed message. Each test makes its own temp file with
 * Path.GetTempFileName and deletes it itself.
 */
using System;
using System.IO;
using Ultra_Presenter.Model;
using Ultra_Presenter.Util;
using Xunit;

namespace Ultra_Presenter.Tests
{
    /// <summary>
    /// Save and Open of a project file.
    /// </summary>
    public class SerializationHelperTests
    {
        /// <summary>
        /// Gives each quadrant exactly one Url, so the asserts can read its address and time at
        /// index 0 after the round trip.
        /// </summary>
        private static Quadrant NewQuadrant(QuadrantName name, string url, int time)
        {
            return new Quadrant() { Name = name, Urls = new Url[] { new Url() { Name = url, Time = time } } };
        }

        [Fact]
        public void SaveThenOpenGivesBackTheProject()
        {
            // All four quadrants, A to D with times 10 to 40, so the checks below prove that every
            // enum name and time comes back in the same order.
            Dashboard layout1 = new Dashboard()
            {
                Name = "Ultra_Presenter.UC.Layout_1",
                Quadrants = new Quadrant[]
                {
                    NewQuadrant(QuadrantName.A, "http://a.example/", 10),
                    NewQuadrant(QuadrantName.B, "http://b.example/", 20),
                    NewQuadrant(QuadrantName.C, "http://c.example/", 30),
                    NewQuadrant(QuadrantName.D, "http://d.example/", 40)
                }
            };
            // The timeline lists Layout_3 before Layout_1, an order unlike the Dashboards array,
            // so the later check proves that order is kept.
            Project project = new Project()
            {
                Name = "Demo",
                UserName = "user",
                Urls = new Url[] { new Url() { Name = "http://a.example/" }, new Url() { Name = "http://b.example/" } },
                Dashboards = new Dashboard[] { layout1 },
                TimeLine = new TimeLine()
                {
                    Dashboards = new Dashboard[]
                    {
                        new Dashboard() { Name = "Ultra_Presenter.UC.Layout_3" },
                        new Dashboard() { Name = "Ultra_Presenter.UC.Layout_1" }
                    }
                }
            };
            string path = Path.GetTempFileName();

            SerializationHelper.Serialize(project, path);
            Project opened = SerializationHelper.Deserialize(path);
            // The file is deleted before the asserts, so a failing assert still leaves no temp
            // file behind.
            File.Delete(path);

            Assert.Equal("Demo", opened.Name);
            Assert.Equal("user", opened.UserName);
            Assert.Equal(new[] { "http://a.example/", "http://b.example/" }, Array.ConvertAll(opened.Urls, u => u.Name));
            Dashboard dashboard = Assert.Single(opened.Dashboards);
            Assert.Equal("Ultra_Presenter.UC.Layout_1", dashboard.Name);
            Assert.Equal(new[] { QuadrantName.A, QuadrantName.B, QuadrantName.C, QuadrantName.D }, Array.ConvertAll(dashboard.Quadrants, q => q.Name));
            Assert.Equal(new[] { 10, 20, 30, 40 }, Array.ConvertAll(dashboard.Quadrants, q => q.Urls[0].Time));
            Assert.Equal("http://d.example/", dashboard.Quadrants[3].Urls[0].Name);
            Assert.Equal(new[] { "Ultra_Presenter.UC.Layout_3", "Ultra_Presenter.UC.Layout_1" }, Array.ConvertAll(opened.TimeLine.Dashboards, d => d.Name));
        }

        [Fact]
        public void OpenOfAFileThatIsNotAProjectIsRefused()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "<notes>not a project</notes>");

            // xUnit's Assert.Throws matches the exact type, so a derived exception, such as an XML
            // or IO one, would fail here; both failures must surface as a plain Exception.
            Exception notProject = Assert.Throws<Exception>(() => SerializationHelper.Deserialize(path));
            File.Delete(path);
            // The same path, now deleted, covers a missing file, which must give the same message
            // as a wrong one.
            Exception missing = Assert.Throws<Exception>(() => SerializationHelper.Deserialize(path));

            Assert.Equal("This file is not correct. Try another one!", notProject.Message);
            Assert.Equal("This file is not correct. Try another one!", missing.Message);
        }
    }
}
