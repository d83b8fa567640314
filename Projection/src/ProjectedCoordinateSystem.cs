using System;
using System.Collections.Generic;
using System.Linq;

namespace Projection
{
    /// <summary>
    /// A coordinatesystem that maps positions on an ellipsoidal Earth to a two dimensional coordinatesystem.
    /// </summary>
    public class ProjectedCoordinateSystem
    {

        /// <summary>
        /// Name of the projected coordinatesystem
        /// </summary>
        private string m_Name;

        /// <summary>
        /// Method of projecting the earth onto a plane
        /// </summary>
        private Projection m_Projection;

        /// <summary>
        /// GeographicCoordinateSystem that corresponds to the planar coordinatesystem
        /// </summary>
        private GeographicCoordinateSystem m_GeoCS;

        /// <summary>
        /// The unit of the coordinatesystem
        /// </summary>
        private Unit m_Unit;

        /// <summary>
        /// The parameters that define the projection (like central meridian and lattitude of origin).
        /// Check enum ProjectionParameters.
        /// </summary>
        private List<Parameter> m_Parameters = new List<Parameter>();
        public ProjectedCoordinateSystem()
        {
        }

        /// <summary>
        /// Splits a single-line prj string into its top-level keyword blocks and builds the members
        /// from them. The first block is the whole string under its leading keyword; each nested
        /// block is cut out of the working copy once its brackets balance, and the scan restarts
        /// from the start of the shortened string.
        /// </summary>
        public ProjectedCoordinateSystem(string fromProjFile)
        {
            List<ProjHelpParameter> projHelpParameters = new List<ProjHelpParameter>();

            string PrjString = fromProjFile;
            int left = 0;
            int right = 0;
            int nOfLeftBracket = 0;
            int nOfRightBracket = 0;
            bool headParameter = true;
            int leftbracketPosition = 0;
            char searchLeft = '[';
            char[] searchRightChars = { ']', '[' };

            //This part fills projHelpParamters wit parameters like PROJCS, GEOGCS, PROJCECTION, PARAMETER and UNIT 
            //with their corresponding parameter strings.
            while (leftbracketPosition != -1)
            {
                // Searching from leftbracketPosition + 1 skips index 0, which holds the keyword's
                // first letter and never a bracket in a well-formed file.
                leftbracketPosition = PrjString.IndexOf(searchLeft, leftbracketPosition + 1);
                if (leftbracketPosition != -1)
                {
                    left += 1;
                    // Only the first bracket on each pass is the outer one; every later bracket
                    // opens a nested block that has to be cut out.
                    if (left <= 1)
                    {
                        if (headParameter)
                        {
                            ProjHelpParameter projHelpParameter = new ProjHelpParameter();
                            // Everything before the first '[' becomes the head keyword, e.g.
                            // "PROJCS" for the example file, so the switch below sets the name
                            // from this entry.
                            projHelpParameter.headParameter = PrjString.Substring(0, leftbracketPosition);
                            projHelpParameter.projString = PrjString.Substring(leftbracketPosition);

                            headParameter = false;
                            projHelpParameters.Add(projHelpParameter);
                        }
                    }
                    else
                    {
                        nOfLeftBracket += 1;
                        right = leftbracketPosition;
                        // Counts brackets from the nested '[' until the counts match, so an inner
                        // block like SPHEROID[...] inside GEOGCS[...] stays part of the GEOGCS
                        // string.
                        while (nOfLeftBracket != nOfRightBracket)
                        {
                            // If the brackets never balance, IndexOfAny returns -1 and the
                            // Substring call that follows throws; callers need balanced brackets.
                            leftbracketPosition = PrjString.IndexOfAny(searchRightChars, leftbracketPosition + 1);
                            if (PrjString.Substring(leftbracketPosition, 1) == "[")
                            {
                                nOfLeftBracket += 1;
                            }
                            else
                            {
                                nOfRightBracket += 1;
                                if (nOfLeftBracket == nOfRightBracket)
                                {
                                    ProjHelpParameter projHelpParameter = new ProjHelpParameter();
                                    // The keyword starts after the last comma before its '['. With
                                    // no comma, LastIndexOf gives -1 and the keyword starts at 0.
                                    int startOfstartChar = PrjString.LastIndexOf(',', right, right) + 1;
                                    projHelpParameter.headParameter = (PrjString.Substring(startOfstartChar, right - startOfstartChar));
                                    projHelpParameter.projString = (PrjString.Substring(startOfstartChar, leftbracketPosition - startOfstartChar + 1));

                                    // Removes the block and the character right after its ']'
                                    // (normally the comma that separates it), so the next pass
                                    // finds the following block first. For the last nested block
                                    // that character is the outer ']'.
                                    PrjString = PrjString.Substring(0, startOfstartChar) + PrjString.Substring(leftbracketPosition + 2);

                                    projHelpParameters.Add(projHelpParameter);
                                    // Resetting to 0 rescans the shortened string from the start;
                                    // the counters reset because the removed block no longer
                                    // contributes brackets.
                                    leftbracketPosition = 0;
                                    left = 0;
                                    nOfLeftBracket = 0;
                                    nOfRightBracket = 0;
                                }
                            }
                        }
                    }
                }
            }

            // Blocks arrive in the order they were cut out, so when a keyword appears more than
            // once the last one wins, except PARAMETER, which adds every entry to the list.
            foreach (ProjHelpParameter prjParameter in projHelpParameters)
            {
                switch (prjParameter.headParameter)
                {
                    case "PROJCS":
                        m_Name = GetParameterName(prjParameter.projString);
                        break;
                    case "GEOGCS":
                        m_GeoCS = new GeographicCoordinateSystem(prjParameter.projString);
                        break;
                    case "PROJECTION":
                        m_Projection = new Projection(prjParameter.projString);
                        break;
                    case "PARAMETER":
                        Parameter parameter = new Parameter(prjParameter.projString);
                        m_Parameters.Add(parameter);
                        break;
                    case "UNIT":
                        m_Unit = new Unit(prjParameter.projString);
                        break;
                    default:
                        // An unknown keyword only shows a message box; parsing goes on and the
                        // matching member stays null.
                        System.Windows.Forms.MessageBox.Show("Error: Unanspected parameter " + prjParameter.headParameter);
                        break;
                }
            }
        }

