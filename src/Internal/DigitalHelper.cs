/*
 * Converts between jagged and rectangular arrays and prepares arguments for native calls: session
 * handle values, pinned row pointers, per-row counts, and pin names looked up one at a time.
 * BraneZa's WriteSiteUnique first checks that its site-by-sample jagged array is rectangular. It
 * then calls CopyValueType2DJaggedArrayTo2DRectangularArray to get the uint[,] it hands to Impl.
 * The copy helpers reuse a caller's destination when its shape already fits and otherwise allocate
 * a new one, which the caller receives through the ref parameter. Value-type copies move raw bytes
 * with Buffer.BlockCopy, while reference-type copies go element by element.
 * GetJaggedArrayPointersOrNull leaves handles pinned until FreeHandles is called on them.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using NationalInstruments.Restricted;

namespace NationalInstruments.ModularInstruments.BraneZa.Internal
{
    /// <summary>
    /// Helper methods for array conversion and native interop.
    /// </summary>

    internal static class DigitalHelper
    {
        #region Internal methods

        // Copies a two-dimensional array into a jagged array.
        // Rows of the destination that are missing or have the wrong size are created first.
        internal static T[][] CopyReference2DArrayToJaggedArray<T>(T[,] source, ref T[][] destination)
            where T : class
        {
            int rowCount = source.GetLength(0);
            int columnCount = source.GetLength(1);

            // Initialize the jagged array if the destination is missing or of the wrong size
            if ((destination == null) || destination.Length != rowCount)
            {
                destination = new T[rowCount][];
            }

            for (int row = 0; row < rowCount; row++)
            {
                if ((destination[row] == null) || destination[row].Length != columnCount)
                {
                    destination[row] = new T[columnCount];
                }
            }

            for (int rowIndex = 0; rowIndex < source.GetLength(0); rowIndex++)
            {
                for (int columnIndex = 0; columnIndex < source.GetLength(1); columnIndex++)
                {
                    destination[rowIndex][columnIndex] = source[rowIndex, columnIndex];
                }
            }

            return destination;
        }

        internal static T[][] CopyValueType2DArrayToJaggedArray<T>(T[,] source, ref T[][] destination)
            where T : struct
        {
            int rowCount = source.GetLength(0);
            int columnCount = source.GetLength(1);

            // Initialize the jagged array if the destination is missing or of the wrong size
            if ((destination == null) || destination.Length != rowCount)
            {
                destination = new T[rowCount][];
            }

            for (int row = 0; row < rowCount; row++)
            {
                if ((destination[row] == null) || destination[row].Length != columnCount)
                {
                    destination[row] = new T[columnCount];
                }
            }

            // Bytes per row are the element size times the column count. For example, uint with 3
            // columns gives 12 bytes, so row i starts at byte 12 * i of the rectangular source,
            // because a T[,] is stored row after row. Buffer.BlockCopy accepts only arrays of
            // primitive types, so T must be primitive here.
            int byteCount = columnCount * Marshal.SizeOf(default(T));
            for (int i = 0; i < rowCount; i++)
            {
                Buffer.BlockCopy(source, byteCount * i, destination[i], 0, byteCount);
            }

            return destination;
        }

        internal static T[,] CopyReference2DJaggedArrayTo2DRectangularArray<T>(T[][] source, ref T[,] destination)
            where T : class
        {
            int rows = source.Length;
            // Reading source[0] needs at least one row and a non-null first row. WriteSiteUnique
            // rejects an empty array or an empty first row before calling this.
            int columns = source[0].Length;
            for (int row = 1; row < rows; row++)
            {
                // Debug.Assert runs only in debug builds, so a ragged source is not caught in
                // release builds. Callers must check row lengths themselves.
                Debug.Assert(source[row].Length == columns);
            }

            // The destination is kept only when both dimensions match. Otherwise a new array
            // replaces it, and the caller sees the replacement through ref.
            if ((destination == null) || (destination.GetLength(0) != rows) || (destination.GetLength(1) != columns))
            {
                destination = new T[rows, columns];
            }

            for (int row = 0; row < rows; row++)
            {
                for (int column = 0; column < columns; column++)
                {
                    destination[row, column] = source[row][column];
                }
            }

            return destination;
        }

        internal static T[,] CopyValueType2DJaggedArrayTo2DRectangularArray<T>(T[][] source, ref T[,] destination)
            where T : struct
        {
            int rows = source.Length;
            int columns = source[0].Length;
            for (int row = 1; row < rows; row++)
            {
                Debug.Assert(source[row].Length == columns);
            }

            if ((destination == null) || (destination.GetLength(0) != rows) || (destination.GetLength(1) != columns))
            {
                destination = new T[rows, columns];
            }

            int byteCount = columns * Marshal.SizeOf(default(T));
            for (int i = 0; i < rows; i++)
            {
                // Row i fills bytes byteCount * i onward of the destination. For example, with 2
                // sites of 4 uint samples, byteCount is 16, so row 1 lands in bytes 16 to 31,
                // which is destination[1, 0..3].
                Buffer.BlockCopy(source[i], 0, destination, byteCount * i, byteCount);
            }

            return destination;
        }

        internal static uint[] GetSessionHandleValuesOrNull(BraneZa[] sessions)
        {
            if (sessions == null)
            {
                return null;
            }

            uint[] sessionHandleValues = new uint[sessions.Length];

            for (int i = 0; i < sessions.Length; i++)
            {
                // A null session becomes 0, so each value keeps the index of its session.
                sessionHandleValues[i] = (sessions[i] != null) ? sessions[i].Impl.HandleValue : 0;
            }

            return sessionHandleValues;
        }

        /// <summary>
        /// The handles array must have at least array.Length slots. Each row is pinned so its
        /// address stays fixed during the native call, and the caller must later pass handles to
        /// FreeHandles to release the pins.
        /// </summary>
        internal static IntPtr[] GetJaggedArrayPointersOrNull<T>(GCHandle[] handles, T[][] array)
            where T : struct
        {
            IntPtr[] pointers = null;

            if (array == null)
            {
                return pointers;
            }

            pointers = new IntPtr[array.Length];

            for (int i = 0; i < array.Length; i++)
            {
                handles[i] = GCHandle.Alloc(array[i], GCHandleType.Pinned);
                pointers[i] = handles[i].AddrOfPinnedObject();
            }

            return pointers;
        }

        internal static int[] GetNumberOfResultsPerRowOrNull<T>(T[][] results)
        {
            if (results == null)
            {
                return null;
            }

            int[] numberOfResults = new int[results.Length];

            for (int i = 0; i < results.Length; i++)
            {
                // A null row counts as 0 results, so the counts line up with the rows by index.
                numberOfResults[i] = (results[i] != null) ? results[i].Length : 0;
            }

            return numberOfResults;
        }

        internal static int[] GetNumberOfWaveformsPerRowOrNull<T>(T[][][] waveform)
        {
            if (waveform == null)
            {
                return null;
            }

            int[] numberOfWaveforms = new int[waveform.Length];

            for (int i = 0; i < waveform.Length; i++)
            {
                numberOfWaveforms[i] = (waveform[i] != null) ? waveform[i].Length : 0;
            }

            return numberOfWaveforms;
        }

        internal static int GetNumberOfSamplesPerWaveform<T>(T[][][] waveforms)
        {
            if (waveforms == null)
            {
                return 0;
            }

            // The reference sample count comes from the first waveform of the first site, or is 0
            // if that waveform is absent.
            int samplesPerWaveform = (waveforms.Length > 0 && waveforms[0] != null && waveforms[0].Length > 0 && waveforms[0][0] != null) ? waveforms[0][0].Length : 0;

            for (int siteIndex = 0; siteIndex < waveforms.Length; siteIndex++)
            {
                int waveformsPerSite = (waveforms[siteIndex] != null) ? waveforms[siteIndex].Length : 0;

                // A null site is allowed only while the reference count is 0. For example, the
                // sites {[5 samples, 5 samples], null} throw here.
                if ((waveforms[siteIndex] == null) && (samplesPerWaveform > 0))
                {
                    throw ExceptionBuilderBase.InvalidArgument("waveforms", "Please provide initialized rectangular array for parameter 'waveforms'.");
                }

                for (int waveformIndex = 0; waveformIndex < waveformsPerSite; waveformIndex++)
                {
                    int actualSamplesPerWaveform = (waveforms[siteIndex][waveformIndex] != null) ? waveforms[siteIndex][waveformIndex].Length : 0;
                    // Every waveform must match the reference length, and a null waveform counts
                    // as 0 samples. For example, the sites {[5 samples], [4 samples]} throw on the
                    // second site.
                    if (samplesPerWaveform != actualSamplesPerWaveform)
                    {
                        throw ExceptionBuilderBase.InvalidArgument("waveforms", "Invalid number of samples for one or more waveforms.");
                    }

                    samplesPerWaveform = actualSamplesPerWaveform;
                }
            }

            return samplesPerWaveform;
        }

        internal static void FreeHandles(GCHandle[] handles)
        {
            // GCHandle.Free throws for a handle that was never allocated, so every entry must hold
            // a live handle.
            foreach (GCHandle handle in handles)
            {
                handle.Free();
            }
        }

        internal static void FreeHandles(GCHandle[][] handles)
        {
            foreach (GCHandle[] arrayOfHandles in handles)
            {
                foreach (GCHandle nestedHandle in arrayOfHandles)
                {
                    nestedHandle.Free();
                }
            }
        }

        internal static string[] GetPinNames(BraneZa session, int[] pinIndices)
        {
            string[] pinNames = new string[pinIndices.Length];
            string name = String.Empty;
            for (int i = 0; i < pinIndices.Length; i++)
            {
                // One native lookup is made per index, and its status goes through
                // DigitalImpl.CheckStatus before the name is stored. The names keep the order of
                // pinIndices.
                DigitalImpl.CheckStatus(0u, DigitalNativeMethods.GetPinName(session.Impl.HandleValue, pinIndices[i], out name));
                pinNames[i] = name;
            }

            return pinNames;
        }

        internal static bool[] ConvertArrayByteToBool(byte[] array)
        {
            bool[] falseTrueArray = new bool[array.Length];

            for (int i = 0; i < array.Length; i++)
            {
                // Any nonzero byte becomes true; for example, 2 maps to true.
                falseTrueArray[i] = Convert.ToBoolean(array[i]);
            }

            return falseTrueArray;
        }

        internal static byte[] ConvertArrayBoolToByte(bool[] array)
        {
            byte[] zeroOneArray = new byte[array.Length];

            for (int i = 0; i < array.Length; i++)
            {
                // true becomes 1 and false becomes 0, the inverse of ConvertArrayByteToBool for
                // bytes that are 0 or 1.
                zeroOneArray[i] = Convert.ToByte(array[i]);
            }

            return zeroOneArray;
        }

        internal static void ValidateActualNumberOfParameter(int actualNumberOf)
        {
            // Only negative counts are rejected. Zero passes.
            if (actualNumberOf < 0)
            {
                throw ExceptionBuilderBase.IndexOutOfRange("Index was out of range. This is an issue caused by the driver.");
            }
        }
        #endregion
    }
}
