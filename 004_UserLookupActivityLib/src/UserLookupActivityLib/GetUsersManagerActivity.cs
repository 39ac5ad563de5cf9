/*
 * Workflow activity returning the UserId argument with "mgr" appended: "u1" yields "u1mgr", and
 * null yields "mgr".
 */
using System.Activities;

namespace UserLookupActivityLib
{
    public sealed class GetUsersManagerActivity : CodeActivity<string>
    {
        public InArgument<string> UserId { get; set; }

        protected override string Execute(CodeActivityContext context)
        {
            string userId = context.GetValue(this.UserId);
            return userId + "mgr";
        }
    }
}
