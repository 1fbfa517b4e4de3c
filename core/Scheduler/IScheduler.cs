using System.Collections.Generic;
using VDRNET.Core.Tasks;

namespace VDRNET.Core.Scheduler
{
    /// <summary>
    /// Keeps tasks in a scheduler that starts Executable with ArgumentsPrefix and the task's
    /// configuration string.
    /// </summary>
    public interface IScheduler
    {
        IEnumerable<string> TaskIds { get; }

        Task LoadTask(string id);

        void SaveTask(string id, Task task);

        void DeleteTask(string id);

        string CreateNewTaskId();

        bool NeedAccount { get; }

        bool AcceptEmptyPassword { get; }

        /// <summary>
        /// The account saved tasks run under; null until set.
        /// </summary>
        AccountInformation Account { get; set; }

        string ArgumentsPrefix { get; set; }

        string Executable { get; set; }
    }

    public class AccountInformation
    {
        public string UserName { get; private set; }
        public string Password { get; private set; }

        public AccountInformation(string userName, string password)
        {
            UserName = userName;
            Password = password;
        }
    }
}