        /// <summary>
        /// Name of the projected coordinatesystem
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// Method of projecting the earth onto a plane
        /// </summary>
        public Projection _Projection
        {
            get { return m_Projection; }
            set { m_Projection = value; }
        }

        /// <summary>
        /// GeographicCoordinateSystem that corresponds to the planar coordinatesystem
        /// </summary>
        public GeographicCoordinateSystem GeoCS
        {
            get { return m_GeoCS; }
            set { m_GeoCS = value; }
        }

        /// <summary>
        /// The parameters that define the projection (like central meridian and lattitude of origin).
        /// Check enum ProjectionParameters.
        /// </summary>
        public List<Parameter> Parameters
        {
            get { return m_Parameters; }
            set { m_Parameters = value; }
        }

        /// <summary>
        /// The unit of the coordinatesystem
        /// </summary>
        public Unit _Unit
        {
            get { return m_Unit; }
            set { m_Unit = value; }
        }

        /// <summary>
        /// Gets the parameter name of a prj-file string. The string has to be formated like this:
        /// PARAMETERNAME[.., .., .., ..]
        /// The parameter name is the substring between the first set of "". The delimiters can be , 
        /// </summary>
        /// <param name="projString"></param>
        /// <returns>Substring inside "" at the beginning of the string</returns>
        private string GetParameterName(string projString)
        {
            // Takes the text between the first two double quotes. With no quotes, right becomes 0
            // and left -1, so Substring throws.
            int right = projString.IndexOf('"') + 1;
            int left = projString.IndexOf('"', right);

            return projString.Substring(right, left - right);
        }

        /// <summary>
        /// Keeps one keyword and its complete bracketed text while the constructor splits the
        /// string.
        /// </summary>
        private class ProjHelpParameter
        {
            public string headParameter;
            public string nameParameter;
            public string projString;
        }
    }

    /// <summary>
    /// The way the map cordinatesystem relates to the earth (https://en.wikipedia.org/wiki/Map_projection).
    /// </summary>
    public class Projection
    {
        private string m_Name;

        public Projection()
        { 
        }

        public Projection(string projString)
        {
            m_Name = GetParameterName(projString);
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// Gets the parameter name of a prj-file string. The string has to be formated like this:
        /// PARAMETERNAME[.., .., .., ..]
        /// The parameter name is the substring between the first set of "". The delimiters can be , 
        /// </summary>
        /// <param name="projString"></param>
        /// <returns>Substring inside "" at the beginning of the string</returns>
        private string GetParameterName(string projString)
        {
            // Same first-quoted-string rule as in ProjectedCoordinateSystem; a PROJECTION block
            // with no quotes throws here.
            int right = projString.IndexOf('"') + 1;
            int left = projString.IndexOf('"', right);

            return projString.Substring(right, left - right);
        }
    }

