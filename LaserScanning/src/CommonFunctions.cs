#region Using Directives
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
#endregion

namespace LaserScanning
{
    /// <summary>
    /// Helpers shared by the whole program: message boxes, parsing of user input, the rules of the
    /// settings lists, binary reads and writes on a Stream (little-endian unless the name ends in
    /// _BE), bit fields, LAS style scaling, statistics over laser points and plane geometry.
    /// </summary>
    public static class CommonFunctions
    {
        #region Message boxes

        /// <summary>
        /// Caption used when the caller gives none: CommonProperties.MessageBoxCaption, or the
        /// application name while that is empty.
        /// </summary>
        private static string DefaultCaption()
        {
            if (string.IsNullOrEmpty(CommonProperties.MessageBoxCaption))
                return GeneralClient.Application;
            return CommonProperties.MessageBoxCaption;
        }

        /// <summary>
        /// Shows an error message with the default caption.
        /// </summary>
        public static void ShowMessageBox_Error(string message)
        {
            ShowMessageBox_Error(message, DefaultCaption());
        }

        /// <summary>
        /// Shows an error message; the caption usually is "application-method".
        /// </summary>
        public static void ShowMessageBox_Error(string message, string caption)
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Shows a warning with the default caption.
        /// </summary>
        public static void ShowMessageBox_Warning(string message)
        {
            ShowMessageBox_Warning(message, DefaultCaption());
        }

