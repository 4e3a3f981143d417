/*
 * Exposes a collection of one element type as a live collection of a related type, without copying
 * any elements. Convert views a source of S as D where S derives from D: reads pass through
 * unchanged, and writes check that the D argument really is an S. TryConvert goes the other way
 * and views S as the narrower D: enumeration skips elements that are not D, the list indexer
 * throws on them, and writes pass straight through. Each extension method picks the wrapper that
 * matches the interface of its overload. Each wrapper level adds the members of the next interface
 * on top of its base.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Utilities
{
    public static class GenericVariance
    {
        /// <summary>
        /// Enumeration-only view. Every call is forwarded to the wrapped source, so later changes
        /// to the source show through. The constraint S : D lets an S be returned as a D with no
        /// cast.
        /// </summary>
        private class EnumerableWrapper<S, D> : IEnumerable<D>
            where S : D
        {
            private IEnumerable<S> source;

            public EnumerableWrapper(IEnumerable<S> source)
            {
                this.source = source;
            }

            public IEnumerator<D> GetEnumerator()
            {
                return new EnumeratorWrapper(source.GetEnumerator());
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }

            /// <summary>
            /// Forwards the enumerator protocol one call for one call and skips nothing, so the
            /// view yields exactly what the source yields, in the same order.
            /// </summary>
            private class EnumeratorWrapper : IEnumerator<D>
            {
                private IEnumerator<S> source;

                public EnumeratorWrapper(IEnumerator<S> source)
                {
                    this.source = source;
                }

                public D Current
                {
                    get { return source.Current; }
                }

                public void Dispose()
                {
                    source.Dispose();
                }

                object System.Collections.IEnumerator.Current
                {
                    get
                    {
                        return source.Current;
                    }
                }

                public bool MoveNext()
                {
                    return source.MoveNext();
                }

                public void Reset()
                {
                    source.Reset();
                }
            }
        }

        /// <summary>
        /// Adds the ICollection members. It keeps its own ICollection&lt;S&gt; reference to the
        /// same source that the base holds as IEnumerable&lt;S&gt;, so it can reach Add, Remove and
        /// Count without casting.
        /// </summary>
        private class CollectionWrapper<S, D> : EnumerableWrapper<S, D>, ICollection<D>
            where S : D
        {
            private ICollection<S> source;

            public CollectionWrapper(ICollection<S> source)
                : base(source)
            {
                this.source = source;
            }

            /// <summary>
            /// A D that is not an S cannot go into the source, so it is rejected with a plain
            /// Exception. Null also lands here, because null is S is false. Example: a
            /// List&lt;string&gt; viewed as ICollection&lt;object&gt; rejects Add(5).
            /// </summary>
            public void Add(D item)
            {
                if (item is S)
                {
                    source.Add((S)item);
                }
                else
                {
                    throw new Exception("Invalid type exception");
                }
            }

            public void Clear()
            {
                source.Clear();
            }

            /// <summary>
            /// An item that is not an S cannot be in the source, so the answer is false without
            /// asking the source. The same short-circuit makes Contains(null) and Remove(null)
            /// return false.
            /// </summary>
            public bool Contains(D item)
            {
                return (item is S) && source.Contains((S)item);
            }

            /// <summary>
            /// Writes the source elements to consecutive slots starting at arrayIndex, in
            /// enumeration order. For 3 elements and arrayIndex 2, they land at 2, 3 and 4.
            /// </summary>
            public void CopyTo(D[] array, int arrayIndex)
            {
                foreach (S value in source)
                {
                    array[arrayIndex++] = value;
                }
            }

            public int Count
            {
                get { return source.Count; }
            }

            public bool IsReadOnly
            {
                get { return source.IsReadOnly; }
            }

            public bool Remove(D item)
            {
                return (item is S) && source.Remove((S)item);
            }
        }

        /// <summary>
        /// Adds the index-based IList members on top of the collection view, again keeping a typed
        /// reference to the same source.
        /// </summary>
        private class ListWrapper<S, D> : CollectionWrapper<S, D>, IList<D>
            where S : D
        {
            private IList<S> source;

            public ListWrapper(IList<S> source)
                : base(source)
            {
                this.source = source;
            }

            /// <summary>
            /// Returns -1 for a non-S item, the same result as for an item the source does not
            /// hold.
            /// </summary>
            public int IndexOf(D item)
            {
                if (item is S)
                {
                    return source.IndexOf((S)item);
                }
                else
                {
                    return -1;
                }
            }

            /// <summary>
            /// Insert and the indexer setter use the same type check as Add and throw for anything
            /// that is not an S.
            /// </summary>
            public void Insert(int index, D item)
            {
                if (item is S)
                {
                    source.Insert(index, (S)item);
                }
                else
                {
                    throw new Exception("Invalid type exception");
                }
            }

            public void RemoveAt(int index)
            {
                source.RemoveAt(index);
            }

            public D this[int index]
            {
                get
                {
                    return source[index];
                }
                set
                {
                    if (value is S)
                    {
                        source[index] = (S)value;
                    }
                    else
                    {
                        throw new Exception("Invalid type exception");
                    }
                }
            }
        }

        /// <summary>
        /// D appears only in the return type, so the compiler cannot infer it, and callers must
        /// name both type arguments, as in names.Convert&lt;string, object&gt;(). On a
        /// List&lt;S&gt; the IList overload is chosen, because IList&lt;S&gt; converts to the other
        /// two parameter types.
        /// </summary>
        public static IEnumerable<D> Convert<S, D>(this IEnumerable<S> source)
            where S : D
        {
            return new EnumerableWrapper<S, D>(source);
        }

        public static ICollection<D> Convert<S, D>(this ICollection<S> source)
            where S : D
        {
            return new CollectionWrapper<S, D>(source);
        }

        public static IList<D> Convert<S, D>(this IList<S> source)
            where S : D
        {
            return new ListWrapper<S, D>(source);
        }

        /// <summary>
        /// Narrowing view: the source holds S values, some of which may be the derived D. Because D
        /// : S, any D can be handed to the source without a check.
        /// </summary>
        private class EnumerableUnWrapper<S, D> : IEnumerable<D> where D : S
        {
            private IEnumerable<S> source;

            public EnumerableUnWrapper(IEnumerable<S> source)
            {
                this.source = source;
            }

            public IEnumerator<D> GetEnumerator()
            {
                return new EnumeratorWrapper(source.GetEnumerator());
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }

            private class EnumeratorWrapper : IEnumerator<D>
            {
                private IEnumerator<S> source;

                public EnumeratorWrapper(IEnumerator<S> source)
                {
                    this.source = source;
                }

                /// <summary>
                /// The cast holds after a true MoveNext, since MoveNext only stops on an element
                /// that is a D.
                /// </summary>
                public D Current
                {
                    get { return (D)source.Current; }
                }

                public void Dispose()
                {
                    source.Dispose();
                }

                object System.Collections.IEnumerator.Current
                {
                    get
                    {
                        return source.Current;
                    }
                }

                /// <summary>
                /// Advances past every element that is not a D and returns false once the source
                /// runs out. Example: over an object sequence "a", 1, "b" viewed as string, the
                /// loop stops on "a", then skips 1 and stops on "b".
                /// </summary>
                public bool MoveNext()
                {
                    while (source.MoveNext())
                    {
                        if (source.Current is D)
                        {
                            return true;
                        }
                    }

                    return false;
                }

                public void Reset()
                {
                    source.Reset();
                }
            }
        }

        /// <summary>
        /// Add, Contains and Remove pass the D straight to the source, since a D is already an S.
        /// </summary>
        private class CollectionUnWrapper<S, D> : EnumerableUnWrapper<S, D>, ICollection<D>
            where D : S
        {
            private ICollection<S> source;

            public CollectionUnWrapper(ICollection<S> source)
                : base(source)
            {
                this.source = source;
            }

            public void Add(D item)
            {
                source.Add(item);
            }

            public void Clear()
            {
                source.Clear();
            }

            public bool Contains(D item)
            {
                return source.Contains(item);
            }

            public void CopyTo(D[] array, int arrayIndex)
            {
                foreach (S value in source)
                {
                    array[arrayIndex++] = (D)value;
                }
            }

            public int Count
            {
                get { return source.Count; }
            }

            public bool IsReadOnly
            {
                get { return source.IsReadOnly; }
            }

            public bool Remove(D item)
            {
                return source.Remove(item);
            }
        }

        private class ListUnWrapper<S, D> : CollectionUnWrapper<S, D>, IList<D>
            where D : S
        {
            private IList<S> source;

            public ListUnWrapper(IList<S> source)
                : base(source)
            {
                this.source = source;
            }

            public int IndexOf(D item)
            {
                return source.IndexOf(item);
            }

            public void Insert(int index, D item)
            {
                source.Insert(index, item);
            }

            public void RemoveAt(int index)
            {
                source.RemoveAt(index);
            }

            /// <summary>
            /// Unlike enumeration, the getter does not skip: an element at index that is not a D
            /// raises a plain Exception.
            /// </summary>
            public D this[int index]
            {
                get
                {
                    if (source[index] is D)
                    {
                        return (D)source[index];
                    }
                    else
                    {
                        throw new Exception("Invalid type exception");
                    }
                }
                set
                {
                    source[index] = value;
                }
            }
        }

        /// <summary>
        /// As with Convert, both type arguments must be given, for example
        /// items.TryConvert&lt;object, string&gt;().
        /// </summary>
        public static IEnumerable<D> TryConvert<S, D>(this IEnumerable<S> source)
            where D : S
        {
            return new EnumerableUnWrapper<S, D>(source);
        }

        public static ICollection<D> TryConvert<S, D>(this ICollection<S> source)
            where D : S
        {
            return new CollectionUnWrapper<S, D>(source);
        }

        public static IList<D> TryConvert<S, D>(this IList<S> source)
            where D : S
        {
            return new ListUnWrapper<S, D>(source);
        }
    }
}
