/*
 * Runs the site as an xUnit class fixture, shared by every test in SiteTests, and drives its
 * JobMonitoring page over HTTP. A test gets the page, then may post it back with Post. Post copies
 * the page's hidden fields, sets the option list and adds the test's own fields. Lists turns the
 * HTML into one short line per combo box, giving the selected text and each item's value, so a
 * test can compare lists with one string.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace WebApplication1.Tests
{
    /// <summary>
    /// Starts the site with start.sh on a free loopback port, and stops it after the tests.
    /// </summary>
    public class Site : IDisposable
    {
        private Process server;
        public HttpClient Client = new HttpClient();

        public Site()
        {
            // Binding to port 0 makes the system pick a free port. The listener is stopped so that
            // the server started below can bind that port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string root = AppContext.BaseDirectory;
            // Walks up from the test output folder until it reaches the folder that holds
            // start.sh.
            while (!File.Exists(Path.Combine(root, "start.sh")))
            {
                root = Path.GetDirectoryName(root);
            }
            ProcessStartInfo start = new ProcessStartInfo("bash", "start.sh") { WorkingDirectory = root };
            start.Environment["PORT"] = port.ToString();
            server = Process.Start(start);
            Client.BaseAddress = new Uri("http://127.0.0.1:" + port + "/");
            // Polls once a second; after 300 failed tries, about five minutes, it gives up with
            // TimeoutException.
            for (int tries = 0; !Answers(); tries++)
            {
                if (tries == 300)
                {
                    throw new TimeoutException("The site did not start.");
                }
                Thread.Sleep(1000);
            }
        }

        private bool Answers()
        {
            try
            {
                // Result wraps a refused connection in AggregateException, which counts as not
                // answering yet, as does a non-success status.
                return Client.GetAsync("").Result.IsSuccessStatusCode;
            }
            catch (AggregateException)
            {
                return false;
            }
        }

        public void Dispose()
        {
            // Kills the bash process started from start.sh, then waits for it to end.
            Process.Start("kill", server.Id.ToString()).WaitForExit();
            server.WaitForExit();
        }
    }

    public class SiteTests : IClassFixture<Site>
    {
        /// <summary>
        /// Prefix of the page's content controls; joined with control IDs, it gives the names that
        /// posted fields use.
        /// </summary>
        private const string P = "ctl00$CPH_WebSite$";
        private Site site;

        public SiteTests(Site site)
        {
            this.site = site;
        }

        private string Get(string path)
        {
            return site.Client.GetAsync(path).Result.EnsureSuccessStatusCode().Content.ReadAsStringAsync().Result;
        }

        /// <summary>
        /// Posts the page back with its hidden fields, the first option and the given fields.
        /// </summary>
        private string Post(string page, params string[] fields)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            // The pattern needs the attributes in the order type, name, id, value, so a hidden
            // field written another way is not copied. The values are HTML-decoded because they
            // are encoded inside attributes.
            foreach (Match field in Regex.Matches(page, "type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]+\" value=\"([^\"]*)\""))
            {
                form[field.Groups[1].Value] = WebUtility.HtmlDecode(field.Groups[2].Value);
            }
            // Fields given by the caller are written after this line, so a caller can replace
            // "Option 1".
            form[P + "JMRBChooseList"] = "Option 1";
            // fields holds name and value pairs; an odd count makes fields[i + 1] throw.
            for (int i = 0; i < fields.Length; i += 2)
            {
                form[fields[i]] = fields[i + 1];
            }
            HttpResponseMessage response = site.Client.PostAsync("JobMonitoring.aspx", new FormUrlEncodedContent(form)).Result;
            return response.EnsureSuccessStatusCode().Content.ReadAsStringAsync().Result;
        }

        /// <summary>
        /// Item IDs follow the combo box's "i" plus index scheme, so Group(1) names the checkbox
        /// inside the second item of the group list. A box posted as "on" is ticked; a box left out
        /// of the post is unticked.
        /// </summary>
        private static string Group(int item)
        {
            return P + "JMRadComboPersonGroupList$i" + item + "$CBPersonGroupList";
        }

        private static string Client(int item)
        {
            return P + "JMRadComboMonitoringList$i" + item + "$CBMonitoringList";
        }

        /// <summary>
        /// Each list as "|selected text: value value ...", a ticked item's value ending in "*".
        /// </summary>
        private static string Lists(string page)
        {
            string lists = "";
            // A span gives a list's selected text. Any other match is an item's data-value, the
            // name of the first input after it, and whether it is checked. For example, a "Tous
            // P&#244;les" span followed by a checked item 0 yields "|Tous P&#244;les: 0*".
            foreach (Match part in Regex.Matches(page, "<span>([^<]*)</span>|data-value=\"(\\d+)\"[^<]*<input [^>]*?name=\"[^\"]*\"( checked)?"))
            {
                lists += part.Groups[1].Success ? "|" + part.Groups[1].Value.Trim() + ":" : " " + part.Groups[2].Value + (part.Groups[3].Success ? "*" : "");
            }
            return lists;
        }

        [Fact]
        public void HomePageAnswersWithItsForm()
        {
            Assert.Contains("id=\"form1\"", Get(""));
        }

        [Fact]
        public void FirstRequestSelectsAndTicksTheFirstItemOfEachList()
        {
            Assert.Equal("|Tous P&#244;les: 0* 3 2 1|Tous Clients: 0* 2 1", Lists(Get("JobMonitoring.aspx")));
        }

        [Fact]
        public void AjaxRequestsKeepTheTicksThatThePostbackHolds()
        {
            // Targets RadAjaxManager1, so the argument reaches its AjaxRequest handler as the name
            // of a list. Ticking group item 1 (value 3) and client item 0 should keep exactly
            // those ticks.
            string page = Post(Get("JobMonitoring.aspx"), "__EVENTTARGET", P + "RadAjaxManager1", "__EVENTARGUMENT", "JMRadComboPersonGroupList", Group(1), "on", Client(0), "on");
            Assert.Equal("|Tous P&#244;les: 0 3* 2 1|Tous Clients: 0* 2 1", Lists(page));
            // Group(1) is posted again because an unposted checkbox counts as unticked. Ticking
            // client item 2 (value 1) moves the client tick there.
            page = Post(page, "__EVENTTARGET", P + "RadAjaxManager1", "__EVENTARGUMENT", "JMRadComboMonitoringList", Group(1), "on", Client(2), "on");
            Assert.Equal("|Tous P&#244;les: 0 3* 2 1|Tous Clients: 0 2 1*", Lists(page));
        }

        [Fact]
        public void ChangingTheOptionRebindsBothListsWhateverTheBoxesHold()
        {
            // Group item 2 is posted as ticked, yet switching to "Option 2" should rebind both
            // lists with no item ticked.
            string page = Post(Get("JobMonitoring.aspx"), P + "JMRBChooseList", "Option 2", Group(2), "on");
            Assert.Equal("|Tous P&#244;les: 0 3 2 1|Tous Clients: 0 2 1", Lists(page));
        }
    }
}