    /// <summary>
    /// A prj-file (https://en.wikipedia.org/wiki/Well-known_text).
    /// Class for reading/writing Prj file and accessing Prj file pieces.
    /// </summary>
    public class ProjFile
    {
        /// <summary>
        /// Projection name, like "UTM_Zone_21N"
        /// Use: This is used for displaying on the List
        /// </summary>
        private string m_ProjName;

        /// <summary>
        /// Prj-file name
        /// Use: for output of report
        /// </summary>
        private string m_FileName;

        /// <summary>
        /// Directory where the file is located
        /// Use: opening file, saving file
        /// </summary>
        private string m_FilePath;

        /// <summary>
        /// the string containing the projected coordinate system information
        /// Use: reading projected coordinate system information
        /// </summary>
        private string m_ProjectCoordSystemString;

        public ProjFile()
        { 

        }

        /// <summary>
        /// Stores the bare file name for display and the full path for reopening, then reads the
        /// file at once.
        /// </summary>
        public ProjFile(string fileName)
        {
            m_FileName = System.IO.Path.GetFileName(fileName);
            m_FilePath = fileName;
            readFile(fileName);
        }

        /// <summary>
        /// Projection name, like "UTM_Zone_21N"
        /// Use: This is used for displaying on the List
        /// </summary>
        public string ProjName
        {
            get { return m_ProjName; }
            set { m_ProjName = value; }
        }

        /// <summary>
        /// Prj-file name
        /// Use: for output of report
        /// </summary>
        public string FileName
        {
            get { return m_FileName; }
            set { m_FileName = value; }
        }

        /// <summary>
        /// Directory where the file is located
        /// Use: opening file, saving file
        /// </summary>
        public string FilePath
        {
            get { return m_FilePath; }
            set { m_FilePath = value; }
        }

        /// <summary>
        /// the string containing the projected coordinate system information
        /// Use: reading projected coordinate system information
        /// </summary>
        public string ProjectCoordSystemString
        {
            get { return m_ProjectCoordSystemString; }
            set { m_ProjectCoordSystemString = value; }
        }

        /// <summary>
        /// Read the projection file.  The PRJ file is a single text string (and appears to be the same
        /// as the WKT format)  Here is the format and an example:
        /// PROJCS["UTM – 1 1 N",GEOGCS["GCS_North_American_1927",DATUM["D_North_American_1927", 
        /// SPHEROID["Clarke_1866",6378206.4,294.9786982]],PRIMEM["Greenwich",0],UNIT["Degree",...]],
        /// PROJECTION["Transverse_Mercator"],PARAMETER["False_Easting",500032.08],PARAMETER["False_Northing",0],
        /// PARAMETER["Central_Meridian",177],PARAMETER["Scale_Factor",0.9996],
        /// PARAMETER["Latitude_Of_Origin",0],UNIT["Meter",1]]
        /// </summary>
        private void readFile(string fileName)
        {
            // get the projection name from the first line of the prj file
            string tempString; // the first line of the prj file
            string tempString2;

            // example: GEOGCS["GCS_North_American_1927",DATUM["D_North_American_1927",SPHEROID["Clarke_1866",6378206.4,294.9786982]],PRIMEM["Greenwich",0],UNIT["Degree",0.0174532925199432955]]
            try
            {
                using (System.IO.StreamReader read = new System.IO.StreamReader(fileName))
                {
                    // Only the first line is read, because the prj format keeps the whole
                    // definition on one line. An empty file gives null, and the StartsWith call
                    // below throws; the catch shows that error.
                    tempString = read.ReadLine(); // read first line
                }
                if (!tempString.StartsWith("PROJCS"))
                    throw new Exception("Parametername PROJCS is not included");
                // The line is stored only after the PROJCS check has passed, so a rejected file
                // leaves this string null.
                m_ProjectCoordSystemString = tempString;

                int left = tempString.IndexOf('[');
                int right = tempString.LastIndexOf(']');

                // Keeps the text from the outer '[' up to, but not including, the final ']'. For
                // PROJCS["UTM_Zone_21N",... that is ["UTM_Zone_21N",...
                tempString2 = tempString.Substring(left, right - left);

                int startOfName = tempString2.IndexOf('"') + 1;
                // Searching from startOfName + 1 means an empty name ("") is not found as a
                // closing quote; the next quote in the string is used instead.
                int right2 = tempString2.IndexOf('"', startOfName + 1);
                m_ProjName = tempString2.Substring(startOfName, right2 - startOfName); // e.g. "UTM_Zone_21N_"
            }
            catch (Exception ex)
            {

                // Every failure, including a missing file or the missing PROJCS check, is reported
                // here and not rethrown, so callers get an object with null members.
                System.Windows.Forms.MessageBox.Show("Error reading projectionfile: " + ex.ToString());
            }
        }

    }
}
