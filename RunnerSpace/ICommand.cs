/*
 * Contract for runner commands: MacroCommand calls Execute, then removes any command whose
 * DisposeOrNot returns true.
 */
namespace RunnerSpace
{
    public partial class Runner
    {
        public interface ICommand
        {
            bool Execute();
            bool DisposeOrNot();
        }
    }
}
