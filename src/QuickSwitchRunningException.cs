/*
 * Signals another running copy; the entry point exits quietly.
 */
using System;

namespace QuickSwitch
{
    class QuickSwitchRunningException : Exception
    {
        public QuickSwitchRunningException()
        {
        }
    }
}
