/*
 * Tests the feedback site on a fixed local port through Browser, and a role host's reaction to
 * configuration edits. The feedback tests give entries GUID-based names so each test finds its own
 * row. They pick partitions by the current UTC month in MMyyyy form, the key Feedback entities
 * get. RoleTests edits the deployed configuration and waits for expected entries in the role
 * host's log.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using Azure.Data.Tables;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Tests
{
    [TestClass]
    public class FeedbackTests
    {
        private const string Site = "http://127.0.0.1:8006/";
        /// <summary>
        /// ASP.NET adds this prefix to the names of controls inside the ContentPlaceHolderMain
        /// area, so every posted field name starts with it.
        /// </summary>
        private const string Main = "ctl00$ContentPlaceHolderMain$";

        /// <summary>
        /// Returns a browser showing the given partition, after it loads the admin page and posts
        /// the partition text with the Show button.
        /// </summary>
        private static Browser ViewPartition(string partition)
        {
            var browser = new Browser();
            browser.Get(Site + "admin/ViewFeedback.aspx");
            browser.Post(Main + "TextBoxPartition", partition, Main + "ButtonSubmit", "Show");
            return browser;
        }

        [TestMethod]
        public void SubmittedFeedbackIsListedInTheMonthsPartitionAndMarkedReplied()
        {
            string name = "Ann " + Guid.NewGuid().ToString("N");
            var browser = new Browser();
            browser.Get(Site + "default.aspx");
            browser.Post(Main + "TextBoxName", name, Main + "TextBoxEmail", "ann@example.com", Main + "TextBoxMessage", "Great site",
                Main + "CheckBoxReply", "on", Main + "ButtonSubmit", "Submit");
            StringAssert.Contains(browser.Page, "Thank you for your feedback.");

            string month = DateTime.UtcNow.ToString("MMyyyy");
            browser.Get(Site + "admin/ViewFeedback.aspx");
            StringAssert.Contains(browser.Page, "Data shown for partition: " + month);
            // Finds the Select$N argument of the grid row whose next cell holds this entry's name.
            // The lookahead keeps the name out of the match.
            string row = Regex.Match(browser.Page, "Select\\$\\d+(?=[^<]*</a></td><td>" + name + "<)").Value;
            Assert.AreNotEqual("", row, "the entry is listed");
            // Posting the grid as event target with that argument selects the row, as clicking the
            // Select link would.
            browser.Post("__EVENTTARGET", Main + "GridView1", "__EVENTARGUMENT", row);
            StringAssert.Contains(browser.Post(Main + "ButtonMarkReplied", "Mark selected as replied"), "The entry is marked as replied.");

            // The row, reloaded in a fresh browser, shows True in both flag columns after the
            // message.
            StringAssert.Contains(ViewPartition(month).Page, name + "</td><td>ann@example.com</td><td>Great site</td><td>True</td><td>True</td>");
        }

        [TestMethod]
        public void AnotherPartitionIsShownOnRequest()
        {
            var table = new TableClient("UseDevelopmentStorage=true", "Feedback");
            table.CreateIfNotExists();
            string name = "Old " + Guid.NewGuid().ToString("N");
            // Written straight to the development storage table in a past month's partition, with
            // only name and email set.
            table.AddEntity(new TableEntity("011999", Guid.NewGuid().ToString()) { ["Name"] = name, ["Email"] = "old@example.com" });

            string page = ViewPartition("011999").Page;
            StringAssert.Contains(page, "Data shown for partition: 011999");
            StringAssert.Contains(page, name);
            Assert.IsFalse(ViewPartition(DateTime.UtcNow.ToString("MMyyyy")).Page.Contains(name));
        }

        [TestMethod]
        public void ValidatorsRefuseAnEmptyNameOrAMalformedEmailInTheBrowserAndOnTheServer()
        {
            var browser = new Browser();
            string page = browser.Get(Site + "default.aspx");
            foreach (var field in new[] { "TextBoxName", "TextBoxEmail", "TextBoxMessage" })
            {
                StringAssert.Contains(page, ".controltovalidate = \"ctl00_ContentPlaceHolderMain_" + field + "\"");
            }
            StringAssert.Contains(page, "RequiredFieldValidatorEvaluateIsValid");
            // Regex.Unescape turns the script's escaped validation pattern back into a regex.
            // Wrapping it in ^( )$ makes it match the whole address.
            string expression = Regex.Unescape(Regex.Match(page, "validationexpression = \"([^\"]*)\"").Groups[1].Value);
            Assert.IsTrue(Regex.IsMatch("ann@example.com", "^(" + expression + ")$"));
            Assert.IsFalse(Regex.IsMatch("ann.example.com", "^(" + expression + ")$"));

            string name = "Bad " + Guid.NewGuid().ToString("N");
            // A post skips the page script, so this checks that the server itself refuses the
            // malformed email and stores nothing.
            Assert.IsFalse(browser.Post(Main + "TextBoxName", name, Main + "TextBoxEmail", "ann.example.com", Main + "TextBoxMessage", "Hi",
                Main + "ButtonSubmit", "Submit").Contains("Thank you for your feedback."));
            Assert.IsFalse(ViewPartition(DateTime.UtcNow.ToString("MMyyyy")).Page.Contains(name));
        }

        [TestMethod]
        public void MarkRepliedWithoutASelectedRowKeepsTheList()
        {
            Browser browser = ViewPartition(DateTime.UtcNow.ToString("MMyyyy"));
            StringAssert.Contains(browser.Post(Main + "ButtonMarkReplied", "Mark selected as replied"), "Data shown for partition: ");
        }
    }

    [TestClass]
    public class RoleTests
    {
        private static readonly string Run = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../run/");

        /// <summary>
        /// Polls up to 100 rounds, about 300 ms apart. Each round requests the role host's page,
        /// ignoring errors, then counts literal occurrences of the text in its log. It fails if the
        /// count is never reached.
        /// </summary>
        private static void WaitForLog(string text, int count)
        {
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    WebRequest.Create("http://127.0.0.1:8005/").GetResponse().Close();
                }
                catch (WebException)
                {
                }
                string log = File.ReadAllText(Run + "8005/mono.log");
                if (Regex.Matches(log, Regex.Escape(text)).Count >= count)
                {
                    return;
                }
                Thread.Sleep(300);
            }
            Assert.Fail("the role host did not log \"" + text + "\" " + count + " times");
        }

        [TestMethod]
        public void SettingChangeRestartsTheRoleAndATopologyChangeDoesNot()
        {
            string configuration = Run + "hello-site/ServiceConfiguration.cscfg";
            WaitForLog("Role HelloCloudWeb.WebRole started", 1);

            // Changing the storage setting must restart the role: diagnostics start with the new
            // account, the role logs its start a second time, and an entry with cancelled: True
            // appears.
            File.WriteAllText(configuration, File.ReadAllText(configuration).Replace("UseDevelopmentStorage=true", "UseDevelopmentStorage=true;changed"));
            WaitForLog("Diagnostics started with storage account UseDevelopmentStorage=true;changed", 1);
            WaitForLog("Role HelloCloudWeb.WebRole started", 2);
            WaitForLog("cancelled: True", 1);

            // Raising the instance count from 1 to 2 is a topology change. It must be logged as
            // not cancelled, and the role must not start a third time.
            File.WriteAllText(configuration, File.ReadAllText(configuration).Replace("count=\"1\"", "count=\"2\""));
            WaitForLog("(topology of HelloCloudWeb); cancelled: False", 1);
            Assert.AreEqual(2, Regex.Matches(File.ReadAllText(Run + "8005/mono.log"), "WebRole started").Count);
        }
    }
}
