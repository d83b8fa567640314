/*
 * Collects small helper types nested in one class: two plain coordinate holders, a temporary file
 * that is deleted on dispose, and a dense matrix of doubles. The Matrix operators build new
 * matrices from the Data arrays of their operands. Division by a matrix goes through INV, which
 * runs Gauss-Jordan elimination in place on the operand's own array while repeating every row step
 * on an identity matrix. It then restores the operand from a copy. The private helpers rowdiv,
 * rowsub, interrow, eyes and scalmul do the row and scalar work for INV and the division operator.
 */
namespace LaserScanning
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    public class CommonClasses
    {
        public CommonClasses() { }

        /// <summary>
        /// Mutable pair of double coordinates; the Point constructor widens integer coordinates to
        /// double.
        /// </summary>
        public class DoublePoint
        {
            private double x;
            private double y;
            public DoublePoint() { }

            public DoublePoint(double x, double y)
            {
                this.x = x;
                this.y = y;
            }

            public DoublePoint(Point p)
            {
                x = p.X;
                y = p.Y;
            }

            public double X
            {
                get
                {
                    return x;
                }
                set
                {
                    x = value;
                }
            }

            public double Y
            {
                get
                {
                    return y;
                }
                set
                {
                    y = value;
                }
            }
        }

        public class Double3DPoint
        {
            private double x;
            private double y;
            private double z;
            public Double3DPoint() { }

            public Double3DPoint(double x, double y, double z)
            {
                this.x = x;
                this.y = y;
                this.z = z;
            }

            public double X
            {
                get
                {
                    return x;
                }
                set
                {
                    x = value;
                }
            }

            public double Y
            {
                get
                {
                    return y;
                }
                set
                {
                    y = value;
                }
            }

            public double Z
            {
                get
                {
                    return z;
                }
                set
                {
                    z = value;
                }
            }
        }

        /// <summary>
        /// Deletes the file at its path once, either on Dispose or, if Dispose is never called,
        /// from the finalizer; a using block makes deletion happen at a known time.
        /// </summary>
        public sealed class TempFile : IDisposable
        {
            string path;

            /// <summary>
            /// Default constructor
            /// </summary>
            public TempFile()
                : this(System.IO.Path.GetTempFileName())
            { }
            /// <summary>
            /// Creates a Temporary(empty) file at given file location
            /// </summary>
            /// <param name="path">The filepath at which to create the temp file</param>
            public TempFile(string path)
            {
                // Only stores the path and creates no file. The parameterless constructor relies
                // on Path.GetTempFileName, which creates an empty file and returns its path.
                if (string.IsNullOrEmpty(path)) throw new ArgumentNullException("path");
                this.path = path;
            }
            /// <summary>
            /// Gets the filepath of the tempFile
            /// </summary>
            public string Path
            {
                get
                {
                    // path is null only after disposal, so reading Path then throws
                    // ObjectDisposedException.
                    if (path == null) throw new ObjectDisposedException(GetType().Name);
                    return path;
                }
            }

            /// <summary>
            /// Destructor
            /// </summary>
            ~TempFile() { Dispose(false); }

            public void Dispose() { Dispose(true); }

            private void Dispose(bool disposing)
            {
                // Dispose(true) suppresses the finalizer because the deletion is done here; the
                // finalizer passes false.
                if (disposing) { GC.SuppressFinalize(this); }
                if (path != null)
                {
                    try { File.Delete(path); }
                    catch { } // best effort
                    // Clearing path makes repeated Dispose calls do nothing, and delete errors are
                    // ignored, so a file that cannot be deleted stays on disk.
                    path = null;
                }
            }
        }
        /// <summary>
        /// Class to implement Matrix operations
        /// M1 + M2
        /// M1 - M2
        /// M1 * M2
        /// M1 == M2
        /// M1.display()
        /// </summary>
        public class Matrix
        {
            /// <summary>
            /// The constructor keeps the caller's array rather than a copy, so later changes to
            /// that array or to Data show in the matrix.
            /// </summary>
            public double[,] Data;

            public Matrix(double[,] data)
            {
                if (data == null)
                { throw new Exception("Cannot create a matrix"); }
                else
                {
                    this.Data = data;
                }
            }

            /// <summary>
            /// Element-wise sum. CM1 and RM2 hold row counts, and RM1 and CM2 hold column counts.
            /// Both operands must have the same shape: 2×3 + 2×3 gives 2×3, while 2×3 + 3×2 throws.
            /// </summary>
            public static Matrix operator +(Matrix M1, Matrix M2)
            {
                int CM1 = M1.Data.GetLength(0);// ROW NO.- 1
                int RM2 = M2.Data.GetLength(0);
                int RM1 = M1.Data.GetLength(1);// COLUMN
                int CM2 = M2.Data.GetLength(1);
                double[,] result = new double[CM1, RM1];
                if (CM1 != RM2 || RM1 != CM2)
                {
                    throw new Exception("Matrix dimensions donot agree");
                }
                for (int i = 0; i < CM1; i++)
                {
                    for (int j = 0; j < RM1; j++)
                    {
                        result[i, j] = M1.Data[i, j] + M2.Data[i, j];
                    }
                }
                return new Matrix(result);
            }

            /// <summary>
            /// Element-wise difference M1 minus M2, with the same shape rule and dimension
            /// variables as addition.
            /// </summary>
            public static Matrix operator -(Matrix M1, Matrix M2)
            {
                int CM1 = M1.Data.GetLength(0);
                int RM2 = M2.Data.GetLength(0);
                int RM1 = M1.Data.GetLength(1);
                int CM2 = M2.Data.GetLength(1);
                double[,] result = new double[CM1, RM1];
                if (CM1 != RM2 || RM1 != CM2)
                {
                    throw new Exception("Matrix dimensions donot agree");
                }
                for (int i = 0; i < CM1; i++)
                {
                    for (int j = 0; j < RM1; j++)
                    {
                        result[i, j] = M1.Data[i, j] - M2.Data[i, j];
                    }
                }
                return new Matrix(result);
            }

            /// <summary>
            /// The result has M1's row count and M2's column count and needs M1's column count
            /// (RM1) to equal M2's row count (RM2). For 2×3 times 3×4 the result is 2×4, and each
            /// cell sums three products into a new array that starts at zero.
            /// </summary>
            public static Matrix operator *(Matrix M1, Matrix M2)
            {
                int CM1 = M1.Data.GetLength(0);
                int RM2 = M2.Data.GetLength(0);
                int RM1 = M1.Data.GetLength(1);
                int CM2 = M2.Data.GetLength(1);
                double[,] result = new double[CM1, CM2];
                if (RM1 != RM2)
                {
                    throw new Exception("Matrix dimensions donot agree");
                }
                for (int i = 0; i < CM1; i++)
                {
                    for (int j = 0; j < CM2; j++)
                    {
                        for (int k = 0; k < RM2; k++)
                        {
                            result[i, j] = result[i, j] + M1.Data[i, k] * M2.Data[k, j];
                        }
                    }
                }
                return new Matrix(result);
            }

            /// <summary>
            /// Returns the scalar times the inverse of M, so 1 / M is the inverse; for example, 2 /
            /// [[2,0],[0,4]] gives [[1,0],[0,0.5]]. A singular or empty M throws from INV.
            /// </summary>
            public static Matrix operator /(double i, Matrix M)
            {
                return new Matrix(scalmul(i, INV(M.Data)));
            }

            /// <summary>
            /// Equal only when both shapes match and every element is exactly equal as a double, so
            /// values that differ by rounding compare unequal. Both operands must be non-null
            /// because Data is read at once.
            /// </summary>
            public static bool operator ==(Matrix M1, Matrix M2)
            {
                bool R = true;
                int C1 = M1.Data.GetLength(0);
                int C2 = M2.Data.GetLength(0);
                int R1 = M1.Data.GetLength(1);
                int R2 = M2.Data.GetLength(1);
                if (C1 != C2 || R1 != R2)
                {
                    return false;
                }
                for (int i = 0; i < C1; i++)
                {
                    for (int j = 0; j < R1; j++)
                    {
                        if (M1.Data[i, j] != M2.Data[i, j])
                        {
                            R = false;
                        }
                    }
                }
                return R;
            }

            public static bool operator !=(Matrix M1, Matrix M2)
            {
                return !(M1 == M2);
            }

            /// <summary>
            /// Any non-Matrix argument, including null, gives false; otherwise this defers to the
            /// == operator.
            /// </summary>
            public override bool Equals(Object obj)
            {
                if (!(obj is Matrix))
                {
                    return false;
                }
                return this == (Matrix)obj;
            }

            /// <summary>
            /// Writes one console line per row, each value with two decimals in the current
            /// culture's number format followed by three spaces, then a blank line.
            /// </summary>
            public void display()
            {
                int rowlenth = Data.GetLength(0);
                int columnlength = Data.GetLength(1);
                for (int i = 0; i < rowlenth; i++)
                {
                    for (int j = 0; j < columnlength; j++)
                    {
                        Console.Write(Data[i, j].ToString("N2") + "   ");
                    }
                    Console.WriteLine();
                }
                Console.WriteLine();
            }

            /// <summary>
            /// Special INVERSE function defined to carry out minor row operations
            /// this way we dont need to initialise 2n*n matrix called Results and
            /// compute extra row operations (to solve identity matrix part), which 
            /// makes computation inifinetly faster
            /// </summary>
            /// <param name="a">
            /// input matrix
            /// </param>
            /// <returns></returns>
            private static double[,] INV(double[,] a)
            {
                int n = a.GetLength(0);
                int column = a.GetLength(1);
                try
                {
                    if (n != column)
                    {
                        throw new Exception();
                    }
                }
                catch { Console.WriteLine("Cannot find inverse for an non square matrix"); }

                // b saves the input so the elimination can work on a in place and copy it back at
                // the end. Results starts as the identity and receives every row operation applied
                // to a, so once a becomes the identity Results holds the inverse.
                double[,] b = new double[n, column];
                double[,] Results = eyes(n);

                for (int i = 0; i < n; i++)
                {
                    for (int j = 0; j < column; j++)
                    {
                        b[i, j] = a[i, j];
                    }
                }

                int t;
                double det = 1.0;
                // A zero pivot at [0,0] is swapped with the first row below that is nonzero in
                // column 0. If every entry is zero, no inverse is found and the method throws.
                if (a[0, 0] == 0)
                {
                    for
                        (t = 1; t < n; t++)
                    {
                        if (a[t, 0] != 0)
                        {
                            interrow(a, 0, t);
                            interrow(Results, 0, t);
                            det *= (-1);
                            break;
                        }

                    }
                    if (a[0, 0] == 0)
                        throw new Exception("Unable to deteremine the Inverse");
                }

                det *= a[0, 0];

                // Results is divided before a because a[0,0] becomes 1 once a's row is divided;
                // every rowdiv and rowsub pair below keeps this order for the same reason.
                rowdiv(Results, 0, a[0, 0]);
                rowdiv(a, 0, a[0, 0]);

                // Forward pass: for each row i, subtracting a[i,j] times each earlier row j (which
                // has 1 at [j,j] and zeros to its left) clears columns 0 to i−1, and dividing by
                // the pivot then puts 1 at [i,i]. For a = [[2,1],[4,3]], row 0 becomes [1,0.5],
                // and row 1 minus 4 × row 0 becomes [0,1].
                for (int i = 1; i < n; i++)
                {
                    for (int j = 0; j < i; j++)
                    {
                        rowsub(Results, i, j, a[i, j]);
                        rowsub(a, i, j, a[i, j]);
                    }

                    // A zero pivot is swapped with a row below, which is then cleared the same way.
                    for (t = i + 1; t < n && a[i, i] == 0; t++)
                    {
                        interrow(a, i, t);
                        interrow(Results, i, t);
                        det *= (-1);
                        for (int j = 0; j < i; j++)
                        {
                            rowsub(Results, i, j, a[i, j]);
                            rowsub(a, i, j, a[i, j]);
                        }
                    }

                    if (a[i, i] != 0)
                    {
                        det *= a[i, i];
                        rowdiv(Results, i, a[i, i]);
                        rowdiv(a, i, a[i, i]);
                    }
                    // A zero pivot left after trying every row below means no inverse is found
                    // and the method throws.
                    if (a[i, i] == 0)
                    {
                        // For [[1,2],[2,4]], row 1 minus 2 × row 0 is [0,0] with no row below to
                        // swap in, so this throw is reached.
                        throw new Exception("Unable to deteremine the Inverse");
                    }
                }

                // Backward pass: from the last row up, subtracting a[j,i] times row i from each
                // row j above clears column i above the diagonal. Continuing the example, row 0
                // minus 0.5 × row 1 leaves Results as [[1.5,−0.5],[−2,1]], the inverse of
                // [[2,1],[4,3]].
                for (int i = n - 1; i > 0; i--)
                {
                    for (int j = i - 1; j >= 0; j--)
                    {
                        rowsub(Results, j, i, a[j, i]);
                        rowsub(a, j, i, a[j, i]);
                    }
                }

                // Restores the caller's array, since a is the same array as M.Data. This runs only
                // on success; when a throw above is reached, M.Data keeps the row operations
                // already done.
                for (int i = 0; i < n; i++)
                {
                    for (int j = 0; j < column; j++)
                    {
                        a[i, j] = b[i, j];
                    }
                }

                return Results;
            }

            /// <summary>
            /// Auxillery functions to carry out minor opearations
            /// </summary>
            /// <param name="a"></param>
            /// <param name="r"></param>
            /// <param name="s"></param>
            private static void rowdiv(double[,] a, int r, double s)
            {
                // Divides each entry of row r by s in place; every caller passes a nonzero pivot.
                int columnlength = a.GetLength(1);
                for (int j = 0; j < columnlength; j++)
                {
                    a[r, j] = a[r, j] / s;
                }
            }

            /// <summary>
            /// Replaces row i with row i minus s times row j, in place; with s = a[i,j] and a[j,j]
            /// = 1 this zeroes a[i,j].
            /// </summary>
            private static void rowsub(double[,] a, int i, int j, double s)
            {
                int columnlength = a.GetLength(1);
                for (int k = 0; k < columnlength; k++)
                {
                    a[i, k] = a[i, k] - s * a[j, k];
                }
            }

            /// <summary>
            /// Swaps rows i and j in place and returns the same array, not a copy.
            /// </summary>
            private static double[,] interrow(double[,] a, int i, int j)
            {
                int rowlength = a.GetLength(0);
                int columnlength = a.GetLength(1);
                double t = 0;
                for (int k = 0; k < columnlength; k++)
                {
                    t = a[i, k];
                    a[i, k] = a[j, k];
                    a[j, k] = t;
                }
                return a;
            }

            /// <summary>
            /// Builds a new n×n identity matrix; n = 2 gives [[1,0],[0,1]].
            /// </summary>
            private static double[,] eyes(int n)
            {
                double[,] a = new double[n, n];
                for (int i = 0; i < n; i++)
                {
                    for (int j = 0; j < n; j++)
                    {
                        if (i == j)
                        {
                            a[i, j] = 1;
                        }
                        else
                        {
                            a[i, j] = 0;
                        }
                    }
                }
                return a;
            }

            /// <summary>
            /// Returns a new array of each element times scalar, leaving A unchanged.
            /// </summary>
            private static double[,] scalmul(Double scalar, double[,] A)
            {
                int R = A.GetLength(0);
                int C = A.GetLength(1);
                double[,] X = new double[R, C];
                for (int i = 0; i < R; i++)
                {
                    for (int j = 0; j < C; j++)
                    {
                        X[i, j] = scalar * A[i, j];
                    }
                }
                return X;
            }
        }
    }
}
