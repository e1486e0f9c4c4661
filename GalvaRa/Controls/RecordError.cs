using System;

namespace GalvaRa.Controls
{
    /// <summary>
    /// One line of a loaded file that could not be read: its line number, what went wrong and the
    /// line itself. ErrorView shows one row per RecordError.
    /// </summary>
    public class RecordError
    {
        private int line;
        private string error;
        private string record;

        public int Line
        {
            get { return line; }
        }

        public string Error
        {
            get { return error; }
        }

        public string Record
        {
            get { return record; }
        }

        public void setError(int line, string error, string record)
        {
            this.line = line;
            this.error = error;
            this.record = record;
        }
    }
}
