/*
 * Runs a set of keyed commands as one. Each Execute call walks the caller's dictionary, runs every
 * command once and drops any that ask to be disposed. Commands that answer false stay in the
 * dictionary and run again on the next call. Execute always returns true, whatever the individual
 * commands return.
 */
using System;
using System.Collections.Concurrent;

namespace RunnerSpace
{
    public partial class Runner
    {
        public class MacroCommand : ICommand
        {
            private ConcurrentDictionary<String, ICommand> m_Commands;

            public MacroCommand(ConcurrentDictionary<String, ICommand> Commands)
            {
                m_Commands = Commands;
            }

            public bool Execute()
            {
                foreach (var command in m_Commands)
                {
                    
                    command.Value.Execute();

                    if (command.Value.DisposeOrNot() == true)
                    {
                        ICommand cmd;
                        // ConcurrentDictionary allows removal while it is being enumerated, so
                        // TryRemove inside the loop does not throw.
                        m_Commands.TryRemove(command.Key, out cmd);
                    }
                }

                return true;
            }

            public bool DisposeOrNot()
            {
                return false;
            }
        }
    }
}
