/*
 * Reads an integer from the console, runs the composed even/odd workflow on it and prints the
 * sentence it returns.
 */
using System;
using EvenOddWfUsingActivity;
using System.Activities;

namespace EvenOddWfUsingActivity
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.Write("Enter a number: ");
            string input = Console.ReadLine();
            int inputNumber;
            // ReadLine returns null at end of input, TryParse rejects it, and the null check exits
            // instead of re-prompting forever.
            while (!int.TryParse(input, out inputNumber))
            {
                if (input == null)
                {
                    return;
                }
                Console.Write("Please enter a valid number: ");
                input = Console.ReadLine();
            }
            Console.WriteLine(EvenOddWfHost(inputNumber));

            Console.WriteLine("Press any key to close.");
            Console.ReadKey();
        }

        private static String EvenOddWfHost(int toCheck) {
            // Invoke runs the workflow synchronously and returns its string Result.
            return WorkflowInvoker.Invoke(new EvenOddWfActivity { NumberToCheck = toCheck });
        }
    }
}
