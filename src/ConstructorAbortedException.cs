using System;

namespace WatchMe
{
    /// <summary>
    /// Thrown when the form's set-up cannot go on (a corrupt config file); the program then ends
    /// after the message that set-up has shown.
    /// </summary>
    public class ConstructorAbortedException : Exception
    {
    }
}
