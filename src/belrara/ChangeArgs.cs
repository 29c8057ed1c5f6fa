/*
 * Two EventArgs subclasses each carry one value: a read-only status text and a changeable integer
 * progress value.
 */
using System;

namespace belrara
{
    public class StatusChangeArg : EventArgs
    {
        public readonly string Status;

        public StatusChangeArg(string text)
        {
            Status = text;
        }
    }

    public class ProgressChangeArg : EventArgs
    {
        public int val;

        public ProgressChangeArg(int val)
        {
            this.val = val;
        }
    }
}
