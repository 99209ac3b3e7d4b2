/*
 * Signals startup failures, such as directory creation errors; Configure catches it and shows its
 * message unless dialogs are hidden.
 */
using System;

namespace Taltanor.Startup
{
    class StartUpException : Exception
    {
        public StartUpException() {}

        public StartUpException(String s) : base(s) {}

        public StartUpException(String s, Exception ex) : base(s, ex) {}
    }
}
