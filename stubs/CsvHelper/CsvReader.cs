// Stands in for ElencySolutions.CsvHelper (the CsvReader of the ElencySolutions CSV helper library),
// with the members the program uses: CsvReader(path), HasHeaderRow, ReadNextRecord(), Fields, Dispose().
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ElencySolutions.CsvHelper
{
    /// <summary>
    /// Reads a comma-separated file record by record. Fields may be quoted ("a, b"), with "" for a
    /// quote inside, and a quoted field may span lines. The file is closed once the last record has
    /// been read, or when the reader is disposed.
    /// </summary>
    public class CsvReader : IDisposable
    {
        private StreamReader _reader;
        private bool _started;

        public CsvReader(string filePath)
        {
            _reader = new StreamReader(filePath, Encoding.UTF8, true);
            Fields = new List<string>();
        }

        /// <summary>
        /// When true, the first record is taken as the header and is not returned by ReadNextRecord.
        /// </summary>
        public bool HasHeaderRow { get; set; }

        /// <summary>
        /// The fields of the record read last, unquoted.
        /// </summary>
        public List<string> Fields { get; private set; }

        public void Dispose()
        {
            if (_reader != null)
                _reader.Close();
            _reader = null;
        }

        /// <summary>
        /// Reads the next record into Fields. Returns false at the end of the file.
        /// </summary>
        public bool ReadNextRecord()
        {
            if (!_started)
            {
                _started = true;
                if (HasHeaderRow && !ReadRecord())
                    return false;
            }
            return ReadRecord();
        }

        private bool ReadRecord()
        {
            Fields = new List<string>();
            if (_reader == null)
                return false;

            string line = _reader.ReadLine();
            // Blank lines between records are skipped.
            while (line != null && line.Trim().Length == 0)
                line = _reader.ReadLine();
            if (line == null)
            {
                _reader.Close();
                _reader = null;
                return false;
            }

            StringBuilder field = new StringBuilder();
            bool quoted = false;
            int i = 0;
            while (true)
            {
                if (i == line.Length)
                {
                    if (quoted)
                    {
                        // A quoted field goes on over the line break.
                        string next = _reader.ReadLine();
                        if (next != null)
                        {
                            field.Append('\n');
                            line = next;
                            i = 0;
                            continue;
                        }
                    }
                    Fields.Add(field.ToString());
                    return true;
                }

                char c = line[i++];
                if (quoted)
                {
                    if (c != '"')
                        field.Append(c);
                    else if (i < line.Length && line[i] == '"')
                    {
                        field.Append('"');
                        i++;
                    }
                    else
                        quoted = false;
                }
                else if (c == '"')
                    quoted = true;
                else if (c == ',')
                {
                    Fields.Add(field.ToString());
                    field.Length = 0;
                }
                else
                    field.Append(c);
            }
        }
    }
}
