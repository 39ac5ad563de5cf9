/*
 * Tests the travel manager site on a fixed local port through Browser. It covers registration,
 * login, logout and password change. It then sends a travel request, finds it among pending
 * requests and approves or rejects it, and checks that bad input is refused. User and trip names
 * carry GUID text, so each test finds only its own records.
 */
using System;
using System.Text.RegularExpressions;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Tests
{
    [TestClass]
    public class TravelSiteTests
    {
        private const string Site = "http://127.0.0.1:8009/";
        /// <summary>
        /// ASP.NET adds this prefix to the names of controls inside the MainContent area, so every
        /// posted field name starts with it.
        /// </summary>
        private const string Main = "ctl00$MainContent$";

        /// <summary>
        /// Fills the registration wizard's first step and presses Create User. The returned browser
        /// holds the new user's cookies and the page shown after registration.
        /// </summary>
        private static Browser Register(string user)
        {
            var browser = new Browser();
            browser.Get(Site + "Account/Register.aspx");
            browser.Post(Main + "RegisterUser$ctl02$UserName", user, Main + "RegisterUser$ctl02$Password", "first#pass1",
                Main + "RegisterUser$ctl02$ConfirmPassword", "first#pass1", Main + "RegisterUser$ctl02$Email", user + "@example.com",
                Main + "RegisterUser$CustomNavigationTemplateContainerID0$StepNextButtonButton", "Create User");
            return browser;
        }

        /// <summary>
        /// Uses a fresh browser, so no cookies from an earlier session carry over, and returns the
        /// page shown after pressing Log In.
        /// </summary>
        private static string LogIn(string user, string password)
        {
            var browser = new Browser();
            browser.Get(Site + "Account/Login.aspx");
            return browser.Post(Main + "LoginUser$UserName", user, Main + "LoginUser$Password", password, Main + "LoginUser$LoginButton", "Log In");
        }

        [TestMethod]
        public void RegisteredUserLandsLoggedInAndLogsInOnlyWithThePassword()
        {
            string user = "u" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Browser browser = Register(user);
            StringAssert.Contains(browser.Page, "Welcome <span>" + user + "</span>");
            // The logout link's postback target is read from the HTML-encoded __doPostBack call,
            // where &#39; stands for an apostrophe. Posting it as __EVENTTARGET logs the user out.
            string logout = Regex.Match(browser.Page, "__doPostBack\\(&#39;(ctl00\\$HeadLoginView\\$[^&]*)&#39;,&#39;&#39;\\)\">Logout").Groups[1].Value;
            StringAssert.Contains(browser.Post("__EVENTTARGET", logout), ">Log In</a>");
            StringAssert.Contains(LogIn(user, "first#pass1"), "Welcome <span>" + user + "</span>");
            StringAssert.Contains(LogIn(user, "wrong#pass1"), "Your login attempt was not successful");
        }

        [TestMethod]
        public void ChangedPasswordShowsTheSuccessPageAndLogsIn()
        {
            string user = "u" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Browser browser = Register(user);
            browser.Get(Site + "Account/ChangePassword.aspx");
            const string form = Main + "ChangeUserPassword$ChangePasswordContainerID$";
            // A successful change shows a success panel, whose Continue button is pressed next.
            browser.Post(form + "CurrentPassword", "first#pass1", form + "NewPassword", "second#pass2",
                form + "ConfirmNewPassword", "second#pass2", form + "ChangePasswordPushButton", "Change Password");
            browser.Post(Main + "ChangeUserPassword$SuccessContainerID$ContinuePushButton", "Continue");
            StringAssert.Contains(browser.Page, "Your password has been changed successfully.");
            StringAssert.Contains(LogIn(user, "second#pass2"), "Welcome <span>" + user + "</span>");
        }

        /// <summary>
        /// Sends a request with a cost of 1200 and refreshes the pending list. It then selects the
        /// new request's row by its Select$N argument and returns the browser with that row
        /// selected, ready for Approve or Reject.
        /// </summary>
        private static Browser SendAndSelect(string name)
        {
            var browser = new Browser();
            browser.Get(Site + "NewRequest.aspx");
            browser.Post(Main + "TextBoxrequester", "jdoe", Main + "TextBoxName", name, Main + "TextBoxJust", "Customer visit",
                Main + "TextBoxCost", "1200", Main + "ButtonRequest", "Send request");
            StringAssert.Contains(browser.Page, "Travel request sent!");

            browser.Get(Site + "PendingRequests.aspx");
            browser.Post(Main + "ButtonRefresh", "Refresh");
            // The lookahead skips one cell after the Select link, then requires the requester id
            // and this trip's name in the next two cells.
            string row = Regex.Match(browser.Page, "Select\\$\\d+(?=[^<]*</a></td><td>[^<]*</td><td>jdoe</td><td>" + name + "<)").Value;
            Assert.AreNotEqual("", row, "the sent request is listed as pending");
            browser.Post("__EVENTTARGET", "ctl00$MainContent$GridView1", "__EVENTARGUMENT", row);
            return browser;
        }

        [TestMethod]
        public void SentRequestIsListedThenApprovedAndLeavesTheList()
        {
            string name = "Trip " + Guid.NewGuid().ToString("N");
            Browser browser = SendAndSelect(name);
            // The vendor service must be running during approval, because approval books the
            // reservation there.
            using (TravelTests.StartVendor())
            {
                StringAssert.Contains(browser.Post(Main + "ButtonApprove", "Approve"), "Item approved!");
            }
            Assert.IsFalse(browser.Get(Site + "PendingRequests.aspx").Contains(name));
        }

        [TestMethod]
        public void SelectedRequestIsRejected()
        {
            Browser browser = SendAndSelect("Trip " + Guid.NewGuid().ToString("N"));
            StringAssert.Contains(browser.Post(Main + "ButtonReject", "Reject"), "Item rejected!");
        }

        [TestMethod]
        public void NonNumericCostAndApprovalWithoutASelectedRowKeepTheForm()
        {
            var browser = new Browser();
            browser.Get(Site + "NewRequest.aspx");
            string page = browser.Post(Main + "TextBoxrequester", "jdoe", Main + "TextBoxName", "Trip", Main + "TextBoxCost", "abc",
                Main + "ButtonRequest", "Send request");
            Assert.IsFalse(page.Contains("Travel request sent!"));
            // A non-numeric cost must stop the send and show the red validation message.
            StringAssert.Contains(page, "style=\"color:Red;\">Please enter the cost as a number.");

            browser.Get(Site + "PendingRequests.aspx");
            Assert.IsFalse(browser.Post(Main + "ButtonApprove", "Approve").Contains("Item approved!"));
            // Approve with no row selected must approve nothing and leave the form with its
            // Approve button.
            StringAssert.Contains(browser.Page, "value=\"Approve\"");
        }
    }
}
