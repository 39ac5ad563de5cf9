/*
 * Runs the user lookup activities through WorkflowInvoker. It prints the manager found for one
 * user id, then whether each of two user ids is a manager, read from the activity's IsManager
 * output.
 */
using System;
using System.Activities;
using UserLookupActivityLib;

namespace UserLookupExample
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("Manager of jsmith: " + WorkflowInvoker.Invoke(new GetUsersManagerActivity { UserId = "jsmith" }));
            foreach (string userId in new[] { "jsmithmgr", "jsmith" })
            {
                var output = WorkflowInvoker.Invoke(new IsManagerActivity { UserId = userId });
                Console.WriteLine(userId + " is a manager: " + output["IsManager"]);
            }
        }
    }
}
