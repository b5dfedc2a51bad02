/*
 * Provides small static helpers: inclusive and count-based range tests, clamping of ints and
 * doubles, assignments that report whether a value changed, replacement of a disposable field,
 * loop bounds for forward or reverse iteration, and rounded scaled integer arithmetic.
 */
using System;

namespace BELLERO
{
    public class Util
    {
        public static bool InRange(int index, int min, int max)
        {
            // Both min and max are inclusive here, while the two-argument overload treats count as
            // exclusive.
            return index >= min && index <= max;
        }

        public static bool InRange(int index, int count)
        {
            return index >= 0 && index < count;
        }

        public static int BoundIndex(int index, int count)
        {
            // The index is clamped into 0..count-1: index 7 with count 5 gives 4, and any negative
            // index gives 0. When count is 0 the result is also 0.
            if (index < 0 || count == 0) return 0;
            return index >= count ? count - 1 : index;
        }

        public static void BoundIndex(ref int index, int count)
        {
            index = BoundIndex(index, count);
        }

        public static int Bound(int index, int min, int max)
        {
            // min is tested first, so if min exceeds max the result is min.
            return index < min ? min : index > max ? max : index;
        }

        public static void Bound(ref int index, int min, int max)
        {
            if (index < min)
            {
                index = min;
                return;
            }
            if (index > max)
            {
                index = max;
                return;
            }
        }

        /// <summary>
        /// 下限値指定
        /// </summary>
        public static void BoundLower(ref double value, double min)
        {
            if (value < min)
            {
                value = min;
            }
        }
         public static void BoundLower(ref int value, int min)
        {
            if (value < min)
            {
                value = min;
            }
        }

        /// <summary>
        /// 上限値指定
        /// </summary>
        public static void BoundUpper(ref double value, double max)
        {
            if (value > max)
            {
                value = max;
            }
        }
        public static void BoundUpper(ref int value, int max)
        {
            if (value > max)
            {
                value = max;
            }
        }

        public static bool Equals<T>(ref T value, T newValue) where T : class
        {
            if (value == null)
            {
                return newValue == null;
            }
            else
            {
                // The left value may be null; when it is not, its own Equals decides, receiving
                // newValue even if that is null.
                return value.Equals(newValue);
            }
        }

        /// <summary>
        /// The field is assigned only when the new value differs, and the return value is true
        /// exactly when an assignment happened.
        /// </summary>
        public static bool SetNotEq<T>(ref T value, T newValue) where T : class
        {
            if (value == null)
            {
                if (newValue == null)
                {
                    return false;
                }
                else
                {
                    value = newValue;
                    return true;
                }
            }
            else
            {
                if (value.Equals(newValue))
                {
                    return false;
                }
                else
                {
                    value = newValue;
                    return true;
                }
            }
        }

        public static void DisposeSet<T>(ref T value, T newValue) where T : IDisposable
        {
            // The old value is disposed before the field takes the new one.
            if (value != null)
            {
                value.Dispose();
            }
            value = newValue;
        }

        /// <summary>
        /// 配列の先頭と末尾のインデックスを若い順で返す
        /// </summary>
        public static void CalcBeginEnd(out int begin, out int end, out int inc, int count, bool reverse)
        {
            // These bounds suit a loop of the form for (i = begin; i != end; i += inc): count 3
            // reversed gives 2, -1, -1 and visits 2, 1, 0, and count 0 runs no iterations in
            // either direction.
            if (reverse)
            {
                begin = count - 1;
                end = -1;
                inc = -1;
            }
            else
            {
                begin = 0;
                end = count;
                inc = 1;
            }
        }

        public static bool CompareSet<T>(ref T x, T value)
        {
            // Casting to object lets an unconstrained T be compared with null; for value types
            // that test is never true, so Equals decides.
            if (x == null && (object)value == null)
            {
                return false;
            }
            if (x != null && x.Equals(value))
            {
                return false;
            }

            x = value;
            return true;
        }

        public static int MulDivRound(int a, int b, int c)
        {
            // The work is done in double so a*b cannot overflow int, and adding 0.5 before
            // truncating rounds halves up for positive results: 10*3/4 = 7.5 gives 8.
            return (int)(((double)a * b / c) + 0.5);
        }
    }
}
