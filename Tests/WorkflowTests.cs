/*
 * Runs the even/odd workflows both as console programs and in-process through WorkflowInvoker, and
 * checks two user-lookup activities the same in-process way, comparing the exact sentence or value
 * each one yields. The console test starts the built executable under mono from the test's base
 * directory, feeds it lines on standard input and compares the start of everything it printed. The
 * in-process tests build each activity with its input set, then read either the typed result or a
 * named out-argument from the returned dictionary.
 */
using System;
using System.Activities;
using System.Diagnostics;
using System.IO;
using EvenOddWfHostAndClient;
using EvenOddWfUsingActivity;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using UserLookupActivityLib;

namespace Tests
{
    [TestClass]
    public class WorkflowTests
    {
        [TestMethod]
        [DataRow("EvenOddWfUsingActivity.exe")]
        [DataRow("EvenOddWfHostAndClient.exe")]
        public void ConsoleAsksAgainOnBadInputThenPrintsTheSentence(string program)
        {
            // The command is "mono <base directory>/<program>", so each executable must sit next
            // to the test assembly and mono must be on the path; redirecting the streams requires
            // UseShellExecute to be false.
            var start = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, program))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                UseShellExecute = false
            };
            using (var process = Process.Start(start))
            {
                // "abc" is not a number, so the program has to prompt again before it takes 7; the
                // extra blank line feeds any later read of the console.
                process.StandardInput.Write("abc\n7\n\n");
                // Closing standard input gives the program end of input, so a further read returns
                // instead of waiting on the test forever.
                process.StandardInput.Close();
                // All output is read before WaitForExit, so the program cannot block on a full
                // output pipe while the test waits for it to end.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                // The prompts end without a newline, so they run together in the output;
                // StartsWith lets the program print more after the sentence.
                StringAssert.StartsWith(output, "Enter a number: Please enter a valid number: Your number 7 is Odd");
            }
        }

        [TestMethod]
        public void EvenOddWfActivityComposesTheSentence()
        {
            // Negative inputs check parity below zero, where an odd number's remainder by 2 is -1
            // rather than 1.
            Assert.AreEqual("Your number -4 is Even", WorkflowInvoker.Invoke(new EvenOddWfActivity { NumberToCheck = -4 }));
            Assert.AreEqual("Your number -3 is Odd", WorkflowInvoker.Invoke(new EvenOddWfActivity { NumberToCheck = -3 }));
        }

        [TestMethod]
        public void EvenOddWfSimpleCodeGivesTheSameSentence()
        {
            Assert.AreEqual("Your number -3 is Odd", WorkflowInvoker.Invoke(new EvenOddWfSimpleCode { NumberToCheck = -3 }));
            // Zero is the edge case that must come out Even.
            Assert.AreEqual("Your number 0 is Even", WorkflowInvoker.Invoke(new EvenOddWfSimpleCode { NumberToCheck = 0 }));
        }

        [TestMethod]
        public void EvenOddWfMarkupSetsOutputMsg()
        {
            // This workflow gives its sentence through an out-argument named OutputMsg, so the
            // dictionary overload of Invoke is used and the entry is read by that name.
            Assert.AreEqual("Your number -3 is Odd", WorkflowInvoker.Invoke(new EvenOddWf { NumberToCheck = -3 })["OutputMsg"]);
            Assert.AreEqual("Your number 10 is Even", WorkflowInvoker.Invoke(new EvenOddWf { NumberToCheck = 10 })["OutputMsg"]);
        }

        [TestMethod]
        public void ManagerOfAUserIsTheUserIdWithMgr()
        {
            // The expected manager id is the user id with "mgr" appended.
            Assert.AreEqual("jsmithmgr", WorkflowInvoker.Invoke(new GetUsersManagerActivity { UserId = "jsmith" }));
        }

        [TestMethod]
        public void IsManagerOnlyForManagerIds()
        {
            // The dictionary holds the flag boxed as object, and AreEqual compares it to the boxed
            // literal with Equals, so true matches true.
            Assert.AreEqual(true, WorkflowInvoker.Invoke(new IsManagerActivity { UserId = "jsmithmgr" })["IsManager"]);
            Assert.AreEqual(false, WorkflowInvoker.Invoke(new IsManagerActivity { UserId = "jsmith" })["IsManager"]);
        }
    }
}
