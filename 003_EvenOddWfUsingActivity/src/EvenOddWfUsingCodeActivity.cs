/*
 * Builds two workflow activities that label an integer even or odd and return a sentence. The
 * first computes the label directly in Execute. The second assembles built-in Sequence, If and
 * Assign activities for the runtime to execute.
 */
using System;
using System.Activities;
using System.Activities.Statements;

namespace EvenOddWfUsingActivity
{
    public sealed class EvenOddWfSimpleCode : CodeActivity<string>
    {
        [RequiredArgument]
        public InArgument<int> NumberToCheck { get; set; }

        /// <summary>
        /// The workflow runs this synchronously and makes the returned string the activity's
        /// Result. Example: 7 % 2 is 1, so the output is "Your number 7 is Odd".
        /// </summary>
        protected override string Execute(CodeActivityContext context)
        {
            int toCheck = context.GetValue(NumberToCheck);
            string OddOrEvenResult = "";
            // The C# remainder keeps the sign, so -3 % 2 is -1, and negative odd numbers still
            // fall through to "Odd".
            if (toCheck % 2 == 0)
            {
                OddOrEvenResult = "Even";
            }
            else
            {
                OddOrEvenResult = "Odd";
            }
            return "Your number " + toCheck.ToString() + " is " + OddOrEvenResult;
        }
    }

    public class EvenOddWfActivity : Activity<string>
    {
        [RequiredArgument]
        public InArgument<int> NumberToCheck { get; set; }

        public EvenOddWfActivity()
        {
            // Holds the "Even" or "Odd" label from the If until the final Assign; it is declared
            // on the Sequence so both children can reach it.
            var result = new Variable<string>
            {
                Name = "OutputMsg"
            };
            // The runtime calls this factory to build the activity tree; the If must run before
            // the last Assign, which reads the variable it set.
            this.Implementation =
                () => new Sequence
                {
                    DisplayName = "Main Sequence",
                    Variables = { result },
                    Activities =
                    {
                        new If
                        {
                            DisplayName="If number is odd / even",
                            Condition = new InArgument<Boolean>(env => NumberToCheck.Get(env) % 2 == 0),
                            Then = new Assign<string>()
                            {
                                To = new OutArgument<string>(result),
                                Value = new InArgument <string>("Even")
                            },
                            Else = new Assign<string>()
                            {
                                To = new OutArgument<string>(result),
                                Value = new InArgument<string>("Odd")
                            }

                        },
                        new Assign<string>
                        {
                        DisplayName="Assign result to output argument",
                        To = new OutArgument<string>(env => Result.Get(env)),
                        Value = new InArgument<string> (env=> "Your number " + NumberToCheck.Get(env).ToString()
                        + " is " + result.Get(env))
                        }
                    }
                };
        }
    }
}
