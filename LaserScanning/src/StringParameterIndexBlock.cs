/*
 * Models blocks of parameter string index entries and parses two kinds of parameter string into
 * their tab-separated fields. Creating a block pre-fills its list with MAXIMUM_NUMBER_INDEX empty
 * entries, so entries can be addressed by position before any are read. Both parsers drop the
 * string's last character, cut at the first NUL, split on tabs, and store each non-empty part
 * whole, tag letter included, in the field named by its first letter. Unknown letters are ignored,
 * letters are case-sensitive, and a repeated letter keeps its last part.
 */
using System;
using System.Collections.Generic;
using LaserScanning;

namespace LaserScanning
{
    /// <summary>
    ///     String index block structure.
    /// </summary>
    public class OCADParameterStringBlock
    {
        public const int MAXIMUM_NUMBER_INDEX = 256;
        public int NextParameterIndexBlock;

        public List<OCADParameterIndex> ParameterIndexBlockList = new List<OCADParameterIndex>();

        /// <summary>
        /// The list always starts with 256 new OCADParameterIndex objects with zeroed fields,
        /// rather than empty.
        /// </summary>
        public OCADParameterStringBlock()
        {
            for (int i = 0; i < MAXIMUM_NUMBER_INDEX; i++)
            {
                ParameterIndexBlockList.Add(new OCADParameterIndex());
            }
        }
    }

    /// <summary>
    ///     String index structure.
    /// </summary>
    public class OCADParameterIndex
    {
        public int Pos;
        public int Len;

        /// <summary>
        ///     Record type (same as object type)
        /// </summary>
        public int RecType;

        public int ObjIndex;
    }

    /// <summary>
    ///     String index structure.
    /// </summary>
    public class OCADParameter
    {
        public int RecType;
        public string ParameterString;
    }

    /// <summary>
    ///     Colour parameter string
    /// </summary>
    public class OCADColorParameter
    {
        public string name;
        public string n;
        public string c;
        public string m;
        public string y;
        public string k;
        public string o;
        public string t;
        public string s;
        public string p;

        public OCADColorParameter(OCADParameter ocadParameter)
        {
            string ps = ocadParameter.ParameterString;
            // The final character is dropped before parsing. An empty ParameterString makes
            // Substring throw, because the length becomes -1.
            ps = ps.Substring(0, ps.Length - 1);
            int end = ps.IndexOf('\0');
            if (end != -1) ps = ps.Substring(0, end);
            string[] tags = ps.Split(new[] {"\t"}, StringSplitOptions.None);
            // The name is the text before the first tab. The first part still goes through the
            // switch, so a name starting with one of the tag letters also fills that field; for
            // example "cyan\tc1" sets c to "c1" last, after first setting it to "cyan".
            name = tags[0];
            foreach (string part in tags)
            {
                if (part != "")
                {
                    string tag = part.Substring(0, 1);
                    switch (tag)
                    {
                        case "n":
                            n = part;
                            break;
                        case "c":
                            c = part;
                            break;
                        case "m":
                            m = part;
                            break;
                        case "y":
                            y = part;
                            break;
                        case "k":
                            k = part;
                            break;
                        case "o":
                            o = part;
                            break;
                        case "t":
                            t = part;
                            break;
                        case "s":
                            s = part;
                            break;
                        case "p":
                            p = part;
                            break;
                    }
                }
            }
        }
    }

    /// <summary>
    ///     Scale parameter string
    /// </summary>
    public class OCADScaleParameter
    {
        public string a;
        public string b;
        public string c;
        public string d;
        public string g;
        public string i;
        public string m;
        public string r;
        public string x;
        public string y;

        /// <summary>
        /// Works like the colour parser but keeps no name. For example, "\ta1\tb2;" loses the
        /// trailing ";", splits into "", "a1" and "b2", skips the empty part, and sets a to "a1"
        /// and b to "b2".
        /// </summary>
        public OCADScaleParameter(OCADParameter ocadParameter)
        {
            string ps = ocadParameter.ParameterString;
            ps = ps.Substring(0, ps.Length - 1);
            int p = ps.IndexOf('\0');
            if (p != -1) ps = ps.Substring(0, p);
            string[] tags = ps.Split(new[] {"\t"}, StringSplitOptions.None);
            foreach (string s in tags)
            {
                if (s != "")
                {
                    string tag = s.Substring(0, 1);
                    switch (tag)
                    {
                        case "a":
                            a = s;
                            break;
                        case "b":
                            b = s;
                            break;
                        case "c":
                            c = s;
                            break;
                        case "d":
                            d = s;
                            break;
                        case "g":
                            g = s;
                            break;
                        case "i":
                            i = s;
                            break;
                        case "m":
                            m = s;
                            break;
                        case "r":
                            r = s;
                            break;
                        case "x":
                            x = s;
                            break;
                        case "y":
                            y = s;
                            break;
                    }
                }
            }
        }
    }
}
