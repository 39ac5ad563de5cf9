using System;
using System.Activities;
using System.Collections.Generic;
 
namespace EvenOddWfHostAndClient
{
    class Program
    {
        static void Main(string[] args)
        {
            // Prompt the user for a number to check
            Console.Write("Enter a number: ");
            // ReadLine returns null at end of input; the program then ends without a result.
            string input = Console.ReadLine();
            int inputNumber;

            // Keep prompting the user for valid input
            while (!(int.TryParse(input, out inputNumber)))
            {
                if (input == null)
                {
                    return;
                }
                // Accepts only values int.TryParse parses under the current culture, e.g. "-7" or
                // " 42 ", but not "3.5" or "99999999999".
                Console.Write("Please enter a valid number: ");
                input = Console.ReadLine();
            }

            // Get the output message from EvenOddWfHost
            // and print the result
            Console.WriteLine(EvenOddWfHost(inputNumber));

            Console.WriteLine("Press any key to close.");
            Console.ReadKey();
        }

        /// <summary>
        /// The returned text comes from the workflow's OutputMsg argument; a key other than
        /// "OutputMsg" throws KeyNotFoundException.
        /// </summary>
        static string EvenOddWfHost(int toCheck)
        {
            // Create an instance of EvenOddWf
            EvenOddWf wf = new EvenOddWf();


            // Pass the int to check via wf.NumberToCheck            
            wf.NumberToCheck = toCheck;

            // Invoke (run) the workflow
            IDictionary<string, object> output = WorkflowInvoker.Invoke(wf);

            // Return the output message
            return output["OutputMsg"].ToString();
        }
    }
}