        /// <summary>
        /// Shows a warning with the given caption.
        /// </summary>
        public static void ShowMessageBox_Warning(string message, string caption)
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Shows an information message with the given caption.
        /// </summary>
        public static void ShowMessageBox_Information(string message, string caption)
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Asks a yes/no question with a warning icon and returns the answer.
        /// </summary>
        public static DialogResult ShowMessageBox_Warning_YesNo(string message, string caption)
        {
            return MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Runs the "thread finished" delegate on the thread of the form, as a worker thread must.
        /// </summary>
        public static void InvokeFinished(Control form, Delegate threadFinished)
        {
            form.Invoke(threadFinished);
        }

        #endregion

        #region Parsing of user input

        /// <summary>
        /// True when the text is a number; a comma is taken as the decimal mark as well as a point.
        /// </summary>
        public static bool isNumeric(string text)
        {
            if (text == null)
                return false;
            double value;
            return double.TryParse(text.Trim().Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>
        /// True when every value (as text) is a number, e.g. the A, B and C boxes of a curve.
        /// </summary>
        public static bool isNumeric(object[] values)
        {
            if (values == null)
                return false;
            foreach (object value in values)
            {
                if (value == null || !isNumeric(Convert.ToString(value, CultureInfo.InvariantCulture)))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// True when the text is a whole number that fits in an int.
        /// </summary>
        public static bool isInteger(string text)
        {
            if (text == null)
                return false;
            int value;
            return int.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>
        /// True when the text is not empty and has only the letters a-z, A-Z and the digits 0-9.
        /// </summary>
        public static bool IsAlphaNumeric(string text)
        {
            if (string.IsNullOrEmpty(text))
                return false;
            return Regex.IsMatch(text, "^[a-zA-Z0-9]+$");
        }

        /// <summary>
        /// Returns the first number written in the text, e.g. "x-12.5" gives "-12.5" (OCAD scale
        /// parameters start with a tag letter). A text without digits gives "0".
        /// </summary>
        public static string GetNumberFromStr(string text)
        {
            if (text == null)
                return "0";
            Match match = Regex.Match(text, @"-?\d+(\.\d+)?|-?\.\d+");
            if (!match.Success)
                return "0";
            return match.Value;
        }

        /// <summary>
        /// Parses the text as a double (comma or point as decimal mark); double.NaN when it is no
        /// number.
        /// </summary>
        public static double ConvertToDouble(string text)
        {
            double value;
            if (text != null && double.TryParse(text.Trim().Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                return value;
            return double.NaN;
        }

        /// <summary>
        /// Parses the text as a float (comma or point as decimal mark); float.NaN when it is no
        /// number.
        /// </summary>
        public static float ConvertToFloat(string text)
        {
            float value;
            if (text != null && float.TryParse(text.Trim().Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                return value;
            return float.NaN;
        }

        #endregion

        #region Settings lists

        /// <summary>
        /// The largest id in the list; 0 for an empty list, so the first new id is 1.
        /// </summary>
        public static int GetMaxId(List<int> ids)
        {
            if (ids == null || ids.Count == 0)
                return 0;
            return ids.Max();
        }

        /// <summary>
        /// True when no entry of the list has exactly this name.
        /// </summary>
        public static bool IsUniqueName(List<string> names, string name)
        {
            if (names == null)
                return true;
            return !names.Contains(name);
        }

        /// <summary>
        /// Makes a new name from the given one by adding "_1", "_2" ... until it is not in the list.
        /// The given name itself is never returned: callers also use this to replace the reserved
        /// name "DEFAULT".
        /// </summary>
        public static string GetUniqueName(List<string> names, string name)
        {
            int number = 1;
            string newName = name + "_" + number.ToString(CultureInfo.InvariantCulture);
            while (!IsUniqueName(names, newName))
            {
                number++;
                newName = name + "_" + number.ToString(CultureInfo.InvariantCulture);
            }
            return newName;
        }

        /// <summary>
        /// Returns the list sorted on the public property with the given name (read by
        /// reflection). SortOrder.None, or a name that is no property, gives the list unchanged.
        /// Equal values keep their order; null values come first in ascending order.
        /// </summary>
        public static List<T> SortList<T>(List<T> list, SortOrder sortOrder, string propertyName)
        {
            if (list == null || sortOrder == SortOrder.None || string.IsNullOrEmpty(propertyName))
                return list;

            PropertyInfo property = typeof(T).GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
            if (property == null)
                return list;

            Func<T, object> key = delegate(T item) { return item == null ? null : property.GetValue(item, null); };
            if (sortOrder == SortOrder.Ascending)
                return list.OrderBy(key, Comparer<object>.Default).ToList();
            return list.OrderByDescending(key, Comparer<object>.Default).ToList();
        }

        #endregion

        #region Binary reads (Stream)

        /// <summary>
        /// Reads exactly count bytes; EndOfStreamException when the stream ends before.
        /// </summary>
        private static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int offset = 0;
            while (offset < count)
            {
                int read = stream.Read(buffer, offset, count - offset);
                if (read <= 0)
                    throw new EndOfStreamException();
                offset += read;
            }
            return buffer;
        }

        /// <summary>
        /// Reads count bytes and turns them into little-endian order for BitConverter (and the
        /// reverse for big-endian data).
        /// </summary>
        private static byte[] ReadOrdered(Stream stream, int count, bool bigEndian)
        {
            byte[] buffer = ReadExactly(stream, count);
            if (bigEndian == BitConverter.IsLittleEndian)
                Array.Reverse(buffer);
            return buffer;
        }

        public static byte ReadByte(Stream stream)
        {
            return ReadExactly(stream, 1)[0];
        }

        public static sbyte ReadSByte(Stream stream)
        {
            return unchecked((sbyte)ReadExactly(stream, 1)[0]);
        }

        /// <summary>
        /// One byte; anything but 0 is true.
        /// </summary>
        public static bool ReadBoolean(Stream stream)
        {
            return ReadExactly(stream, 1)[0] != 0;
        }

        public static byte[] ReadBytes(Stream stream, int count)
        {
            return ReadExactly(stream, count);
        }

        public static sbyte[] ReadSBytes(Stream stream, int count)
        {
            byte[] buffer = ReadExactly(stream, count);
            sbyte[] result = new sbyte[count];
            Buffer.BlockCopy(buffer, 0, result, 0, count);
            return result;
        }

        /// <summary>
        /// Reads count one-byte characters (the fixed char fields of OCAD files).
        /// </summary>
        public static char[] ReadChar(Stream stream, int count)
        {
            byte[] buffer = ReadExactly(stream, count);
            char[] result = new char[count];
            for (int i = 0; i < count; i++)
                result[i] = (char)buffer[i];
            return result;
        }

        /// <summary>
        /// Reads count little-endian 32 bit integers.
        /// </summary>
        public static int[] ReadIntArray(Stream stream, int count)
        {
            int[] result = new int[count];
            for (int i = 0; i < count; i++)
                result[i] = ReadInt32_LE(stream);
            return result;
        }

        public static short ReadInt16_LE(Stream stream)
        {
            return BitConverter.ToInt16(ReadOrdered(stream, 2, false), 0);
        }

        public static ushort ReadUInt16_LE(Stream stream)
        {
            return BitConverter.ToUInt16(ReadOrdered(stream, 2, false), 0);
        }

        public static int ReadInt32_LE(Stream stream)
        {
            return BitConverter.ToInt32(ReadOrdered(stream, 4, false), 0);
        }

        public static int ReadInt32_BE(Stream stream)
        {
            return BitConverter.ToInt32(ReadOrdered(stream, 4, true), 0);
        }

        public static uint ReadUInt32_LE(Stream stream)
        {
            return BitConverter.ToUInt32(ReadOrdered(stream, 4, false), 0);
        }

        /// <summary>
        /// Reads count little-endian unsigned 32 bit integers.
        /// </summary>
        public static uint[] ReadUInt32Array_LE(Stream stream, int count)
        {
            uint[] result = new uint[count];
            for (int i = 0; i < count; i++)
                result[i] = ReadUInt32_LE(stream);
            return result;
        }

        public static double ReadDouble64_LE(Stream stream)
        {
            return BitConverter.ToDouble(ReadOrdered(stream, 8, false), 0);
        }

        #endregion

        #region Binary writes (Stream)

        /// <summary>
        /// Writes the BitConverter bytes of a value in little-endian (or big-endian) order.
        /// </summary>
        private static void WriteOrdered(Stream stream, byte[] bytes, bool bigEndian)
        {
            if (bigEndian == BitConverter.IsLittleEndian)
                Array.Reverse(bytes);
            stream.Write(bytes, 0, bytes.Length);
        }

        public static void WriteByte(Stream stream, byte value)
        {
            stream.WriteByte(value);
        }

        public static void WriteSbyte(Stream stream, sbyte[] values)
        {
            byte[] buffer = new byte[values.Length];
            Buffer.BlockCopy(values, 0, buffer, 0, values.Length);
            stream.Write(buffer, 0, buffer.Length);
        }

        public static void WriteBytes(Stream stream, byte[] values)
        {
            stream.Write(values, 0, values.Length);
        }

        /// <summary>
        /// Writes each character as one byte (the fixed char fields of OCAD files).
        /// </summary>
        public static void WriteChar(Stream stream, char[] values)
        {
            byte[] buffer = new byte[values.Length];
            for (int i = 0; i < values.Length; i++)
                buffer[i] = unchecked((byte)values[i]);
            stream.Write(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// One byte: 1 for true, 0 for false.
        /// </summary>
        public static void WriteBoolean(Stream stream, bool value)
        {
            stream.WriteByte(value ? (byte)1 : (byte)0);
        }

        public static void WriteInt16_LE(Stream stream, short value)
        {
            WriteOrdered(stream, BitConverter.GetBytes(value), false);
        }

        public static void WriteUInt16_LE(Stream stream, ushort value)
        {
            WriteOrdered(stream, BitConverter.GetBytes(value), false);
        }

        public static void WriteInt32_LE(Stream stream, int value)
        {
            WriteOrdered(stream, BitConverter.GetBytes(value), false);
        }

        public static void WriteInt32_BE(Stream stream, int value)
        {
            WriteOrdered(stream, BitConverter.GetBytes(value), true);
        }

        public static void WriteUInt32_LE(Stream stream, uint value)
        {
            WriteOrdered(stream, BitConverter.GetBytes(value), false);
        }

        public static void WriteUInt32Array_LE(Stream stream, uint[] values)
        {
            foreach (uint value in values)
                WriteUInt32_LE(stream, value);
        }

        public static void WriteDouble64_LE(Stream stream, double value)
        {
            WriteOrdered(stream, BitConverter.GetBytes(value), false);
        }

        #endregion

        #region Fixed-size text fields

        /// <summary>
        /// The text of a fixed-size sbyte field: its characters up to the first 0 byte.
        /// </summary>
        public static string SByte2String(sbyte[] values)
        {
            StringBuilder text = new StringBuilder();
            foreach (sbyte value in values)
            {
                if (value == 0)
                    break;
                text.Append((char)unchecked((byte)value));
            }
            return text.ToString();
        }

        /// <summary>
        /// A fixed-size sbyte field of the given length holding the text, cut if too long and
        /// filled with 0 bytes if shorter.
        /// </summary>
        public static sbyte[] String2SByte(string text, int length)
        {
            sbyte[] result = new sbyte[length];
            if (text == null)
                return result;
            for (int i = 0; i < length && i < text.Length; i++)
                result[i] = unchecked((sbyte)(byte)text[i]);
            return result;
        }

        #endregion

        #region Bits

        /// <summary>
        /// The eight bits of a byte; element i is bit i (element 0 the lowest bit), each 0 or 1.
        /// </summary>
        public static int[] Byte2BitArray(byte value)
        {
            int[] bits = new int[8];
            for (int i = 0; i < 8; i++)
                bits[i] = (value >> i) & 1;
            return bits;
        }

        /// <summary>
        /// The byte of eight bits as made by Byte2BitArray.
        /// </summary>
        public static byte BitArray2Byte(int[] bits)
        {
            int value = 0;
            for (int i = 0; i < 8 && i < bits.Length; i++)
            {
                if (bits[i] != 0)
                    value |= 1 << i;
            }
            return (byte)value;
        }

        /// <summary>
        /// The number held in bits fromBit..toBit (both included), fromBit being its lowest bit.
        /// </summary>
        public static int BitArray2Number(int[] bits, int fromBit, int toBit)
        {
            int value = 0;
            for (int i = fromBit; i <= toBit; i++)
            {
                if (bits[i] != 0)
                    value |= 1 << (i - fromBit);
            }
            return value;
        }

        /// <summary>
        /// Puts a number into bits fromBit..toBit (both included), its lowest bit at fromBit; bits
        /// of the number beyond the range are dropped.
        /// </summary>
        public static void Number2BitArray(ref int[] bits, int number, int fromBit, int toBit)
        {
            for (int i = fromBit; i <= toBit; i++)
                bits[i] = (number >> (i - fromBit)) & 1;
        }

        #endregion

        #region Scaling (LAS style: value = integer * scale + offset)

        /// <summary>
        /// The stored integer of a real value: round((value - offset) / scale).
        /// </summary>
        public static int GetScaleInt(double value, double scale, double offset)
        {
            return (int)Math.Round((value - offset) / scale, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// The real value of a stored integer: integer * scale + offset.
        /// </summary>
        public static double GetUnscaleDouble(int value, double scale, double offset)
        {
            return value * scale + offset;
        }

        #endregion

        #region Statistics

        /// <summary>
        /// X and Y extent of a list of points. Values stay unchanged for an empty list.
        /// </summary>
        public static void GetMaxMin(List<CommonClasses.DoublePoint> points, ref double xMax, ref double xMin, ref double yMax, ref double yMin)
        {
            if (points == null || points.Count == 0)
                return;
            xMax = double.MinValue; xMin = double.MaxValue; yMax = double.MinValue; yMin = double.MaxValue;
            foreach (CommonClasses.DoublePoint p in points)
            {
                if (p.X > xMax) xMax = p.X;
                if (p.X < xMin) xMin = p.X;
                if (p.Y > yMax) yMax = p.Y;
                if (p.Y < yMin) yMin = p.Y;
            }
        }

        /// <summary>
        /// X and Y extent of the points of a text file. Values stay unchanged for an empty list.
        /// </summary>
        public static void GetMaxMin(Collection<TextPoint> points, ref double xMax, ref double xMin, ref double yMax, ref double yMin)
        {
            if (points == null || points.Count == 0)
                return;
            xMax = double.MinValue; xMin = double.MaxValue; yMax = double.MinValue; yMin = double.MaxValue;
            foreach (TextPoint p in points)
            {
                double x = p.X;
                double y = p.Y;
                if (x > xMax) xMax = x;
                if (x < xMin) xMin = x;
                if (y > yMax) yMax = y;
                if (y < yMin) yMin = y;
            }
        }

        /// <summary>
        /// Real-world extent (LaserData scale and offset) of laser points. Values stay unchanged
        /// for an empty collection.
        /// </summary>
        public static void GetMaxMin(Collection<LaserPoint> points, ref double xMax, ref double xMin, ref double yMax, ref double yMin, ref double zMax, ref double zMin)
        {
            if (points == null || points.Count == 0)
                return;
            int[] extent = GetExtent(points);
            xMax = GetUnscaleDouble(extent[0], LaserData.LASERDATA_X_SCALE, LaserData.LASERDATA_X_OFFSET);
            xMin = GetUnscaleDouble(extent[1], LaserData.LASERDATA_X_SCALE, LaserData.LASERDATA_X_OFFSET);
            yMax = GetUnscaleDouble(extent[2], LaserData.LASERDATA_Y_SCALE, LaserData.LASERDATA_Y_OFFSET);
            yMin = GetUnscaleDouble(extent[3], LaserData.LASERDATA_Y_SCALE, LaserData.LASERDATA_Y_OFFSET);
            zMax = GetUnscaleDouble(extent[4], LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
            zMin = GetUnscaleDouble(extent[5], LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
        }

        /// <summary>
        /// Real-world extent (LaserData scale and offset) of a GRID. Empty cells are skipped, and
        /// cells holding the no-data height (LaserData.Z_NO_VALUE) do not count for the heights.
        /// </summary>
        public static void GetMaxMin(LaserPoint[,] points, ref double xMax, ref double xMin, ref double yMax, ref double yMin, ref double zMax, ref double zMin)
        {
            if (points == null)
                return;
            int noValue = GetScaleInt(LaserData.Z_NO_VALUE, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
            bool anyPoint = false, anyHeight = false;
            int xMaxInt = int.MinValue, xMinInt = int.MaxValue, yMaxInt = int.MinValue, yMinInt = int.MaxValue;
            int zMaxInt = int.MinValue, zMinInt = int.MaxValue;
            foreach (LaserPoint p in points)
            {
                if (p == null)
                    continue;
                anyPoint = true;
                if (p.X > xMaxInt) xMaxInt = p.X;
                if (p.X < xMinInt) xMinInt = p.X;
                if (p.Y > yMaxInt) yMaxInt = p.Y;
                if (p.Y < yMinInt) yMinInt = p.Y;
                if (p.Z == noValue)
                    continue;
                anyHeight = true;
                if (p.Z > zMaxInt) zMaxInt = p.Z;
                if (p.Z < zMinInt) zMinInt = p.Z;
            }
            if (anyPoint)
            {
                xMax = GetUnscaleDouble(xMaxInt, LaserData.LASERDATA_X_SCALE, LaserData.LASERDATA_X_OFFSET);
                xMin = GetUnscaleDouble(xMinInt, LaserData.LASERDATA_X_SCALE, LaserData.LASERDATA_X_OFFSET);
                yMax = GetUnscaleDouble(yMaxInt, LaserData.LASERDATA_Y_SCALE, LaserData.LASERDATA_Y_OFFSET);
                yMin = GetUnscaleDouble(yMinInt, LaserData.LASERDATA_Y_SCALE, LaserData.LASERDATA_Y_OFFSET);
            }
            if (anyHeight)
            {
                zMax = GetUnscaleDouble(zMaxInt, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
                zMin = GetUnscaleDouble(zMinInt, LaserData.LASERDATA_Z_SCALE, LaserData.LASERDATA_Z_OFFSET);
            }
        }

        /// <summary>
        /// Real-world extent of laser points stored with the WorkingAreas scale and offset. Values
        /// stay unchanged for an empty collection.
        /// </summary>
        public static void GetWorkinAreasMaxMin(Collection<LaserPoint> points, ref double xMax, ref double xMin, ref double yMax, ref double yMin, ref double zMax, ref double zMin)
        {
            if (points == null || points.Count == 0)
                return;
            int[] extent = GetExtent(points);
            xMax = GetUnscaleDouble(extent[0], WorkingAreas.WORKING_AREAS_X_SCALE, WorkingAreas.WORKING_AREAS_X_OFFSET);
            xMin = GetUnscaleDouble(extent[1], WorkingAreas.WORKING_AREAS_X_SCALE, WorkingAreas.WORKING_AREAS_X_OFFSET);
            yMax = GetUnscaleDouble(extent[2], WorkingAreas.WORKING_AREAS_Y_SCALE, WorkingAreas.WORKING_AREAS_Y_OFFSET);
            yMin = GetUnscaleDouble(extent[3], WorkingAreas.WORKING_AREAS_Y_SCALE, WorkingAreas.WORKING_AREAS_Y_OFFSET);
            zMax = GetUnscaleDouble(extent[4], WorkingAreas.WORKING_AREAS_Z_SCALE, WorkingAreas.WORKING_AREAS_Z_OFFSET);
            zMin = GetUnscaleDouble(extent[5], WorkingAreas.WORKING_AREAS_Z_SCALE, WorkingAreas.WORKING_AREAS_Z_OFFSET);
        }

        /// <summary>
        /// Stored (scaled) extent of a non-empty collection: xMax, xMin, yMax, yMin, zMax, zMin.
        /// </summary>
        private static int[] GetExtent(Collection<LaserPoint> points)
        {
            int[] extent = { int.MinValue, int.MaxValue, int.MinValue, int.MaxValue, int.MinValue, int.MaxValue };
            foreach (LaserPoint p in points)
            {
                if (p.X > extent[0]) extent[0] = p.X;
                if (p.X < extent[1]) extent[1] = p.X;
                if (p.Y > extent[2]) extent[2] = p.Y;
                if (p.Y < extent[3]) extent[3] = p.Y;
                if (p.Z > extent[4]) extent[4] = p.Z;
                if (p.Z < extent[5]) extent[5] = p.Z;
            }
            return extent;
        }

        /// <summary>
        /// Largest and smallest intensity of the points. Values stay unchanged without points.
        /// </summary>
        public static void GetMaxMinIntensity(Collection<LaserPoint> points, ref ushort intensityMax, ref ushort intensityMin)
        {
            if (points == null)
                return;
            GetMaxMinIntensity((IEnumerable<LaserPoint>)points, ref intensityMax, ref intensityMin);
        }

        /// <summary>
        /// Largest and smallest intensity of the cells of a GRID; empty cells are skipped.
        /// </summary>
        public static void GetMaxMinIntensity(LaserPoint[,] points, ref ushort intensityMax, ref ushort intensityMin)
        {
            if (points == null)
                return;
            GetMaxMinIntensity(points.Cast<LaserPoint>(), ref intensityMax, ref intensityMin);
        }

        private static void GetMaxMinIntensity(IEnumerable<LaserPoint> points, ref ushort intensityMax, ref ushort intensityMin)
        {
            bool any = false;
            ushort max = ushort.MinValue, min = ushort.MaxValue;
            foreach (LaserPoint p in points)
            {
                if (p == null)
                    continue;
                any = true;
                if (p.Intensity > max) max = p.Intensity;
                if (p.Intensity < min) min = p.Intensity;
            }
            if (any)
            {
                intensityMax = max;
                intensityMin = min;
            }
        }

        /// <summary>
        /// Mean real height (LaserData scale and offset) of the points; 0 without points.
        /// </summary>
        public static double GetHeightMean(List<LaserPoint> points)
        {
            if (points == null || points.Count == 0)
                return 0;
            return points.Average(p => p.getZ());
        }

        /// <summary>
        /// Mean intensity of the points; 0 without points.
        /// </summary>
        public static double GetIntensityMean(List<LaserPoint> points)
        {
            if (points == null || points.Count == 0)
                return 0;
            return points.Average(p => (double)p.Intensity);
        }

        /// <summary>
        /// Standard deviation (over all points, divided by n) of the real heights around the
        /// given mean; 0 without points.
        /// </summary>
        public static double GetHeightStd(List<LaserPoint> points, double mean)
        {
            if (points == null || points.Count == 0)
                return 0;
            return Math.Sqrt(points.Sum(p => (p.getZ() - mean) * (p.getZ() - mean)) / points.Count);
        }

        /// <summary>
        /// Standard deviation (over all points, divided by n) of the intensities around the given
        /// mean; 0 without points.
        /// </summary>
        public static double GetIntensityStd(List<LaserPoint> points, double mean)
        {
            if (points == null || points.Count == 0)
                return 0;
            return Math.Sqrt(points.Sum(p => (p.Intensity - mean) * (p.Intensity - mean)) / points.Count);
        }

        /// <summary>
        /// Highest real height inside [limitMin, limitMax] (outliers outside are ignored); 0 when
        /// no point lies inside.
        /// </summary>
        public static double GetMaxHeight(List<LaserPoint> points, double limitMin, double limitMax)
        {
            IEnumerable<double> heights = HeightsWithin(points, limitMin, limitMax);
            return heights.Any() ? heights.Max() : 0;
        }

        /// <summary>
        /// Lowest real height inside [limitMin, limitMax] (outliers outside are ignored); 0 when
        /// no point lies inside.
        /// </summary>
        public static double GetMinHeight(List<LaserPoint> points, double limitMin, double limitMax)
        {
            IEnumerable<double> heights = HeightsWithin(points, limitMin, limitMax);
            return heights.Any() ? heights.Min() : 0;
        }

        /// <summary>
        /// Highest intensity inside [limitMin, limitMax]; 0 when no point lies inside.
        /// </summary>
        public static double GetMaxIntensity(List<LaserPoint> points, double limitMin, double limitMax)
        {
            IEnumerable<double> intensities = IntensitiesWithin(points, limitMin, limitMax);
            return intensities.Any() ? intensities.Max() : 0;
        }

        /// <summary>
        /// Lowest intensity inside [limitMin, limitMax]; 0 when no point lies inside.
        /// </summary>
        public static double GetMinIntensity(List<LaserPoint> points, double limitMin, double limitMax)
        {
            IEnumerable<double> intensities = IntensitiesWithin(points, limitMin, limitMax);
            return intensities.Any() ? intensities.Min() : 0;
        }

        private static IEnumerable<double> HeightsWithin(List<LaserPoint> points, double limitMin, double limitMax)
        {
            if (points == null)
                return Enumerable.Empty<double>();
            return points.Select(p => p.getZ()).Where(z => z >= limitMin && z <= limitMax).ToList();
        }

        private static IEnumerable<double> IntensitiesWithin(List<LaserPoint> points, double limitMin, double limitMax)
        {
            if (points == null)
                return Enumerable.Empty<double>();
            return points.Select(p => (double)p.Intensity).Where(i => i >= limitMin && i <= limitMax).ToList();
        }

        #endregion

        #region Geometry

        /// <summary>
        /// Direction in degrees (0 to under 360, counterclockwise from the x axis) of the line from
        /// (x1, y1) to (x2, y2).
        /// </summary>
        public static double Angle(double x1, double y1, double x2, double y2)
        {
            double degrees = Math.Atan2(y2 - y1, x2 - x1) * 180.0 / Math.PI;
            if (degrees < 0)
                degrees += 360.0;
            return degrees;
        }

        /// <summary>
        /// Angle in radians (0 to pi) between two vectors of equal length (x, y, z). False, and the
        /// angle unchanged, when one vector has length 0.
        /// </summary>
        public static bool Angle(double[] vector1, double[] vector2, ref double angle)
        {
            double dot = 0, length1 = 0, length2 = 0;
            for (int i = 0; i < vector1.Length && i < vector2.Length; i++)
            {
                dot += vector1[i] * vector2[i];
                length1 += vector1[i] * vector1[i];
                length2 += vector2[i] * vector2[i];
            }
            if (length1 == 0 || length2 == 0)
                return false;
            double cos = dot / Math.Sqrt(length1 * length2);
            // Rounding can push the cosine just outside -1..1.
            cos = Math.Max(-1.0, Math.Min(1.0, cos));
            angle = Math.Acos(cos);
            return true;
        }

        /// <summary>
        /// Distance between (x1, y1) and (x2, y2).
        /// </summary>
        public static bool PointDistance(double x1, double y1, double x2, double y2, ref double distance)
        {
            double dx = x2 - x1;
            double dy = y2 - y1;
            distance = Math.Sqrt(dx * dx + dy * dy);
            return true;
        }

        /// <summary>
        /// Length of the diagonal of a rectangle with sides dx and dy, e.g. the greatest distance
        /// within a square of side d: SquareDistance(d, d).
        /// </summary>
        public static bool SquareDistance(double dx, double dy, ref double distance)
        {
            distance = Math.Sqrt(dx * dx + dy * dy);
            return true;
        }

        /// <summary>
        /// On which side of the line from lineStart to lineEnd (seen in its direction) the point
        /// lies, in x and y: 1 left, -1 right, 0 on the line. False when the line has no length.
        /// </summary>
        public static bool PointLeftOrRightOfLine(CommonClasses.Double3DPoint lineStart, CommonClasses.Double3DPoint lineEnd, CommonClasses.Double3DPoint point, ref int leftOrRight)
        {
            double lineX = lineEnd.X - lineStart.X;
            double lineY = lineEnd.Y - lineStart.Y;
            if (lineX == 0 && lineY == 0)
                return false;
            double cross = lineX * (point.Y - lineStart.Y) - lineY * (point.X - lineStart.X);
            leftOrRight = cross > 0 ? 1 : (cross < 0 ? -1 : 0);
            return true;
        }

        #endregion

        #region Curves

        /// <summary>
        /// y = a·x² + b·x + c.
        /// </summary>
        public static void QuadricEquation(double a, double b, double c, double x, ref double y)
        {
            y = a * x * x + b * x + c;
        }

        /// <summary>
        /// The curve y = a·v² + b·v + c drawn on a panel: the pixel column x stands for the value
        /// v = x / xScale (xScale pixels per value unit), and y is given in pixels,
        /// (a·v² + b·v + c) · yScale (yScale pixels per grey level).
        /// </summary>
        public static void QuadricEquation(double a, double b, double c, double x, double xScale, double yScale, ref double y)
        {
            double value = x / xScale;
            y = (a * value * value + b * value + c) * yScale;
        }

        #endregion
    }
}
