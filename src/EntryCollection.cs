/*
 * Holds CallBridge entries keyed by the name each entry reports, and keeps a list of per-target
 * LookupState records. Static helpers each cast their object arguments to concrete types and make
 * one call, so an argument of the wrong type throws InvalidCastException. SortedByName copies the
 * values and orders them with a NameComparer. Lookup returns the existing state whose key matches
 * a target, or creates and stores a new one. Enumeration runs through ItemEnumerator, a
 * hand-written state machine over the dictionary's values that disposes that inner enumerator when
 * it finishes or throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using s6rwFhbVOOKNHFaP5ew;
using ysa0A9AdFXeaZ1UlqXV;
using o8ENMPAtgLk4hapQgpm;
using kSBmHJAh3RopHvQ1YCP;
using DelegateBridge;
using O7ieRJZpYsIOu6hJbDV;

namespace FileArchive
{
    internal sealed partial class EntryCollection : IEnumerable<CallBridge>
    {
        internal static void ReadItemFrom(object entry, object stream) => ((CallBridge)entry).hTug9TFnsu((System.IO.Stream)stream);
        internal static void PrintMessage(object message) { Console.WriteLine((String)message); }
        internal static void Pause(int milliseconds) { System.Threading.Thread.Sleep(milliseconds); }
        internal static void LoadFromStream(object entry, object stream) => ((CallBridge)entry).RpjDWRdnW3((System.IO.Stream)stream);
        internal static bool IsReady2(object entry) => ((CallBridge)entry).jPOVswIO3R();
        internal static uint GetSize(object reader) => ((IBitReader)reader).he();
        internal static void CloseStream(object stream) => ((System.IO.Stream)stream).Close();
        /// <summary>
        /// GetRandomFileName only builds a random name; it creates no file.
        /// </summary>
        internal static object CreateTempName() { return System.IO.Path.GetRandomFileName(); }
        /// <summary>
        /// File.Move with two arguments throws IOException if the destination already exists.
        /// </summary>
        internal static void MoveFile(object source, object destination) { System.IO.File.Move((String)source, (String)destination); }
        internal static object GetValue(object reader) => ((IBitReader)reader).Z9E();
        internal static object GetErrorMessage(object error) => ((Exception)error).Message;
        internal static bool CanWriteStream(object stream) => ((System.IO.Stream)stream).CanWrite;
        /// <summary>
        /// Throws ArgumentOutOfRangeException when start plus length runs past the end of the text.
        /// </summary>
        internal static object SubstringOf(object text, int start, int length) => ((String)text).Substring(start, length);
        internal static int CountItems(object items) => ((ReadOnlyCollection<String>)items).Count;
        /// <summary>
        /// String.Concat treats null as empty, so ("a", null, "c") yields "ac".
        /// </summary>
        internal static object ForwardCall(object first, object second, object third) { return tQvXOqc9Zk(first, second, third); }
        internal static object ToUpperText(object text) => ((String)text).ToUpper();
        /// <summary>
        /// Returns -1 when value is absent and 0 when value is empty.
        /// </summary>
        internal static int FindIndex(object text, object value) => ((String)text).IndexOf((String)value);
        internal static int GetCount(object entries) => ((ICollection<CallBridge>)entries).Count;
        internal static void Flush2(object entry) => ((CallBridge)entry).zhYghm6L4B();
        internal static void SortBy(object entry, ItemSorter sorter) => ((CallBridge)entry).zLWgfUoLG2(sorter);
        internal static void AddItem(object entry, object name, ItemSorter sorter) => ((CallBridge)entry).BEJgBGaMNO((String)name, sorter);
        internal static object GetEncodingByCode(int codePage) { return System.Text.Encoding.GetEncoding(codePage); }

        /// <summary>
        /// Keyed by the entry's name, so each name can be held only once.
        /// </summary>
        private readonly Dictionary<string, CallBridge> pageIndex = new Dictionary<string, CallBridge>();
        private readonly List<LookupState> lookupStates = new List<LookupState>();
        /// <summary>
        /// Dictionary.Add throws ArgumentException for a name already present and
        /// ArgumentNullException for a null name.
        /// </summary>
        internal void Add(CallBridge entry) => pageIndex.Add((String)NameComparer.GetNameOf(entry), entry);
        /// <summary>
        /// Each call starts a fresh enumerator in state 0, so separate loops traverse
        /// independently.
        /// </summary>
        public IEnumerator<CallBridge> GetEnumerator() => new ItemEnumerator(0) { Source = this };
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        internal static object tQvXOqc9Zk(object first, object second, object third) => String.Concat(first, second, third);

        /// <summary>
        /// Returns a new list, and the dictionary itself is left untouched. List.Sort is unstable,
        /// so entries whose names compare equal may come out in any order.
        /// </summary>
        internal List<CallBridge> SortedByName(StringComparison comparison)
        {
            List<CallBridge> entries = new List<CallBridge>(pageIndex.Values);
            entries.Sort(new NameComparer { ComparisonMode = comparison }.Compare);
            return entries;
        }

        internal LookupState Lookup(object target)
        {
            // Linear search; the matcher recomputes the target's key for every state it tests.
            LookupState state = lookupStates.Find(new KeyMatcher { Target = target }.Matches);
            if (state == null)
            {
                // The new state is stored, so a later Lookup with a target of the same key returns
                // this same instance and sees anything added to its lists.
                state = new LookupState { Key = KeyMatcher.GetKey(target), Names = new List<string>(), Tags = new List<string>(), Aliases = new List<string>() };
                lookupStates.Add(state);
            }
            return state;
        }

        // Each stands for the base constructor call of the nested class that passes itself in;
        // object's constructor does nothing, so these do nothing either.
        private static void yImhAg5oT9PCLGKPMkb(object instance) { }
        private static void tL5K025iUjvyKFsc2oa(object instance) { }
        private static void IsXM4958f7ZdkjLv27X(object instance) { }
        private static void MVyKhp5cuKQQyn1WqXn(object instance) { }

        internal sealed partial class LookupState
        {
            /// <summary>
            /// Runs the static hook first, then the empty helper, before any fields are assigned by
            /// an object initializer.
            /// </summary>
            public LookupState() {
                InitializeHelpers();
                yImhAg5oT9PCLGKPMkb(this);
            }

            internal static void InitializeHelpers() {
                Markers.YtB8OxVznZVMe();
            }

            public KeyToken Key;
            public List<string> Names;
            public List<string> Tags;
            public List<string> Aliases;
        }

        private sealed partial class KeyMatcher
        {
            public KeyMatcher() {
                InitializeKeys();
                tL5K025iUjvyKFsc2oa(this);
            }

            /// <summary>
            /// Keys are compared with ==, so KeyToken's definition of == decides what counts as a
            /// match.
            /// </summary>
            internal bool Matches(LookupState state) => state.Key == GetKey(Target);
            internal static void InitializeKeys() {
                Markers.YtB8OxVznZVMe();
            }

            public object Target;
            /// <summary>
            /// A source that is not a yN6xXjAiblHub8wMroY throws InvalidCastException.
            /// </summary>
            internal static KeyToken GetKey(object source) => ((yN6xXjAiblHub8wMroY)source).ek();
        }

        private sealed partial class NameComparer
        {
            public NameComparer() {
                InitializeComparer();
                IsXM4958f7ZdkjLv27X(this);
            }

            /// <summary>
            /// String.Compare orders a null name before any non-null name.
            /// </summary>
            internal int Compare(CallBridge first, CallBridge second) => CompareNames(GetNameOf(first), GetNameOf(second), ComparisonMode);
            internal static void InitializeComparer() {
                Markers.YtB8OxVznZVMe();
            }

            public StringComparison ComparisonMode;
            internal static object GetNameOf(object entry) => ((CallBridge)entry).jZ8DohwWvl();
            internal static int CompareNames(object first, object second, StringComparison comparison) { return String.Compare((String)first, (String)second, comparison); }
        }

        private sealed partial class ItemEnumerator : IEnumerator<CallBridge>
        {
            /// <summary>
            /// 0 means not started, -3 means a traversal is underway, 1 means an item has just been
            /// returned, and -1 means finished.
            /// </summary>
            private int currentState;
            private object currentItem;

            public ItemEnumerator(int state) {
                LogStep();
                MVyKhp5cuKQQyn1WqXn(this);
                currentState = state;
            }

            void IDisposable.Dispose()
            {
                // Releases the inner enumerator only while a traversal is underway; disposing a
                // finished or unstarted enumerator does nothing.
                if (currentState == -3 || currentState == 1)
                {
                    DisposeEnumerator();
                }
            }

            bool IEnumerator.MoveNext()
            {
                bool result = false;
                bool finished = false;
                try
                {
                    EntryCollection owner = (EntryCollection)Source;
                    // Trace: the first call takes state 0 to -3 after getting the values
                    // enumerator, and a found item sets state 1. Later calls go from 1 back to -3.
                    // After exhaustion the state is -1, and any further call returns false through
                    // the default branch.
                    switch (currentState)
                    {
                        case 0:
                            currentState = -1;
                            valueEnumerator = owner.pageIndex.Values.GetEnumerator();
                            currentState = -3;
                            break;
                        case 1:
                            currentState = -3;
                            break;
                        default:
                            finished = true;
                            // Set before returning so the finally block does not dispose.
                            return false;
                    }

                    if (valueEnumerator.MoveNext())
                    {
                        currentItem = valueEnumerator.Current;
                        currentState = 1;
                        result = true;
                    }
                    else
                    {
                        // Exhaustion releases the inner enumerator at once and sets state -1.
                        DisposeEnumerator();
                        valueEnumerator = default;
                    }
                    finished = true;
                }
                finally
                {
                    // Reached with finished false only when an exception escapes, for example if
                    // the dictionary is changed during the loop; the inner enumerator is then
                    // released before the exception propagates.
                    if (!finished) { ((IDisposable)this).Dispose(); }
                }
                return result;
            }

            private void DisposeEnumerator()
            {
                // Setting -1 first means a later Dispose sees neither -3 nor 1 and does not
                // release the enumerator twice.
                currentState = -1;
                valueEnumerator.Dispose();
            }

            CallBridge IEnumerator<CallBridge>.Current { get => (CallBridge)currentItem; }
            /// <summary>
            /// To restart, call GetEnumerator again.
            /// </summary>
            void IEnumerator.Reset() => throw new NotSupportedException();
            object IEnumerator.Current { get => currentItem; }
            /// <summary>
            /// Must be set to the owning EntryCollection before the first MoveNext; a null Source
            /// makes the pageIndex access throw.
            /// </summary>
            public object Source;
            private Dictionary<string, CallBridge>.ValueCollection.Enumerator valueEnumerator;
            internal static void LogStep() {
                Markers.YtB8OxVznZVMe();
            }
        }
    }
}
