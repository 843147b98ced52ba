/*
 * Tests whether an array holds a value, using Array.IndexOf.
 */
using System;

namespace WinaeroControls.Classes {
    public static class ArrayHelper {
        public static bool InArray<T>(T[] array, T value) {
            return Array.IndexOf(array, value) >= 0;
        }
    }
}
